/*
 * Business-layer class for member records: each method passes its call to a DAL object of the same
 * name and returns the result unchanged. It has no Exists, Delete or DataTableToList. Rows are
 * removed only through DeleteList, and status changes go through UpdateStatus with a DataTable of
 * rows.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_rm_vip_info
    /// </summary>
    public class t_rm_vip_info_weixin
    {
        /// <summary>
        /// The DAL class has the same simple name as this one, so its full namespace is written
        /// out.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.t_rm_vip_info_weixin dal = new EVMETOR.ISHOP4.DAL.t_rm_vip_info_weixin();
        public t_rm_vip_info_weixin()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EVMETOR.ISHOP4.MODEL.t_rm_vip_info_weixin model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EVMETOR.ISHOP4.MODEL.t_rm_vip_info_weixin model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string item_clsnolist)
        {
            return dal.DeleteList(item_clsnolist);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 会员信息列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetVipInfoList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return dal.GetVipInfoList(pageModel, conditions);
        }
        /// <summary>
        /// 确认会员状态
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool ValidStatus(string cardId)
        {
            // Takes a card id string and returns the data layer's bool directly.
            return dal.ValidStatus(cardId);
        }
        /// <summary>
        /// 更新会员状态
        /// </summary>
        /// <returns></returns>
        public bool UpdateStatus(string cardtype, string operId, DataTable dt, int useNum, string brancNo)
        {
            // Passes cardtype, operId, the DataTable dt, useNum and brancNo in that order; no
            // argument is checked here.
            return dal.UpdateStatus(cardtype, operId, dt, useNum, brancNo);

        }
        /// <summary>
        /// 获取要审核的列表信息
        /// </summary>
        /// <param name="cardIdList"></param>
        /// <returns></returns>
        public DataTable GetApproveModels(List<string> cardIdList)
        {
            // cardIdList is passed as-is, so an empty or null list reaches the data layer
            // unchanged.
            return dal.GetApproveModels(cardIdList);
        }
        #endregion  ExtensionMethod
    }
}
