using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 收银机状态表,BLL层
    /// </summary>
    public class SYSPosStatusBll : ICommBll
    {

        /// <summary>
        /// Every call on this class goes through this one data-access instance, and nothing here
        /// adds checks, so each method's rules are whatever the data layer enforces.
        /// </summary>
        private SYSPosStatusDal _dal = new SYSPosStatusDal();


        #region 接口方法 ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="strKeyword"></param>
        /// <param name="strBranch"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase SelectAll(PagingBase pageModel, string strKeyword,string strBranch,Dictionary<string, string> conditions)
        {
            return _dal.SelectAll(pageModel, strKeyword, strBranch, conditions);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public DataTable SelectById(string branchNo, string posId)
        {
            return _dal.SelectById(branchNo,posId);
        }

        /// <summary>
        /// 存在的分店和收银机
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public bool Exists(string branchNo, string posId)
        {
            // The data layer returns a count, so any value above zero means the branch and
            // terminal pair is already recorded, duplicates included.
            return _dal.Exists(branchNo, posId) > 0;
        }

        /// <summary>
        /// 存在的分店
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool Exists(string branchNo)
        {
            // True when at least one terminal row exists for the branch; a count of zero gives
            // false.
            return _dal.Exists(branchNo) > 0;
        }


        /// <summary>
        /// POS机是否存在
        /// </summary>
        /// <param name="posId"></param>
        /// <returns></returns>
        public bool PosExists(string posId)
        {
            return _dal.PosExists(posId);

        }

        /// <summary>
        /// 收银机名称是否存在
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="posName"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public bool PosNameExists(string posId, string posName, bool isNew)
        {
            return _dal.PosNameExists(posId, posName,isNew);
        }


        /// <summary>
        /// POS机是否绑定F1分拣人
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="posName"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public int PosF1BindCount(string posId, string posName, bool isNew)
        {
            // Returns a count rather than a flag, so callers can tell one binding from several;
            // isNew is passed through unchanged.
            return _dal.PosF1BindCount(posId, posName, isNew);
        } 


        /// <summary>
        /// POS机是否绑定F1分拣人(非本POS机)
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="posName"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public int PosF1BindCountOther(string posId, string posName, bool isNew)
        {
            // Same count as PosF1BindCount, except that the method name limits it to bindings held
            // by terminals other than posId.
            return _dal.PosF1BindCountOther(posId, posName, isNew);
        }

        /// <summary>
        /// 部分更改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdatePart(t_sys_pos_status model)
        {
            return _dal.UpdatePart(model);
        }

        /// <summary>
        /// 部分删除
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public int DeletePart(string branchNo, string posId)
        {
            return _dal.DeletePart(branchNo, posId);
        }


        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public int UnLockPart(string branchNo, string posId,string operId)
        {
            // The operator id is passed down with the unlock so the change can be attributed to
            // that operator.
            return _dal.UnLockPart(branchNo, posId,operId);
        }


        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <param name="operId"></param>
        /// <returns></returns>
        public int ApprovePOS(string branchNo, string posId, string operId)
        {
            // Approval also takes the operator id, so the approving operator travels with the
            // request.
            return _dal.ApprovePOS(branchNo, posId, operId);
        }



        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public string GetPosMac(string branchNo, string posId)
        {
            return _dal.GetPosMac(branchNo,posId);
        }

        /// <summary>
        /// 获取POS机审批标记
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public string GetPosApprove(string branchNo, string posId)
        {
            return _dal.GetPosApprove(branchNo, posId);
        }


        /// <summary>
        /// 获取POS机绑定状态
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <returns></returns>
        public string GetPosStatus(string branchNo, string posId)
        {
            return _dal.GetPosStatus(branchNo, posId);
        }


        /// <summary>
        /// 校验并插入记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int CheckAndInsert(t_sys_pos_status model)
        {
            // The check and the insert are both left to the data layer; the returned count is
            // passed back without reading it here.
            return _dal.CheckAndInsert(model);
        }

        /// <summary>
        /// 获取POS机列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetPosList()
        {
            return _dal.GetPosList();
        }


        /// <summary>
        /// 获取其他POS机MAC地址
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="posMac"></param>
        /// <returns></returns>
        public string GetOtherPosMac(string posId, string posMac)
        {
            // Given a MAC address, this looks for a terminal other than posId that already holds
            // it, which helps keep one address on one terminal.
            return _dal.GetOtherPosMac(posId, posMac);
        }


        /// <summary>
        /// 更新POS表的MAC
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posId"></param>
        /// <param name="posMac"></param>
        /// <returns></returns>
        public bool UpdatePosMac (string branchNo, string posId,string posMac)
        {
            return _dal.UpdatePosMac(branchNo, posId,posMac);
        }

        /// <summary>
        /// 更新POS表的MAC和guidkey
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posMac"></param>
        /// <param name="guidKey"></param>
        /// <returns></returns>
        public bool UpdatePosMacGuidkey(string branchNo, string posMac,string guidKey)
        {
            return _dal.UpdatePosMacGuidkey(branchNo, posMac, guidKey);
        }

        /// <summary>
        /// POS机首次POS机绑定是否已存在
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="posMac"></param>
        /// <returns></returns>
        public bool ExistsMacGuidkey(string branchNo, string posMac)
        {
            // Any count above zero means a first-time MAC and key binding already exists for this
            // branch and address.
            return _dal.ExistsMacGuidkey(branchNo,posMac)>0;
        }

        /// <summary>
        /// 删除广告文字
        /// </summary>
        /// <param name="adverType"></param>
        public void DeleteAdvertismentInfo(string adverType)
        {
            // Deleting and saving the advertising text are separate calls, so a caller that wants
            // a replacement must call DeleteAdvertismentInfo before SaveAdvertisementInfo.
            _dal.DeleteAdvertismentInfo(adverType);
        }

        /// <summary>
        /// 保存广告
        /// </summary>
        /// <param name="adverType"></param>
        /// <param name="adverContent"></param>
        /// <param name="branchList"></param>
        public void SaveAdvertisementInfo(string adverType,string adverContent, string branchList)
        {
            // branchList goes down as a single string, so its format has to match what the data
            // layer expects.
            _dal.SaveAdvertisementInfo(adverType, adverContent, branchList);
        }

        /// <summary>
        /// 获取广告文字
        /// </summary>
        /// <returns></returns>
        public DataTable GetAdvertisementInfo(string adverType)
        {
            return _dal.GetAdvertisementInfo(adverType);
        }

        /// <summary>
        /// 获取商品热销排行榜
        /// </summary>
        /// <returns></returns>
        public DataTable GetGoodSaleItems()
        {
            return _dal.GetGoodSaleItems();
        }

        /// <summary>
        /// 获取N天之内商品折扣信息
        /// </summary>
        /// <param name="days"></param>
        /// <param name="topN"></param>
        /// <returns></returns>
        public DataTable GetCXItem(int days, int topN)
        {
            // days sets how far back the promotion lookup reaches and topN limits how many rows
            // come back; both are passed through unchecked.
            return _dal.GetCXItem(days, topN);
        }

        /// <summary>
        /// 清空商品折扣信息
        /// </summary>
        public void DeleteCXItem()
        {
            // This clears the promotion items without a transaction here, so if the later
            // SaveCXItem fails the set stays empty.
            _dal.DeleteCXItem();
        }

        /// <summary>
        /// 保存商品折扣信息
        /// </summary>
        /// <param name="itemDt"></param>
        public void SaveCXItem(DataTable itemDt)
        {
            _dal.SaveCXItem(itemDt);
        }

    }
}
