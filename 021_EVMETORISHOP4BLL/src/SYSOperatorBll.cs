/*
 * Business-layer wrapper over SYSOperatorDal for operator accounts. Most methods forward straight
 * to the DAL. InsertOperator, UpdateOperator, DelOperator, InsertOperatorData(list) and
 * CopyOperRight work differently: each opens a transaction with DBHelper.BeginSQLTrans, passes it
 * to several DAL calls, rolls back and rethrows on any exception, and otherwise commits. The
 * Update*Grant helpers share the caller's transaction. Each deletes an operator's existing rows of
 * one kind and inserts the new set, and its boolean is ANDed into the caller's success result.
 * GetItemClsDataGrant and GetItemBrandDataGrant turn grant rows into a single-quoted,
 * comma-separated list or "All". DelOperator reports its outcome through AlterMessage as well as
 * its return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Operator的BLL
    /// </summary>
    public class SYSOperatorBll : ICommBll
    {
        /// <summary>
        /// Message text for the caller to read after a call. In this class only DelOperator writes
        /// it, apart from the setter, and it keeps its last value until the next write.
        /// </summary>
        private string _alterMessage = "";
        /// <summary>
        /// One DAL instance per BLL instance; the methods below reach the database through it,
        /// directly or through the helpers in this class.
        /// </summary>
        private SYSOperatorDal _dal = new SYSOperatorDal();

        /// <summary>
        /// 存储过程出来的返回值
        /// </summary>
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }

        public DataTable SelectOperatorById(string OperatorId)
        {
            return _dal.SelectOperatorById(OperatorId);
        }

        public string getTechnicianName(string TechnicianNo)
        {
            return _dal.getTechnicianName(TechnicianNo);
        }

        /// <summary>
        /// 得到操作员姓名
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <returns></returns>
        public string GetOperatorName(string OperatorId)
        {
            return _dal.GetOperatorName(OperatorId);
        }
        /// <summary>
        /// 根据操作员编码,机构编码得到姓名
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <param name="branchNO"></param>
        /// <returns></returns>
        public string GetOperatorName(string OperatorId,string branchNO)
        {
            return _dal.GetOperatorName(OperatorId,branchNO);
        }

        public int SelectOperatorCount(string BranchNo)
        {
            return _dal.SelectOperatorCount(BranchNo);
        }

        /// <summary>
        /// 新增操作员
        /// </summary>
        /// <param name="objOperatorModel"></param>
        /// <param name="dtRole"></param>
        /// <param name="lstGrant"></param>
        /// <param name="lstBranchGrant"></param>
        /// <param name="dtMac"></param>
        /// <returns>false:新增失败 true:新增成功</returns>
        public bool InsertOperator(ICommModel objOperatorModel, DataTable dtRole, List<t_sys_oper_data_grant> lstGrant, List<t_sys_oper_branch_data_grant> lstBranchGrant, DataTable dtMac)
        {
            // lstGrant, lstBranchGrant and dtMac must not be null, because their counts are read.
            // The transaction is begun before the try block, so every step below runs inside it.
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            int result = 0;
            bool resultInertGrants = true;
            bool isSuccess = false;
            try
            {
                // The operator row is written first. result is the DAL's count, and success needs
                // it to be above 0.
                result = _dal.InsertOperator(objOperatorModel, iTrans);

                // The result of the role insert is part of the success test below.
                bool resultRole = InsertOperaterRole(dtRole, iTrans);

                // resultInertGrants combines the results of every grant insert that runs, so any
                // failed grant insert is reported.
                if (lstGrant.Count > 0)
                {
                    resultInertGrants &= InsertOperatorData(lstGrant, iTrans);
                }
                if (lstBranchGrant.Count>0)
                {
                    resultInertGrants &= InsertOperatorBranchData(lstBranchGrant, iTrans);
                }
                if (dtMac.Rows.Count > 0)
                {
                    resultInertGrants &= InsertOperatorMACGrant(dtMac, iTrans);
                }
                // When there are no data grants, no branch grants and no MAC rows, this counts
                // as success.
                if (dtMac.Rows.Count == 0 && lstGrant.Count == 0 && lstBranchGrant.Count == 0)
                {
                    resultInertGrants = true;
                }
                // Any false part leaves isSuccess false, yet the method still commits below. Only
                // an exception causes a rollback, so rows already written by the other calls stay.
                if ((result > 0) && resultRole && (resultInertGrants != false)) //新增成功
                {
                    isSuccess = true;
                }
                else
                {
                    isSuccess = false;
                }

            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
            }
            iTrans.Commit();
            return isSuccess;
        }

        /// <summary>
        /// These overloads that take an IDbTransaction never commit or roll back. The caller owns
        /// the transaction and must finish it.
        /// </summary>
        public bool InsertOperaterRole(DataTable dt, IDbTransaction itrans)
        {
            return _dal.InsertOperatorRole(dt, itrans);
        }
        public bool InsertOperatorData(List<t_sys_oper_data_grant> lstGrant, IDbTransaction itrans)
        {
            return _dal.InsertOperatorData(lstGrant, itrans);
        }

        public bool InsertOperatorBranchData(List<t_sys_oper_branch_data_grant> lstBranchGrant, IDbTransaction itrans)
        {
            return _dal.InsertOperatorBranchData(lstBranchGrant, itrans);
        }
        /// <summary>
        /// Standalone variant that opens its own transaction for the data-grant insert alone. It
        /// commits even when the DAL returns false, and rolls back and rethrows only on an
        /// exception.
        /// </summary>
        public bool InsertOperatorData(List<t_sys_oper_data_grant> lstGrant)
        {
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            bool result = false;
            try
            {
                result = _dal.InsertOperatorData(lstGrant, iTrans);
            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
            }
            iTrans.Commit();
            return result;
        }
        
        public bool InsertOperatorMACGrant(DataTable dt, IDbTransaction itrans)
        {
            return _dal.InsertOperatorMACGrant(dt, itrans);
        }
        
        

        /// <summary>
        /// 查询操作员角色配比
        /// </summary>
        /// <param name="operId"></param>
        /// <param name="RoleId"></param>
        /// <returns></returns>
        public DataTable SelectOperatorRole(string operId, string RoleId)
        {
            return _dal.SelectOperatorRole(operId, RoleId);
        }

        /// <summary>
        /// 删除操作员角色
        /// </summary>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public int DelectOperatorRole(string operatorId, IDbTransaction itrans)
        {
            return _dal.DelectOperatorRole(operatorId, itrans);
        }

        ///更新角色
        public bool UpdateOpertorRole(string operatorId, DataTable dtRole, IDbTransaction iTrans)
        {
            //如果原来已绑定角色则删除改角色
            int resultDelRole = 0;
            bool resultGrants = false;
            // Existing roles are looked up first. If any exist they are deleted and resultDelRole
            // takes the delete count; with none, resultDelRole is forced to 1 so the skipped
            // delete does not count as failure.
            DataTable dtt = SelectOperatorRole(operatorId);
            if (dtt.Rows.Count > 0)
            {

                resultDelRole = DelectOperatorRole(operatorId, iTrans);
            }
            else
            {
                resultDelRole += 1;
            }
            //新增角色
            resultGrants = InsertOperaterRole(dtRole, iTrans);
            // The new roles are inserted even if the delete returned 0. True needs a positive
            // delete count (or the forced 1) and a successful insert. For example, 2 rows deleted
            // with insert true gives true, while 0 deleted gives false.
            if (resultDelRole > 0)
            {
                if (resultGrants ) 
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// 更新商品权限
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="lstGrant"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public bool UpdateDataGrant(string operatorId,string dataGrantType,List<t_sys_oper_data_grant> lstGrant, IDbTransaction iTrans)
        {
            int resultDelData= 0;
            bool resultGrants = false;
            // The DAL delete runs only when the operator already has data-grant rows, and it uses
            // dataGrantType and lstGrant to choose what to remove. Otherwise resultDelData is 1.
            DataTable dtt = SelectDataGrantByOperId(operatorId);
            if (dtt.Rows.Count > 0)
            {

                resultDelData = DelectDataGrant(operatorId, dataGrantType, lstGrant, iTrans);
            }
            else
            {
                resultDelData = 1;
            }
            // An empty lstGrant ends the update right after the delete step and reports success,
            // whatever the delete count was.
            if(lstGrant.Count == 0)
                return true;
            resultGrants = InsertOperatorData(lstGrant, iTrans);
            // Unlike UpdateOpertorRole, a delete count of 0 passes here (>= 0), so the result
            // rests on the insert.
            if (resultDelData >= 0)
            {
                if (resultGrants)
                {
                    return true;
                }
            }
            return false;
        }
        public bool UpdateBranchDataGrant(string operatorId, List<t_sys_oper_branch_data_grant> lstBranchGrant, IDbTransaction iTrans)
        {
            int resultDelData = 0;
            bool resultGrants = false;
            // Same steps as UpdateDataGrant, applied to branch grants, except that the delete
            // takes only the operator ID.
            DataTable dtt = SelectBranchDataGrantByOperId(operatorId);
            if (dtt.Rows.Count > 0)
            {

                resultDelData = DelectBranchDataGrant(operatorId,iTrans);
                
            }
            else
            {
                resultDelData = 1;
            }
            if (lstBranchGrant.Count == 0)
                return true;
            resultGrants = InsertOperatorBranchData(lstBranchGrant, iTrans);
            if (resultDelData >= 0)
            {
                if (resultGrants)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 更新MAC权限
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dtMACData"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public bool UpdateOperatorMACGrant(string operatorId, DataTable dtMACData, IDbTransaction iTrans)
        {
            int resultDelRo2Data = 0;
            bool resultGrants = false;

            // The MAC delete runs every time, with no existence check. An empty dtMACData then
            // returns true; otherwise the result is the insert's, since any delete count >= 0
            // passes.
            resultDelRo2Data = DelectOperatorMACGrant(operatorId, iTrans);
            if (dtMACData.Rows.Count == 0)
                return true;
            resultGrants = InsertOperatorMACGrant(dtMACData, iTrans);
            if (resultDelRo2Data >= 0)
            {
                if (resultGrants)
                {
                    return true;
                }
            }
            return false;

        }
        
        /// <summary>
        /// 删除操作员所有权限
        /// </summary>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public int DelectDataGrant(string operatorId, IDbTransaction itrans)
        {
            return _dal.DelectDataGrant(operatorId, itrans);
        }
        public int DelectBranchDataGrant(string operatorId, IDbTransaction itrans)
        {
            return _dal.DelectBranchDataGrant(operatorId, itrans);
        }
        /// <summary>
        /// Deletes by grant type within the caller's transaction. The update path in this class
        /// uses the list overload below instead.
        /// </summary>
        public int DelectDataGrantType(string operatorId,string dataGrantType, IDbTransaction itrans)
        {
            return _dal.DelectDataGrantType(operatorId, dataGrantType, itrans);
        }

        public int DelectDataGrant(string operatorId, string dataGrantType, List<t_sys_oper_data_grant> lstGrant, IDbTransaction itrans)
        {
            return _dal.DelectDataGrant(operatorId, dataGrantType, lstGrant, itrans);
        }
        /// <summary>
        /// 删除MAC权限
        /// </summary>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public int DelectOperatorMACGrant(string operatorId, IDbTransaction itrans)
        {
            return _dal.DelectOperatorMACGrant(operatorId, itrans);
        }
   
        /// <summary>
        /// 修改操作员
        /// </summary>
        /// <param name="objOperatorModel"></param>
        /// <param name="dtRole"></param>
        /// <returns></returns>
        public bool UpdateOperator(ICommModel objOperatorModel, string operId, DataTable dtRole, List<t_sys_oper_data_grant> lstGrant, List<t_sys_oper_branch_data_grant> lstBranchGrant, DataTable dtMAC, string dataGrantType)
        {
            // objOperatorModel must be a t_sys_operator, or the as-cast below yields null and
            // reading data_grant throws, which rolls back and rethrows. operId, lstGrant,
            // lstBranchGrant and dtMAC must not be null.
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            int result = 0;
            bool resultUpdateRole = false, resultUpdateData = false;
            bool isSuccess = false;
            try
            {
                result = _dal.UpdateOperator(objOperatorModel, iTrans);

                resultUpdateRole = UpdateOpertorRole(operId, dtRole, iTrans);
                // For operator ID 1001 (after trimming), the role update counts as successful
                // whatever UpdateOpertorRole returned; the role update itself still runs.
                if (operId.Trim() == "1001")
                {
                    resultUpdateRole = true;
                }
                t_sys_operator operModel = objOperatorModel as t_sys_operator;
                // When the operator's data_grant is "1", every incoming grant row has its
                // data_grant set to "0" before it is saved.
                if (operModel.data_grant == "1")
                {
                    lstGrant.ForEach(r => r.data_grant = "0");
                }
                    // resultUpdateData combines the results of these three calls, so a failure
                    // in any of them is reported.
                    resultUpdateData = UpdateDataGrant(operId, dataGrantType,lstGrant, iTrans);
                    resultUpdateData &= UpdateBranchDataGrant(operId, lstBranchGrant, iTrans);
                    resultUpdateData &= UpdateOperatorMACGrant(operId, dtMAC, iTrans);
                // All three must hold. For example, operator count 1, role true and grants false
                // gives false, but the changes already made are still committed after the try.
                if (result > 0 && resultUpdateRole != false && resultUpdateData != false)
                {
                    isSuccess = true;
                }
                else 
                {
                    isSuccess = false;
                }

            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
            }
            iTrans.Commit();
            return isSuccess;
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="operID"></param>
        /// <param name="operPwd"></param>
        /// <returns></returns>
        public int UpdatePwd(string operID, string operPwd) 
        {
            return _dal.UpdatePwd(operID, operPwd);
        }
        /// <summary>
        /// 验证密码 是否相同
        /// </summary>
        /// <param name="operID"></param>
        /// <param name="operPwd"></param>
        /// <returns></returns>
        public bool ExistsPwd(string operID, string operPwd) 
        {
            return _dal.ExistsPwd(operID, operPwd);
        
        }
        /// <summary>
        /// 操作员查询
        /// </summary>
        /// <param name="operId"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase SelectQurey(string operId, PagingBase pageModel)
        {
            return _dal.SelectQurey(operId, pageModel);
        }
        /// <summary>
        /// 操作员查询--入驻门店
        /// </summary>
        /// <param name="strRoleNo"></param>
        /// <param name="strAareNo"></param>
        /// <param name="strBranchNo"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase TVSelect(string strRoleNo, string strAareNo, string strBranchNo, PagingBase pageModel)
        {
            return _dal.TVSelect(strRoleNo, strAareNo, strBranchNo, pageModel);
        }
        /// <summary>
        /// 操作员查询全部
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase SelectAll(PagingBase pageModel)
        {
            return _dal.SelectAll(pageModel);
        }
        public int UpdateLastTime(string operID)
        {
            return _dal.UpdateLastTime(operID);
        }

        /// <summary>
        /// 删除,执行成功：返回1 失败：返回0
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <returns></returns>
        public int DelOperator(string OperatorId)
        {
           
                 // The transaction is begun before the checks, so each early return below must
                 // roll it back itself.
                 System.Data.IDbTransaction iTrans = null;
                 iTrans = DBHelper.BeginSQLTrans();
                 int result = 0;//操作员删除结果
                 int resultDelData = 0;//操作员权限删除结果
                 int resultDelRole = 0;//操作员角色删除结果
                try
                {
                    // IDs 1001 and G999 (trimmed) are refused. AlterMessage gets the refusal text,
                    // and 0 is returned before any delete.
                    if (OperatorId.Trim() == "1001" || OperatorId.Trim() == "G999")
                    {
                        _alterMessage = "操作员[" + OperatorId.Trim() + "]为系统默认管理员，不能删除！";
                        iTrans.Rollback();
                        return 0;
                    }

                    // An operator the DAL reports as having business records is refused the same
                    // way.
                    if (_dal.IsBusinessByOperator(OperatorId))
                    {
                        _alterMessage = "操作员[" + OperatorId.Trim() + "]已发生业务，不能删除！";
                        iTrans.Rollback();
                        return 0;
                    }

                    // Data grants are deleted only when some exist. With none, resultDelData is 1
                    // so the final check can still pass.
                    if (_dal.SelectOperatorDataGrantByOperId(OperatorId).Rows.Count == 0)
                    {
                        resultDelData = 1;
                    }
                    else
                    {
                        resultDelData = DelectDataGrant(OperatorId.Trim(),  iTrans);
                    }

                    // The role delete always runs, and the final check needs its count to be above
                    // 0.
                    resultDelRole = DelectOperatorRole(OperatorId.Trim(), iTrans);
                    result = _dal.Delete(OperatorId);
                    
                    // AlterMessage reports success only when all three counts are positive, but
                    // the method returns only the operator delete count. For example, result 1
                    // with resultDelRole 0 gives the failure message, returns 1 and still commits.
                    if (result > 0 && resultDelData > 0 && resultDelRole > 0)
                    {
                        _alterMessage = "删除成功！";
                    }
                    else
                    {
                        _alterMessage = "删除失败！";
                    }


                }
                catch (Exception ex)
                {                   
                     iTrans.Rollback();
                     throw ex;
                }               
                
                iTrans.Commit();
                return result;
            
            
        }

        /// <summary>
        /// 检查操作员是否已经产生业务 已经有业务，不能删除该操作员
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <returns></returns>
        public bool CheckOperatorBusiness(string OperatorId)
        {
            return _dal.CheckOperatorBusiness(OperatorId);
        }
        /// <summary>
        /// 查询操作员角色
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <returns></returns>
        public DataTable SelectOperRolesByOperId(string OperatorId)
        {
            return _dal.SelectOperRolesByOperId(OperatorId); 
        }

        /// <summary>
        /// 查询操作员负责的区域
        /// </summary>
        /// <param name="OperatorId"></param>
        /// <returns></returns>
        public DataTable SelectOperAreaByOperId(string OperatorId)
        {
            return _dal.SelectOperAreaByOperId(OperatorId);
        }

        public DataTable SelectBranchByOperId(string OperId)
        {
            return _dal.SelectBranchByOperId(OperId);
        }

        /// <summary>
        /// 查询所有的商品权限 selectDataGrantByOperId
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public DataTable SelectDataGrantByOperId(string OperId)
        {
            return _dal.SelectDataGrantByOperId(OperId);
        }
        public DataTable SelectBranchDataGrantByOperId(string OperId)
        {
            return _dal.SelectBranchDataGrantByOperId(OperId);
        }

        /// <summary>
        /// 查询操作员MAC权限
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public DataTable SelectMacGrantByOperId(string OperId)
        {
            return _dal.SelectMacGrantByOperId(OperId);
        }
      

        ///检查MAC权限
        public bool CheckMacGrant(string operId, string macAddr)
        {
            return _dal.CheckMacGrant(operId, macAddr);
        }
        public DataTable SelectDataGrantByOperId(string OperId, string type)
        {
            return _dal.SelectDataGrantByOperId(OperId, type);
        }
        public DataTable SelectDataGrants(string data_type,string data_grant)
        {
            return _dal.SelectDataGrants(data_type, data_grant);
        }
        public DataTable SelectOperators(string OperatorId)
        {
            return _dal.SelectOperators(OperatorId);
        }
        public DataTable SelectOperators(string OperatorId, string roleId)
        {
            return _dal.SelectOperators(OperatorId, roleId);
        }
        public DataTable SelectOperator(string OperatorId)
        {
            return _dal.SelectOperator(OperatorId);
        }
        public DataTable SelectOperatorRole(string operId)
        {
            return _dal.SelectOperatorRole(operId);
        }


        /// <summary>
        /// 复制操作员权限
        /// </summary>
        /// <param name="oldOperId"></param>
        /// <param name="newOperId"></param>
        /// <returns></returns>
        public bool CopyOperRight(string oldOperId, string newOperId)
        {
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            try
            {
                // The destination's roles and data grants are deleted before the copy, all in one
                // transaction. The DAL counts are ignored, so the method returns true whenever no
                // exception occurs.
                DelectOperatorRole(newOperId, iTrans);
                DelectDataGrant(newOperId,  iTrans);

                _dal.InsetCopyOperRight(oldOperId, newOperId, iTrans);

                _dal.InsetCopyOperDataGrant(oldOperId, newOperId, iTrans);
            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
              
            }
            iTrans.Commit();
            return true;
        }

        /// <summary>
        /// 将某个操作员权限复制到其他操作员上
        /// </summary>
        /// <param name="srcOperId"></param>
        /// <param name="destOperArr"></param>
        /// <returns></returns>
        public bool CopyOperRightForMuti(string srcOperId, string[] destOperArr)
        {
            try
            {
                // The whole multi-target copy is a single DAL call. Exceptions are rethrown, and
                // any normal return gives true.
                _dal.CloneOperatorAllRights(srcOperId, destOperArr);
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return true;
        }

        /// <summary>
        /// 查询操作员的商品权限
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public string SelectDataGrantsByOperId(string OperId)
        {
            return _dal.SelectDataGrantsByOperId(OperId);
        }

        /// <summary>
        /// 查询操作员的品类权限
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public string GetItemClsDataGrant(string OperId)
        {
            // Builds a single-quoted, comma-separated list from the first column of each row,
            // trimming values and skipping blank ones. For example, rows "01", " ", "02 " give
            // "'01','02'".
            string ItemClsDataGrant = "";
            DataTable dt = _dal.GetItemClsDataGrant(OperId);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[i][0].ToString().Trim()))
                        {
                            ItemClsDataGrant += "'" + dt.Rows[i][0].ToString().Trim() + "',";
                        }
                    }
                    // A null table, a table with no rows, or one holding only blank values all
                    // yield "All".
                    if (!string.IsNullOrEmpty(ItemClsDataGrant))
                    {
                        ItemClsDataGrant = ItemClsDataGrant.TrimEnd(',');
                    }
                    else
                    {
                        ItemClsDataGrant = "All";
                    }
                }
                else
                {
                    ItemClsDataGrant = "All";
                }
            }
            else
            {
                ItemClsDataGrant = "All";
            }

            string data_grant_all = "0";
            // data_grant is read only when exactly one operator row is found; otherwise
            // data_grant_all stays "0".
            DataTable dt_operator = _dal.SelectOperatorById(OperId);
            if (dt_operator != null && dt_operator.Rows.Count==1)
            {
                data_grant_all = SIString.TryStr(dt_operator.Rows[0]["data_grant"]);
            }

            // Each of these overrides replaces any built list with "All": operator ID 1001,
            // data_grant "1", or a true result from GetSuperGrant_flag.
            if (OperId.Trim() == "1001" || data_grant_all.Equals("1"))
            {
                ItemClsDataGrant = "All";
            }

            if (GetSuperGrant_flag(OperId))
            {
                ItemClsDataGrant = "All";
            }


            return ItemClsDataGrant;
        }

        /// <summary>
        /// 查询操作员的品牌权限
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public string GetItemBrandDataGrant(string OperId)
        {
            // Same rules as GetItemClsDataGrant, applied to the brand grant rows: a quoted list,
            // "All" when empty, and the same three overrides to "All".
            string str = "";
            DataTable dt = _dal.GetItemBrandDataGrant(OperId);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[i][0].ToString().Trim()))
                        {
                            str += "'" + dt.Rows[i][0].ToString().Trim() + "',";
                        }
                    }
                    if (!string.IsNullOrEmpty(str))
                    {
                        str = str.TrimEnd(',');
                    }
                    else
                    {
                        str = "All";
                    }
                }
                else
                {
                    str = "All";
                }
            }
            else
            {
                str = "All";
            }

            string data_grant_all = "0";
            DataTable dt_operator = _dal.SelectOperatorById(OperId);
            if (dt_operator != null && dt_operator.Rows.Count == 1)
            {
                data_grant_all = SIString.TryStr(dt_operator.Rows[0]["data_grant"]);
            }

            if (OperId.Trim() == "1001" || data_grant_all.Equals("1"))
            {
                str = "All";
            }

            if (GetSuperGrant_flag(OperId))
            {
                str = "All";
            }


            return str;
        }
        /// <summary>
        /// 查询操作员的权限类型
        /// </summary>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public string SelectDataGrantTypeByOperId(string OperId)
        {
            // An empty string from the DAL becomes "All". Any other value, null included, is
            // returned unchanged.
            string result = _dal.SelectDataGrantTypeByOperId(OperId);
            if (result == "")
            {
                result = "All";
            }
            return result;
        }
        public int SetConfirmPwd(string operId, string confirmPwd)
        {
            return _dal.SetConfirmPwd(operId, confirmPwd);
        }

        public DataTable SelectAllCashiers(string branchno)
        {
            return _dal.SelectAllCashiers(branchno);
        }

        public void SaveRegInfo(string dogid, string custid, string regtype, string reginfo)
        {
            _dal.SaveRegInfo(dogid, custid, regtype, reginfo);
        }
        //查询特殊权限
        public bool GetSuperGrant_flag(string operId)
        {
            return _dal.GetSuperGrant_flag(operId);
        }

        #region 公共日志插入
        public void InsertCommomLog(string OperId, string trans_no, string LoginBranchNo, string msgLogin, string modify_values)
        {
            _dal.InsertCommomLog(OperId, trans_no, LoginBranchNo, msgLogin, modify_values);
        }
        #endregion
        #region ICommBll 成员
        /// <summary>
        /// These ICommBll members pass straight to the DAL. Delete(string) here runs none of
        /// DelOperator's checks or its role and grant deletes, and opens no transaction in this
        /// class.
        /// </summary>
        public bool Exists(string oper_id)
        {
            return _dal.Exists(oper_id);
        }

        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string oper_id)
        {
            return _dal.Delete(oper_id);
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
    }

}
