/*
 * Exposes the ICommBll operations for operator log entries, whose key is a decimal flow_id. Every
 * method passes its argument to one SYSOperatorLogDal and returns the result unchanged. The class
 * holds no state beyond that data object.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class SYSOperatorLogBll : ICommBll
    {
        private SYSOperatorLogDal _dal=new SYSOperatorLogDal();
        #region ICommBll 成员

        /// <summary>
        /// flow_id is a decimal, the same key type that Delete(decimal) takes.
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);

        }

        /// <summary>
        /// 添加
        /// 
        /// 实现说明：
        ///1.调用操作日志添加方法
        /// </summary>
        /// <param name="objModel">doit 实体</param>
        /// <returns></returns>
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            // The model goes to the data layer as given, and the int result is passed back
            // unchanged.
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新
        /// 
        /// 实现说明：
        ///1.更新doit 主数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);

        }

        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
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
    }

}
