/*
 * Business-layer facade for savings promotion settings and related lookups: recharge bonus
 * amounts, coupon bags, payway-limit names, consumption-account settings and count-card (次卡)
 * records. Every method hands its arguments unchanged, in order, to the single RMVipSaveSetDal
 * held in dal and returns that result. No validation, caching or transaction handling happens
 * here, so any rule about call order or input checks belongs to the DAL and the callers.
 */
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 会员储值活动设置
    /// </summary>
    public class RMVipSaveSetBll
    {
        /// <summary>
        /// Created once per Bll object and used by every method, so one Bll instance always works
        /// through the same DAL object.
        /// </summary>
        private RMVipSaveSetDal dal = new RMVipSaveSetDal();

        public bool Exists(t_rm_vip_saveset objModel)
        {
            return dal.Exists(objModel);
        }

        /// <summary>
        /// msg is passed by reference, so text the DAL writes into it reaches the caller alongside
        /// the bool. The language requires the caller's variable to be definitely assigned before
        /// the call.
        /// </summary>
        public bool ExistsNoFlowId(t_rm_vip_saveset objModel, ref string msg)
        {
            return dal.ExistsNoFlowId(objModel, ref msg);
        }

        public int Insert(t_rm_vip_saveset objModel)
        {
            return dal.Insert(objModel);
        }

        /// <summary>
        /// InsertNew and UpdateNew are separate DAL entry points from Insert and Update. This layer
        /// adds nothing to tell them apart, so choosing between them is purely a choice of DAL
        /// method.
        /// </summary>
        public int InsertNew(t_rm_vip_saveset objModel)
        {
            return dal.InsertNew(objModel);
        }

        public int Update(t_rm_vip_saveset objModel)
        {
            return dal.Update(objModel);
        }

        public int UpdateNew(t_rm_vip_saveset objModel)
        {
            return dal.UpdateNew(objModel);
        }

        public int Delete(t_rm_vip_saveset objModel)
        {
            return dal.Delete(objModel);
        }
        /// <summary>
        /// The int from the DAL's Stop is passed back untouched, the same way as for Insert, Update
        /// and Delete.
        /// </summary>
        public int Stop(t_rm_vip_saveset objModel)
        {
            return dal.Stop(objModel);
        }

        /// <summary>
        /// sBranchNo may be omitted. All six values reach the DAL overload in the same order they
        /// arrive.
        /// </summary>
        public PagingBase GetData(PagingBase pageModel, string branch_no, string currentTradeType, bool isAreaLogin, string operID, string sBranchNo = "")
        {
            return dal.GetData(pageModel, branch_no, currentTradeType, isAreaLogin, operID, sBranchNo);
        }

        /// <summary>
        /// Dictionary variant of the paged query. The key names are interpreted only by the DAL;
        /// this method just passes the dictionary on.
        /// </summary>
        public PagingBase GetData(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return dal.GetData(pageModel, conditions);
        }

        /// <summary>
        /// Takes the same arguments as the first paged GetData except sBranchNo, plus recharge_amt
        /// and vip_type, all forwarded in order.
        /// </summary>
        public PagingBase GetDataUsedType(PagingBase pageModel, string branch_no, string currentTradeType, bool isAreaLogin, string operID, decimal recharge_amt, string vip_type)
        {
            return dal.GetDataUsedType(pageModel, branch_no, currentTradeType, isAreaLogin, operID, recharge_amt, vip_type);
        }
        public PagingBase GetDataNew(PagingBase pageModel, string branch_no, string currentTradeType, bool isAreaLogin, string operID)
        {
            return dal.GetDataNew(pageModel, branch_no, currentTradeType, isAreaLogin, operID);
        }
        /// <summary>
        /// Single-record lookup by flow_id string. It is told apart from the paged overloads only
        /// by its parameter list.
        /// </summary>
        public t_rm_vip_saveset GetData(string flow_id)
        {
            return dal.GetData(flow_id);
        }

        /// <summary>
        /// 获取储值活动赠送信息
        /// </summary>
        /// <returns></returns>
        public decimal GetRecharge(decimal RechareAmt, string BranchNo, bool IsVipOnly,string vip_type ,ref int flowid)
        {
            // flowid is passed by reference so the DAL can hand back a flow id together with the
            // decimal result. The caller's variable holds whatever the DAL leaves in it.
            return dal.GetRecharge(RechareAmt, BranchNo, IsVipOnly, vip_type, ref flowid);
        }

        public decimal GetRechargeByFlowId(string flowId,decimal RechareAmt, bool IsVipOnly, string branchNo, ref int flowid)
        {
            // Uses the same ref pattern as GetRecharge, but the caller names the promotion up
            // front with the string flowId. The int flowid is a separate variable and is not
            // derived from that string here.
            return dal.GetRechargeByFlowId(flowId,RechareAmt, IsVipOnly, branchNo, ref flowid);
        }

        /// <summary>
        /// 获取会员优惠表索引
        /// </summary>
        /// <returns></returns>
        public DataTable GetPlanByCharge(string branch_no, string card_id, decimal charge_amt)
        {
            return dal.GetPlanByCharge(branch_no, card_id, charge_amt);
        }

        /// <summary>
        /// 查询可赠送储值金额
        /// </summary>
        public decimal GetSendAcc(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip, string vip_type)
        {
            return dal.GetSendAcc(RechareAmt, SendAmt, BranchNo, isVip, vip_type);
        }

        public decimal GetSendAccType(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip, string vip_type, decimal realAmt)
        {
            // Takes everything GetSendAcc does plus realAmt, which is forwarded as the last
            // argument.
            return dal.GetSendAccType(RechareAmt, SendAmt, BranchNo, isVip, vip_type, realAmt);
        }

        /// <summary>
        /// flowId is an optional nullable decimal. Leaving it out passes null through to the DAL.
        /// </summary>
        public t_rm_vip_saveset GetRechargeCertBag(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip, string vip_type, decimal? flowId = null) {
            return dal.GetRechargeCertBag(RechareAmt, SendAmt, BranchNo, isVip, vip_type, flowId);
        }

        public string GetSendCnt(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip, string vip_type)
        {
            // Returns the DAL's string as is. Unlike its sibling lookups with the same argument
            // list, the result is not numeric or a model.
            return dal.GetSendCnt(RechareAmt, SendAmt, BranchNo, isVip, vip_type);
        }

        public t_rm_vip_saveset GetRechargeSet(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip, string vip_type, decimal realAmt)
        {
            return dal.GetRechargeSet(RechareAmt, SendAmt, BranchNo, isVip, vip_type, realAmt);
        }

        public t_rm_vip_saveset GetRechargeSetNew(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip)
        {
            // A narrower form of GetRechargeSet that sends no vip_type and no realAmt.
            return dal.GetRechargeSetNew(RechareAmt, SendAmt, BranchNo, isVip);
        }

        public DataTable GetAcctoAmtList()
        {
            return dal.GetAcctoAmtList();
        }

        /// <summary>
        /// 配置消费账户
        /// </summary>
        public int InsertVipAcc2SavAmt(t_vip_acctoamt_set model)
        {
            return dal.InsertVipAcc2SavAmt(model);
        }

        /// <summary>
        /// 取消消费账户
        /// </summary>
        public bool DelVipAcc2SavAmt(string vip_acc)
        {
            // Returns a bool, while InsertVipAcc2SavAmt returns the DAL's int. Callers handle the
            // two result styles separately.
            return dal.DelVipAcc2SavAmt(vip_acc);
        }

        /// <summary>
        /// 是否存在消费账户设置
        /// </summary>
        public bool HasVipAcc2SaveAmtSetting()
        {
            return dal.HasVipAcc2SaveAmtSetting();
        }

        /// <summary>
        /// 总共储值账户表
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaxVipAcc2SavAmt(string use_acc)
        {
            // Unlike GetMinVipAcc2SavAmt, this lookup takes a use_acc argument.
            return dal.GetMaxVipAcc2SavAmt(use_acc);
            
        }

        public DataTable GetMinVipAcc2SavAmt()
        {

            return dal.GetMinVipAcc2SavAmt();
        }    


        /// <summary>
        /// Overload that takes server numbers as an array. The parameterless GetStoredInfo forwards
        /// to a different DAL overload.
        /// </summary>
        public DataTable GetStoredInfo(string[] server_nos)
        {
            return dal.GetStoredInfo(server_nos);
        }

        /// <summary>
        /// 获取次卡计次信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetStoredInfo()
        {
            return dal.GetStoredInfo();
        }


        public DataTable GetVipSaveSetByID(string flow_id)
        {
            return dal.GetVipSaveSetByID(flow_id);
        }

        public t_rm_vip_saveset GetSaveSetSendList(decimal RechareAmt, decimal SendAmt, string BranchNo, bool isVip,string vip_type,decimal realAmt)
        {
            return dal.GetSaveSetSendList(RechareAmt, SendAmt, BranchNo, isVip,vip_type,realAmt);
        }
        public string AddJiCiSheet(t_rm_vip_stored model)
        {
            // The string produced by the DAL is returned to the caller unchanged.
            return dal.AddJiCiSheet(model);
           
        }

        public string GetVipSaveSetPaywayLimitName(string paywaylimit)
        {
            return dal.GetVipSaveSetPaywayLimitName(paywaylimit);
        }

        public DataTable GetUsedRechargeType(decimal RechareAmt, string branchNo, string vip_type, string payway)
        {
            // The four filters reach the DAL in the same order, and its table is returned
            // directly.
            return dal.GetUsedRechargeType(RechareAmt, branchNo, vip_type, payway);

        }


    }
}
