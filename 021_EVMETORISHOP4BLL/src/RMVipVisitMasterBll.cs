/*
 * Serves visit subjects and their linked details. It also provides paged member searches grouped
 * by birthday, sale day, sale money, sale score and new members. Every method passes its arguments
 * straight to one RMVipVisitMasterDal and returns its result, so search rules and deletion
 * behaviour live in the data layer. Subjects are keyed by subject number and type number, and
 * detail links by subject number and detail number. Paged searches take a PagingBase and a
 * conditions dictionary and return a PagingBase.
 */
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipVisitMasterBll : ICommBll
    {
        #region ICommBll 成员
        /// <summary>
        /// Declared inside the ICommBll region but used by every method in the class; built once
        /// per instance.
        /// </summary>
        private RMVipVisitMasterDal _dal = new RMVipVisitMasterDal();

        /// <summary>
        /// Key order is subject number, then type number, matching Delete(string, string).
        /// </summary>
        public bool Exists(string visit_subjectno, string visit_typeno)
        {
            return _dal.Exists(visit_subjectno, visit_typeno);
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

        public int Delete(string visit_subjectno, string visit_typeno)
        {
            return _dal.Delete(visit_subjectno, visit_typeno);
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
        /// 获取回访类别
        /// </summary>
        /// <returns></returns>
        public DataTable GetVipVisitSubjectType(string visitTypeNo)
        {
            return _dal.GetVipVisitSubjectType(visitTypeNo);
        }

        /// <summary>
        /// 获取回访主题
        /// </summary>
        /// <param name="typeNo"></param>
        /// <returns></returns>
        public PagingBase GetVipVisitSubjectMaster(string typeNo, PagingBase pageModel)
        {
            // Paged overload; the DataTable overload below takes only the type number and does no
            // paging.
            return _dal.GetVipVisitSubjectMaster(typeNo, pageModel);
        }

        /// <summary>
        /// 获取回访主题
        /// </summary>
        /// <param name="typeNo"></param>
        /// <returns></returns>
        public DataTable GetVipVisitSubjectMaster(string visitTypeNo)
        {
            return _dal.GetVipVisitSubjectMaster(visitTypeNo);
        }
        /// <summary>
        /// 删除会员回访主题信息
        /// </summary>
        /// <param name="visitNo"></param>
        /// <returns></returns>
        public int DelSubjectMaster(string visitNo)
        {
            // Deletes by a single subject number, whereas Delete(string, string) also takes the
            // type number.
            return _dal.DelSubjectMaster(visitNo);
        }

        /// <summary>
        /// 获取回访呢关
        /// </summary>
        /// <param name="subjectNo"></param>
        /// <returns></returns>
        public PagingBase GetVipVisitSubjectDetail(string subjectNo, PagingBase pageModel)
        {
            return _dal.GetVipVisitSubjectDetail(subjectNo, pageModel);
        }

        /// <summary>
        /// 删除会员回访关联主题信息
        /// </summary>
        /// <param name="subjectNo"></param>
        /// <param name="visit_detailno"></param>
        /// <returns></returns>
        public int DelSubjectDetail(string subjectNo, string visit_detailno)
        {
            // The subject number comes first and the detail number second.
            return _dal.DelSubjectDetail(subjectNo, visit_detailno);
        }

        public string GetObjectNo(string detailId)
        {
            // Returns the data layer's string unchanged.
            return _dal.GetObjectNo(detailId);
        }

        #region vip回访管理
        public DataTable GetVipCardType(string loginBranchNo, string vipManageByArea, bool isAreaLogin, string areaNo)
        {
            // Takes the same four area arguments as RMVipTypeBll.Select: login branch,
            // area-management setting, area-login flag and area number.
            return _dal.GetVipCardType(loginBranchNo, vipManageByArea, isAreaLogin, areaNo);
        }

        public PagingBase GetVipInfo(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetVipInfo(pageModel, conditions);
        }

        public PagingBase GetVipInfo2(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // Same inputs as GetVipInfo, but routed to GetVipInfo2 in the data layer.
            return _dal.GetVipInfo2(pageModel, conditions);
        }
        public string GetObjectTypeNoByObject(string ObjectNo)
        {
            return _dal.GetObjectTypeNoByObject(ObjectNo);
        }
        public string GetObjectNameByObjectNo(string ObjectNo)
        {
            return _dal.GetObjectNameByObjectNo(ObjectNo);
        }

        public PagingBase GetVipInfo3ByBirth(PagingBase pageModel, Dictionary<string, string> conditions)
        {

            // The GetVipInfo3By methods share one signature and differ only in which data-layer
            // method they call. The call site therefore picks the selection criterion by choosing
            // the method.
            return _dal.GetVipInfo3ByBirth(pageModel, conditions);
        }

        public PagingBase GetVipInfo3BySaleDay(PagingBase pageModel, Dictionary<string, string> conditions)
        {

            return _dal.GetVipInfo3BySaleDay(pageModel, conditions);
        }

        public PagingBase GetVipInfo3BySaleMoney(PagingBase pageModel, Dictionary<string, string> conditions)
        {

            return _dal.GetVipInfo3BySaleMoney(pageModel, conditions);
        }

        public PagingBase GetVipInfo3BySaleScore(PagingBase pageModel, Dictionary<string, string> conditions)
        {

            return _dal.GetVipInfo3BySaleScore(pageModel, conditions);
        }
        public PagingBase GetVipInfo3ByNew(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetVipInfo3ByNew(pageModel, conditions);
        }
        #endregion
        public bool ExistsSub(string visit_subjectno)
        {
            return _dal.ExistsSub(visit_subjectno);
        }
        /// <summary>
        /// Despite the name, the count comes back as a string from the data layer.
        /// </summary>
        public string GetDetailCountBySubNo(string ObjectNo)
        {

            return _dal.GetDetailCountBySubNo(ObjectNo);

        }
        /// <summary>
        /// 修改VIP回访主题主表默认值
        /// </summary>
        /// <param name="visit_subject"></param>
        /// <param name="visit_subjectno"></param>
        /// <returns></returns>
        public int UpdateVisitMaster(string visit_subject, string visit_subjectno)
        {
            // The subject text comes first and the subject number second. Both are strings, so a
            // swap compiles silently.
            return _dal.UpdateVisitMaster(visit_subject, visit_subjectno);
        }
    }
}
