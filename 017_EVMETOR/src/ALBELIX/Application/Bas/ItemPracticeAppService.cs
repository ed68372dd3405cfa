/*
 * Maintains two related lookup tables: practice types, and practices that point to a type through
 * ch_typeno. Read methods build a SELECT, run it through DBHelper.GetData and return the DataTable
 * in a ResponseModel with StateCode true. Write methods open one transaction and run a count check
 * on the code. A failed check throws with a message; otherwise they run the write and commit. Any
 * exception rolls the transaction back and is rethrown, so failures reach the caller as exceptions
 * rather than as StateCode false. Every string argument placed into SQL text passes through
 * EscapeSql first.
 */
using EVMETOR.Common;
using PubPromotionFunc.Commen;
using EVMETOR.ESHOP5.Application.Core;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class ItemPracticeAppService : BaseAppService
    {
        public ItemPracticeAppService()
        {

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal, e.g. O'Neil becomes
        /// O''Neil. A null value is returned as null, which string.Format and string concatenation
        /// then write as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //按类型编码查询
        public ResponseModel QueryPracticeType(string filter)
        {
            ResponseModel response = new ResponseModel();

            // Matches the filter as a substring of either the type code or the type name. A null
            // or empty filter gives the pattern '%%', which matches every row whose column is not
            // null.
            string sql = string.Format("select * from t_bd_item_practice_type where 1=1 " + " and (ch_typeno like '%{0}%' or vch_typename like '%{0}%')", EscapeSql(filter));

            DataTable dtCustomer = DBHelper.GetData(sql);

            response.Data = dtCustomer;
            response.StateCode = true;
            return response;
        }

        public ResponseModel QuerySinglePracticeType(string no)
        {
            ResponseModel response = new ResponseModel();

            // Exact match on ch_typeno. A missing code yields an empty table, not an exception.
            string sql = "select * from t_bd_item_practice_type where ch_typeno = '" + EscapeSql(no) + "'";

            DataTable data = DBHelper.GetData(sql);

            response.Data = data;

            response.StateCode = true;

            return response;
        }

        /// <summary>
        /// isEdit chooses between update and insert. The count check makes sure an edit targets an
        /// existing code and an insert uses a new one. stopflag true is stored as state '0' and
        /// false as '1'. An edit never changes the code itself.
        /// </summary>
        public ResponseModel SavePracticeType(string no, string name, bool stopflag, bool isEdit)
        {
            string flag = stopflag ? "0" : "1";

            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    // The count runs inside the same transaction as the write, so a failed check
                    // throws before anything is written.
                    string checksql = "select count(1) from t_bd_item_practice_type where ch_typeno = '" + EscapeSql(no) + "'";

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (isEdit)
                    {
                        if (oj_Check.TryInt() < 1)
                        {
                            throw new Exception(string.Format("编码：{0} 不存在!", no));
                        }

                        string sql = string.Format(" update t_bd_item_practice_type set vch_typename = '{1}', state = '{2}' where ch_typeno = '{0}'", EscapeSql(no), EscapeSql(name), flag);

                        DBHelper.ExecuteSql(sql, null, trans);
                    }
                    else
                    {
                        if (oj_Check.TryInt() > 0)
                        {
                            throw new Exception(string.Format("编码：{0} 已经存在，请修改编码重新保存!", no));
                        }

                        string sql = string.Format(" insert into t_bd_item_practice_type(ch_typeno,vch_typename,state) values('{0}', '{1}' ,'{2}')", EscapeSql(no), EscapeSql(name), flag);

                        DBHelper.ExecuteSql(sql, null, trans);

                    }

                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    // On any failure, including the check exceptions thrown above, the transaction
                    // is undone and the exception is passed on to the caller.
                    trans.Rollback();
                    throw e;
                }
            }
        }



        /// <summary>
        /// Deletes a type only if it exists and no row in t_bd_item_practice still refers to it
        /// through ch_typeno. If either check fails, it throws and nothing is deleted.
        /// </summary>
        public ResponseModel DeletePracticeType(string no)
        {
            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    string checksql = string.Format("select count(1) from t_bd_item_practice_type where ch_typeno = '{0}'", EscapeSql(no));

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (oj_Check.TryInt() < 1)
                    {
                        throw new Exception(string.Format("编码：{0} 不存在!", no));
                    }

                    // Any practice still assigned to this type blocks the delete, so practices
                    // never point to a removed type through this path.
                    string checksql2 = string.Format("select count(1) from t_bd_item_practice where ch_typeno = '{0}'", EscapeSql(no));

                    object oj_Check2 = DBHelper.GetSingle(checksql2, null, trans);

                    if (oj_Check2.TryInt() > 0)
                    {
                        throw new Exception(string.Format("该类型下还存在做法资料，不允许删除!",no));
                    }


                    string sql = string.Format(" delete from  t_bd_item_practice_type where ch_typeno = '{0}'", EscapeSql(no));

                    DBHelper.ExecuteSql(sql, null, trans);


                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }
        }


        /// <summary>
        /// type is written to state as given, not mapped the way stopflag is in SavePracticeType.
        /// Callers must therefore pass the stored state value itself, such as '0' or '1'.
        /// </summary>
        public ResponseModel ChangePracticeTypeStatus(string no, string type)
        {
            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    string checksql = string.Format("select count(1) from t_bd_item_practice_type where ch_typeno = '{0}'", EscapeSql(no));

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (oj_Check.TryInt() < 1)
                    {
                        throw new Exception(string.Format("类型编码：{0} 不存在!", no));
                    }

                    string sql = string.Format(" update t_bd_item_practice_type set  state = '{1}' where ch_typeno = '{0}'", EscapeSql(no), EscapeSql(type));

                    DBHelper.ExecuteSql(sql, null, trans);


                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }
        }


        /// <summary>
        /// Here filter is a state value, not search text. With '1', only types whose state is '1'
        /// come back. A null or empty filter removes the condition and returns all types.
        /// </summary>
        public ResponseModel GetTypeTreeData(string filter)
        {
            ResponseModel response = new ResponseModel();

            string sql = string.Format("select * from t_bd_item_practice_type where 1=1 "+ " and (state = '{0}')", EscapeSql(filter)); 

            // Replaces the state-filtered query built above. Without this, a null or empty filter
            // would produce state = '' and return only rows with an empty state.
            if (string.IsNullOrEmpty(filter))
            {
                sql = string.Format("select * from t_bd_item_practice_type where 1=1");
            }

            DataTable dtCustomer = DBHelper.GetData(sql);

            response.Data = dtCustomer;
            response.StateCode = true;
            return response;
        }


        //按编码查询
        public ResponseModel QueryPractice(string filter, string typeno)
        {
            ResponseModel response = new ResponseModel();

            // The left join keeps practices whose ch_typeno has no matching type row; for those
            // rows vch_typename is null. The filter searches the practice code and vch_print_memo.
            string sql = string.Format("select a.*,b.vch_typename from t_bd_item_practice a left join t_bd_item_practice_type b on a.ch_typeno = b.ch_typeno where 1=1 " + " and (a.ch_no like '%{0}%' or a.vch_print_memo like '%{0}%')", EscapeSql(filter));

            // An empty typeno or the value "**" means all types. Any other value adds an exact
            // ch_typeno condition alongside the same text search.
            if(!string.IsNullOrEmpty(typeno) && typeno !="**")
            {
                sql = string.Format("select a.*,b.vch_typename from t_bd_item_practice a left join t_bd_item_practice_type b on a.ch_typeno = b.ch_typeno where 1=1 and a.ch_typeno= '{1}' " + " and (a.ch_no like '%{0}%' or a.vch_print_memo like '%{0}%')", EscapeSql(filter), EscapeSql(typeno));
            }

            DataTable dtCustomer = DBHelper.GetData(sql);

            response.Data = dtCustomer;
            response.StateCode = true;
            return response;
        }



        public ResponseModel QuerySinglePractice(string no)
        {
            ResponseModel response = new ResponseModel();

            // Exact match on the practice code. A missing code yields an empty table.
            string sql = "select * from t_bd_item_practice where ch_no = '" + EscapeSql(no) + "'";

            DataTable data = DBHelper.GetData(sql);

            response.Data = data;

            response.StateCode = true;

            return response;
        }


        /// <summary>
        /// Follows the same check-then-write flow as SavePracticeType, but on t_bd_item_practice.
        /// name is stored in vch_print_memo and addprice in num_price. An edit leaves ch_typeno
        /// unchanged, so typeno is used only on insert, and nothing here checks that it exists in
        /// the type table.
        /// </summary>
        public ResponseModel SavePractice(string no, string name, bool stopflag, bool isEdit, decimal addprice,string typeno)
        {
            string flag = stopflag ? "0" : "1";

            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    string checksql = "select count(1) from t_bd_item_practice where ch_no = '" + EscapeSql(no) + "'";

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (isEdit)
                    {
                        if (oj_Check.TryInt() < 1)
                        {
                            throw new Exception(string.Format("编码：{0} 不存在!", no));
                        }

                        // addprice is inserted unquoted, as a numeric literal taken from its
                        // string form, unlike the quoted text columns.
                        string sql = string.Format(" update t_bd_item_practice set vch_print_memo = '{1}', state = '{2}',num_price = {3} where ch_no = '{0}'", EscapeSql(no), EscapeSql(name), flag, addprice);

                        DBHelper.ExecuteSql(sql, null, trans);
                    }
                    else
                    {
                        if (oj_Check.TryInt() > 0)
                        {
                            throw new Exception(string.Format("编码：{0} 已经存在，请修改编码重新保存!", no));
                        }

                        string sql = string.Format(" insert into t_bd_item_practice(ch_no,vch_print_memo,state,num_price,ch_typeno) values('{0}', '{1}' ,'{2}',{3},'{4}')", EscapeSql(no), EscapeSql(name), flag, addprice, EscapeSql(typeno));

                        DBHelper.ExecuteSql(sql, null, trans);

                    }

                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }
        }


        /// <summary>
        /// Deletes a practice after confirming it exists. Unlike DeletePracticeType, it checks no
        /// dependent rows.
        /// </summary>
        public ResponseModel DeletePractice(string no)
        {
            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    string checksql = string.Format("select count(1) from t_bd_item_practice where ch_no = '{0}'", EscapeSql(no));

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (oj_Check.TryInt() < 1)
                    {
                        throw new Exception(string.Format("编码：{0} 不存在!", no));
                    }

                    string sql = string.Format(" delete from  t_bd_item_practice where ch_no = '{0}'", EscapeSql(no));

                    DBHelper.ExecuteSql(sql, null, trans);


                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }
        }


        /// <summary>
        /// Like ChangePracticeTypeStatus, it writes type directly into state for a single practice
        /// after an existence check.
        /// </summary>
        public ResponseModel ChangePracticeStatus(string no, string type)
        {
            ResponseModel response = new ResponseModel();

            using (SqlTransaction trans = DBHelper.BeginSQLTrans())
            {
                try
                {
                    string checksql = string.Format("select count(1) from t_bd_item_practice where ch_no = '{0}'", EscapeSql(no));

                    object oj_Check = DBHelper.GetSingle(checksql, null, trans);

                    if (oj_Check.TryInt() < 1)
                    {
                        throw new Exception(string.Format("编码：{0} 不存在!", no));
                    }

                    string sql = string.Format(" update t_bd_item_practice set  state = '{1}' where ch_no = '{0}'", EscapeSql(no), EscapeSql(type));

                    DBHelper.ExecuteSql(sql, null, trans);


                    trans.Commit();
                    response.StateCode = true;
                    return response;
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    throw e;
                }
            }
        }
    }
}
