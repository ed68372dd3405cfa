/*
 * Thin business layer over SSTSysSystemDal for records keyed by the string sys_var_id. Each
 * ICommBll method forwards its argument unchanged and returns the DAL result, with no validation
 * or transaction in this class.
 */
using System.Data;

using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.BLL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// ClassName:SSTSysSystem
    /// </summary>
	public class SSTSysSystemBll: EVMETOR.Common.ICommBll
	{
		/// <summary>
		/// Created per instance; every method calls through this one DAL object.
		/// </summary>
		private SSTSysSystemDal _dal=new SSTSysSystemDal();

		#region 基本方法

        /// <summary>
        /// Exists and Delete by key take sys_var_id directly, while the model-based overloads leave
        /// key handling to the DAL.
        /// </summary>
        public bool Exists(string sys_var_id)
        {
            return _dal.Exists(sys_var_id);
        }
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string sys_var_id)
        {
            
            return _dal.Delete(sys_var_id);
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
