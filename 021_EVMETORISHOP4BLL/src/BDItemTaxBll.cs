/*
 * Business-layer access to item tax records through one BDItemTaxDal. Most members forward
 * unchanged. InsertAll has its own logic: it opens a DBHelper transaction, inserts each model
 * through the DAL's transaction-aware Insert, and commits only if every insert succeeds. Reads
 * return a DataTable by item number or by a set of item numbers, or a page through PagingBase.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDItemTaxBll : ICommBll
    {
        private BDItemTaxDal _dal = new BDItemTaxDal();
        #region ICommBLL 成员
        public bool Exists(string item_no)
        {
            return _dal.Exists(item_no);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 此功能模块只适合较少数据量的插入或更新
        /// </summary>
        /// <param name="objModels"></param>
        /// <returns></returns>
        public int InsertAll(List<t_bd_item_tax> objModels)
        {
            // The transaction opens before the try, so a failure to begin it reaches the caller as
            // an exception instead of a return of 0.
            IDbTransaction tran = DBHelper.BeginSQLTrans();
            int iRtn;
            try
            {
                iRtn = 0;
                foreach (ICommModel objModel in objModels)
                {
                    // A result below 1 counts as a failed row. It is turned into an exception so
                    // the catch rolls back every row inserted so far.
                    if (_dal.Insert(objModel, tran) < 1)
                    {
                        throw new Exception("新增失败");
                    }
                    iRtn++;
                }
                tran.Commit();

                return iRtn;
            }
            catch
            {
                // Every exception lands here, including one from the DAL or from a null list.
                // Everything is rolled back and 0 is returned. An empty list also commits and
                // returns 0, so the two outcomes look alike.
                tran.Rollback();
                return 0;
            }
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string item_no)
        {
            return _dal.Delete(item_no);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员

        public DataTable Select(string item_no)
        {
            return _dal.Select(item_no);
        }

        public DataTable SelectByItems(string[] item_nos)
        {
            return _dal.SelectByItems(item_nos);
        }
        public PagingBase GetList(string item_no, PagingBase pageModel)
        {
            return _dal.GetList(item_no, pageModel);
        }
    }
}
