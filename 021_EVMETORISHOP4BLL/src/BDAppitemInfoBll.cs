/*
 * Wraps BDAppitemInfoDal for new-item application records. Most members pass their arguments
 * straight to the data layer and return its result. InsertItem, UpdateApp and ApproveFlag each
 * open a database transaction through DBHelper and hand it to their DAL calls; they roll it back
 * and rethrow on an exception, and commit otherwise. Del, ApproveFlag and UpdateOneSub report
 * their outcome twice, as a returned count and as text left in AlterMessage, so a caller reads
 * AlterMessage after the call. ApproveMsg turns numeric result codes, passed as strings, into
 * user-facing messages.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;
using System.Collections.Generic;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDAppitemInfoBll : ICommBll
    {
        #region ICommBll 成员
        /// <summary>
        /// Single data-access object created with each instance; every method here goes through it.
        /// </summary>
        BDAppitemInfoDal _dal = new BDAppitemInfoDal();
        /// <summary>
        /// Outcome text written by Del, ApproveFlag and UpdateOneSub. It starts empty and keeps the
        /// last value written until one of those calls overwrites it, so on a reused instance it
        /// always reflects the most recent of them.
        /// </summary>
        private string _alterMessage = "";
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string item_no)
        {
            return _dal.Exists(item_no);
        }


        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// Hands the whole SQL text to the DAL's BatchInsert; nothing is checked or split in this
        /// layer.
        /// </summary>
        public int BactchInsert(string sql)
        {
            return _dal.BatchInsert(sql);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string item_no)
        {
            return _dal.Delete(item_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询前3000个记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion


        /// <summary>
        /// Read after Del, ApproveFlag or UpdateOneSub to get their result text; the setter lets a
        /// caller clear or replace it beforehand.
        /// </summary>
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }

        public int InsertItem(ICommModel objModel, string itemNo)
        {
            // The transaction opened here is the only one InsertApp runs under, so rollback and
            // commit below decide whether its writes persist.
            IDbTransaction pTrans = DBHelper.BeginSQLTrans();
            int iCount = 0;
            try
            {
                // pTrans must be passed in so the DAL's writes belong to this transaction and are
                // undone by the Rollback below.
                iCount = _dal.InsertApp(objModel, pTrans);

            }
            catch (Exception ex)
            {
                // On any exception the transaction is rolled back before the exception propagates,
                // so nothing from InsertApp is committed.
                pTrans.Rollback();
                throw ex;
            }
            // Commit sits after the try block, so it runs only when InsertApp returned without
            // throwing, including when it returned 0.
            pTrans.Commit();
            return iCount;
        }

        public DataTable SelectOrderMessage(string itemNo)
        {
            return this._dal.SelectOrderMessage(itemNo);
        }

        /// <summary>
        /// Maps a result code to its message: "0" to "2" cover a duplicate name, the leaf-category
        /// rule and a duplicate self code; "3" to "12" cover a missing, zero or unknown self code,
        /// category, brand, box conversion or supplier; "13" a retail price below cost; "14" to
        /// "16" approval on a missing application, failure and success. Any other value, including
        /// null (a C# switch on a null string matches no case), leaves the result as string.Empty.
        /// </summary>
        public string ApproveMsg(string msgParms)
        {
            string result = string.Empty;
            switch (msgParms)
            {

                case "0":
                    result = "新增商品，名称已经存在，请在[基本档案]->[商品设置]中修改设置或者重新输入商品名称！";
                    break;
                case "1":
                    result = "系统设置了只能选择末级类别编码，请修改新品明细！";
                    break;
                case "2":
                    result = "商品自编码已经存在,请在[基本档案]->[商品设置]中修改设置或者重新输入新品自编码！";
                    break;
                case "3":
                    result = "自编码不能为空，请修改新品明细！";
                    break;
                case "4":
                    result = "类别不能为空，请修改新品明细！";
                    break;
                case "5":
                    result = "品牌不能为空，请修改新品明细！";
                    break;
                case "6":
                    result = "输入的品牌不存在，请修改新品明细！";
                    break;
                case "7":
                    result = "箱数转换不能为空，请修改新品明细！";
                    break;
                case "8":
                    result = "箱数转换不能为0，请修改新品明细！";
                    break;
                case "9":
                    result = "供应商不能为空，请修改新品明细！";
                    break;
                case "10":
                    result = "输入的供应商不存在，请修改新品明细！";
                    break;
                case "11":
                    result = "商品类别不能为空，请修改新品明细！";
                    break;
                case "12":
                    result = "输入的类别不存在，请修改新品明细！";
                    break;
                case "13":
                    result = "零售价必须大于或等于进价！";
                    break;
                case "14":
                    result = "审核失败，申请新品不存在！";
                    break;
                case "15":
                    result = "审核失败！";
                    break;
                case "16":
                    result = "审核成功！";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same transaction pattern as InsertItem, but takes the concrete t_bd_appitem_info model
        /// and calls _dal.UpdateApp. An exception rolls back and propagates; otherwise the update
        /// is committed and its count returned.
        /// </summary>
        public int UpdateApp(t_bd_appitem_info objModel, string itemNo)
        {
            IDbTransaction pTrans = DBHelper.BeginSQLTrans();
            int iCount = 0;
            try
            {
                iCount = _dal.UpdateApp(objModel, pTrans);

            }
            catch (Exception ex)
            {
                pTrans.Rollback();
                throw ex;
            }
            pTrans.Commit();
            return iCount;
        }

        /// <summary>
        /// 是否存在该自编码
        /// </summary>
        public bool ExistsBar(string item_no)
        {
            return _dal.ExistsBar(item_no);
        }

        /// <summary>
        /// Deletes through _dal.DeleteAll and sets AlterMessage from the count. Any positive value
        /// gives the success text; 0 or a negative value gives the failure text.
        /// </summary>
        public int Del(string itemNo)
        {
            int iRet = _dal.DeleteAll(itemNo);
            if (iRet > 0)
            {
                _alterMessage = "删除成功！";
            }
            else
            {
                _alterMessage = "删除失败！";
            }
            return iRet;
        }

        public int ApproveFlag(string itemNo)
        {
            IDbTransaction pTrans = DBHelper.BeginSQLTrans();
            int iCount = 0;
            try
            {
                // Approval runs two writes in one transaction: the detail insert first, then the
                // approve flag, so both commit or roll back together.
                iCount = _dal.InsertDetail(itemNo, pTrans);
                // The two counts are added, so success needs only one of the steps to touch a row.
                // For example, 0 detail rows plus 1 flag row gives 1 and the success message.
                iCount += _dal.ApproveFlag(itemNo, pTrans);
                if (iCount > 0)
                {
                    _alterMessage = "审核成功！";
                }
                else
                {
                    _alterMessage = "审核失败！";
                }


            }
            catch (Exception ex)
            {
                // An exception skips the message update, so AlterMessage keeps whatever text it
                // had before this call.
                pTrans.Rollback();
                throw ex;
            }
            // A zero total is still committed; failure is reported only through AlterMessage and
            // the returned 0.
            pTrans.Commit();
            return iCount;
        }

        public bool GetApprove(string itemNo)
        {
            return _dal.GetApprove(itemNo);
        }

        /// <summary>
        /// 更新一对一子编码
        /// </summary>
        /// <returns></returns>
        public int UpdateOneSub(string itemNo, string itemSubno)
        {
            // Forwards both codes to _dal.UpdateOneSub and, like Del, sets the success text only
            // for a positive count.
            int iRet = _dal.UpdateOneSub(itemNo, itemSubno);
            if (iRet > 0)
            {
                _alterMessage = "更新自编码成功！";
            }
            else
            {
                _alterMessage = "更新自编码失败！";
            }
            return iRet;
        }


        public bool DeleteAppitemByUser(string CreateUser)
        {
            return this._dal.DeleteAppitemByUser(CreateUser);
        }

        public bool AddAppitemTemp(System.Collections.Generic.List<string> SqlList)
        {
            return this._dal.AddAppitemTemp(SqlList);
        }

        public bool CheckAppitemImport(string OperationType, string UserId, string LoginBranchNo, out string RtnMessing, out string RtnVal)
        {
            // The DAL fills RtnMessing and RtnVal as out parameters, and both pass straight
            // through to the caller along with the boolean result.
            bool iRet = this._dal.CheckAppitemImport(OperationType, UserId, LoginBranchNo, out RtnMessing, out RtnVal);
            return iRet;
        }

        public System.Data.DataTable GetAppitemImportInfo(string UserId)
        {
            // Returns the DAL's table for UserId unchanged; no rows are filtered here.
            System.Data.DataTable ImportInfo = this._dal.GetAppitemImportInfo(UserId);
            return ImportInfo;
        }
    }
}
