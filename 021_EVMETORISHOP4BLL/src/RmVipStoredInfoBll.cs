/*
 * Serves stored-info plans keyed by server number and branch: paged plan reads, saving and
 * updating a plan with its list of applicable branches, and the item lists attached to a plan.
 * Most methods forward to one RmVipStoredInfoDal and return its result unchanged. GetItemInfo
 * instead chains several item checks: it trims the input, confirms the item exists, rejects it by
 * sale status, then reads its details. GetVipItemForJici accepts only a single match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL.Vip;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RmVipStoredInfoBll : ICommBll
    {
        /// <summary>
        /// Per-instance data object used by the forwarding methods; GetItemInfo builds its own item
        /// business objects instead.
        /// </summary>
        private RmVipStoredInfoDal _dal = new RmVipStoredInfoDal();

        #region ICommBll 成员

        public bool Exists(string server_no, string branch_no)
        {
            return _dal.Exists(server_no, branch_no);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string server_no, string branch_no)
        {
            return _dal.Delete(server_no, branch_no);
        }

        /// <summary>
        /// 根据编号删除
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// 获取单据页面数据
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="server_no"></param>
        /// <returns></returns>
        public PagingBase GetPlanByID(string strJcType, string branch_no, string server_no, string strQuery, PagingBase pageModel, string DataGrantBranch, string TradeType, string loginOperId, bool IsAreaOper, string AearNo)
        {
            // All ten arguments are forwarded by position, so their order here must match the data
            // layer's signature exactly.
            return _dal.GetPlanByID(strJcType, branch_no, server_no, strQuery, pageModel, DataGrantBranch, TradeType, loginOperId, IsAreaOper, AearNo);
        }

        /// <summary>
        /// 获取单据里的非直接适用门店
        /// </summary>
        /// <param name="server_no"></param>
        /// <param name="branch_no"></param>
        public DataTable GetPlanByID1(string server_no, string branch_no)
        {
            return _dal.GetPlanByID1(server_no, branch_no);
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="sinfo"></param>
        /// <param name="usebranchList"></param>
        /// <returns></returns>
        public bool InsertNewRecords(t_rm_vip_storedinfo sinfo, List<t_rm_vip_stored_usebranch> usebranchList)
        {
            // The plan and its branch list go down together in one call, and the bool result is
            // the data layer's.
            return _dal.InsertNewRecords(sinfo, usebranchList);
        }

        public bool UpRecords(t_rm_vip_storedinfo sinfo, List<t_rm_vip_stored_usebranch> usebranchList)
        {
            // Update counterpart that takes the same inputs as InsertNewRecords.
            return _dal.UpRecords(sinfo, usebranchList);
        }

        /// <summary>
        /// 获取非直接（间接）适用门店
        /// </summary>
        /// <param name="server_no">券单号</param>
        /// <param name="branch_no">券单所属门店</param>
        /// <returns>返回券单号及对应的适用门店（间接）</returns>
        public DataTable GetUseBranch(string server_no, string branch_no)
        {
            return _dal.GetUseBranch(server_no, branch_no);

        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="itemNo">商品条码或名称代码，模糊查询返回第一个匹配的数据</param>
        /// <param name="transNo">操作类型</param>
        /// <param name="branch">门店编号</param>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branch, ref string retMsg)
        {
            // Null or empty input returns null before retMsg is touched, so the caller's retMsg
            // keeps whatever value it had.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            // Trimming happens before every lookup, so " A1 " is checked and read as "A1".
            itemNo = itemNo.Trim();

            BDItemBarcodeBll itemBarBll = new BDItemBarcodeBll();
            BDItemInfoBll itemBll = new BDItemInfoBll();

            // Cleared here so every later exit either leaves it empty or sets a specific message.
            // A null row with an empty message means the existence check or the detail read found
            // nothing.
            retMsg = string.Empty;
            if (!itemBll.Exists(itemNo)) //如果db中不存在此条码，则返回空
            {
                return null;
            }
            DataTable dtCheck = itemBll.GetItemStatus(itemNo, branch);
            // The status check runs only when exactly one status row comes back. A null table,
            // zero rows or several rows skip it and go on to the detail read.
            if (dtCheck != null && dtCheck.Rows.Count == 1)
            {
                //检查商品是否已经淘汰，停售       
                string sale_status = dtCheck.Rows[0]["sale_flag"].ToString().Trim();
                // The flag is trimmed before comparing. Example: sale_flag "2" stops here with a
                // discontinued message, "1" stops below with a stopped-sale message, and any other
                // value continues.
                if (sale_status == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰！";
                    return null;
                }
                if (sale_status == "1")
                {
                    retMsg = "商品[" + itemNo + "]已停售！";
                    return null;
                }
            }

            // transNo and branch are passed to the detail read.
            DataTable dtItemInfo = itemBll.GetItemInfoByItemNo(itemNo, transNo, branch);
            // Several rows still succeed and return the first one; zero rows return null with
            // retMsg left empty.
            if (dtItemInfo.Rows.Count > 0)
            {
                return dtItemInfo.Rows[0];
            }
            else
            {
                return null;

            }


        }

        /// <summary>
        /// 根据商品代码或条码，获取积次商品信息
        /// </summary>
        /// <param name="itemNo">商品条码或名称代码</param>
        /// <returns></returns>
        public DataRow GetVipItemForJici(string itemNo)
        {
            DataTable dtItem = _dal.GetVipItemForJici(itemNo);
            // Exactly one row is required. Zero matches, or for example two matches, both give
            // null, so an ambiguous code is not resolved here.
            if (dtItem.Rows.Count == 1)
            {
                return dtItem.Rows[0];
            }
            else
            {
                return null;
            }
        }

        public DataTable GetServiceInfo(string serviceid, string branch_no, string loginOperId, bool IsAreaOper, string AearNo, string TradeType, string DataGrantBranch)
        {
            DataTable dt = _dal.GetServiceInfo(serviceid, branch_no, loginOperId, IsAreaOper, AearNo, TradeType, DataGrantBranch);

            return dt;
        }

        public DataTable GetServiceBranch(string serviceid)
        {
            return _dal.GetServiceBranch(serviceid);
        }

        /// <summary>
        /// 验证条码商品是否存在且符合商品分柜规则，是返回有效的数据，否则添加到无效数据
        /// </summary>
        /// <param name="itemNos"></param>
        /// <returns></returns>
        public DataTable ValidateiItemBarcodeInfos(string[] itemNos)
        {
            // Takes an array of codes and returns one DataTable; the data layer decides how valid
            // and invalid entries are laid out in it.
            return _dal.ValidateiItemBarcodeInfos(itemNos);
        }

        public bool InsertNewRecordItemInfos(string srvNo, string branchNO, DataTable dtItems)
        {
            return _dal.InsertNewRecordItemInfos(srvNo, branchNO, dtItems);
        }


        public bool InsertNewRecordVipItemInfos(string srvNo, string branchNO, DataTable dtItems)
        {
            // Parallel to InsertNewRecordItemInfos, but routed to the data layer's VIP item
            // method.
            return _dal.InsertNewRecordVipItemInfos(srvNo, branchNO, dtItems);
        }

        public DataTable GetUseItem(string server_no, string branch_no)
        {
            return _dal.GetUseItem(server_no, branch_no);
        }

        public DataTable GetUseVipItem(string server_no, string branch_no)
        {
            return _dal.GetUseVipItem(server_no, branch_no);
        }



        public bool UpRecordsItemInfos(string serverNo, string oldBranchNo, string branchNo, DataTable dtDetail, DataTable dtDetailVipItem)
        {

            // Takes both the previous and the new branch number plus two detail tables, and
            // forwards all of them together in this order.
            return _dal.UpRecordsItemInfos(serverNo, oldBranchNo, branchNo, dtDetail, dtDetailVipItem);

        }

        public DataTable GetPlanByID2(string server_no, string branch_no)
        {
            return _dal.GetPlanByID2(server_no, branch_no);
        }
        #endregion
    }

}
