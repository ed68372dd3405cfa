/*
 * Business layer over MSCommUsedDal for records keyed by an integer id. The basic CRUD methods and
 * the common-user queries each pass their arguments unchanged to the DAL and return its result,
 * with no checks or transactions here.
 */
using System.Data;

using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.BLL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// ClassName:MSCommUsed
    /// </summary>
	public class MSCommUsedBll : EVMETOR.Common.ICommBll
	{
		/// <summary>
		/// Each BLL instance creates its own DAL object, and every method calls through it.
		/// </summary>
		private MSCommUsedDal _dal=new MSCommUsedDal();

		#region 基本方法
 
        public bool Exists(int id)
        {
            return _dal.Exists(id);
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
        public int Delete(int id)
        {
            
            return _dal.Delete(id);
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
        /// 获取常用用户
        /// </summary>
        /// <param name="strWhere"></param> 
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetCommonUser(string strWhere, PagingBase pageModel)
        {
            // strWhere goes to the DAL exactly as given, together with the paging model; no
            // filtering or escaping is done in this layer.
            return _dal.GetCommonUser(strWhere, pageModel);
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable SelectCommonUser(int id)
        {
            return _dal.SelectCommonUser(id);
        }

        /// <summary>
        /// 加载下拉信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectMessSet()
        {
            // Takes no arguments and returns whatever table the DAL builds for the drop-down data.
            return _dal.SelectMessSet();
        }
        
	}
}
