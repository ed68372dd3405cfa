/*
 * Business-layer front for BDBaseCodeDal, covering code entries grouped by a type number. It
 * offers lookups, existence and name checks, code-name resolution, paged listings returned as
 * PagingBase, and size lists. Nearly every method forwards its arguments unchanged and returns the
 * DAL's result. ExistsPriceProperty instead turns the returned DataTable into a boolean by its row
 * count. Select is overloaded by argument count, so a caller picks the query by how many strings
 * it passes.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDBaseCodeBll : ICommBll
    {
        /// <summary>
        /// Shared by all methods; the class holds no other state.
        /// </summary>
        BDBaseCodeDal _dal = new BDBaseCodeDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string type_no, string code_id)
        {
            // An entry is identified by the pair type_no and code_id, both forwarded as given;
            // Delete(string, string) uses the same pair.
            return _dal.Exists(type_no, code_id);
        }


        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string type_no, string code_id)
        {
            return _dal.Delete(type_no, code_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        

        /// <summary>
        /// 查询前3000个记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion

        public bool ExistName(string type_no,string code_id,string code_name,bool isNew)
        {
            // isNew travels to _dal.ExistName with the type, the id and the name; this layer
            // applies no rule of its own.
            return this._dal.ExistName(type_no, code_id, code_name, isNew);
        }

        public DataTable SelectTable(string typeNo, string codeId)
        {
            return _dal.SelectTable(typeNo, codeId);
        }

        public DataTable Select(string typeNo)
        {
            // Single-argument Select filters by type number only; the two- and four-argument
            // overloads further down add a size group and query text.
            return _dal.Select(typeNo);
        }
        public DataTable SelectWithALL(string typeNo)
        {
            // Differs from Select(typeNo) only in calling the DAL's SelectWithALL; both take just
            // the type number.
            return _dal.SelectWithALL(typeNo);
        }

        public DataTable SelectInfo(string typeNo, string code_no)
        {
            return _dal.SelectInfo(typeNo, code_no);
        }


        public string GetCodeName(string typeNo,string code_no)
        {
            // Returns the DAL's name string as-is; no fallback value is supplied here when the
            // code is not found.
            return _dal.GetCodeName(typeNo, code_no);
        }

        public string GetSaleWay(string code_name)
        {
            return this._dal.GetSaleWay(code_name);
        }

        #region price property
        public PagingBase GetPriceProperty(PagingBase pageModel)
        {
            // Takes a PagingBase and returns the one the DAL gives back; paging values are not
            // altered in this layer.
            return _dal.GetPriceProperty(pageModel);
        }
        #endregion

        public PagingBase SelectBrand(string code_id,PagingBase pageModel)
        {
            // code_id narrows the paged brand query; pageModel is passed through untouched.
            return _dal.SelectBrand(code_id, pageModel);
        }

        public DataTable SelectAllCode()
        {
            // Parameterless: the table covers every code type, unlike the type-filtered Select
            // overloads.
            return this._dal.SelectAllCode();
        }

        /// <summary>
        /// 查询无忧退目录
        /// </summary>
        /// <returns></returns>
        public DataTable SelectWDCode()
        {
            return this._dal.SelectWDCode();
        }



		/// <summary>
        /// 查询基础设置中无忧退目录
        /// </summary>
        /// <returns></returns>
        public DataTable GetJCCode()
        {
            return this._dal.GetJCCode();
        }

        /// <summary>
        /// 查询分店费用
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBranchCostCode()
        {
            return this._dal.SelectBranchCostCode();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        public DataTable ExitBranchCost(string codeId)
        {
            return this._dal.ExitBranchCost(codeId);
        }

        /// <summary>
        /// 根据码表编码查询码表编码数据-分页
        /// </summary>
        /// <param name="codeType"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetAllCode(string codeType, PagingBase pageModel)
        {
            return this._dal.GetAllCode(codeType, pageModel);
        }

		/// <summary>
        /// 查询返利关联分店
        /// </summary>
        /// <param name="unitId"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetRelationGoods(string unitId,string branch_no, PagingBase pageModel)
        {
            // Forwards unitId, branch_no and the paging object in that order and returns the DAL's
            // PagingBase.
            return this._dal.GetRelationGoods(unitId,branch_no, pageModel);
        }

        public t_bd_base_code GetVipBrands(string codeId,string typeNo)
        {
            // Returns a single t_bd_base_code model rather than a table; GetVipCodeID below does
            // the reverse lookup from a name.
            return _dal.GetVipBrands(codeId, typeNo);
        }

        public t_bd_base_code GetVipCodeID(string codeName,string typeNo)
        {
            return _dal.GetVipCodeID(codeName, typeNo);
        }

        public bool ExistsPriceProperty(string ppNo)
        {
            // Reduces the DAL's DataTable to a boolean: one or more rows give true, and an empty
            // table gives false.
            DataTable dt = _dal.ExistsPriceProperty(ppNo);
            if (dt.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        public DataTable GetCodeInfoByCodeNos(string codeNos)
        {
            return _dal.GetCodeInfoByCodeNos(codeNos);
        }

        public int UpdateCodeType(string typeNo, string varValue,string name)
        {
            // Returns the DAL's count for updating typeNo with varValue and name; arguments keep
            // this order.
            return _dal.UpdateCodeType(typeNo, varValue, name);
        }

        public DataTable SizeList(string strItemNO, string strTitle)
        {
            return this._dal.SizeList(strItemNO, strTitle);
        }

        /// <summary>
        /// 循环查询尺码名称
        /// </summary>
        /// <param name="typeNo"></param>
        /// <param name="sizeGroupID"></param>
        /// <returns></returns>
        public DataTable Select(string typeNo, string sizeGroupID, string strQuery, string strHaveSize)
        {
            // Four-argument form: typeNo, sizeGroupID, strQuery and strHaveSize go to the DAL in
            // the same order.
            return _dal.Select(typeNo, sizeGroupID, strQuery, strHaveSize);
        }

        public DataTable Select(string typeNo, string sizeGroupID)
        {
            // Two-argument form; SelectSize below takes the same pair but calls a different DAL
            // query.
            return _dal.Select(typeNo, sizeGroupID);
        }

        public DataTable SelectSize(string typeNo, string sizeGroupID)
        {
            return _dal.SelectSize(typeNo, sizeGroupID);
        }

        public DataTable SelectByTypeNoAndCodeId(string typeNo, string codeId)
        {

            // Looks up by the type number and code id pair, the same key that Exists and Delete
            // use.
            return this._dal.SelectByTypeNoAndCodeId(typeNo, codeId);
        }

        /// <summary>
        /// 微分销码表
        /// </summary>
        /// <returns></returns>
        public PagingBase GetWFTAllCode(PagingBase pageModel)
        {
            // Only the paging object is passed; no type number narrows this query at this layer.
            return this._dal.GetWFTAllCode(pageModel);
        }
    }
}
