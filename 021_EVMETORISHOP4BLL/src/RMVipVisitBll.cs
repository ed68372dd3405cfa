/*
 * Handles VIP follow-up visit records: creating visits for an array of members, paged and unpaged
 * searches driven by condition dictionaries, detail lookups by subject, and recording follow-up
 * results. Every method passes its arguments unchanged to one RMVipVisitDal held in _dal and
 * returns its result, so the filtering rules live in the data layer. Searches take a
 * Dictionary<string, string> of conditions. The paged variants also take and return a PagingBase.
 * No call order is required.
 */
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.WebMMS.Model.Visit;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipVisitBll : ICommBll
    {
        /// <summary>
        /// Built once per instance; it is the class's only state and every method uses it.
        /// </summary>
        private RMVipVisitDal _dal = new RMVipVisitDal();

        #region ICommBll 成员

        /// <summary>
        /// Visit IDs are decimal here, matching Delete(decimal) below.
        /// </summary>
        public bool Exists(decimal visit_id)
        {
            return _dal.Exists(visit_id);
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

        public int Delete(decimal visit_id)
        {
            return _dal.Delete(visit_id);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        /// <summary>
        /// 添加VIP回访信息
        /// </summary>
        /// <param name="vip_code"></param>
        /// <param name="visit_subject"></param>
        /// <param name="visit_date"></param>
        /// <returns></returns>
        public int InsertVipVisit(string[] str, string visit_subject, string visit_date, string branchNo)
        {
            // The string array is forwarded whole, together with the subject, date and branch; the
            // int returned comes from the data layer.
            return _dal.InsertVipVisit(str, visit_subject, visit_date, branchNo);
        }
        ///<summary>
        ///查询回访信息
        ///<param name=" str " >查询条件</param>
        ///<param name=" pageModel " >分页实体</param>
        //    
        //   实现说明：
        //  1.根据查询条件查询回访信息
        /// </summary>
        /// <returns></returns>
        public PagingBase GetVisitInfo(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // The conditions dictionary is handed down as is; only the data layer interprets its
            // keys and values.
            return _dal.GetVisitInfo(pageModel, conditions);
        }

        ///<summary>
        ///查询回访明细
        ///<param name=" subjectno " >回访主题</param>
        //    
        //   实现说明：
        //  1.根据回访主题查询回访明细
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDetail(string subjectno)
        {
            return _dal.GetAllDetail(subjectno);
        }
        ///<summary>
        ///未达成原因回访
        ///<param name=" visitId " >关联编号</param>
        ///<param name=" Content " >回访内容</param>
        ///<param name=" satisfaction_degree " >满意度</param>
        ///<param name=" visit_status " >状态 1未达成 2已回访</param>
        //    
        //   实现说明： 
        //  1.获取待回访记录明细
        /// </summary>
        /// <returns></returns>
        public int UpdateVisit(decimal visitId, string Content, string satisfaction_degree, string visit_status)
        {
            // Content, satisfaction and status are sent for the single visitId passed, and the int
            // result is returned unchanged.
            return _dal.UpdateVisit(visitId, Content, satisfaction_degree, visit_status);
        }

        ///<summary>
        ///查询未达成原因的vip回访记录
        ///<param name=" visit_id " >回访记录编号</param>
        //    
        //   实现说明：
        //  1.查询未达成原因的vip回访记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetVisitInfos(decimal visit_id)
        {
            return _dal.GetVisitInfos(visit_id);
        }

        /// <summary>
        /// 获取未达成原因的vip回访记录
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public PagingBase GetVisitSale(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // Takes and returns a PagingBase; the conditions dictionary is forwarded as is.
            return _dal.GetVisitSale(pageModel, conditions);
        }

        public DataTable GetAllVisitInfo(Dictionary<string, string> conditions)
        {
            // Unpaged: the whole result comes back as one DataTable.
            return _dal.GetAllVisitInfo(conditions);
        }

        public DataTable GetAllDetails(string strarea)
        {
            return _dal.GetAllDetails(strarea);
        }
        /// <summary>
        /// Paged search that forwards the same kind of conditions dictionary unchanged.
        /// </summary>
        public PagingBase GetAllVisitInfoss(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetAllVisitInfoss(pageModel, conditions);
        }
        #region vip回访综合查询
        /// <summary>
        /// branchnos is one string, handed down as given along with the VisitCard model.
        /// </summary>
        public DataTable GetAllVisit(VisitCard model, string branchnos)
        {
            return _dal.GetAllVisit(model, branchnos);
        }

        public PagingBase GetAllVisitToPage(PagingBase pageModel, VisitCard model, string branchnos, Dictionary<string, string> conditions)
        {
            // Paged form of GetAllVisit: takes the same model and branch string, plus paging and
            // conditions.
            return _dal.GetAllVisitToPage(pageModel, model, branchnos, conditions);
        }

        #endregion
        /// <summary>
        /// 判断是否存在VIP回访记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCommon()
        {
            return _dal.GetAllCommon();
        }
        public bool isExistVipVisit(string visitData, string visitSubject, string vip)
        {
            // Argument order is date, subject, member. All three are strings, so a swapped call
            // still compiles.
            return _dal.isExistVipVisit(visitData, visitSubject, vip);
        }
        /// <summary>
        /// 判断会员慑诜锬诶时主题信息是否存在
        /// 根据回访主题编码判断是否存在回访记录
        /// </summary>
        /// <param name="visit_subject"></param>
        /// <returns></returns>
        public bool ExistsVisitBySubjectId(string visit_subjectno)
        {
            // Checks by subject number and returns the data layer's bool.
            return _dal.ExistsVisitBySubjectId(visit_subjectno);
        }
    }

}
