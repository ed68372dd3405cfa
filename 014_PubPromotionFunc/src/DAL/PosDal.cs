/*
 * Builds and runs SQLite queries that find the promotion plans active at the current local date,
 * weekday and time for a customer type and an item scope. It also looks up plan details, excluded
 * goods, VIP discounts, system parameters and item price data. Promotion queries are assembled as
 * text from one shared column list and filter template, with one SELECT per range flag, and the
 * GetPromoteMaster variants join them with UNION ALL before running them on the item database
 * helper. Some queries splice values in as text quoted by EscapeLiteral; others bind SQLite
 * parameters. GetItemInfo resolves a code or barcode to an item, narrows the base query with
 * GetDataGrant, overlays branch prices and fills a sale-flow model, while ConvertTo and CreateItem
 * map DataTable rows onto objects by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

using PubPromotionFunc.Commen;
using EVMETOR.MODEL;

namespace PubPromotionFunc.DAL
{
    /// <summary>
    /// posdb 数据库操作类
    /// </summary>
    public class PosDal
    {
        #region 属性
        /// <summary>
        /// Helper built with the name "item" when a PosDal is constructed; every query in this
        /// class runs through it via dbPosItem.
        /// </summary>
        private SqlLiteHelper _dbPosItem = new SqlLiteHelper("item");
        /// <summary>
        /// item数据库操作对象
        /// </summary>
        public SqlLiteHelper dbPosItem { get { return _dbPosItem; } }

        /// <summary>
        /// Second helper, built with the name "sale" alongside the item helper and exposed as
        /// dbPosSale.
        /// </summary>
        private SqlLiteHelper _dbPosSale = new SqlLiteHelper("sale");
        /// <summary>
        /// sale数据库操作对象
        /// </summary>
        public SqlLiteHelper dbPosSale { get { return _dbPosSale; } }
        #endregion

        #region 获取全部匹配的促销主题

        /// <summary>
        /// Maps every row of the table to a new T through CreateItem. A null table yields null
        /// rather than an empty list, so callers that chain LINQ on the result must handle null.
        /// </summary>
        public static IList<T> ConvertTo<T>(DataTable table)
        {
            if (table == null)
            {
                return null;
            }

            List<DataRow> rows = new List<DataRow>();

            // Rows are copied into a list so the IList<DataRow> overload, which does the mapping,
            // can be reused.
            foreach (DataRow row in table.Rows)
            {
                rows.Add(row);
            }

            return ConvertTo<T>(rows);
        }

        /// <summary>
        /// Returns null for a null row list, an empty list for an empty one, and otherwise one T
        /// per row in row order.
        /// </summary>
        public static IList<T> ConvertTo<T>(IList<DataRow> rows)
        {
            IList<T> list = null;

            if (rows != null)
            {
                list = new List<T>();

                foreach (DataRow row in rows)
                {
                    T item = CreateItem<T>(row);
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Builds a T from one row by assigning each column's value to the public property of the
        /// same name, found by reflection. A null row gives default(T), which is null for reference
        /// types.
        /// </summary>
        public static T CreateItem<T>(DataRow row)
        {
            T obj = default(T);
            if (row != null)
            {
                // CreateInstance<T> needs a public parameterless constructor; it sits outside the
                // try, so a type without one makes the whole conversion throw.
                obj = Activator.CreateInstance<T>();

                foreach (DataColumn column in row.Table.Columns)
                {
                    // GetProperty matches names case-sensitively, so a column "Item_no" fills only
                    // a property spelled exactly "Item_no"; when there is none, prop is null.
                    System.Reflection.PropertyInfo prop = obj.GetType().GetProperty(column.ColumnName);
                    // Any failure here is swallowed and that property keeps its default, so one
                    // bad column never aborts the row. This covers a null prop, a read-only
                    // property, and a value that does not fit the property type, such as DBNull
                    // going into a string.
                    try
                    {
                        object value = row[column.ColumnName];
                        prop.SetValue(obj, value, null);
                    }
                    catch
                    { }
                }
            }

            return obj;
        }
        

        /// <summary>
        /// 获取全部匹配促销主题
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="clsNo"></param>
        /// <param name="brandNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo)
        {
            //找出各种范围适用的SQL
            string sql = GetPromoteSQLOfALL(branchNo, vipType, pluFlag) + " UNION ALL "
                       + GetPromoteSQLOfCLS(branchNo, vipType, pluFlag, clsNo, null) + " UNION ALL "
                       + GetPromoteSQLOfBRAND(branchNo, vipType, pluFlag, brandNo, null) + " UNION ALL "
                       + GetPromoteSQLOfITEM(branchNo, vipType, pluFlag, itemNo, null) + " UNION ALL "
                       + GetPromoteSQLOfBrandCLSMQMD(branchNo, vipType, pluFlag, clsNo, brandNo);

            // Each of the five builders returns one SELECT with the same thirteen columns in the
            // same order, which UNION ALL requires. UNION ALL keeps duplicates, and row_id is
            // among the selected columns, so one plan can come back once per matching detail row.
            // With null lists, each scope matches only the single clsNo, brandNo or itemNo.
            return dbPosItem.GetData(sql);
        }

        /// <summary>
        /// 获取全部匹配促销主题--多个类别
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="clsNo"></param>
        /// <param name="brandNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetPromoteMaster(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo, string itemNo, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            //找出各种范围适用的SQL
            string sql = GetPromoteSQLOfALL(branchNo, vipType, pluFlag) + " UNION ALL "
                       + GetPromoteSQLOfCLS(branchNo, vipType, pluFlag, clsNo, listCls) + " UNION ALL "
                       + GetPromoteSQLOfBRAND(branchNo, vipType, pluFlag, brandNo, listBrand) + " UNION ALL "
                       + GetPromoteSQLOfITEM(branchNo, vipType, pluFlag, itemNo, listItem) + " UNION ALL "
                       + GetPromoteSQLOfBrandCLSMQMD(branchNo, vipType, pluFlag, clsNo, brandNo);

            // Same union as the overload above, but the class, brand and item builders also get
            // lists. A list with one entry replaces the matching single code, and a list with
            // several non-blank entries turns that scope's match into an OR over all of them.
            return dbPosItem.GetData(sql);
        }

        /// <summary>
        /// 获取全部适用促销
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfALL(string branchNo, string vipType, string pluFlag)
        {
            // Shared filter used by every builder: only approved plans pass. The week mask is read
            // at positions 1–7, Monday to Sunday: strftime('%w') gives 0 for Sunday and the CASE
            // maps that to 7, so on a Wednesday the 3rd character must be '1'. Today must lie
            // between the dates of begin_date and end_date. The current time must lie between
            // their times, unless both times are 00:00:00, which means all day.
            string sql = @" select distinct  t_rm_plan_master.plan_no as plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week,case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag = 'A' ) and 
                                      {1}  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_rule.plu_flag = '{2}' ) 
                                     and (rule_para not like '%MITEM%') 
                                     and (rule_para not like '%NIT%')";

            // {1} receives the VIP filter and {2} the escaped plu_flag. The WHERE tests columns of
            // t_rm_plan_rule and t_rm_plan_detail, and NULL comparisons are never true, so rows
            // where either left join found nothing are dropped. Detail rows with row_id 0 and rows
            // whose rule_para contains MITEM or NIT are also excluded.
            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
        }

        /// <summary>
        /// 获取类别适用的促销
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="clsNo"></param>
        /// <param name="listCls"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfCLS(string branchNo, string vipType, string pluFlag, string clsNo, List<string> listCls)
        {
            // Class-scope plans (range_flag 'C') whose detail rule_para starts with CLS. The
            // template ends with a dangling "and", which the code below completes with a class
            // predicate.
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag = 'C' ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_detail.rule_para like 'CLS%' ) and ";

            // List rules: a null or empty list leaves clsNo in charge, one entry overrides clsNo,
            // and two or more entries build an OR chain of prefix tests and return early.
            if (listCls != null)
            {
                if (listCls.Count == 1)
                {
                    clsNo = listCls[0];
                }
                else if (listCls.Count > 1)
                {
                    string strSQLCls = string.Empty;
                    int iPos = -1;
                    // Blank or whitespace entries are skipped. Each kept entry adds a prefix test
                    // followed by " or ", so a non-empty result ends with a trailing or.
                    foreach (string clsNoStr1 in listCls)
                    {
                        if (SIString.TryStr(clsNoStr1).Trim() != string.Empty)
                        {
                            strSQLCls += " t_rm_plan_detail.rule_val = substr('" + EscapeLiteral(SIString.TryStr(clsNoStr1).Trim()) +
                                    "', 1, length(t_rm_plan_detail.rule_val)) or ";
                        }
                    }

                    if (strSQLCls != string.Empty)
                    {
                        // LastIndexOf finds that trailing "or" and Substring cuts it off. For
                        // example, entries "01" and "0203" give "rule_val = substr('01',…) or
                        // rule_val = substr('0203',…)", which is then wrapped in parentheses. If
                        // every entry was blank the string stays empty and the single clsNo
                        // predicate below is used instead.
                        iPos = strSQLCls.LastIndexOf("or");
                        if (iPos >= 0 && iPos + 1 <= strSQLCls.Length)
                        {
                            strSQLCls = strSQLCls.Substring(0, iPos);
                            sql = sql + " ( " + strSQLCls + " ) ";
                            // This early return passes no {3} argument, because the OR chain was
                            // already spliced in as literal text.
                            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
                        }
                    }
                }
            }

            // Prefix match: the detail's rule_val must equal the first length(rule_val) characters
            // of the item's class. For clsNo '010203', a rule_val of '01' or '0102' matches and
            // '02' does not, so a plan set on a parent class also covers its subclasses.
            sql += @"  (	t_rm_plan_detail.rule_val = substr('{3}', 1, length(t_rm_plan_detail.rule_val))) ";

            // {3} is the escaped clsNo. A null clsNo formats as an empty string, so substr('',…)
            // is empty and only an empty rule_val can match.
            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag), EscapeLiteral(clsNo));
        }

        /// <summary>
        /// 获取品牌适用的促销
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="brandNo"></param>
        /// <param name="listBrand"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfBRAND(string branchNo, string vipType, string pluFlag, string brandNo, List<string> listBrand)
        {
            // Brand-scope plans (range_flag 'B') whose detail rule_para starts with BRAND. The
            // trailing "and" is completed by one of the brand predicates below.
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag = 'B' ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and 
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_detail.rule_para like 'BRAND%' ) and ";

            // Same list rules as the class builder: a null or empty list keeps brandNo, one entry
            // replaces it, and several non-blank entries become an OR chain that returns early.
            if (listBrand != null)
            {
                if (listBrand.Count == 1)
                {
                    brandNo = listBrand[0];
                }
                else if (listBrand.Count > 1)
                {
                    string strSQLBrand = string.Empty;
                    int iPos = -1;
                    foreach (string brandNoStr in listBrand)
                    {
                        if (SIString.TryStr(brandNoStr).Trim() != string.Empty)
                        {
                            // Brands are compared with LIKE rather than a prefix test. Without %
                            // or _ in the value this is a whole-value match that ignores ASCII
                            // case in SQLite; a % or _ inside a brand code acts as a wildcard.
                            strSQLBrand += " t_rm_plan_detail.rule_val like '" + EscapeLiteral(SIString.TryStr(brandNoStr).Trim()) + "' or ";
                        }
                    }

                    if (strSQLBrand != string.Empty)
                    {
                        // Strips the final " or " left by the loop. For example, brands "B1" and
                        // "B2" yield "( rule_val like 'B1' or rule_val like 'B2' )".
                        iPos = strSQLBrand.LastIndexOf("or");
                        if (iPos >= 0 && iPos + 1 <= strSQLBrand.Length)
                        {
                            strSQLBrand = strSQLBrand.Substring(0, iPos);
                            sql = sql + " ( " + strSQLBrand + " ) ";
                            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
                        }
                    }
                }
            }

            // Single-brand predicate; the escaped brandNo fills {3}, and a null brandNo becomes
            // like '', which matches only an empty rule_val.
            sql = sql + @" (	t_rm_plan_detail.rule_val like '{3}')  ";

            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag), EscapeLiteral(brandNo));
        }

        /// <summary>
        /// 获取单品适用的促销
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="itemNo"></param>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfITEM(string branchNo, string vipType, string pluFlag, string itemNo, List<string> listItem)
        {
            // Item-scope plans (range_flag 'I') whose detail rule_para starts with ITEM. The final
            // "and" is completed by the item predicate chosen below.
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag = 'I' ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_detail.rule_para like 'ITEM%' ) and  ";

            // List rules match the class and brand builders: a null or empty list keeps itemNo,
            // one entry overrides it, and several non-blank entries are OR-ed together and
            // returned early.
            if (listItem != null)
            {
                if (listItem.Count == 1)
                {
                    itemNo = listItem[0];
                }
                else if (listItem.Count > 1)
                {
                    string strSQLItem = string.Empty;
                    int iPos = -1;
                    foreach (string itemNoStr in listItem)
                    {
                        if (SIString.TryStr(itemNoStr).Trim() != string.Empty)
                        {
                            // Item codes use LIKE, so the match is on the whole value and ignores
                            // ASCII case, unless a code contains % or _.
                            strSQLItem += " t_rm_plan_detail.rule_val like '" + EscapeLiteral(SIString.TryStr(itemNoStr).Trim()) + "' or ";
                        }
                    }

                    if (strSQLItem != string.Empty)
                    {
                        iPos = strSQLItem.LastIndexOf("or");
                        if (iPos >= 0 && iPos + 1 <= strSQLItem.Length)
                        {
                            strSQLItem = strSQLItem.Substring(0, iPos);
                            sql = sql + " ( " + strSQLItem + " ) ";
                            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
                        }
                    }
                }
            }

            // Single-item predicate, filled from the escaped itemNo in {3}.
            sql += @" (	t_rm_plan_detail.rule_val like '{3}')  ";

            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag), EscapeLiteral(itemNo));
        }

        /// <summary>
        /// 获取类别品牌满X促销
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="clsNo"></param>
        /// <param name="brandNo"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfBrandCLSMQMD(string branchNo, string vipType, string pluFlag, string clsNo, string brandNo)
        {
            // First half of the combined statement: range_flag 'O' plans with rule_no MQ, MD, MS
            // or DF, where any one detail row matching the item's class or its brand is enough.
            // The added ifnull(rule_val,'')<>'' test is needed because an empty rule_val would
            // prefix-match every class, since substr(x,1,0) is ''.
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag ='O' ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_master.rule_no in ('MQ','MD','MS','DF') ) ";

            // Brand test for the O and W parts. With OpenBrandOneLevel6bit the brand must match
            // rule_val as a whole (LIKE); otherwise rule_val must be a prefix of the brand, as it
            // is for classes. The closing parenthesis ends the (class or brand) group opened in
            // the text appended below.
            string brandSql = RetailGlobal.OpenBrandOneLevel6bit
                                 ? @" (rule_para like 'BRAND%' and t_rm_plan_detail.rule_val like '{4}') )"
                                 : @"( rule_para like 'BRAND%' and t_rm_plan_detail.rule_val = substr('{4}', 1, length(t_rm_plan_detail.rule_val))) )";



            //筛选条件类中有规格品牌必须有依次出现的数据
	        //范围一个类中多个规格，要用 ifnull(t_rm_plan_detail.rule_val,'')<>''
            sql = sql + @"	 and  ( (t_rm_plan_detail.rule_val = substr('{3}', 1, length(t_rm_plan_detail.rule_val)) and rule_para like 'CLS%' ) or  " + brandSql + @" 
			                          and ifnull(t_rm_plan_detail.rule_val,'')<>''"+@"
					union 

					select 
							distinct
							t_rm_plan_master.plan_no,
							t_rm_plan_master.plan_name,
							t_rm_plan_master.plan_memo,
							t_rm_plan_master.vip_type,
							t_rm_plan_master.rule_no,
							t_rm_plan_master.range_flag,
							t_rm_plan_master.confirm_date,
							t_rm_plan_rule.rule_describe,
							t_rm_plan_rule.rule_condition,
							t_rm_plan_rule.rule_result,
							t_rm_plan_rule.plu_flag,
							t_rm_plan_detail.row_id,
							t_rm_plan_master.other_para 

					from t_rm_plan_master 
						left join t_rm_plan_rule on 
						(t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
						left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)

					where t_rm_plan_master.plan_no in (

                        -- 获取满足类别+品牌 的促销编码
						select plan_no from (

							select  
                                *
							from t_rm_plan_master 
								left join t_rm_plan_rule on 
								(t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
								left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)

							where 
									 ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag ='W' ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_master.rule_no in ('MQ','MD','MS','DF') )

									  --类别+品牌
									  and  ( (t_rm_plan_detail.rule_val = substr('{3}', 1, length(t_rm_plan_detail.rule_val)) and rule_para like 'CLS%' ) or  " + brandSql + @" 
			                          and ifnull(t_rm_plan_detail.rule_val,'')<>''

                            group by t_rm_plan_master.plan_no ,t_rm_plan_detail.rule_para,row_id 
						) as g
						group by plan_no,row_id
						having count(row_id)=2
					)  ";

            // The assembled text is the O query, UNION a second query over plans picked by a
            // range_flag 'W' subquery. The inner GROUP BY plan_no, rule_para, row_id leaves one
            // row per matching rule_para within a row_id. HAVING count(row_id)=2 then keeps a
            // row_id only when two different rule_para values matched, such as one CLS and one
            // BRAND row, so W plans need the class and the brand together. The outer select
            // returns all joined rows of those plans, and UNION removes duplicate rows. {3} is the
            // class and {4} the brand.
            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag), EscapeLiteral(clsNo), EscapeLiteral(brandNo));
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal when spliced into
        /// SQL text; for example, O'NEIL becomes O''NEIL. Null passes through as null, which
        /// String.Format and string concatenation render as nothing.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a parenthesized OR filter on vip_type, which holds either one code or a
        /// comma-separated list. Each code is matched alone ('X'), at the start of the list ('X,%')
        /// or between commas ('%,X,%').
        /// </summary>
        public string GetVipTypeStringForPromote(string vipType)
        {
            string status = string.Empty;

            if (SIString.TryStr(vipType).Trim() == string.Empty)
            {
                //当vipType为空时，查无会员即03或空时支持的促销 
                status = @" ( t_rm_plan_master.vip_type LIKE 'ALL' or t_rm_plan_master.vip_type LIKE '%,ALL,%' or t_rm_plan_master.vip_type LIKE 'ALL,%'  or t_rm_plan_master.vip_type LIKE 'N' or t_rm_plan_master.vip_type LIKE '%,N,%' or t_rm_plan_master.vip_type LIKE 'N,%'  or t_rm_plan_master.vip_type = ''  or t_rm_plan_master.vip_type is null   ) ";
            }
            else
            {
                // The type is trimmed and escaped once and reused in all three patterns. For
                // vipType '02', a vip_type of '02', '02,05' or '01,02,' matches, as does any plan
                // for ALL or Y; a plan limited to N does not.
                string vipTypeText = EscapeLiteral(SIString.TryStr(vipType).Trim());
                status = " (t_rm_plan_master.vip_type LIKE '" + vipTypeText + "' or t_rm_plan_master.vip_type LIKE '%," + vipTypeText + ",%'  or t_rm_plan_master.vip_type LIKE '" + vipTypeText + @",%'  or t_rm_plan_master.vip_type LIKE 'ALL' or t_rm_plan_master.vip_type LIKE '%,ALL,%' or t_rm_plan_master.vip_type LIKE 'ALL,%'  or t_rm_plan_master.vip_type LIKE 'Y' or t_rm_plan_master.vip_type LIKE '%,Y,%' or t_rm_plan_master.vip_type LIKE 'Y,%' ) ";
            }

            return status;
        }

        /// <summary>
        /// 获取促销详细SQL
        /// </summary>
        /// <param name="planNo"></param>
        /// <param name="rowId"></param>
        /// <returns></returns>
        public string GetPlanDetailSQL(string planNo, decimal rowId)
        {
            // Detail rows of one plan for the requested row_id, plus the row_id 0 rows and every
            // row whose rule_para contains P, whatever its row_id. The text is only returned;
            // GetPlanDetail runs it.
            string sql = @" select plan_no,row_id,rule_para,rule_val from t_rm_plan_detail where plan_no = '{0}' and (row_id = {1} or  row_id=0  or rule_para like '%P%' )";

            // rowId is a decimal formatted into the text without quotes, so 3 gives row_id = 3.
            return String.Format(sql, EscapeLiteral(planNo), rowId);
        }

        /// <summary>
        /// 获取促销详细SQL
        /// </summary>
        /// <param name="planNo"></param>
        /// <param name="rowId"></param>
        /// <returns></returns>
        public string GetPlanDetailFuSql(string planNo, decimal rowId)
        {
            // Like GetPlanDetailSQL, but MITEM and NIT rows are removed from the first part. The
            // UNION ALL part adds them back for every row_id, each relabelled with the requested
            // rowId so they read as belonging to that row.
            string sql = @" select plan_no,row_id,rule_para,rule_val  from t_rm_plan_detail where plan_no = '{0}' and (row_id = {1} or  row_id=0  or rule_para like '%P%' ) and rule_para not like '%MITEM%' and rule_para not like '%NIT%'
                               union all  select plan_no, {2} as row_id,rule_para,rule_val  from t_rm_plan_detail where plan_no = '{3}' and (rule_para like '%MITEM%' or rule_para like '%NIT%')";

            // {0} and {3} both take the escaped plan number, and {1} and {2} both take rowId,
            // because each half of the union needs them.
            return String.Format(sql, EscapeLiteral(planNo), rowId,rowId,EscapeLiteral(planNo));
        }

        /// <summary>
        /// 获取门店发送条码
        /// </summary>
        /// <param name="planNo"></param>
        /// <returns></returns>
        public DataTable GetPlanBarCode(string planNo)
        {
            // Pairs each ITEM detail row of the plan with the P rows of the same plan that share
            // its row_id. item_no is the ITEM rule_val and Bar_code is the P rule_val, so an item
            // with several P rows yields several pairs.
            string sql = @" SELECT A.rule_val as item_no,B.rule_val as Bar_code FROM t_rm_plan_detail  A 
                          INNER JOIN (SELECT * FROM t_rm_plan_detail WHERE plan_no= @plan_no and rule_para like '%P%') B
                          ON A.row_id=B.row_id WHERE A.rule_para LIKE '%ITEM%'
                          AND A.plan_no= @plan_no";

            // A single parameter object binds both @plan_no placeholders, because SQLite binds
            // parameters by name.
            return dbPosItem.GetData(sql, new SQLiteParameter("@plan_no", planNo));
        }


        /// <summary>
        /// 获取促销详细
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataTable GetPlanDetail(string strSQL)
        {
            // Executes the text unchanged on the item database; GetPlanDetailSQL and
            // GetPlanDetailFuSql build text of this kind.
            return dbPosItem.GetData(strSQL);
        }


        /// <summary>
        /// 获取全部匹配促销主题--多个类别，品牌
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="listCls"></param>
        /// <param name="listBrand"></param>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public DataTable GetPromoteMasterMS(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            //找出各种范围适用的SQL
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_master.rule_no ='MS' or  t_rm_plan_master.rule_no ='MT') ";

            // Selects plans with rule MS or MT in any range_flag. It applies the same approval,
            // weekday, date, time, VIP and plu_flag filters as the scope builders, and does no
            // class, brand or item matching.
            sql = string.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));

            return dbPosItem.GetData(sql);
        }

        /// <summary>
        /// 获取全部匹配促销主题--多个类别，品牌--所有满赠的促销--Promotion 100017
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <param name="listCls"></param>
        /// <param name="listBrand"></param>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public DataTable GetPromoteMasterTOT(string branchNo, string vipType, string pluFlag, List<string> listCls, List<string> listBrand, List<string> listItem)
        {
            //找出各种范围适用的SQL
            string sql = GetPromoteSQLOfALL(branchNo, vipType, pluFlag) + " UNION ALL "
                       + GetPromoteSQLOfCLS(branchNo, vipType, pluFlag, string.Empty, listCls) + " UNION ALL "
                       + GetPromoteSQLOfBRAND(branchNo, vipType, pluFlag, string.Empty, listBrand) + " UNION ALL "
                       + GetPromoteSQLOfITEM(branchNo, vipType, pluFlag, string.Empty, listItem) + " UNION ALL "
                       + GetPromoteSQLOfBrandCLSMA(branchNo, vipType, pluFlag) + " UNION ALL "
                       + GetPromoteSQLOfBrandCLSOW(branchNo, vipType, pluFlag);

            return dbPosItem.GetData(sql);
        }

        /// <summary>
        /// 获取多个类别品牌指定商品，金额满赠所有赠品都要送--rule_no ='MA'
        /// </summary>
        /// <param name="branchNo">门店号</param>
        /// <param name="vipType"></param>
        /// <param name="pluFlag"></param>
        /// <returns></returns>
        public string GetPromoteSQLOfBrandCLSMA(string branchNo, string vipType, string pluFlag)
        {
            //因为MA 类型的 会多出 满额才能赠送的情况  因此这里 的寻找的范围 要从 W，O 里面过滤
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag in ('O','W') ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_master.rule_no in ('MA') ) ";

            // Returns approved, in-window O and W plans whose rule_no is MA. No detail value is
            // matched, so every active MA plan for the VIP type and plu_flag is listed, one row
            // per nonzero row_id.
            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
        }

        /// <summary>
        /// Companion of the MA builder: the same O/W filter but with rule_no &lt;&gt; 'MA'. Between
        /// the two, every O or W plan with a non-null rule_no is picked up; a plan whose rule_no is
        /// null satisfies neither.
        /// </summary>
        public string GetPromoteSQLOfBrandCLSOW(string branchNo, string vipType, string pluFlag)
        {
            //因为MA 类型的 会多出 满额才能赠送的情况  因此这里 的寻找的范围 要从 W，O 里面过滤
            string sql = @" select  distinct t_rm_plan_master.plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                      ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      ( t_rm_plan_master.range_flag in ('O','W') ) and 
                                      {1}  and
                                      ( t_rm_plan_rule.plu_flag = '{2}' )  and
                                      ( t_rm_plan_detail.row_id != 0) and
                                      ( t_rm_plan_master.rule_no <>'MA' ) ";

            // Formatted like the other builders: {1} is the VIP filter and {2} the escaped
            // plu_flag.
            return String.Format(sql, branchNo, GetVipTypeStringForPromote(vipType), EscapeLiteral(pluFlag));
        }

        /// <summary>
        /// 获取PG促销主题
        /// </summary>
        /// <param name="vipType"></param>
        /// <param name="itemNoStr"></param>
        /// <returns></returns>
        public DataTable GetPlanOfPG(string vipType, string itemNoStr)
        {
            // Finds active PG-rule plans that have an ITEM detail row whose rule_val is in the
            // given list, newest confirm_date first. Only plan_no and confirm_date are returned,
            // and no plu_flag test is applied.
            string sql = @"  select distinct t_rm_plan_master.plan_no,t_rm_plan_master.confirm_date
                                from t_rm_plan_master left join t_rm_plan_detail on (t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where ( t_rm_plan_master.approve_flag = '1' ) and
                                      ( substr(t_rm_plan_master.week, case strftime('%w', 'now','localtime') when '0' then 7 else strftime('%w', 'now','localtime') end, 1) = '1') and
                                       ( date('now','localtime') between date(begin_date) and date(end_date)) and
                                      ((time('now','localtime') between time(begin_date) and time(end_date))
                                       or (time(begin_date) = time(end_date) and 
                                           strftime('%H:%M:%S',time(end_date)) ='00:00:00' )) and
                                      (t_rm_plan_master.rule_no = 'PG') and
                                      {0}  and
                                      ( t_rm_plan_detail.row_id != 0) and
								      ( t_rm_plan_detail.rule_para like 'ITEM%') and
                                      ( t_rm_plan_detail.rule_val in ({1}) )
                                order by t_rm_plan_master.confirm_date desc ";
            // itemNoStr goes inside IN ( ) exactly as given, so the caller must pass quoted,
            // comma-separated codes such as '1001','1002'. {0} here is the VIP filter.
            sql = String.Format(sql, GetVipTypeStringForPromote(vipType), itemNoStr);

            return dbPosItem.GetData(sql);
        }
        #endregion

        #region 活动不适用商品信息获取
        /// <summary>
        /// 取得不适用商品TABLE
        /// </summary>
        public List<EVMETOR.MODEL.t_rm_plan_exceptgoods> GetExceptGoodsitem(string planNo)
        {
            // Plan_no and Item_no are the names CreateItem looks up as properties on
            // t_rm_plan_exceptgoods, so the column spellings and the model's property names must
            // keep matching.
            string strSql = "select Plan_no,Item_no from t_rm_plan_exceptgoods where Plan_no=@plan_no ";
            DataTable dt = dbPosItem.GetData(strSql, new SQLiteParameter("@plan_no", planNo));
            List<EVMETOR.MODEL.t_rm_plan_exceptgoods> itemlist = new List<EVMETOR.MODEL.t_rm_plan_exceptgoods>();
            // The list created above is replaced by the conversion result; a null table would make
            // ConvertTo return null and ToList throw.
            itemlist = ConvertTo<EVMETOR.MODEL.t_rm_plan_exceptgoods>(dt).ToList();
            return itemlist;
        }
        
        /// <summary>
        /// 获取所有促销规则的促销信息
        /// </summary>
        /// <param name="planeNo"></param>
        /// <returns></returns>
        public DataTable GetPlanDetailAll(string planeNo)
        {
            // All columns of the plan's detail rows; DISTINCT removes rows that are exact
            // duplicates.
            string sql = @" select distinct * from t_rm_plan_detail where plan_no = @plan_no ";

            return dbPosItem.GetData(sql, new SQLiteParameter("@plan_no", planeNo));
        }

        /// <summary>
        /// 获取所有促销规则的促销信息
        /// </summary>
        /// <param name="planeNo"></param>
        /// <returns></returns>
        public DataTable GetPlanDetailYearSeason(string planeNo)
        {
            // Adds the master's year_no and season_id to each detail row; the inner join drops
            // details whose plan has no master row.
            string sql = @"  select distinct d.*,m.year_no,m.season_id from t_rm_plan_detail d
                                inner join t_rm_plan_master m on m.plan_no = d.plan_no 
                                where d.plan_no = @plan_no ";

            return dbPosItem.GetData(sql, new SQLiteParameter("@plan_no", planeNo));
        }

        /// <summary>
        /// 获取Plu折扣信息
        /// </summary>
        /// <param name="card_no"></param>
        /// <returns></returns>
        public DataTable GetVipInfoDis(string card_no)
        {
            // Looks up the card's card_type and returns that VIP type's discount, or 1 when the
            // discount is null. For an unknown card the subquery is null, type_id = NULL is never
            // true, and the table comes back empty.
            string sql = @"  select 
                                    ifnull(discount,1) as discount 
                                from t_rm_vip_type 
                                where type_id = (select card_type from t_rm_vip_info where card_no= @card_no ) ";

            return dbPosItem.GetData(sql, new SQLiteParameter("@card_no", card_no));
        }


        #endregion

        #region  符合赠送条码的条件
        /// <summary>
        /// 符合赠送条码的条件
        /// </summary>
        /// <param name="planNo"></param>
        /// <param name="row_id"></param>
        /// <returns></returns>
        public bool CheckSendBarcode(string planNo, decimal row_id)
        {
            // Counts the detail rows for the plan and row_id; planNo is escaped and row_id is
            // formatted as a bare number.
            string sql = @" select count(1) from t_rm_plan_detail where plan_no = '{0}' and row_id = {1} ";

            // True when at least one row exists; the scalar count is converted through TryInt.
            return SIString.TryInt(dbPosItem.GetSingle(string.Format(sql, EscapeLiteral(planNo), row_id))) > 0;
        }
        #endregion

        #region 根据货号获取商品信息明细

        /// <summary>
        /// Resolves an item code or barcode to a t_rm_saleflow line for a branch. It returns null
        /// when the code is unknown, when the branch sale flag blocks the item, or when the
        /// operator's data grant excludes it. Steps in order: code lookup, barcode fallback, base
        /// query with the grant filter, branch price overlay, then model fill.
        /// </summary>
        public t_rm_saleflow GetItemInfo(string branchNo, string itemNo, decimal saleQnty, bool bFullName, string vipPriceType)
        {
            #region 声明

            t_rm_saleflow model = null;
            string countSql = null;
            string item_subno, itemName, item_subname, item_clsno, unit_no, item_size, combine_sta, measure_type, item_brand, item_status, item_saleflag, item_stock;
            string branch_sale = string.Empty;
            string Item_Sn_Flag;
            string IsGive;
            string _allowDiscount, _allowChgPrice;

            decimal item_price;
            decimal item_saleprice;
            decimal item_Vipprice;
            decimal item_Vipprice2;
            decimal item_Vipprice3;
            decimal item_Vipprice4;
            decimal item_Vipprice5;

            string PRO_CODE8 = string.Empty;
            string PRO_CODE9 = string.Empty;

            string Item_EnglishName = string.Empty;

            object obj = null;

            string stock_type = string.Empty;

            #endregion

            // Upper-casing happens before any lookup; SQLite's = compares case-sensitively by
            // default, so stored codes must be upper case to match.
            itemNo = itemNo.ToUpper();

            try
            {
                #region 明细查询条件--主码
                //查询指定商品
                countSql = "select item_no from t_bd_item_info where item_no = @itemNo";

                // If the code is not an item number it is tried as a barcode and replaced by the
                // item number that barcode maps to. An unknown barcode (null or DBNull) returns
                // null at once.
                if (!ItemNoExists(countSql, itemNo.Trim()))
                {
                    //查询指定条码
                    countSql = "select item_no from t_bd_item_barcode where item_barcode = @itemNo";

                    obj = dbPosItem.GetObjectSingle(countSql, new SQLiteParameter("@itemNo", itemNo.Trim()));

                    if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                    {
                        return model;
                    }

                    // From here on itemNo holds the resolved item number, upper-cased and trimmed;
                    // this is the value stored in the model.
                    itemNo = obj.ToString().ToUpper().Trim();

                }
                #endregion

                #region 查询详细信息

                // When TradeVersions is "Y", pro_code8 and pro_code9 are added to the SELECT and
                // later read and copied; the same flag guards all three places, so they stay in
                // step.
                bool isDefaultPrice = "Y".Equals(RetailGlobal.TradeVersions);

                //基础表查询
                countSql = "select item_subno,item_name as name,item_subname,item_clsno,unit_no, item_size ,"
                    + "price,sale_price,vip_price,vip_price2,vip_price3,vip_price4,vip_price5,"
                    + "measure_flag,item_brand,combine_sta,status,sale_flag,item_stock,en_dis,change_price,base_sn_flag,"
                    + "en_gift,stock_type,item_englishname "
                    + (isDefaultPrice ? " ,a.pro_code8,a.pro_code9 " : string.Empty)
                    + " from t_bd_item_info a where a.item_no = @itemNo and ifnull((select sale_flag from t_pc_branch_price b where b.item_no=a.item_no" +
                    " and branch_no=@branch_no),'0') in('0','2','3') ";

                // The base query keeps the item unless its branch price row has a sale_flag other
                // than 0, 2 or 3; a missing branch row counts as '0'. GetDataGrant then appends "
                // and …" class or brand limits, which extend this WHERE clause.
                countSql = this.GetDataGrant(countSql);

                SQLiteDataReader reader = dbPosItem.QueryReader(countSql, new SQLiteParameter("@itemNo", itemNo.Trim()),
                    new SQLiteParameter("@branch_no", branchNo.Trim()));
                // No row means the item was filtered out by the branch sale flag or the data
                // grant; the reader is closed and null is returned.
                if (!reader.Read())
                {
                    reader.Close();
                    return model;
                }

                #region 取属性值
                // Text columns are trimmed, and a DBNull column reads as an empty string through
                // ToString.
                item_subno = reader["item_subno"].ToString().Trim();

                itemName = reader["name"].ToString().Trim();

                Item_EnglishName = reader["item_englishname"].ToString().Trim();

                item_subname = reader["item_subname"].ToString().Trim();

                item_clsno = reader["item_clsno"].ToString().Trim();

                unit_no = reader["unit_no"].ToString().Trim();

                item_size = reader["item_size"].ToString().Trim();

                item_price = SIString.TryDec(reader["price"]);

                item_saleprice = SIString.TryDec(reader["sale_price"]);

                item_Vipprice = SIString.TryDec(reader["vip_price"]);
                item_Vipprice2 = SIString.TryDec(reader["vip_price2"]);
                item_Vipprice3 = SIString.TryDec(reader["vip_price3"]);
                item_Vipprice4 = SIString.TryDec(reader["vip_price4"]);
                item_Vipprice5 = SIString.TryDec(reader["vip_price5"]);

                item_brand = reader["item_brand"].ToString().Trim();

                combine_sta = reader["combine_sta"].ToString().Trim();

                IsGive = reader["en_gift"].ToString().Trim();

                // measure_flag and base_sn_flag default to "0" when null; unlike the other text
                // fields they are not trimmed.
                if (reader["measure_flag"] == null || reader["measure_flag"] == DBNull.Value)
                {
                    measure_type = "0";
                }
                else
                {
                    measure_type = reader["measure_flag"].ToString();
                }

                item_status = reader["status"].ToString().Trim();
                item_saleflag = reader["sale_flag"].ToString().Trim();

                item_stock = reader["item_stock"].ToString().Trim();

                //是否允许折扣
                _allowDiscount = reader["en_dis"].ToString().Trim();
                //价格变化
                _allowChgPrice = reader["change_price"].ToString().Trim();

                stock_type = reader["stock_type"].ToString().Trim();


                if (reader["base_sn_flag"] == null || reader["base_sn_flag"] == DBNull.Value)
                {
                    Item_Sn_Flag = "0";
                }
                else
                {
                    Item_Sn_Flag = reader["base_sn_flag"].ToString();
                }

                #region 550商品调价 定价扩展自定义字段 支持单独取值

                // pro_code8 and pro_code9 may only be read when isDefaultPrice added them to the
                // SELECT; asking the reader for a column it lacks throws.
                if (isDefaultPrice)
                {
                    PRO_CODE8 = reader["pro_code8"].ToString();
                    PRO_CODE9 = reader["pro_code9"].ToString();
                }

                #endregion


                // The first reader is closed before the branch price query opens a second one.
                reader.Close();
                #endregion

                #region 门店特殊售价设置

                countSql = "select price,sale_price,vip_price,vip_price2,vip_price3,vip_price4,vip_price5,sale_flag"
                         + " from t_pc_branch_price where branch_no = @branchNo and item_no = @itemNo";

                // Branch price overlay: each non-null column in the branch's t_pc_branch_price row
                // replaces the base value, and null columns keep it. For example, a base
                // sale_price of 20 with a branch sale_price of 18 and a null vip_price gives 18
                // and keeps the base VIP price.
                using (SQLiteDataReader reader2 = dbPosItem.QueryReader(countSql, new SQLiteParameter("@branchNo", branchNo.Trim()),
                                                                            new SQLiteParameter("@itemNo", itemNo.Trim())))
                {
                    if (reader2.HasRows)
                    {
                        if (reader2.Read())
                        {
                            if (reader2["price"] != null && reader2["price"] != DBNull.Value)
                                item_price = Convert.ToDecimal(reader2["price"]);

                            if (reader2["sale_price"] != null && reader2["sale_price"] != DBNull.Value)
                                item_saleprice = Convert.ToDecimal(reader2["sale_price"]);

                            if (reader2["vip_price"] != null && reader2["vip_price"] != DBNull.Value)
                                item_Vipprice = Convert.ToDecimal(reader2["vip_price"]);

                            if (reader2["vip_price2"] != null && reader2["vip_price2"] != DBNull.Value)
                                item_Vipprice2 = Convert.ToDecimal(reader2["vip_price2"]);

                            if (reader2["vip_price3"] != null && reader2["vip_price3"] != DBNull.Value)
                                item_Vipprice3 = Convert.ToDecimal(reader2["vip_price3"]);

                            if (reader2["vip_price4"] != null && reader2["vip_price4"] != DBNull.Value)
                                item_Vipprice4 = Convert.ToDecimal(reader2["vip_price4"]);

                            if (reader2["vip_price5"] != null && reader2["vip_price5"] != DBNull.Value)
                                item_Vipprice5 = Convert.ToDecimal(reader2["vip_price5"]);

                            if (reader2["sale_flag"] != null && reader2["sale_flag"] != DBNull.Value)
                                item_saleflag = reader2["sale_flag"].ToString();
                        }
                    }

                    reader2.Close();
                }

                #endregion

                //在线的算法： 会员价默认为=吊牌价  和POS不一样
                if (item_Vipprice <= 0)
                    item_Vipprice = item_saleprice;

                #endregion

                #region 资料实体

                // Just before this, a first-level VIP price of zero or less was replaced by the
                // sale price, so a sale price of 18 with a VIP price of 0 gives a VIP price of 18.
                // VIP levels 2 to 5 get no such fallback.
                model = new t_rm_saleflow();

                model.item_no = itemNo;

                model.sale_qnty = saleQnty;

                // Source and sale price are rounded to the number of decimals given by the second
                // character of PosSalePrcPointF; VIP prices are not rounded. Math.Round on a
                // decimal rounds half to even, so with 2 decimals 12.345 becomes 12.34 and 12.355
                // becomes 12.36. A non-digit in that position makes Convert.ToInt32 throw, and the
                // catch below rewraps that error.
                model.source_price = Math.Round(item_saleprice, Convert.ToInt32((RetailGlobal.PosSalePrcPointF.Substring(1, 1))));
                model.sale_price = Math.Round(item_saleprice, Convert.ToInt32((RetailGlobal.PosSalePrcPointF.Substring(1, 1))));
                model.vip_price = item_Vipprice;
                model.vip_price2 = item_Vipprice2;
                model.vip_price3 = item_Vipprice3;
                model.vip_price4 = item_Vipprice4;
                model.vip_price5 = item_Vipprice5;

                model.item_name = itemName;

                model.item_englishname = Item_EnglishName;

                model.item_subno = item_subno;

                model.item_subname = item_subname;

                // in_price takes the price column (from the base or branch row), not the sale
                // price.
                model.in_price = item_price;

                model.item_brand = item_brand;

                model.item_clsno = item_clsno;

                model.unit_no = unit_no;

                model.item_size = item_size;

                model.combine_sta = combine_sta;

                model.measure_type = measure_type;

                model.item_status = item_status;

                model.item_saleflag = item_saleflag;

                model.item_stock = item_stock;

                model.allowDiscount = _allowDiscount;

                model.allowChgPrice = _allowChgPrice;

                // branch_sale is not read from any query and keeps its empty initial value.
                model.branch_sale = branch_sale;

                model.Item_Sn_Flag = Item_Sn_Flag;

                model.IsGive = IsGive;

                model.stock_type = stock_type;

                #region 550定价扩展自定义字段

                if (isDefaultPrice)
                {
                    model.pro_code8 = PRO_CODE8;
                    model.pro_code9 = PRO_CODE9;
                }

                #endregion

                #endregion

            }
            catch (SQLiteException error)
            {
                // Both catches rethrow a plain Exception whose text is the localized message for
                // key #0025, a line break, and the original message; the original exception is not
                // attached as InnerException.
                throw new Exception(PubPromotionFunc.Commen.Language.GetString("#0025") + "\r\n" + error.Message);
            }
            catch (Exception error1)
            {
                throw new Exception(PubPromotionFunc.Commen.Language.GetString("#0025") + "\r\n" + error1.Message);
            }

            return model;
        }

        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public bool ItemNoExists(string strSQL, string itemNo)
        {
            // Runs the given existence query with itemNo bound to @itemNo, so the SQL text must
            // use that parameter name. SQLite errors are rethrown as plain Exceptions that carry
            // only the message.
            try
            {
                return dbPosItem.IsExist(strSQL, new SQLiteParameter("@itemNo", itemNo));
            }
            catch (SQLiteException error)
            {
                throw new Exception(error.Message);
            }
        }

        /// <summary>
        /// 数据权限SQL
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="tblPrefix"></param>
        /// <returns></returns>
        public string GetDataGrant(string strSQL, string tblPrefix = "")
        {
            // Appends the cashier's data-grant limits to a query that already has a WHERE clause.
            // When OnValidateDataGrant returns false, nothing is added and strSQL comes back
            // unchanged.
            string strSQLMain = @"select data_type from t_sys_oper_data_grant where oper_id=@oper_id group by data_type ";

            // The department grant is the default when the operator has no t_sys_oper_data_grant
            // rows. Only the first row of the grouped data_type result is used, so one grant type
            // applies per operator.
            string dataType = "0";

            #region 检测登录操作

            if (OnValidateDataGrant())
            {
                DataTable dt = dbPosItem.GetData(strSQLMain, new SQLiteParameter("@oper_id", RetailGlobal.CashierNo));

                if (dt != null && dt.Rows.Count > 0)
                {
                    dataType = dt.Rows[0][0].ToString();
                }

                #region 按部门

                // Department grant: the first two characters of each granted data_no form an IN
                // list checked against the first two characters of item_clsno. For example, grants
                // '0101' and '0205' append " and substr(item_clsno,1,2) in ('01','02')". With no
                // type-0 rows nothing is appended and the query stays unrestricted.
                if (dataType == "0")
                {
                    string strSQLMain1 = @"select substr(data_no,1,2) as item_clsno from t_sys_oper_data_grant where oper_id=@oper_id and data_type='0' group by substr(data_no,1,2)";

                    DataTable dt6 = dbPosItem.GetData(strSQLMain1, new SQLiteParameter("@oper_id", RetailGlobal.CashierNo));

                    StringBuilder builderString = new StringBuilder();

                    if (dt6 != null && dt6.Rows.Count > 0)
                    {
                        // tblPrefix, such as "a.", qualifies the column when the target query
                        // joins tables; GetItemInfo passes none.
                        builderString.AppendFormat(" and substr({0}item_clsno,1,2) in (", tblPrefix);

                        for (int i = 0; i < dt6.Rows.Count; i++)
                        {
                            // The last value gets no trailing comma, so the list closes cleanly
                            // with ")".
                            if (i == dt6.Rows.Count - 1)
                            {
                                builderString.Append("'" + EscapeLiteral(dt6.Rows[i]["item_clsno"].ToString().Trim().ToUpper()) + "'");
                            }
                            else
                            {
                                builderString.Append("'" + EscapeLiteral(dt6.Rows[i]["item_clsno"].ToString().Trim().ToUpper()) + "',");
                            }
                        }

                        builderString.Append(")");
                    }

                    // The fragment starts with " and", so it is valid only because strSQL ends in
                    // its WHERE condition.
                    strSQL = strSQL + builderString.ToString();
                }

                #endregion

                #region 按品牌

                // Brand grant: with OpenBrandOneLevel6bit whole brand codes are compared.
                // Otherwise only the first two characters of item_brand are compared while granted
                // values are used whole, so only two-character grant values can match.
                if (dataType == "1")
                {
                    string strSQLMain1 = @"select data_no as item_brand from t_sys_oper_data_grant where oper_id=@oper_id and data_type='1'";

                    DataTable dt6 = dbPosItem.GetData(strSQLMain1, new SQLiteParameter("@oper_id", RetailGlobal.CashierNo));

                    StringBuilder builderString = new StringBuilder();

                    if (dt6 != null && dt6.Rows.Count > 0)
                    {
                        if (RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            builderString.AppendFormat(" and {0}item_brand in (", tblPrefix);
                        }
                        else
                        {
                            builderString.AppendFormat(" and substr({0}item_brand,1,2) in (", tblPrefix);
                        }

                        for (int i = 0; i < dt6.Rows.Count; i++)
                        {
                            if (i == dt6.Rows.Count - 1)
                            {
                                builderString.Append("'" + EscapeLiteral(dt6.Rows[i]["item_brand"].ToString().Trim().ToUpper()) + "'");
                            }
                            else
                            {
                                builderString.Append("'" + EscapeLiteral(dt6.Rows[i]["item_brand"].ToString().Trim().ToUpper()) + "',");
                            }
                        }

                        builderString.Append(")");
                    }

                    strSQL = strSQL + builderString.ToString();
                }

                #endregion

            }

            #endregion

            return strSQL;
        }

        /// <summary>
        /// 检测操作员查价权限
        /// </summary>
        /// <returns></returns>
        public bool OnValidateDataGrant()
        {
            //空 :可操作 0:可操作 1:不可操作
            if (!RetailGlobal.PriceDataGrant)
            {
                return false;
            }

            // Limits apply only when PriceDataGrant is on and the cashier's data_grant reads "0";
            // any other value, such as "1", makes GetDataGrant leave the query unchanged.
            string sql = "select t.data_grant from t_sys_operator as t where t.oper_id = @oper_id";

            string dataGrant = SIString.TryStr(dbPosItem.GetObjectSingle(sql, new SQLiteParameter("@oper_id", RetailGlobal.CashierNo)), "0");

            if ("0".Equals(dataGrant))
                return true;

            return false;
        }

        #endregion

        #region 获取--促销--系统正式环境变量参数


        /// <summary>
        /// 获取--系统正式环境变量参数
        /// </summary>
        /// <param name="sys_var_id"></param>
        /// <returns></returns>
        public string GetSysParameter(string sys_var_id)
        {
            #region 系统构建SQL

            // Reads one system variable by id. With no matching row the result is an empty string;
            // with several rows the first row's value is returned, trimmed.
            string sql = "select sys_var_value from t_sys_system where sys_var_id=@sys_var_id";

            string sys_var_value = "";
            try
            {
                DataTable dt = dbPosItem.GetData(sql, new SQLiteParameter("@sys_var_id", sys_var_id));
                if (dt.Rows.Count > 0)
                {
                    sys_var_value = dt.Rows[0][0].ToString().Trim();
                }
            }
            catch (SQLiteException error)
            {
                throw new Exception(error.Message);
            }

            return sys_var_value;
            #endregion
        }

        #endregion

        #region 获取--促销--指定的促销方案


        /// <summary>
        /// 获取--指定的促销方案
        /// </summary>
        /// <param name="planNo"></param>
        /// <returns></returns>
        public DataTable GetPromoteByPlanNo(string planNo)
        {
            // Same thirteen columns as the promotion builders, for one plan number, with no
            // approval, weekday, date, time, VIP or plu_flag filter, so expired or unapproved
            // plans are returned too. The result has one row per detail row of the plan, or a
            // single row with null detail columns if the plan has none.
            string sql = @" select distinct  t_rm_plan_master.plan_no as plan_no,
                                        t_rm_plan_master.plan_name,
                                        t_rm_plan_master.plan_memo,
                                        t_rm_plan_master.vip_type,
                                        t_rm_plan_master.rule_no,
                                        t_rm_plan_master.range_flag,
                                        t_rm_plan_master.confirm_date,
                                        t_rm_plan_rule.rule_describe,
                                        t_rm_plan_rule.rule_condition,
                                        t_rm_plan_rule.rule_result,
                                        t_rm_plan_rule.plu_flag,
                                        t_rm_plan_detail.row_id,
                                        t_rm_plan_master.other_para
                                from t_rm_plan_master left join t_rm_plan_rule on 
                                ( t_rm_plan_master.rule_no = t_rm_plan_rule.rule_no and t_rm_plan_master.range_flag = t_rm_plan_rule.range_flag)
                                     left join t_rm_plan_detail on ( t_rm_plan_master.plan_no = t_rm_plan_detail.plan_no)
                                where t_rm_plan_master.plan_no = @plan_no ";

            return dbPosItem.GetData(sql, new SQLiteParameter("@plan_no", planNo));
        }

        #endregion
    }
}
