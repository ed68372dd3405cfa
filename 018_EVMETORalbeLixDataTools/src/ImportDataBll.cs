/*
 * Forwards each request to one ImportDataDal instance made with the object, adding no checks or
 * logic of its own, so results and failures are whatever the data layer gives.
 */
using System.Data;

namespace EVMETOR.albeLix.DataTools
{
    public class ImportDataBll
    {
        #region 变量
        /// <summary>
        /// Protected, so derived classes share the same data-layer instance.
        /// </summary>
        protected ImportDataDal _impDal = new ImportDataDal();
        #endregion
        #region 构造函数
        public ImportDataBll()
        {

        }
        #endregion
        #region 共有函数

        /// <summary>
        /// 取得错误数据
        /// </summary>
        public DataTable getErrorData(string dataType)
        {
            return _impDal.getErrorData(dataType);
        }

        /// <summary>
        /// 取得错误数据个数
        /// </summary>
        public int getErrorCount(string dataType)
        {
            return _impDal.getErrorCount(dataType);
        }

        /// <summary>
        /// 创建临时表
        /// </summary>
        public void CreateTable(string dataType)
        {
            _impDal.CreateTable(dataType);
        }

        /// <summary>
        /// 取得单据编号
        /// </summary>
        public string GetSheetNo(string sheetType, string branchID)
        {
            // The sheet number comes from GetSheetValue, with both arguments passed in the same
            // order.
            return _impDal.GetSheetValue(sheetType, branchID);
        }

        #endregion


    }
}
