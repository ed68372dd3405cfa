using System.Data;
using System.Linq;
using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// RtmFunCode
    /// </summary>
    public class RMFunCodeBll
    {
        private RMFunCodeDal _dal = new RMFunCodeDal();

        /// <summary>
        /// 获取所有功能码
        /// </summary>
        /// <returns></returns>
        public PagingBase GetAllCode(PagingBase pageModel)
        {
            return this._dal.GetAllCode(pageModel);
        }

        /// <summary>
        /// 查询单条记录
        /// </summary>
        /// <param name="typeNo"></param>
        /// <returns></returns>
        public DataTable Select(string typeNo)
        {
            return this._dal.Select(typeNo);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return this._dal.Update(objModel);
        }
        /// <summary>
        /// 是否已经存在
        /// </summary>
        /// <param name="funid"></param>
        /// <param name="poskey"></param>
        public string Exists(string funid, string poskey)
        {
            return this._dal.Exists(funid,poskey);
        }
    }
}
