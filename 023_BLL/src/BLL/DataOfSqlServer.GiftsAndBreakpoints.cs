/*
 * Builds SQL Server queries and updates for a member-messaging job. It fills deposit and pickup
 * detail placeholders in message templates and lists pending messages. It selects gift-certificate
 * and marketing rows newer than a stored breakpoint, and keeps those breakpoints in
 * mess_t_sys_breakpoint. It checks whether a message was already logged for a card in the same
 * minute, and writes or flags rows in mess_t_vip_message and the source tables. For a breakpointed
 * list, getBreakpo is read first, because the value both feeds the @Breakpo-style parameters and
 * decides whether the builder appends the "greater than" filter at all.
 */
using System;
using System.Linq;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Data;
using System.Data.SqlClient;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL literal by
        /// string concatenation, and turns null into an empty string; for example O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        //查找具体充值寄存和充值取货的明细
        public string GetJcqhReplaceStr(string str, string flowNo, string card_id)
        {
            // Replaces the #jc_detail or #qh_detail placeholder in the template str with one
            // segment per item row: the item name, the deposited or picked-up quantity, and the
            // remaining quantity. Segments are separated by a full-width semicolon. Both
            // placeholders receive the same built string s. When the item query returns no rows, s
            // stays empty and the placeholders are simply removed from the template.
            string s = string.Empty;
            string sql = string.Empty;
            DataTable dt = new DataTable();
            // Both values are escaped up front because every query in this method is built by
            // concatenating them into quoted literals.
            flowNo = EscapeSqlValue(flowNo);
            card_id = EscapeSqlValue(card_id);

            if (str.Contains("#jc_detail"))
            {
                // Reads the sell_way 'A' rows for this flow and card. limit_qty is aliased jc_qty,
                // and rows whose memo equals the fixed marker are excluded. The left join means
                // item_name can come back as DBNull.
                sql = "select a.item_no,b.item_name,a.limit_qty as jc_qty from t_rm_tend_luggage_info a left join t_bd_item_info b on a.item_no=b.item_no \r\n                    where a.sell_way='A'  and  a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' AND a.memo != '计次充值寄存' ";
            }
            // The checks are independent, so a template holding both placeholders ends up with the
            // sell_way 'B' query. A template holding neither still reaches GetData with sql as the
            // empty string.
            if (str.Contains("#qh_detail"))
            {
                sql = "select a.item_no,b.item_name,a.limit_qty as jc_qty from t_rm_tend_luggage_info a left join t_bd_item_info b on a.item_no=b.item_no \r\n                    where a.sell_way='B'  and  a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' AND a.memo != '计次充值寄存'";

            }

            // Only the first table of the returned DataSet is read.
            dt = DAL.DBHelper.GetData(sql, "dt").Tables[0];
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow rowItem in dt.Rows)
                {
                    string item_no = string.Empty;
                    string item_name = string.Empty;
                    string jc_qty = string.Empty;
                    string qh_qty = string.Empty;
                    string sy_qty = string.Empty;
                    // A DBNull column converts to an empty string here, so missing values leave
                    // the defaults empty rather than throwing.
                    if (!string.IsNullOrEmpty(rowItem["item_no"].ToString()))
                    {
                        // item_no is escaped because it is concatenated into the per-item queries
                        // below.
                        item_no = EscapeSqlValue(rowItem["item_no"].ToString());
                    }
                    if (!string.IsNullOrEmpty(rowItem["item_name"].ToString()))
                    {
                        item_name = rowItem["item_name"].ToString();
                    }

                    if (str.Contains("#jc_detail"))
                    {
                        if (!string.IsNullOrEmpty(rowItem["jc_qty"].ToString()))
                        {
                            double jcqty = Convert.ToDouble(rowItem["jc_qty"]);
                            // N2 gives two decimals with culture-specific group separators; for
                            // example 3 becomes 3.00 and 1234.5 becomes 1,234.50 under an English
                            // culture.
                            jc_qty = jcqty.ToString("N2");
                        }
                        s += item_name + "，寄存数量" + jc_qty;
                    }
                    if (str.Contains("#qh_detail"))
                    {
                        if (!string.IsNullOrEmpty(rowItem["jc_qty"].ToString()))
                        {
                            // The pickup quantity is re-read per item with the same sell_way,
                            // flow, card and memo filters plus item_no. Only the first matching
                            // row's limit_qty is used.
                            sql = "SELECT limit_qty as qh_qty  FROM t_rm_tend_luggage_info a \r\n                                WHERE  a.sell_way='B' and  a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' and a.item_no='" + item_no + "' AND a.memo != '计次充值寄存'";
                            DataTable dj = DBHelper.GetData(sql, "dt").Tables[0];
                            if (dj.Rows.Count > 0 && !string.IsNullOrEmpty(dj.Rows[0]["qh_qty"].ToString()))
                            {
                                double qhqty = Convert.ToDouble(dj.Rows[0]["qh_qty"]);
                                qh_qty = qhqty.ToString("N2");
                            }
                        }
                        // If the re-query finds nothing, qh_qty stays empty and the segment ends
                        // with the label followed by no number.
                        s += item_name + "，取货数量" + qh_qty;
                    }

                    string cfno = "select other2 from  t_rm_tend_luggage_info \r\n                                    where flow_no='" + flowNo + "'  and  card_no ='" + card_id + "'  group by other2 ";
                    DataTable newdt2 = DBHelper.GetData(cfno, "newdt").Tables[0];
                    if (newdt2 != null && newdt2.Rows.Count > 0)
                    {
                        sql = "select (SUM(a.limit_qty)-sum(a.real_qty)) as sy_qty  from t_rm_tend_luggage_info as a\r\n                        WHERE 1=1  and  card_no ='" + card_id + "'   and item_no='" + item_no + "' and a.flow_no='" + EscapeSqlValue(newdt2.Rows[0][0].ToString()) + "' ";
                    }
                    else
                    {
                        // Row-level variant: limit_qty minus real_qty (NULL real counted as 0) on
                        // flows listed in the current flow's other2 column. Only the first
                        // returned row is read.
                        sql = "select  isnull((limit_qty-isnull(real_qty,0)),0)  as sy_qty  from  t_rm_tend_luggage_info                 \r\n                                where 1=1  and  card_no ='" + card_id + "'   and item_no='" + item_no + "'AND flow_no IN (SELECT other2 FROM t_rm_tend_luggage_info WHERE flow_no='" + flowNo + "') AND memo != '计次充值寄存' ";
                    }

                    DataTable dj1 = DBHelper.GetData(sql, "dt").Tables[0];

                    if (dj1.Rows.Count > 0 && !string.IsNullOrEmpty(dj1.Rows[0]["sy_qty"].ToString()))
                    {
                        double syqty = Convert.ToDouble(dj1.Rows[0]["sy_qty"]);
                        sy_qty = syqty.ToString("N2");
                    }
                    else {
                        // Fallback when no remaining quantity was found: the full limit_qty total
                        // of the current flow for this item. If that is also empty, the text shows
                        // 0.00.
                        sql = "SELECT sum(limit_qty) as sy_qty  FROM t_rm_tend_luggage_info a \r\n                            WHERE    a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "'  and item_no='" + item_no + "'     AND a.memo != '计次充值寄存'";
                        dj1 = DBHelper.GetData(sql, "dt").Tables[0];
                        if (dj1.Rows.Count > 0 && !string.IsNullOrEmpty(dj1.Rows[0]["sy_qty"].ToString()))
                        {
                            sy_qty = Convert.ToDouble(dj1.Rows[0]["sy_qty"]).ToString("N2");
                        }
                        else {
                             sy_qty ="0.00"; 
                        }
                    }

                    // Each item segment ends with a full-width semicolon, so two items read
                    // "A，寄存数量2.00，剩余数量2.00；B，寄存数量1.00，剩余数量0.00" after the trim below removes the
                    // trailing one.
                    s += "，剩余数量" + sy_qty + "；";
                }
                s = s.TrimEnd('；');
            }
            str = str.Replace("#jc_detail", s).Replace("#qh_detail", s);
            return str;
        }

        /// <summary>
        /// 获取待发送的消息
        /// </summary>
        /// <returns></returns>
        public DataTable GetWaitForSendFlow()
        {
            // The table is created before the try so the catch can return it empty; a failed query
            // then looks the same as having no pending messages.
            DataTable dt = new DataTable();
            try
            {
                // Pending rows are those whose region is NULL or '0'; UpdateSendFlag sets region
                // to '1', which removes a row from this list.
                string sql = "select flow_id,mobile,mess from t_ms_mess_flow where isnull(region,'0') ='0'";
                dt = DBHelper.GetData(sql, "dt").Tables[0];
                return dt;
            }
            catch
            {
                return dt;
            }

        }

        /// <summary>
        /// 更新消息发送标识
        /// </summary>
        /// <param name="flowId">消息id</param>
        /// <returns></returns>
        public bool UpdateSendFlag(decimal flowId)
        {

            // The send time is the local clock formatted by the current culture and embedded as a
            // string literal, so SQL Server has to parse that text as a date.
            string date = DateTime.Now.ToString();
            string sql = "update t_ms_mess_flow set region = '1',send_date='" + date + "' where flow_id = " + flowId;
            SqlHelper.ExecuteSql(sql);

            // The result is true whenever ExecuteSql returns without throwing; the affected row
            // count is not checked.
            return true;
        }

        #region 礼品券

        #region 获取线上线下礼品券明细

        public DataTable GetGiftBrantDataList(int allsalehh)
        {
            // Offline gift certificates use breakpoint id "t_rm_gift_certificate" with type "0"
            // (type "1" is the online list).
            string Breakpo = getBreakpo("t_rm_gift_certificate", "0");
            DataTable dt = new DataTable();
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = new SqlParameter[2];

            sparam[0] = new SqlParameter();
            sparam[0].SqlDbType = SqlDbType.Int;
            sparam[0].ParameterName = "@allsalehh";
            sparam[0].Value = allsalehh;

            sparam[1] = new SqlParameter();
            sparam[1].SqlDbType = SqlDbType.Int;
            sparam[1].ParameterName = "@Breakpo";
            // An empty breakpoint becomes 0 for the parameter. In that case the builder also omits
            // the Flow_id filter, so the 0 is not applied. A stored non-numeric value makes
            // Convert.ToInt32 throw FormatException.
            sparam[1].Value = Breakpo == "" ? 0 : Convert.ToInt32(Breakpo);

            // The SQL text is built from the same Breakpo string, so the "Flow_id > @Breakpo"
            // clause exists only when a breakpoint value was found.
            sql.Add(new SqlTranParm { strSql = getGiftBrantDataList(allsalehh, Breakpo), Parm = sparam });

            dt = sql.SelectData();
            return dt;
        }
        #endregion
        #region 获取线上线下礼品券明细

        public DataTable GetOnlineGiftBrantDataList(int allsalehh)
        {
            DataTable dt = new DataTable();
            ModSqlExecute sql = new ModSqlExecute();
            // Same flow as GetGiftBrantDataList, but it reads the type "1" breakpoint and uses the
            // online query, which requires a non-empty openid, limits oper_date to a date window
            // and returns at most 1000 rows.
            string Breakpo = getBreakpo("t_rm_gift_certificate", "1");
            SqlParameter[] sparam = new SqlParameter[2];

            sparam[0] = new SqlParameter();
            sparam[0].SqlDbType = SqlDbType.Int;
            sparam[0].ParameterName = "@allsalehh";
            sparam[0].Value = allsalehh;

            sparam[1] = new SqlParameter();
            sparam[1].SqlDbType = SqlDbType.Int;
            sparam[1].ParameterName = "@Breakpo";
            sparam[1].Value = Breakpo == "" ? 0 : Convert.ToInt32(Breakpo);

            sql.Add(new SqlTranParm { strSql = getOnlineGiftBrantDataList(allsalehh, Breakpo), Parm = sparam });

            dt = sql.SelectData();
            return dt;
        }
        #endregion
        #region 营销活动短信
        /// <summary>
        /// 获取营销活动短信
        /// </summary>
        /// <returns></returns>
        public DataTable GetMarkingSendDataList(string beginTitem, string endTitem, int allsalehh)
        {
            // Two independent breakpoints are read, one for the save list and one for the account
            // list, both of type "0". They are passed as string parameters; the builder adds each
            // filter clause only when its value is non-empty.
            string sav_flow_id = getBreakpo("t_rm_vip_savelist", "0");
            string acc_flow_id = getBreakpo("t_rm_vip_acclist", "0");
            DataTable dt = new DataTable();
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = new SqlParameter[3] { new SqlParameter("@allsalehh", allsalehh), new SqlParameter("@sav_flow_id", sav_flow_id), new SqlParameter("@acc_flow_id", acc_flow_id) };
            sql.Add(new SqlTranParm { strSql = getGiftBrantDataListSQL(beginTitem, endTitem, allsalehh, sav_flow_id, acc_flow_id), Parm = sparam });

            dt = sql.SelectData();
            return dt;
        }
        #endregion
        #region 更新断点
        /// <summary>
        /// Upserts a breakpoint keyed by the pair (breakpoint_id, Breakpoint_type). All four values
        /// are sent as NVarChar(50) parameters. Any exception, including one from checkBreakpoin,
        /// is swallowed and reported as false.
        /// </summary>
        public bool Putmess_t_sys_breakpoint(string breakpoint_id, string breakpoint_val, string Type_describe, string Breakpoint_type)
        {
            try
            {
                //先用 方法：checkBreakpoin 获取是否存在该字段的断点值，如果存在就更新，如果不存在就添加
                SqlParameter[] sparam = new SqlParameter[] 
                    { 
                        new SqlParameter("@breakpoint_id",SqlDbType.NVarChar,50),
                        new SqlParameter("@breakpoint_val",SqlDbType.NVarChar,50),
                        new SqlParameter("@Type_describe",SqlDbType.NVarChar,50),
                        new SqlParameter("@Breakpoint_type",SqlDbType.NVarChar,50)
                      
                    };
                sparam[0].Value = breakpoint_id;
                sparam[1].Value = breakpoint_val;
                sparam[2].Value = Type_describe;
                sparam[3].Value = Breakpoint_type;

                // Existence decides the statement. An insert also stamps Oper_date with GETDATE()
                // and stores Type_describe; an update changes only breakpoint_val and leaves both
                // of those as first written.
                if (!checkBreakpoin(breakpoint_id, Breakpoint_type))
                {
                    string sql_insert = @"INSERT INTO mess_t_sys_breakpoint(breakpoint_id,breakpoint_val,Type_describe,Oper_date,Breakpoint_type)
                                                   VALUES(@breakpoint_id,@breakpoint_val,@Type_describe,GETDATE(),@Breakpoint_type)";
                    ModSqlExecute _mesql = new ModSqlExecute();
                    _mesql.Add(new SqlTranParm { strSql = sql_insert, Parm = sparam });
                    _mesql.SubmitChanges();
                }
                else
                {
                    string sql = "UPDATE mess_t_sys_breakpoint SET breakpoint_val=@breakpoint_val WHERE breakpoint_id=@breakpoint_id AND Breakpoint_type=@Breakpoint_type";
                    ModSqlExecute ms = new ModSqlExecute();
                    ms.Add(new SqlTranParm { strSql = sql, Parm = sparam });
                    ms.SubmitChanges();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 判断库中是否存在该断点字段！存在breakpoint_id和Breakpoint_type
        /// </summary>
        /// <param name="breakpoint_id"></param>
        /// <param name="Breakpoint_type"></param>
        /// <returns></returns>
        public bool checkBreakpoin(string breakpoint_id, string Breakpoint_type)
        {
            // Returns true as soon as one row matches the id and type pair; the query stops at TOP
            // 1.
            bool ischeckBreakpoin = false;
            string sql_checkBreakpoin = "select  top 1 * from mess_t_sys_breakpoint where breakpoint_id=@breakpoint_id and Breakpoint_type=@Breakpoint_type ";
            ModSqlExecute _mde = new ModSqlExecute();
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@breakpoint_id", breakpoint_id), new SqlParameter("@Breakpoint_type", Breakpoint_type) };

            _mde.Add(new SqlTranParm { strSql = sql_checkBreakpoin, Parm = par });
            DataTable dt_checkBreakpoint = _mde.SelectData();
            if (dt_checkBreakpoint.Rows.Count > 0)
            {
                ischeckBreakpoin = true;
            }

            return ischeckBreakpoin;
        }
        /// <summary>
        /// 根据标识和类型获取断点值
        /// </summary>
        /// <param name="breakpoint_id">标识</param>
        /// <param name="Breakpoint_type">类型</param>
        /// <returns></returns>
        public string getBreakpo(string breakpoint_id, string Breakpoint_type)
        {
            string Breakpo = string.Empty;// 1是线上，0是线下

            // ISNULL already turns a NULL value into an empty string, and the DBNull test below
            // covers the same case again. No row also yields an empty string. If several rows
            // share the id and type, the first row returned is used, with no ordering applied.
            string sql_Breakpoin = "select  isnull(breakpoint_val,'') as breakpoint_val from mess_t_sys_breakpoint where breakpoint_id=@breakpoint_id and Breakpoint_type=@Breakpoint_type";
            ModSqlExecute _mde = new ModSqlExecute();
            SqlParameter[] par = new SqlParameter[] { new SqlParameter("@breakpoint_id", breakpoint_id), new SqlParameter("@Breakpoint_type", Breakpoint_type) };
            _mde.Add(new SqlTranParm { strSql = sql_Breakpoin, Parm = par });
            DataTable dt_Breakpoin = _mde.SelectData();
            if (dt_Breakpoin.Rows.Count > 0)
            {
                Breakpo = dt_Breakpoin.Rows[0]["breakpoint_val"] == System.DBNull.Value ? "" : dt_Breakpoin.Rows[0]["breakpoint_val"].ToString();
            }
            return Breakpo;
        }

        #endregion

        #region 拼接查询语句

        /// <summary>
        /// 拼接查询sql
        /// </summary>
        /// <param name="allsalehh">多久时间发一次消息(小时)</param>
        /// <param name="Breakpo">断点</param>
        /// <returns></returns>
        private string getGiftBrantDataList(int allsalehh, string Breakpo)
        {
            //当前日期3天前
            string begin = DateTime.Now.AddDays(-3).ToShortDateString();
            //当前日期后一天
            string end = DateTime.Now.AddDays(1).ToShortDateString();

            // Builds the offline gift-certificate query, for members without an openid. The caller
            // must add @allsalehh and, when Breakpo is non-empty, @Breakpo as parameters.
            System.Text.StringBuilder sqlblder = new System.Text.StringBuilder();
            // Selects at most 2000 distinct issued certificates: status '1' with an empty flow_no,
            // a member with a mobile number, card_status '0', no openid, and created within
            // @allsalehh hours. week turns the seven-character flag string into day names;
            // '1010000' yields the Monday and Wednesday names, each followed by a comma. The
            // send-flag test reduces to send_flag not being '1', because send_flag_wx cannot equal
            // both '2' and '1'. Certificates without a 'G' message row pass, since ISNULL supplies
            // '0'.
            string sql = string.Format(@"select distinct top 2000 gift.Flow_id,vip.vip_name,vip.mobile,vip.card_id,gift.giftcert_no,gift.cert_code,Convert(varchar(10),gift.begin_date,120) begin_date,Convert(varchar(10),gift.end_date,120) end_date,gift.gift_money
                                        ,giftBase.cert_type as gift_kind , consume_amt ,

	                                     (case when substring(giftBase.[week],1,1)='1' then '星期一,' else '' end )
                                        +(case when substring(giftBase.[week],2,1)='1' then '星期二,' else '' end )
                                        +(case when substring(giftBase.[week],3,1)='1' then '星期三,' else '' end )
                                        +(case when substring(giftBase.[week],4,1)='1' then '星期四,' else '' end )
                                        +(case when substring(giftBase.[week],5,1)='1' then '星期五,' else '' end )
                                        +(case when substring(giftBase.[week],6,1)='1' then '星期六,' else '' end )
                                        +(case when substring(giftBase.[week],7,1)='1' then '星期日,' else '' end ) as [week]

                                        ,case giftBase.cert_type when '0' then '代金券' when '1' then '领用券' when '2' then '折扣券' else '未确定' end as cert_type,giftBase.memo
                                from t_rm_gift_certificate gift with (nolock)  
                                inner join t_rm_vip_info vip with (nolock) on gift.card_id=vip.card_id
                                join t_rm_giftcert_baseinfo giftBase on gift.cert_code=giftBase.cert_code
                                left join (select flow_no,card_id,send_flag,send_flag_wx from mess_t_vip_message where   oper_type = '{0}' ) c
                                    on gift.card_id=c.card_id and gift.giftcert_no=c.flow_no 
                                where gift.status = '1'  and ISNULL(gift.flow_no,'')=''
                                  and isnull(vip.mobile,'')<>'' and vip.card_status = '0'  and datediff( hh, gift.oper_date, GETDATE())<=@allsalehh
                                  and isnull(vip.openid,'')=''
                                    AND ((ISNULL(c.send_flag,'0')!='1' and ISNULL(c.send_flag_wx,'0')!='2') OR 
                                        (ISNULL(c.send_flag,'0')!='1' and ISNULL(c.send_flag_wx,'0')!='1'))  ", "G", begin, end);

            sqlblder.Append(sql);
            // The filter is appended after the WHERE conditions, so it joins them with AND.
            if (!string.IsNullOrEmpty(Breakpo))
            {
                sqlblder.Append(" and Flow_id>@Breakpo");
            }
            // Ascending order means the last returned row carries the largest Flow_id of the
            // batch.
            sqlblder.Append(" ORDER BY gift.Flow_id");
            return sqlblder.ToString();
        }

        private string getOnlineGiftBrantDataList(int allsalehh, string Breakpo)
        {
            //当前日期3天前
            string begin = DateTime.Now.AddDays(-3).ToShortDateString();
            //当前日期后一天
            string end = DateTime.Now.AddDays(1).ToShortDateString();
            System.Text.StringBuilder sqlblder = new System.Text.StringBuilder();
            // Online counterpart of the offline query. It has no DISTINCT and at most 1000 rows,
            // and requires a non-empty openid. It also limits oper_date to between midnight three
            // days ago and midnight tomorrow, both injected as culture-formatted short-date
            // strings, in addition to the @allsalehh hour limit.
            string sql = string.Format(@"select top 1000 gift.Flow_id,vip.vip_name,vip.mobile,vip.card_id,gift.giftcert_no,gift.cert_code,Convert(varchar(10),gift.begin_date,120) begin_date,Convert(varchar(10),gift.end_date,120) end_date,gift.gift_money
                                        ,giftBase.cert_type as gift_kind , consume_amt ,

	                                     (case when substring(giftBase.[week],1,1)='1' then '星期一,' else '' end )
                                        +(case when substring(giftBase.[week],2,1)='1' then '星期二,' else '' end )
                                        +(case when substring(giftBase.[week],3,1)='1' then '星期三,' else '' end )
                                        +(case when substring(giftBase.[week],4,1)='1' then '星期四,' else '' end )
                                        +(case when substring(giftBase.[week],5,1)='1' then '星期五,' else '' end )
                                        +(case when substring(giftBase.[week],6,1)='1' then '星期六,' else '' end )
                                        +(case when substring(giftBase.[week],7,1)='1' then '星期日,' else '' end ) as [week]

                                        ,case giftBase.cert_type when '0' then '代金券' when '1' then '领用券' when '2' then '折扣券' else '未确定' end as cert_type,giftBase.memo
                                from t_rm_gift_certificate gift with (nolock)  
                                inner join t_rm_vip_info vip with (nolock) on gift.card_id=vip.card_id
                                join t_rm_giftcert_baseinfo giftBase on gift.cert_code=giftBase.cert_code
                                left join (select flow_no,card_id,send_flag,send_flag_wx from mess_t_vip_message where   oper_type = '{0}' ) c
                                    on gift.card_id=c.card_id and gift.giftcert_no=c.flow_no 
                                where gift.status = '1' and gift.oper_date between '{1}' and '{2}' and ISNULL(gift.flow_no,'')=''
                                  and isnull(vip.mobile,'')<>'' and vip.card_status = '0'  and datediff( hh, gift.oper_date, GETDATE())<=@allsalehh
                                  and isnull(vip.openid,'')<>''
                                    AND ((ISNULL(c.send_flag,'0')!='1' and ISNULL(c.send_flag_wx,'0')!='2') OR 
                                        (ISNULL(c.send_flag,'0')!='1' and ISNULL(c.send_flag_wx,'0')!='1'))  ", "G", begin, end);
            sqlblder.Append(sql);
            if (!string.IsNullOrEmpty(Breakpo))
            {
                sqlblder.Append(" and Flow_id>@Breakpo");
            }
            sqlblder.Append(" ORDER BY gift.Flow_id");
            return sqlblder.ToString();
        }
        private string getGiftBrantDataListSQL(string beginTitem, string endTitem, int allsalehh, string sav_flow_id, string acc_flow_id)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // select_flag is a constant '0' column on every row. Because both subqueries join on
            // card_id, a card with 2 qualifying save rows and 3 account rows produces 6 output
            // rows.
            sql.Append(@"select distinct select_flag = '0',A.card_id,A.card_no,vip_name,vip_tel,mobile,b.flow_id as sav_flow_id, isnull(b.consum_amt,0) consum_amt,c.flow_id as acc_flow_id,isnull(c.acc_num,0) acc_num ");
            sql.Append(@" FROM t_rm_vip_info as A ");
            sql.Append(@"  inner join  ");
            sql.Append(@"  (select card_id,flow_no,flow_id,consum_amt from  t_rm_vip_savelist ");
            // Only rows with com_flag '0' qualify. Eshop5UpdateStatus2, the flow_no overloads and
            // Eshop5UpdateStatus3 set com_flag to '1' on these same tables, which drops the rows
            // from later runs.
            sql.Append(@"  where card_id is not null and oper_type = '8' and com_flag = '0' ");
            sql.Append(@"  and datediff( hh, ope_date, GETDATE())<=@allsalehh ");
            // The save-list breakpoint clause is added only when a stored value exists; otherwise
            // every qualifying row within the hour window is returned.
            if (!string.IsNullOrEmpty(sav_flow_id))
            {
                sql.Append(" and flow_id>@sav_flow_id ");
            }
            sql.Append(") b on A.card_id=b.card_id ");

            sql.Append(@" left join ");
            sql.Append(@"  (select card_id,flow_no,flow_id,acc_num from  t_rm_vip_acclist ");
            sql.Append(@"  where card_id is not null and oper_type = '8' and com_flag = '0' ");
            sql.Append(@"  and datediff( hh, ope_date, GETDATE())<=@allsalehh ");
            // Same rule for the account list, applied inside the left-joined subquery, so it
            // narrows the joined account rows and never drops a member row.
            if (!string.IsNullOrEmpty(acc_flow_id))
            {
                sql.Append("and flow_id>@acc_flow_id ");
            }
            sql.Append(") c on A.card_id=c.card_id ");

            sql.Append(@" where A.card_status = '0' ");
            sql.Append(@" and (b.flow_id is not null or c.flow_id is not null) ");
            // Rows are ordered by save flow id and then account flow id, so the save-list flow ids
            // rise through the batch.
            sql.Append(@" order by b.flow_id,c.flow_id ");
            return sql.ToString();
        }
        #endregion

        #region 测试wx和sms是否重合，避免消息重复发送
        public bool IsSendWeiXin(DateTime dtime, string card_id)
        {

            // Matches mess_type '2' rows for the card whose oper_date falls in the same minute as
            // dtime. Style 120 truncated to 16 characters and the "yyyy-MM-dd HH:mm" format
            // produce the same shape, so 10:05:01 and 10:05:59 both match a row logged at 10:05.
            string sql = @"select * from    mess_t_vip_message where mess_type='2' and CONVERT(varchar(16), oper_date, 120)=@oper_date and card_id=@card_id ";
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_date", dtime.ToString("yyyy-MM-dd HH:mm")),
                        new SqlParameter("@card_id", card_id ?? string.Empty)
                    };

            object o = DBHelper.GetScalar(sql.ToString(), sparam);
            // The answer is true when the scalar converts to a non-zero number. A null scalar
            // converts to 0 and gives false.
            if (Convert.ToInt32(o) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool IsSendWeiXinJueCe(DateTime dtime, string card_id, string mess)
        {

            // Same minute-and-card match as IsSendWeiXin, additionally requiring the stored
            // message text to equal mess exactly.
            string sql = @"select * from    mess_t_vip_message where mess_type='2' and CONVERT(varchar(16), oper_date, 120)=@oper_date and card_id=@card_id and mess= @mess ";
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_date", dtime.ToString("yyyy-MM-dd HH:mm")),
                        new SqlParameter("@card_id", card_id ?? string.Empty),
                        new SqlParameter("@mess", mess ?? string.Empty)
                    };

            object o = DBHelper.GetScalar(sql.ToString(), sparam);
            if (Convert.ToInt32(o) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool IsSendDuanXinJueCe(DateTime dtime, string card_id, string mess)
        {

            // Identical to IsSendWeiXinJueCe except that it looks for mess_type 'K' rows.
            string sql = @"select * from    mess_t_vip_message where mess_type='K' and CONVERT(varchar(16), oper_date, 120)=@oper_date and card_id=@card_id and mess= @mess ";
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_date", dtime.ToString("yyyy-MM-dd HH:mm")),
                        new SqlParameter("@card_id", card_id ?? string.Empty),
                        new SqlParameter("@mess", mess ?? string.Empty)
                    };

            object o = DBHelper.GetScalar(sql.ToString(), sparam);
            if (Convert.ToInt32(o) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 积分变更
        /// <summary> 
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewVipScoreWx(string cardId, string type, int score)
        {
            ModSqlExecute sql = new ModSqlExecute();
            string strSql = "";
            // Logs a score change with send_flag '1', branch '0000' and send_flag_wx '0'. In
            // Eshop5UpdateStatus1, '0' is the value written when both SMS and WeChat are to be
            // sent. The return value is whatever SubmitChanges reports.
            strSql = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,acc_num,send_flag_wx) values('2',@oper_type,'1','0000',@card_id,@acc_num,'0')";
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_type", type ?? string.Empty),
                        new SqlParameter("@card_id", cardId ?? string.Empty),
                        new SqlParameter("@acc_num", score)
                    };

            sql.Add(new SqlTranParm { strSql = strSql, Parm = sparam });


            bool flag = false;
            flag = sql.SubmitChanges();

            return flag;
        }

        #region 异业积分变更
        /// <summary>
        /// eshop5使用，积分变更只发短信
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewVipScore(string cardId, string type, int score)
        {
            ModSqlExecute sql = new ModSqlExecute();
            string strSql = "";
            // Counts existing rows for this type and card. The values are escaped because this
            // count is built by concatenation, unlike the parameterised statements that follow.
            if (Convert.ToInt32(SqlHelper.GetSingle("select count(1) from mess_t_vip_message where oper_type='" + EscapeSqlValue(type) + "' and card_id='" + EscapeSqlValue(cardId) + "'")) > 0)
            {
                // When rows exist, every row for the card and type gets the new acc_num and
                // send_flag_wx '2', matching the '2' the insert branch uses.
                strSql = @"update  mess_t_vip_message set acc_num=@acc_num,send_flag_wx='2' where card_id = @card_id and oper_type=@oper_type   ";
            }
            else
            {
                strSql = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,acc_num,send_flag_wx) values('2',@oper_type,'1','0000',@card_id,@acc_num,'2')";
            }
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_type", type ?? string.Empty),
                        new SqlParameter("@card_id", cardId ?? string.Empty),
                        new SqlParameter("@acc_num", score)
                    };

            sql.Add(new SqlTranParm { strSql = strSql, Parm = sparam });


            bool flag = false;
            flag = sql.SubmitChanges();

            return flag;
        }
        #endregion
        #endregion
        #region 卡/券面额变化

        /// <summary> 
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5UpdateStatus1(string cardId, string flowId, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_id", flowId ?? string.Empty) };
            // Marks the message row sent through send_flag '1'. send_flag_wx becomes '0' when
            // isSendSmsAndWx is true and '2' otherwise.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update mess_t_vip_message set send_flag = '1',send_flag_wx='{0}' where card_id = @card_id and flow_id=@flow_id", isSendSmsAndWx ? "0" : "2"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 礼品券过期
        /// <summary>
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewGift_Overdate(string cardId, string giftcert_no, string operType, string gift_money)
        {
            ModSqlExecute sql = new ModSqlExecute();
            // operType is written to both mess_type and oper_type, and the certificate number is
            // stored in mess. gift_money is passed as a string for flow_amt, so SQL Server must
            // convert it to that column's type. send_flag_wx is '2'.
            sql.Add(new SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,mess,send_flag_wx,flow_amt) values(@oper_type,@oper_type,'1','0000',@card_id,@mess,'2',@flow_amt )",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", giftcert_no ?? string.Empty),
                    new SqlParameter("@flow_amt", gift_money ?? string.Empty)
                }
            });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 微信礼品券过期

        /// <summary>
        /// eshop5使用
        /// </summary>
        public bool Eshop5InsertNewGift_OverdateWX(string cardId, string giftcert_no, string operType, string gift_money)
        {
            ModSqlExecute sql = new ModSqlExecute();
            // Same row as Eshop5InsertNewGift_Overdate except send_flag_wx '0'.
            sql.Add(new SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,mess,send_flag_wx,flow_amt) values(@oper_type,@oper_type,'1','0000',@card_id,@mess,'0',@flow_amt )",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@card_id", cardId ?? string.Empty),
                    new SqlParameter("@mess", giftcert_no ?? string.Empty),
                    new SqlParameter("@flow_amt", gift_money ?? string.Empty)
                }
            });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion



        #region 会员生日祝福(只发短 信，暂不微信推送)
        /// <summary>
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewVipBirthday(string cardId, string sendYear, string operType)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@oper_type", operType ?? string.Empty), new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@send_year", sendYear ?? string.Empty) };
            // Birthday row with send_flag_wx '2'; Eshop5InsertNewVipBirthdayWx writes the same row
            // with '0'.
            sql.Add(new SqlTranParm { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_year,send_flag_wx) values('2',@oper_type,'1','0000',@card_id,@send_year,'2')", Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }

        #endregion

        #region 会员升级通知
        /// <summary>
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewVipGradeWX(string cardId, string branch_no, DateTime operdate, string content)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@oper_date", operdate),
                        new SqlParameter("@branch_no", branch_no ?? string.Empty),
                        new SqlParameter("@card_id", cardId ?? string.Empty),
                        new SqlParameter("@mess", content ?? string.Empty)
                    };
            // Uses mess_type 'VU' and oper_type 'V', the caller-supplied oper_date and branch, and
            // send_flag_wx '0'.
            sql.Add(new SqlTranParm { strSql = string.Format(@"Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,send_flag_wx ,mess)values('{0}','1',@oper_date,@branch_no,@card_id,'{1}','0',@mess)", "VU", "V"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 会员生日祝福(暂不发短 信，只微信推送)
        /// <summary>
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5InsertNewVipBirthdayWx(string cardId, string sendYear, string operType)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@oper_type", operType ?? string.Empty), new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@send_year", sendYear ?? string.Empty) };
            // Same insert as Eshop5InsertNewVipBirthday but with send_flag_wx '0'.
            sql.Add(new SqlTranParm { strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_year,send_flag_wx) values('2',@oper_type,'1','0000',@card_id,@send_year,'0')", Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }

        #endregion
        #region 会员账户余额变动通知
        /// <summary> 
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5UpdateStatus2(string cardId, string flowId, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_id", flowId ?? string.Empty) };
            // Sets com_flag '1' on the save-list row chosen by flow_id, which removes it from the
            // marketing query's com_flag '0' filter. isSendSmsAndWx does not change the statement.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_vip_savelist set com_flag = '1' where card_id = @card_id and flow_id=@flow_id"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        public bool Eshop5UpdateSaveFlow_no(string cardId, string flow_no, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_no", flow_no ?? string.Empty) };
            // Same flag change as the overload above, but the row is matched by flow_no instead of
            // flow_id.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_vip_savelist set com_flag = '1' where card_id = @card_id and flow_no=@flow_no"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }

        public bool Isxiaofczandflow_no(string flow_no, double score)
        {
            bool flag = true;
            ModSqlExecute sql = new ModSqlExecute();
            // Returns false when an oper_type '0' message already exists for this flow_no with
            // savelist_amt at least score. For example, score 50 against a stored 80 gives false,
            // and against 30 gives true.
            string strSql = "select 1 from mess_t_vip_message where flow_no=@flow_no and oper_type='0' and savelist_amt>=@score ";
            SqlParameter[] sparam =
                    {
                        new SqlParameter("@flow_no",flow_no),
                        new SqlParameter("@score",score)
                                                                                              
                    };
            sql.Add(new SqlTranParm { strSql = strSql, Parm = sparam });
            DataTable dt = sql.SelectData();
            if (dt.Rows.Count > 0)
            {
                flag = false;
            }

            return flag;
        }
        #endregion

        #region 电子卡-现金账户变动（就是电子卡充值）
        /// <summary> 
        /// eshop5使用
        /// </summary>
        /// <returns></returns>
        public bool Eshop5UpdateStatus10(string cardId, string flowNo, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_no", flowNo ?? string.Empty) };
            // Flags the pay-flow row for this card and flow_no with com_flag '1'.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_payflow set com_flag = '1' where card_id = @card_id and flow_no=@flow_no"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 储值卡计次增加/取消 和充值寄存、取货
        /// <summary> 
        /// 储值卡计次增加/取消 和充值寄存、取货   #jc_qty #sy_qty  #qh_detail   #qh_qty
        /// </summary>
        /// <returns></returns>
        public bool Eshop5UpdateStatus11(string cardNo, string flowNo, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_no", cardNo ?? string.Empty), new SqlParameter("@flow_no", flowNo ?? string.Empty) };
            // Flags the t_rm_tend_luggage_info rows of this card and flow, the same table
            // GetJcqhReplaceStr reads for its detail text.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_tend_luggage_info set com_flag = '1' where card_no = @card_no and flow_no=@flow_no"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 会员账户余额变动
        /// <summary>
        /// eshop5使用
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool Eshop5UpdateStatus2(string cardId, string flowNo)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_no", flowNo ?? string.Empty) };
            // Two-argument overload that sets com_flag '1' on save-list rows matched by flow_no.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_vip_savelist set com_flag = '1' where card_id = @card_id and flow_no=@flow_no"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion

        #region 营销活动短信发送标记
        public bool Eshop5UpdateStatus3(string cardId, string flowId, bool isSendSmsAndWx)
        {
            ModSqlExecute sql = new ModSqlExecute();
            SqlParameter[] sparam = { new SqlParameter("@card_id", cardId ?? string.Empty), new SqlParameter("@flow_id", flowId ?? string.Empty) };
            // Sets com_flag '1' on the account-list row for this card and flow_id, removing it
            // from the marketing query's left-joined account subquery.
            sql.Add(new SqlTranParm { strSql = string.Format(@"update t_rm_vip_acclist set com_flag = '1' where card_id = @card_id and flow_id=@flow_id"), Parm = sparam });
            bool flag = false;
            flag = sql.SubmitChanges();
            return flag;
        }
        #endregion
        #endregion
    }
}
