/*
 * Business wrapper over FMRecpayGxMasterDal. Every method forwards to one DAL instance and returns
 * its result unchanged. Sheets are keyed by a string sheet_no, and no checks or transactions are
 * added here.
 */
using System.Data;
using System.Data.SqlClient;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    ///FMRecpayGxMaster 业务基础类
    /// </summary>
    public class FMRecpayGxMasterBll : ICommBll
    {
        /// <summary>
        /// One DAL instance per object, shared by all methods.
        /// </summary>
        private FMRecpayGxMasterDal _dal = new FMRecpayGxMasterDal();

        public FMRecpayGxMasterBll()
        {
        }
        #region 用工厂模式调用
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sheet_no)
        {
            // sheet_no is passed on exactly as given, so any trimming is up to the caller.
            return _dal.Exists(sheet_no);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        #endregion

        #region  增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);

        }
        #endregion

        #region  更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {

            return _dal.Update(objModel);
        }

        #endregion

        #region  删除一条数据
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string sheet_no)
        {
            // Deletes by sheet number; the overload below takes the whole model instead.
            return _dal.Delete(sheet_no);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        #endregion

        #region 获得数据列表
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataTable Select()
        {
            // Returns the DAL's DataTable without filtering.
            return _dal.Select();
        }
        #endregion
        #endregion
    }
}
