/*
 * Sends every call for promotion plan detail rows straight to one RMPlanDetailDal instance and
 * returns its result unchanged, with no checks of its own. The ICommBll members cover existence
 * checks, insert, update, delete and a full select, keyed by plan number, row id and rule
 * parameter. The other methods load condition tables for a plan (single item, category, brand,
 * combination, barcode items, branches), test an item number and report the plan's approval flag.
 * They also look up categories, items and brands already promoted, and stop uploaded plans.
 */
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ISHOP4.BLL
{
	/// <summary>
	/// RMPLANDETAIL Bll
	/// </summary>
	public class RMPlanDetailBll : ICommBll
	{
		/// <summary>
		/// Every method here uses this one DAL instance, so behaviour such as connection handling
		/// is decided inside RMPlanDetailDal.
		/// </summary>
		RMPlanDetailDal _dal = new RMPlanDetailDal();


        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        /// <summary>
        /// 在线促销方案明细表数据检测方法
        /// </summary>
        /// <returns>存在返回true,否返回false</returns>
		public bool Exists(string plan_no, decimal row_id, string rule_para)
		{
			// Plan number, row id and rule parameter together name one detail row, and the bool
			// comes straight from the DAL.
			return _dal.Exists(plan_no, row_id, rule_para);
		}
		public bool Exists(ICommModel objModel)
		{
			return _dal.Exists(objModel);
		}

        /// <summary>
        /// 在线促销方案明细表数据新增方法
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
		public int Insert(ICommModel objModel)
		{
			return _dal.Insert(objModel);
		}

        /// <summary>
        /// 在线促销方案明细表数据更新,不存在则自动新增
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
		public int Update(ICommModel objModel)
		{
			return _dal.Update(objModel);
		}

        /// <summary>
        /// Returns the DAL's affected-row count as is, so 0 means nothing matched the key.
        /// </summary>
        public int Delete(string plan_no, decimal row_id, string rule_para)
        {
            return _dal.Delete(plan_no, row_id, rule_para);
        }
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion

        /// <summary>
        /// This overload of GetDetail takes only the plan number; the three-argument form below
        /// also filters by rule and range values.
        /// </summary>
        public DataTable GetDetail(string planNo)
        {
            return _dal.GetDetail(planNo);
        }

        public DataTable GetExceptDetail(string planNo)
        {
            return _dal.GetExceptDetail(planNo);
        }

        public DataTable GetWOGvListInfo(string planNo)
        {
            return _dal.GetWOGvListInfo(planNo);
        }

        /// <summary>
        /// The condition dictionary is passed through unchanged, and the DAL decides which keys it
        /// honours.
        /// </summary>
        public DataTable GetAllBranchInfo(Dictionary<string, string> conditions)
        {
            return _dal.GetAllBranchInfo(conditions);
        }

        /// <summary>
        /// 判断当前方案是否审批通过
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <returns>是否审批通过</returns>
        public bool getApproveFlag(string planNo)
        {
            // Calls the DAL method GetPlanApproveFlag, whose name differs from this one, and
            // returns its bool unchanged.
            return _dal.GetPlanApproveFlag(planNo);
        }

        /// <summary>
        /// 添加条件
        /// ADVERSUBJOIN-633 大类单品促销条件下，添加增送金条件
        /// </summary>
        /// <param name="planNo">单据编号</param>
        /// <param name="ruleNo">明细表，对应单品方案字段sub_rule_class或大类方案字段class_rule_range</param>
        /// <param name="rangeFlag">明细表，单品方案字段sub_rule_range或大类方案字段class_rule_range</param>
        /// <returns>data</returns>
        public DataTable GetDetailBCls(string planNo, string ruleNo, string rangeFlag)
        {
            // Takes the same argument order as GetDetail and GetDetailBrand: plan number, then
            // rule column value, then range column value.
            return _dal.GetDetailBCls(planNo, ruleNo, rangeFlag);
        }

        /// <summary>
        /// 单品条件
        /// </summary>
        /// <param name="planNo">单据编号</param>
        /// <returns>单品条件</returns>
        public DataTable GetDetail(string planNo, string ruleNo, string rangeFlag)
        {
            return _dal.GetDetail(planNo, ruleNo, rangeFlag);
        }

        /// <summary>
        /// 组合条件
        /// </summary>
        /// <param name="planNo">单据编号</param>
        /// <returns>组合条件</returns>
        public DataTable GetMuInfo(string planNo)
        {
            return _dal.GetMuInfo(planNo);
        }

        /// <summary>
        /// 加载品牌条件
        /// </summary>
        public DataTable GetDetailBrand(string planNo, string ruleNo, string rangeFlag)
        {
            // Calls the DAL method spelled GetDetailbrand, with a lower-case b.
            return _dal.GetDetailbrand(planNo, ruleNo, rangeFlag);
        }

        /// <summary>
        /// 加载品牌详细条件
        /// </summary>

        public DataTable GetbrandData(string planNo, string ruleNo, string rangeFlag)
        {
            return _dal.GetbrandData(planNo, ruleNo, rangeFlag);
        }
        /// <summary>
        /// 判定商品是否合法
        /// </summary>
        /// <param name="itemNo">商品代码</param>
        /// <returns>是否存在</returns>
        public bool ExsitGoods(string itemNo)
        {
            return _dal.ExsitGoods(itemNo);
        }


        public DataTable Getbarcodeitem(string planNo)
        {
            return _dal.Getbarcodeitem(planNo);
        }


        /// <summary>
        /// 检查【商品促销方案】中在线状态的促销方案之中已经设置促销的类别信息
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <param name="seachtext">查询类别名称剪短号1</param>
        /// <param name="ParState">促销状态</param>
        /// <returns>返回查询到的类别</returns>
        public DataTable GetPromotionClsAndNo(string planNo, string seachtext, string ParState)
        {
            // The three promotion lookups take the same (plan, search text, state) triple and
            // differ only in whether categories, items or brands come back.
            return _dal.GetPromotionClsAndNo(planNo, seachtext, ParState);
        }


        /// <summary>
        /// 检查【商品促销方案】中在线状态的促销方案之中已经设置促销的商品
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <param name="seachtext">查询类别名称尖端号</param>
        /// <param name="ParState">促销状态</param>
        /// <returns>返回查询到的商品信息</returns>
        public DataTable GetPromotionItemAndNo(string planNo, string seachtext,string ParState)
        {
            return _dal.GetPromotionItemAndNo(planNo, seachtext, ParState);
        }


        /// <summary>
        /// 检查【商品促销方案】中在线状态的促销方案之中已经设置促销的品牌
        /// </summary>
        /// <param name="planNo">方案编号</param>
        /// <param name="seachtext">查询类别品牌剪短号</param>
        /// <param name="ParState">促销状态</param>
        /// <returns>返回查询到的品牌</returns>
        public DataTable GetPromotionBrandAndNo(string planNo, string seachtext, string ParState)
        {
            return _dal.GetPromotionBrandAndNo(planNo, seachtext, ParState);
        }

        /// <summary>
        /// 营运不定期促销停用时自动关闭已上传的促销方案。
        /// </summary>
        /// <param name="planNo">方案编号。</param>
        /// <param name="planpara">方案类型。</param>
        /// <param name="items">方案内容或参数(JSON格式)。</param>
        /// <param name="messing">消息。</param>
        /// <returns>是否关闭成功</returns>
        public bool Update_PromotionStopflag(string planNo, string planpara, List<string> items, out string messing)
        {
            // The DAL call assigns messing, so callers read it after the bool to get the text to
            // show.
            return _dal.Update_PromotionStopflag(planNo, planpara, items, out  messing);
        }
    }
}
