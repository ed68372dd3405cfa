/*
 * Business wrapper over FMRecpayLyMasterDal. Every method forwards to one DAL instance and returns
 * its result unchanged. Sheets are keyed by a string sheet_no. Apart from CRUD, the class only
 * offers PrintNumInc, with no validation, transactions or detail handling.
 */
using System.Data;
using System.Data.SqlClient;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    ///FMRecpayLyMaster 业务基础类
    /// </summary>
    public class FMRecpayLyMasterBll : ICommBll
    {
        /// <summary>
        /// A single DAL instance per object, used by every method, including PrintNumInc.
        /// </summary>
        private FMRecpayLyMasterDal _dal = new FMRecpayLyMasterDal();

        #region 构造新类
        public FMRecpayLyMasterBll()
        {

        }
        #endregion

        #region 用工厂模式调用
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sheet_no)
        {
            // sheet_no is passed on untrimmed, so callers control any padding.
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
            return _dal.Select();
        }
        #endregion
        #endregion

        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, so PrintNumInc(no) forwards 1 and PrintNumInc(no, 2) forwards 2.
            // The DAL result is returned unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
