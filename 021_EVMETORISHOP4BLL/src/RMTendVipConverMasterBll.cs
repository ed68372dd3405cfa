/*
 * Passes each call for the sheet header records written by RMTendVipInfoBll.InFillTendInfo to one
 * RMTendVipConverMasterDal, keyed by sheet number, and returns the DAL result as it is.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
		/// <summary>
		/// RMTENDVIPCONVERMASTER Bll
		/// </summary>
	public class RMTendVipConverMasterBll : ICommBll
	{
        /// <summary>
        /// Every member works through this one DAL instance, and the ICommBll members add no logic
        /// of their own.
        /// </summary>
        RMTendVipConverMasterDal _dal = new RMTendVipConverMasterDal();

        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string sheet_no)
        {
            return _dal.Delete(sheet_no);
        }
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion

        /// <summary>
        /// 自增补印次数
        /// </summary>
        public int PrintNumInc(string sheetNo,int num=1)
        {
            // num defaults to 1, so a call with only the sheet number raises the reprint count by
            // one; the DAL's return value is passed back.
            return _dal.PrintNumInc(sheetNo,num);
        }
   
	}
}
