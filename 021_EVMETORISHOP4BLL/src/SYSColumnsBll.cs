/*
 * Handles saved column settings keyed by form ID, table ID and operator ID. It also copies
 * settings between operators, performs partial updates and reads print settings. Methods forward
 * to one SYSColumnsDal and return its result. CopyColumnsSet instead discards its call's result
 * and reports true once that call finishes.
 */
using System;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class SYSColumnsBll : ICommBll
    {
        private SYSColumnsDal _dal=new SYSColumnsDal();
        #region ICommBll 成员

        /// <summary>
        /// Key order is form ID, table ID (an int), then operator ID; Delete and GetSingleData take
        /// the same order.
        /// </summary>
        public bool Exists(string frm_id, int table_id, string oper_id)
        {
            return _dal.Exists(frm_id,table_id,oper_id);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);

        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新
        /// 
        /// 实现说明：
        ///1.更新sys_columns的主要数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);

        }

        public int Delete(string frm_id, int table_id, string oper_id)
        {
            return _dal.Delete(frm_id,table_id,oper_id);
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
        /// 复制栏位设置
        /// </summary>
        /// <param name="srcOperId">原操作员工号</param>
        /// <param name="destOperArr">目标操作员工号数组</param>
        /// <returns></returns>
        public bool CopyColumnsSet(string srcOperId, string[] destOperArr)
        {
            // This method never returns false. It returns true once the copy call completes, and
            // any exception from the data layer goes back to the caller.
            try
            {
                _dal.CopyColumnsSet(srcOperId,destOperArr);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取某一个设置
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <param name="oper_id"></param>
        /// <returns></returns>
        public DataTable GetSingleData(string frm_id, int table_id, string oper_id)
        {
            return _dal.GetSingleData(frm_id, table_id, oper_id);
        }

        public int UpDatePart(ICommModel modelInterface)
        {
            return _dal.UpDatePart(modelInterface);
        }

        /// <summary>
        /// 获取某一个设置
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <param name="oper_id"></param>
        /// <returns></returns>
        public DataTable GetSingleData(string frm_id, int table_id, string oper_id, string oper)
        {
            // Only frm_id, table_id and oper_id are forwarded, so this returns what the
            // three-argument overload returns for the same values.
            return _dal.GetSingleData(frm_id, table_id, oper_id);
        }

        /// <summary>
        /// 部分更新
        /// </summary>
        /// <param name="modelInterface"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int UpDatePart(ICommModel modelInterface, int type)
        {
            // Forwards only the model, so the result matches UpDatePart(ICommModel) for the same
            // model.
            return _dal.UpDatePart(modelInterface);

        }

        public void InsertPro(string intContent, string menuID, string openID)
        {
            // No return value; a failure reaches the caller only as an exception.
            _dal.InsertPro(intContent, menuID, openID);
        }

        public DataTable GetPrintSet(string menuID, string openID, string titleID, string typeFlag)
        {
             // All four strings are forwarded in this order, so callers must keep menu, operator,
             // title and type flag in sequence.
             return _dal.GetPrintSet(menuID, openID, titleID, typeFlag);
        }
    }

}
