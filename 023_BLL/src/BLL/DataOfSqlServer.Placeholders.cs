/*
 * Fills a message template by replacing '#'-prefixed placeholders with values looked up in the SQL
 * Server database for one card and one flow number: member details, transaction amounts, balances,
 * points, counted services, rebates and membership plans. SetParamtes tests the template for each
 * placeholder in a fixed order and runs a query only when that placeholder is present, so a
 * template with no placeholders runs no query at all. Card id, flow number and flow_id are
 * quote-escaped by SqlEscape before being spliced into SQL text. The raw card id and flow number
 * go to GetJcqhReplaceStr, and the raw flow number goes to the error log. Several branches depend
 * on Model.GlobalVar.AppCode or AppName, and any exception is logged and turns the whole result
 * into an empty string.
 */
using System;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        /// <summary>
        ///替换 更改参数
        /// </summary>
        /// <param name="str">文本</param>
        /// <param name="phoneNum">手机号</param>
        /// <param name="flowNo">流水号</param>
        /// <param name="card_id">卡号</param>
        /// <param name="giv_acc_num">积分抵现使用积分</param>
        /// <param name="flow_id">流水ID</param>
        /// <returns>更改后的文本</returns>
        public string SetParamtes(string str, string phoneNum, string flowNo, string card_id, decimal giv_acc_num, string flow_id = "")
        {
            // Each placeholder block below runs its own query and reuses tempTable and sql. Order
            // matters only where placeholders overlap. '#save' is a prefix of '#save_this',
            // '#save_amt' and '#save_type'. Branch name, address and phone can be filled by
            // several blocks, and the first block that finds a row wins.
            DataTable tempTable = new DataTable();
            // The unescaped flow number and card id are kept because GetJcqhReplaceStr receives
            // them as the caller passed them, and the error log reports the flow number in the
            // same form.
            string rawFlowNo = flowNo;
            string rawCardId = card_id;
            // From here on, flowNo and card_id hold quote-doubled copies for SQL text, e.g. 12'34
            // becomes 12''34. A null stays null, so any later flowNo.Trim() throws and ends in the
            // catch below.
            flowNo = SqlEscape(flowNo);
            card_id = SqlEscape(card_id);
            try
            {
                tempTable = new DataTable();
                string sql = string.Empty;
                // #cust becomes the member name. isnull in the query turns a null name into an
                // empty string, and if no member row exists the placeholder is left in the text.
                if (str.Contains("#cust"))
                {
                    sql = "select isnull(vip_name,'') from t_rm_vip_info where card_id = '" + card_id + "'";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#cust", tempTable.Rows[0][0].ToString());
                    }
                }
                // Any stored sex other than exactly 男, including a null value whose text is empty,
                // is addressed as 女士. When no member row is found, #sex stays untouched.
                if (str.Contains("#sex"))
                {
                    sql = "select vip_sex from t_rm_vip_info where card_id = '" + card_id + "'";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        if (tempTable.Rows[0][0].ToString().Equals("男"))
                        {
                            str = str.Replace("#sex", "先生");
                        }
                        else
                        {
                            str = str.Replace("#sex", "女士");
                        }
                    }
                }
                // Sums the member's oper_type '5' savelist amounts with com_flag '0' for this
                // flow, grouped per branch, and takes the first group. The same row supplies
                // branch name, address and phone from the branch whose number equals the first
                // four characters of the record's branch_no, so later branch lookups only act on
                // what is left.
                if (str.Contains("#save_this")||str.Contains("#branch_name")|| str.Contains("#address")|| str.Contains("#phoneNum"))
                {
                    sql = @"select sum(isnull(a.consum_amt,0)),isnull(c.branch_name,''),c.[address],isnull(c.branch_tel,'') 
                            from t_rm_vip_savelist a, t_rm_vip_info b,t_bd_branch_info c 
                            where a.card_id = b.card_id and left(a.branch_no,4)=c.branch_no and b.card_id ='" + card_id + @"' 
                                  and a.com_flag = '0' and a.flow_no = '" + flowNo.Trim() + "' and a.oper_type ='5' group by isnull(c.branch_name,''),c.[address],isnull(c.branch_tel,'') ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        // N2 gives two decimals with the current culture's group separator, e.g.
                        // 1234.5 becomes 1,234.50 under a culture that groups with commas.
                        str = str.Replace("#save_this", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                        // A null branch name leaves #branch_name for the later blocks, whereas
                        // address and phone are replaced even when their values are empty.
                        if (tempTable.Rows[0][1] != DBNull.Value)
                        {
                            str = str.Replace("#branch_name", tempTable.Rows[0][1].ToString());
                        }
                            str = str.Replace("#address", tempTable.Rows[0][2].ToString());
                            str = str.Replace("#phoneNum", tempTable.Rows[0][3].ToString());
                    }
                    else
                    {
                        // With no matching oper_type '5' record the amount shows as 0.00, and the
                        // branch placeholders remain for the next blocks.
                        str = str.Replace("#save_this", "0.00");
                    }
                }

                // Recharge details come from oper_type '4' savelist rows, skipping the entries
                // whose oper_des marks a recharge bonus rebate. Here the branch name comes from
                // dbo.fn_get_branch_name on the full branch_no. Only the first returned row is
                // read, so amounts from several matching rows are not summed.
                if (str.Contains("#save_amt") || str.Contains("#branch_name") || str.Contains("#address") || str.Contains("#phoneNum") || str.Contains("#save_type"))
                {
                    // Only when AppCode equals ProductInfo.ehopYYT6_DB_Name is specsav_flag
                    // selected as a fifth column. The other query has four columns, which is why
                    // the column-4 read below sits behind the same check.
                    if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
                    {
                        sql = @"select isnull(t_rm_vip_savelist.consum_amt,0),dbo.fn_get_branch_name(t_rm_vip_savelist.branch_no) as branch_name,t_bd_branch_info.[address],t_bd_branch_info.branch_tel,t_rm_vip_savelist.specsav_flag from t_rm_vip_savelist , t_rm_vip_info,t_bd_branch_info where t_rm_vip_savelist.card_id = t_rm_vip_info.card_id and left(t_rm_vip_savelist.branch_no,4)=t_bd_branch_info.branch_no and t_rm_vip_info.card_id ='" + card_id + "' and t_rm_vip_savelist.com_flag = '0' and t_rm_vip_savelist.flow_no = '" + flowNo.Trim() + "' and t_rm_vip_savelist.oper_type ='4' and t_rm_vip_savelist.oper_des <>'充值赠送金额返利' ";           
                    }
                    else
                    {
                        sql = @"select isnull(t_rm_vip_savelist.consum_amt,0),dbo.fn_get_branch_name(t_rm_vip_savelist.branch_no) as branch_name,t_bd_branch_info.[address],t_bd_branch_info.branch_tel from t_rm_vip_savelist , t_rm_vip_info,t_bd_branch_info where t_rm_vip_savelist.card_id = t_rm_vip_info.card_id and left(t_rm_vip_savelist.branch_no,4)=t_bd_branch_info.branch_no and t_rm_vip_info.card_id ='" + card_id + "' and t_rm_vip_savelist.com_flag = '0' and t_rm_vip_savelist.flow_no = '" + flowNo.Trim() + "' and t_rm_vip_savelist.oper_type ='4' and t_rm_vip_savelist.oper_des <>'充值赠送金额返利' ";
                    }

                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        // e.g. a consum_amt of 200 prints as 200.00.
                        str = str.Replace("#save_amt", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                        str = str.Replace("#branch_name", tempTable.Rows[0][1].ToString());
                        str = str.Replace("#address", tempTable.Rows[0][2].ToString());
                        str = str.Replace("#phoneNum", tempTable.Rows[0][3].ToString());

                        // #save_type is described through GetSaveTypeDes only for that AppCode;
                        // otherwise it remains for the #save block.
                        if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
                        {
                            string specsav_flag = tempTable.Rows[0][4].ToString();
                            str = str.Replace("#save_type", this.GetSaveTypeDes(specsav_flag));
                        }
                    }
                    else
                    {
                        // Without an oper_type '4' record only #save_amt gets a default. The
                        // branch placeholders are left for the sale-flow and member-branch lookups
                        // further down.
                        str = str.Replace("#save_amt", "0.00");
                    }
                }

                // This block must run after the #save_this, #save_amt and #save_type replacements.
                // Replace("#save", ...) would also rewrite the start of any of those longer
                // placeholders still in the text.
                if (str.Contains("#save") || str.Contains("#save_type"))
                {
                    // A blank or whitespace-only flow number means the balance is read from the
                    // member record. There, residual_amt has to go through
                    // EncryptAndDecrypt.Decrypt and a division by 10000.
                    if (string.IsNullOrEmpty(flowNo.Trim()))
                    {
                        sql = "select isnull(residual_amt,0) as residual_amt from  t_rm_vip_info where  t_rm_vip_info.card_id ='" + card_id + "'";

                        if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
                        {
                            // With no flow to read specsav_flag from, this AppCode reports the
                            // general stored-value card type.
                            str = str.Replace("#save_type", "通用储值卡");
                        }
                    }
                    else
                    {
                        // With a flow number, the card's latest savelist row for that flow by
                        // ope_date supplies remain_amt, used as a plain number. The
                        // ehopYYT6_DB_Name query also filters on com_flag '0' and adds
                        // specsav_flag as column 2.
                        if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
                        {
                            sql = "select top 1 isnull(remain_amt,0) as remain_amt,flow_id,specsav_flag from t_rm_vip_savelist where card_id='" + card_id + "' and flow_no='" + flowNo.Trim() + "' and com_flag='0' order by ope_date desc  ";
                        }
                        else
                        {
                            sql = "select top 1 isnull(remain_amt,0) as remain_amt,flow_id from t_rm_vip_savelist where card_id='" + card_id + "' and flow_no='" + flowNo.Trim() + "' order by ope_date desc  ";
                        }
                    }

                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    // A null column 0 is treated the same as no row, so the member-record fallback
                    // in the else branch runs.
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        // The same flowNo test chooses how column 0 is read: the member-record
                        // value is decrypted and scaled, while the savelist value is not.
                        if (string.IsNullOrEmpty(flowNo.Trim()))
                        {
                            string ss = EncryptAndDecrypt.Decrypt(tempTable.Rows[0][0].ToString()).ToString();
                            // Scaling example: a decrypted value of 1250000 divided by 10000 gives
                            // 125, shown as 125.00.
                            double d = Convert.ToDouble(ss) / 10000;
                            str = str.Replace("#save", d.ToString("N2"));
                        }
                        else
                        {
                            if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
                            {
                                string specsav_flag = tempTable.Rows[0][2].ToString();
                                str = str.Replace("#save_type", this.GetSaveTypeDes(specsav_flag));
                            }
                            // e.g. remain_amt 88.5 prints as 88.50. For that AppCode, #save_type
                            // is replaced just above, so this Replace no longer meets it.
                            str = str.Replace("#save", Convert.ToDouble(tempTable.Rows[0][0].ToString()).ToString("N2"));
                        }
                    }
                    else
                    {
                        // When the flow has no usable savelist row, the balance falls back to the
                        // decrypted member residual_amt, and to 0.00 if the member row is missing
                        // too.
                        sql = "select isnull(residual_amt,0) as residual_amt from  t_rm_vip_info where  t_rm_vip_info.card_id ='" + card_id + "'";

                        tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                        if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                        {
                            string ss = EncryptAndDecrypt.Decrypt(tempTable.Rows[0][0].ToString()).ToString();
                            double d = Convert.ToDouble(ss) / 10000;
                            str = str.Replace("#save", d.ToString("N2"));
                        }
                        else
                        {
                            str = str.Replace("#save", "0.00");
                        }
                    }
                }

                // Points earned by this flow come from t_rm_vip_acclist filtered only by flow
                // number, not by card. oper_type '0' is used for one specific AppName value and
                // '2' for every other. A missing or null value prints as 0.
                if (str.Contains("#point_this"))
                {
                    if (Model.GlobalVar.AppName == "思迅eShop服装管理系统4")
                    {
                        sql = @"select isnull(acc_num,0) from t_rm_vip_acclist   where t_rm_vip_acclist.flow_no = '"
                               + flowNo + "' and t_rm_vip_acclist.oper_type ='0'";
                    }
                    else
                    {
                        sql = @"select isnull(acc_num,0) from t_rm_vip_acclist   where t_rm_vip_acclist.flow_no = '"
                                + flowNo + "' and t_rm_vip_acclist.oper_type ='2'";
                    }


                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#point_this", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#point_this", "0");
                    }
                }

                // #point_use prints giv_acc_num as a whole number when it has no fraction at two
                // decimals, otherwise with two decimals. 30 formats as 30.00, whose tail is .00,
                // so 30 is shown; 12.5 formats as 12.50 and is shown as 12.50.
                if (str.Contains("#point_use"))
                {
                    //判断给的分是否带小数位
                    bool hasPoit = false;
                    try
                    {
                        string tmp = giv_acc_num.ToString("#0.00");
                        // The test looks for a literal '.', so under a culture whose decimal
                        // separator is a comma no '.' is found and the whole-number format is
                        // chosen.
                        if (tmp.IndexOf('.') >= 0)
                        {
                            if (tmp.Substring(tmp.IndexOf('.')) == ".00")
                            {
                                hasPoit = true;
                            }
                        }
                        else
                        {
                            hasPoit = true;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    if (hasPoit)
                    {
                        // The #0 format rounds, so a value such as 12.004, which formats as 12.00
                        // above, is printed as 12.
                        str = str.Replace("#point_use", giv_acc_num.ToString("#0"));
                    }
                    else
                    {
                        str = str.Replace("#point_use", giv_acc_num.ToString("#0.00"));
                    }
                }

                // Cumulative points are inserted with the database value's default ToString,
                // without N2 formatting.
                if (str.Contains("#cumulative_acc"))
                {
                    sql = "select isnull(acc_num,0) from t_rm_vip_info where card_id = '" + card_id + "'";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#cumulative_acc", tempTable.Rows[0][0].ToString());
                    }
                    else
                    {
                        str = str.Replace("#cumulative_acc", "0");
                    }
                }

                if (str.Contains("#point_now"))
                {

                    // By default, the member's current points are acc_num minus dec_num, with a
                    // null result shown as 0.
                    sql = @"select isnull(acc_num - dec_num,0) from  t_rm_vip_info where  t_rm_vip_info.card_id ='"
                            + card_id + "'";
                    // Only an exactly empty flowNo keeps the default. A whitespace-only flow
                    // number is treated as a sale flow here, unlike the Trim-based checks above.
                    if (flowNo != "")
                    {
                        //如果是销售单获取积分
                        if (Model.GlobalVar.AppName == "思迅eShop服装管理系统4")
                        {
                            // For a sale flow, the remain_acc recorded on the points ledger row
                            // for this card and flow is used, with the same AppName-dependent
                            // oper_type as #point_this.
                            sql = "select isnull(remain_acc,0) from t_rm_vip_acclist where card_id ='" + card_id + "' and flow_no = '" + flowNo + "' and oper_type ='0'";
                        }
                        else
                        {
                            sql = "select isnull(remain_acc,0) from t_rm_vip_acclist where card_id ='" + card_id + "' and flow_no = '" + flowNo + "' and oper_type ='2'";
                        }

                        // An AppCode of eweight5 in any letter case overrides the ledger query and
                        // goes back to the member's acc_num minus dec_num.
                        if (Model.GlobalVar.AppCode.ToLower() == "eweight5")
                        {
                            sql = "select (acc_num-dec_num) from t_rm_vip_info where card_id='"
                                + card_id + "'";
                        }
                    }

                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    // Both sources print with N2, e.g. 150 points as 150.00.
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#point_now", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#point_now", "0");
                    }
                }

                if (str.Contains("#pay_amt"))
                {
                    // SUM without GROUP BY always returns one row, which is null when the flow has
                    // no payments, so that case falls to the 0 branch.
                    sql = @" SELECT sum(isnull(pay_amount,0)) FROM dbo.t_rm_payflow where flow_no = '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#pay_amt", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#pay_amt", "0");
                    }
                }

                if (str.Contains("#sale_date"))
                {
                    // The sale date uses the stored value's ToString, so its text follows the
                    // current culture. A missing sale leaves a single space.
                    sql = @" SELECT top 1 oper_date FROM dbo.t_rm_saleflow where flow_no = '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#sale_date", tempTable.Rows[0][0].ToString());
                    }
                    else
                    {
                        str = str.Replace("#sale_date", " ");
                    }
                }

                if (str.Contains("#send_amt"))
                {

                    // The gift amount is consum_amt minus real_amt of the first oper_type '4'
                    // savelist row for this card and flow, e.g. 120 and 100 give 20.00.
                    sql = @"select isnull(t_rm_vip_savelist.consum_amt-t_rm_vip_savelist.real_amt,0) from t_rm_vip_savelist , t_rm_vip_info where t_rm_vip_savelist.card_id = t_rm_vip_info.card_id and t_rm_vip_info.card_id ='"
                        + card_id + "' and t_rm_vip_savelist.com_flag = '0' and t_rm_vip_savelist.flow_no = '" + flowNo.Trim() + "' and t_rm_vip_savelist.oper_type ='4'";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        double d = Convert.ToDouble(tempTable.Rows[0][0]);
                        str = str.Replace("#send_amt", d.ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#send_amt", "0.00");
                    }
                }

                // For any branch placeholder the savelist blocks left, branch details fall back to
                // the sale flow's branch, matched on the first four characters of branch_no. When
                // a row is found, all three placeholders are replaced at once.
                if (str.Contains("#phoneNum")||str.Contains("#address")|| str.Contains("#branch_name"))
                {
                    sql = "select b.branch_name,b.[address],b.branch_tel from t_rm_saleflow a,t_bd_branch_info b where left(a.branch_no,4)=b.branch_no and a.card_id is not null and a.card_id='"
                        + card_id + "' and  a.flow_no='" + flowNo.Trim() + "'";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        str = str.Replace("#branch_name", tempTable.Rows[0][0].ToString());
                        str = str.Replace("#address", tempTable.Rows[0][1].ToString());
                        str = str.Replace("#phoneNum", tempTable.Rows[0][2].ToString());
                    }
                }

                // The last fallback is the member's own branch. Each placeholder is replaced only
                // if it is still present, so values found earlier are kept. If no row exists here
                // either, the placeholders remain in the text.
                if (str.Contains("#phoneNum") || str.Contains("#address") || str.Contains("#branch_name"))
                {
                    sql = "select b.branch_name,b.[address],b.branch_tel from t_rm_vip_info a,t_bd_branch_info b where left(a.branch_no,4)=b.branch_no and a.card_id is not null and a.card_id='"
                      + card_id + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        if (str.Contains("#branch_name"))
                        {
                           str = str.Replace("#branch_name", tempTable.Rows[0][0].ToString());
                        }
                       if (str.Contains("#address"))
                        {
                            str = str.Replace("#address", tempTable.Rows[0][1].ToString());
                        }
                        if (str.Contains("#phoneNum"))
                        {
                            str = str.Replace("#phoneNum", tempTable.Rows[0][2].ToString());
                        }
                    }
                }

                if (str.Contains("#date"))
                {
                    // #date is today's local date as yyyy-MM-dd and does not depend on the flow.
                    str = str.Replace("#date", DateTime.Now.ToString("yyyy-MM-dd"));
                }

                if (str.Contains("#jici_use"))
                {
                    // Counted-service usage takes consume_count from the latest stored-sale row by
                    // approve_date, matching the flow number against sheet_no.
                    sql = @"SELECT TOP 1 consume_count FROM
                            t_rm_vip_stored_saleflow  a
                            WHERE a.sheet_no=  '" +flowNo+"'   ORDER BY approve_date DESC ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#jici_use", Convert.ToDouble(tempTable.Rows[0][0]).ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#jici_use", "0");
                    }

                }
                if (str.Contains("#jici_name"))
                {
                    // The service name comes through a left join, so a stored sheet without a
                    // matching storedinfo row yields null and an empty replacement.
                    sql = @"SELECT  TOP 1 server_name FROM
                        t_rm_vip_stored  a
                        LEFT JOIN t_rm_vip_storedinfo b ON a.server_no=b.server_no
                        WHERE a.sheet_no= '"+flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0][0] != DBNull.Value)
                    {
                        str = str.Replace("#jici_name", tempTable.Rows[0][0].ToString());
                    }
                    else
                    {
                        str = str.Replace("#jici_name", "");
                    }


                }
                if (str.Contains("#jici_remain"))
                {
                    // tot_num is compared as text, and only text exactly 0 prints 无限 instead of a
                    // count. Otherwise ret_num prints with N2, e.g. tot_num 10 and ret_num 3 give
                    // 3.00. With no stored row the placeholder becomes empty.
                    sql = @"SELECT  isnull(ret_num,0) as ret_num,isnull(tot_num,0) as tot_num  FROM t_rm_vip_stored a
                            WHERE a.sheet_no=  '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        if(tempTable.Rows[0]["tot_num"].ToString()!="0")
                        {
                            if (tempTable.Rows[0]["ret_num"] != DBNull.Value)
                            {
                                str = str.Replace("#jici_remain", Convert.ToDouble(tempTable.Rows[0]["ret_num"]).ToString("N2"));
                            }
                            else
                            {
                                str = str.Replace("#jici_remain", "");
                            }

                        }
                        else
                        {
                            str = str.Replace("#jici_remain", "无限");
                        }
                    }
                    else
                    {
                        str = str.Replace("#jici_remain", "");
                    }
                }
                if (str.Contains("#jici_cz"))
                {
                    // Same rule as #jici_remain, but the total itself is printed, e.g. 10.00, or
                    // 无限 when the total reads 0.
                    sql = @"SELECT isnull(ret_num,0) as ret_num,isnull(tot_num,0) as tot_num FROM t_rm_vip_stored a
                            WHERE a.sheet_no=  '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        if (tempTable.Rows[0]["tot_num"].ToString() != "0")
                        {
                            if (tempTable.Rows[0]["tot_num"] != DBNull.Value)
                            {
                                str = str.Replace("#jici_cz", Convert.ToDouble(tempTable.Rows[0]["tot_num"]).ToString("N2"));
                            }
                            else
                            {
                                str = str.Replace("#jici_cz", "");
                            }
                        }
                        else
                        {
                            str = str.Replace("#jici_cz", "无限");
                        }
                    }
                    else
                    {
                        str = str.Replace("#jici_cz", "");
                    }
                }
                if (str.Contains("#jici_amt"))
                {
                    // Prints real_money of the first stored row for the sheet with N2, or an empty
                    // string when no row is found.
                    sql = @"SELECT isnull(ret_num,0)as ret_num,isnull(tot_num,0) as tot_num,isnull(real_money,0) as real_money  FROM t_rm_vip_stored a
                            WHERE a.sheet_no=  '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0)
                    {
                        if (tempTable.Rows[0]["real_money"] != DBNull.Value)
                        {
                            str = str.Replace("#jici_amt", Convert.ToDouble(tempTable.Rows[0]["real_money"]).ToString("N2"));
                        }
                        else
                        {
                            str = str.Replace("#jici_amt", "");
                        }
                    }
                    else
                    {
                        str = str.Replace("#jici_amt", "");
                    }
                }

                if (str.Contains("#fanli_sum"))
                {
                    // MAX returns one row even when there is no rebate, null in that case, so a
                    // missing rebate gives an empty string. The count is printed with default
                    // ToString, e.g. 3.
                    sql = @"SELECT max(send_cnt) send_cnt FROM t_rm_vip_rebate a
                            WHERE a.voucher_no=  '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0]["send_cnt"] != DBNull.Value)
                    {
                        str = str.Replace("#fanli_sum", Convert.ToDouble(tempTable.Rows[0]["send_cnt"]).ToString());
                    }
                    else
                    {
                        str = str.Replace("#fanli_sum", "");
                    }
                }
                if (str.Contains("#fanli_cishu"))
                {
                    sql = @"SELECT b.mess FROM t_rm_vip_rebate a
            LEFT JOIN mess_t_vip_message b 
            ON a.voucher_no=b.flow_no AND a.card_id=b.card_id
            WHERE b.send_flag<>'1' AND mess_type='L'
                            and a.voucher_no=  '" + flowNo + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0]["mess"] != DBNull.Value)
                    {
                        str = str.Replace("#fanli_cishu", Convert.ToDouble(tempTable.Rows[0]["mess"]).ToString());
                    }
                    else
                    {
                        str = str.Replace("#fanli_cishu", "");
                    }
                }
                if (str.Contains("#fanli_amt"))
                {
                    // The rebate amount is send_amt of the first rebate row for this voucher and
                    // card, printed with N2.
                    sql = @"SELECT send_amt FROM t_rm_vip_rebate a
                            WHERE a.voucher_no=  '" + flowNo + "' and card_id=  '" + card_id + "' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && tempTable.Rows[0]["send_amt"] != DBNull.Value)
                    {
                        str = str.Replace("#fanli_amt", Convert.ToDouble(tempTable.Rows[0]["send_amt"]).ToString("N2"));
                    }
                    else
                    {
                        str = str.Replace("#fanli_amt", "");
                    }
                }
                if (str.Contains("#jc_detail") || str.Contains("#qh_detail"))
                {
                    // Deposit and pickup detail text is produced by GetJcqhReplaceStr, which
                    // receives the unescaped flow number and card id kept at the top.
                    str = this.GetJcqhReplaceStr(str,rawFlowNo,rawCardId);
                }
                if (str.Contains("#jc_num"))
                {
                    // The deposited quantity sums limit_qty over sell_way A rows for this flow and
                    // card, excluding the counted-recharge deposit memo. SUM over no rows gives
                    // null, whose text is empty, so #jc_num becomes empty.
                    sql = @"SELECT sum(limit_qty) as sum_qty FROM t_rm_tend_luggage_info a
                            WHERE a.sell_way='A'  and  a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' AND a.memo != '计次充值寄存' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && !string.IsNullOrEmpty(tempTable.Rows[0]["sum_qty"].ToString()))
                    {
                        str = str.Replace("#jc_num", Convert.ToDouble(tempTable.Rows[0]["sum_qty"]).ToString());
                    }
                    else
                    {
                        str = str.Replace("#jc_num", "");
                    }
                }
                if (str.Contains("#qh_num"))
                {
                    // The pickup quantity uses sell_way B with the same filters, but a missing sum
                    // prints 0 instead of an empty string.
                    sql = @"SELECT sum(limit_qty) as sum_qty  FROM t_rm_tend_luggage_info a 
                            WHERE  a.sell_way='B' and  a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' AND a.memo != '计次充值寄存' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && !string.IsNullOrEmpty(tempTable.Rows[0]["sum_qty"].ToString()))
                    {
                        str = str.Replace("#qh_num", Convert.ToDouble(tempTable.Rows[0]["sum_qty"]).ToString());
                    }
                    else
                    {
                        str = str.Replace("#qh_num", "0");
                    }
                }
                if (str.Contains("#sy_num"))
                {
                    // The remaining quantity first follows other2 of this flow's luggage rows to a
                    // payflow record with that rdm_no. The subquery is compared with =, so it must
                    // yield at most one distinct other2; if it yields more, SQL Server raises an
                    // error and the catch returns empty.
                    string referString = "SELECT flow_no FROM t_rm_payflow WHERE rdm_no=(select other2 from  t_rm_tend_luggage_info where flow_no='"+flowNo+"'  and  card_no ='"+card_id+"'  group by other2) ";
                    DataTable tempdatatable = DBHelper.GetData(referString, "newdt").Tables[0];
                    if (tempdatatable != null && tempdatatable.Rows.Count > 0)
                    {
                        // With a payflow match, the remainder is SUM(limit_qty) minus
                        // SUM(real_qty) over that payment's flow, e.g. limits 10 and 10 with 3
                        // used give 17.
                        sql = @"select (SUM(a.limit_qty)-ISNULL(SUM(a.real_qty),0)) as sy_qty  from t_rm_tend_luggage_info as a
                        WHERE a.flow_no='" + SqlEscape(tempdatatable.Rows[0][0].ToString()) + "' ";
                    }
                    else
                    {
                        // Without a payflow match, rows whose flow_no equals the other2 values are
                        // grouped per flow, and the first group's remainder is used, again
                        // excluding the counted-recharge deposit memo.
                        sql = @"select (SUM(a.limit_qty)-ISNULL(SUM(a.real_qty),0)) as sy_qty  from t_rm_tend_luggage_info as a
                        inner join (select other2 from  t_rm_tend_luggage_info where flow_no='"+flowNo+"'  and  card_no ='"+card_id+"'  group by other2) b  on a.flow_no=b.other2 WHERE a.memo != '计次充值寄存' group by a.flow_no ";
                    }
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && !string.IsNullOrEmpty(tempTable.Rows[0]["sy_qty"].ToString()))
                    {
                        str = str.Replace("#sy_num", Convert.ToDouble(tempTable.Rows[0]["sy_qty"]).ToString());
                    }
                    else
                    {//流水号中 没有符合条件的数据 使用下下面的句子  防止新增充值计次 导致微信模版没有变化
                        // This fallback prints the flow's own total limit_qty without subtracting
                        // real_qty, or 0 when there is none.
                        sql = @"SELECT sum(limit_qty) as sy_num  FROM t_rm_tend_luggage_info a 
                            WHERE    a.flow_no=  '" + flowNo + "'  and a.card_no= '" + card_id + "' AND a.memo != '计次充值寄存'";
                        tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                        if (tempTable.Rows.Count > 0 && !string.IsNullOrEmpty(tempTable.Rows[0]["sy_num"].ToString()))
                        {
                            str = str.Replace("#sy_num", Convert.ToDouble(tempTable.Rows[0]["sy_num"]).ToString());
                        }
                        else
                        {
                            str = str.Replace("#sy_num", "0");
                        }
                    }
                }

                if (str.Contains("#vip_grade"))
                {                    
                    // The grade name comes from the member's card_type via a left join to
                    // t_rm_vip_type. An unknown type or a missing member gives an empty string.
                    sql = @"select isnull(b.[type_name],'') as vip_grade  from t_rm_vip_info a left join t_rm_vip_type b on a.card_type=b.[type_id] 
                        where  a.card_id='"+card_id+"' ";
                    tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                    if (tempTable.Rows.Count > 0 && !string.IsNullOrEmpty(tempTable.Rows[0]["vip_grade"].ToString()))
                    {
                        str = str.Replace("#vip_grade", tempTable.Rows[0]["vip_grade"].ToString());
                    }
                    else
                    {
                        str = str.Replace("#vip_grade", "");
                    }
                }
                // Plus-membership and package placeholders are handled only for the five listed
                // AppCode values; for any other AppCode they stay in the text.
                if (Model.GlobalVar.AppCode == Model.ProductInfo.albelix_DB_Name ||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopESHOP5_DB_Name||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopEWEIGHT5_DB_Name||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopEBEAUTY5_DB_Name||
                   Model.GlobalVar.AppCode == Model.ProductInfo.ehopFS5_DB_Name)
                {
                    if (str.Contains("#plus_name") || str.Contains("#plus_oper_date"))
                    {
                        // The plus record is looked up by the flow_id parameter, which is escaped
                        // here because only flowNo and card_id were escaped at the top. DISTINCT
                        // can still return several rows, and only the first is used. With no row,
                        // both placeholders stay in the text.
                        sql = "SELECT DISTINCT (SELECT TOP 1 plus_name FROM t_rm_vip_plus WHERE plus_no=d.plus_no) AS plus_name,d.oper_date FROM t_rm_vip_plusflow d WHERE d.flow_id='" + SqlEscape(flow_id) + "'";
                        tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                        if (tempTable.Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["plus_name"].ToString()))
                            {
                                str = str.Replace("#plus_name", tempTable.Rows[0]["plus_name"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#plus_name", string.Empty);
                            }

                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["oper_date"].ToString()))
                            {
                                str = str.Replace("#plus_oper_date", tempTable.Rows[0]["oper_date"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#plus_oper_date", string.Empty);
                            }
                        }
                    }


                    if (str.Contains("#plus_end_date"))
                    {
                        // Reads the end date of the card's plus record that is not stopped,
                        // counting a null stop_flag as '0'. The date prints via default ToString,
                        // and with no such record the placeholder remains.
                        sql = string.Format("SELECT end_date FROM t_rm_vip_plusinfo WHERE card_id='{0}' AND ISNULL(stop_flag,'0')='0'", card_id);
                        tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                        if (tempTable.Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["end_date"].ToString()))
                            {
                                str = str.Replace("#plus_end_date", tempTable.Rows[0]["end_date"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#plus_end_date", string.Empty);
                            }
                        }
                    }
                    if (str.Contains("#package_oper_date")|| str.Contains("#package_type") || str.Contains("#package_name"))
                    {
                        // Package details for the sheet: pack_way '1' is labelled 预售套餐 and any
                        // other value 计次套餐, while approve_date fills #package_oper_date. With no
                        // row, all three placeholders remain.
                        sql = string.Format(@"select p.package_name, case p.pack_way when '1' then '预售套餐' else '计次套餐' end as pack_way, sp.approve_date from t_rm_vip_stored_package sp inner join t_rm_vip_packageinfo p on sp.package_no=p.package_no where sheet_no='{0}'", flowNo);
                        tempTable = DBHelper.GetData(sql, "dt").Tables[0];
                        if (tempTable.Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["approve_date"].ToString()))
                            {
                                str = str.Replace("#package_oper_date", tempTable.Rows[0]["approve_date"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#package_oper_date", string.Empty);
                            }
                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["package_name"].ToString()))
                            {
                                str = str.Replace("#package_name", tempTable.Rows[0]["package_name"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#package_name", string.Empty);
                            }
                            if (!string.IsNullOrEmpty(tempTable.Rows[0]["pack_way"].ToString()))
                            {
                                str = str.Replace("#package_type", tempTable.Rows[0]["pack_way"].ToString());
                            }
                            else
                            {
                                str = str.Replace("#package_type", string.Empty);
                            }
                        }
                    }
                }
                // A successful run returns the substituted text. Any placeholder whose block found
                // nothing and has no default stays as written.
                return str;
            }
            catch (Exception e)
            {
                // str has been reassigned by each Replace, so the log shows the text as far as
                // substitution had got before the exception, together with the unescaped flow
                // number.
                string strLog = "原始消息内容：" + str + "," + "单号：" + rawFlowNo + ",错误消息：" + e.Message;
                ErrorLog.WriteErrorLog(strLog);
            }
            // An empty string is the only failure signal callers receive.
            return string.Empty;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubling single quotes keeps a value inside one SQL string literal, e.g. 12'34
            // becomes 12''34; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取储值类型
        /// </summary>
        /// <param name="saveType">储值类型 0-通用储值卡 1-专项储值卡 2-专项赠送储值卡</param>
        /// <returns></returns>
        private string GetSaveTypeDes(string saveType)
        {
            // Flags 1 and 2 map to the two special-purpose card labels. Every other value,
            // including null, empty or 0, maps to the general card label.
            if ("1".Equals(saveType))
            {
                saveType = "专项储值卡";
            }
            else if ("2".Equals(saveType))
            {
                saveType = "专项赠送储值卡";
            }
            else
            {
                saveType = "通用储值卡";
            }

            return saveType;
        }
    }
}
