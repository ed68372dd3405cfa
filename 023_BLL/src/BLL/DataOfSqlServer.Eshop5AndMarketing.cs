/*
 * Records member notifications for marketing, coupon, point and rebate events by inserting rows
 * into mess_t_vip_message, and reads back the source rows and queued messages that later steps
 * turn into messages. Most insert methods follow one pattern: build a DAL.ModSqlExecute, Add a
 * single SqlTranParm holding parameterized SQL, then return the bool from SubmitChanges. The
 * parameters usually turn null strings into "" with ?? "", and the fixed column values (mess_type,
 * send_flag, send_flag_wx, branch_no) are set in the SQL text. The readers pick rows by flag
 * columns, time windows and a flow_id lower bound from getBreakpo. The update methods change flag
 * columns (send_flag, send_flag_wx, com_flag) so that those readers stop returning the rows.
 * Maintenance methods run stored procedures, checking first that they exist, and mark rows older
 * than three months as sent.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// 发送卡券新状态确认短信
        /// </summary>
        public bool Eshop5InsertNewGiftGrantNew(string oper_type, string send_flag, string cardId, string mainflowId, string maxflowId, string send_flage_wx, string content)
        {
            // The @oper_type value fills both mess_type and oper_type. @maxflowId goes into
            // flow_no and @mainflowId into item_no, so the column order here does not follow the
            // parameter names. oper_date is taken from the server clock by GETDATE().
            string insSql = @"Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,item_no,send_flag_wx,mess)values(@oper_type,@send_flag,GETDATE(),'0000',@card_id,@oper_type,@maxflowId,@mainflowId,@send_flage_wx,@content)";

            // Unlike most methods in this class, these values are passed as given, without the ??
            // "" substitution used elsewhere.
            SqlParameter[] parms =
            {
                new SqlParameter("@oper_type", oper_type),
                new SqlParameter("@send_flag", send_flag),
                new SqlParameter("@card_id", cardId),
                new SqlParameter("@maxflowId", maxflowId),
                new SqlParameter("@mainflowId", mainflowId),
                new SqlParameter("@send_flage_wx", send_flage_wx),
                new SqlParameter("@content", content)
            };


            // Each call builds its own ModSqlExecute with one statement, so SubmitChanges covers
            // only this insert.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = insSql,
                Parm = parms
            });
            bool result = false;
            // The method's return value is whatever SubmitChanges reports for the queued
            // statement.
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 发送卡券新状态短信
        /// </summary>
        public bool Eshop5InsertNewGiftGrant(string cardId, string flowNo, string flow_amt, string send_flage_wx, string content)
        {

            // Writes a row with mess_type and oper_type fixed at 'G' and send_flag fixed at '1'.
            // The caller supplies the flow number, amount, send_flag_wx and message text, and a
            // null for any of them is stored as "".
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,flow_amt,send_flag_wx,mess)" +
                                     "values('G','1',GETDATE(),'0000',@card_id,'G',@flow_no,@flow_amt,@send_flag_wx,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@flow_amt", flow_amt ?? ""),
                    new SqlParameter("@send_flag_wx", send_flage_wx ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 返利赠送 短信
        /// 新的发送规则
        /// </summary>
        public bool Eshop5InserNewPlus(string cardId, string sendDate, string operType, string Send_flag_wx, string content)
        {
            // Writes mess_type '1' and uses the caller's sendDate string for send_date. oper_date
            // is not set here, so that column gets whatever the table supplies by default.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_date,send_flag_wx,mess) " +
                      "values('1',@oper_type,'1','0000',@card_id,@send_date,@send_flag_wx,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_date", sendDate ?? ""),
                    new SqlParameter("@send_flag_wx", Send_flag_wx ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });//返利赠送 短信
            bool result = false;
            result = sp.SubmitChanges();
            return result;
        }

        /// <summary>
        /// 积分营销(定额)
        /// </summary>
        public bool Eshop5InsertNewMarking(string cardId, string flowid, string flow_amt, string Send_flag, string Send_flag_wx, string conte)
        {
            // Both flow_amt and savelist_amt are filled from the same @flow_amt parameter. For
            // example, flow_amt "50" stores "50" in both columns.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,flow_amt,send_flag_wx,mess,savelist_amt)values('W',@send_flag,GETDATE(),'0000',@card_id,'W',@flow_no,@flow_amt,@send_flag_wx,@mess,@flow_amt)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@send_flag", Send_flag ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowid ?? ""),
                    new SqlParameter("@flow_amt", flow_amt ?? ""),
                    new SqlParameter("@send_flag_wx", Send_flag_wx ?? ""),
                    new SqlParameter("@mess", conte ?? "")
                }
            });
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 促销数量券发送
        /// </summary>
        public bool Eshop5InsertNewjiciGrant(string cardId, string flowNo, DateTime operdate, string conte, string send_flag, string branchno,string plan_no)
        {
            // The send_flag column is fixed at '1', while the caller's send_flag argument is
            // stored in send_flag_wx. The branch comes from branchno rather than the fixed '0000',
            // and plan_no is stored with the row.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess,plan_no)values('C','1',@oper_date,@branch_no,@card_id,'C',@flow_no,@send_flag_wx,@mess,@plan_no)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branchno ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@send_flag_wx", send_flag ?? ""),
                    new SqlParameter("@mess", conte ?? ""),
                    new SqlParameter("@plan_no", plan_no ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 促销数量券发送
        /// </summary>
        public bool Eshop5InsertNewJiciPackageGrant(string cardId, string flowNo, DateTime operdate)
        {
            // Writes mess_type and oper_type 'A' with send_flag '1' and send_flag_wx '2'. No
            // message text is given, so mess is left to the table default.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx)values('A','1',@oper_date,'0000',@card_id,'A',@flow_no,'2')",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 券活动券发送
        /// </summary>
        public bool Eshop5InsertNewjcqhGrant(string cardId, string flowNo, DateTime operdate, string branch_no, bool jcFlag, string send_flag, string send_flag_wx, string content)
        {
            // jcFlag selects the type code written to both mess_type and oper_type: true gives "H"
            // and false gives "Q". send_flag is fixed at '1', while send_flag_wx and the text come
            // from the caller.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess)values(@mess_type,'1',@oper_date,@branch_no,@card_id,@mess_type,@flow_no,@send_flag_wx,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@mess_type", jcFlag ? "H" : "Q"),
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branch_no ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@send_flag_wx", send_flag_wx ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });/*赠送*/
            bool result = false;
            result = sp.SubmitChanges();
            return result;
        }

        /// <summary>
        /// Same row shape as Eshop5InsertNewjcqhGrant, with jcFlag choosing "H" or "Q" for both
        /// type columns. Here send_flag is fixed at '2' and send_flag_wx at '0'.
        /// </summary>
        public bool Eshop5InsertWXNewjcqhGrant(string cardId, string flowNo, DateTime operdate, string branch_no, bool jcFlag, string content)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess)values(@mess_type,'2',@oper_date,@branch_no,@card_id,@mess_type,@flow_no,'0',@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@mess_type", jcFlag ? "H" : "Q"),
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branch_no ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 会员晋级营销
        /// </summary>
        public bool InsertNewVipUpgrade(string cardId, string branch_no, DateTime operdate, string send_flage_wx, string content)
        {

            // Writes mess_type 'VU' but oper_type 'V'. GetVipUpgradeGrantFromMess looks for these
            // rows by mess_type 'VU'.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {

                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,send_flag_wx,mess)values('VU','1',@oper_date,@branch_no,@card_id,'V',@send_flag_wx,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branch_no ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_flag_wx", send_flage_wx ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });/*赠送*/
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// true不存在 false存在
        /// </summary>
        public bool GetVipUpgradeGrantFromMess(string cardId, DateTime operdate)
        {
            // The row's oper_date and the argument are both turned into 'yyyy-MM-dd HH:mm:ss' text
            // (SQL style 120 on one side, the .NET format on the other), so a match needs the same
            // second; milliseconds are ignored. Only 'VU' rows with send_flag '1' and send_flag_wx
            // '1' or '2' are counted.
            string str = @"select count(1) from mess_t_vip_message where  card_id=@card_id  and CONVERT(varchar(100), oper_date, 120)=@oper_date  
                                        and  ((send_flag='1'  and send_flag_wx='2' ) or (send_flag='1'  and send_flag_wx='1' )) and  mess_type='VU'  ";
            SqlParameter[] parms =
            {
                new SqlParameter("@card_id", cardId ?? ""),
                new SqlParameter("@oper_date", operdate.ToString("yyyy-MM-dd HH:mm:ss"))
            };
            // count(1) always returns one value. Zero means no matching upgrade message exists,
            // and the method then returns true, following the true-means-absent rule in the
            // summary.
            object o = DAL.DBHelper.GetScalar(str.ToString(), parms);
            // For example, an upgrade queued by InsertNewVipUpgrade with send_flage_wx '2' and the
            // same operdate gives count 1, so the method returns false.
            if (Convert.ToInt32(o) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 促销数量券发送
        /// </summary>
        public bool Eshop5InsertNewjiciGrantWX(string cardId, string flowNo, DateTime operdate, string content, string branchno, string plan_no = "")
        {
            // Same as Eshop5InsertNewjiciGrant except send_flag_wx is fixed at '0'. plan_no is
            // optional here and defaults to "".
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess,plan_no)values('C','1',@oper_date,@branch_no,@card_id,'C',@flow_no,'0',@mess,@plan_no)",

                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branchno ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@mess", content ?? ""),
                    new SqlParameter("@plan_no", plan_no ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 促销数量券发送
        /// </summary>
        public bool Eshop5InsertNewJiciPackageGrantWX(string cardId, string flowNo, DateTime operdate, string content)
        {
            // Writes mess_type 'A' like Eshop5InsertNewJiciPackageGrant, but with send_flag_wx '0'
            // and the given message text instead of '2' and no text.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess)values('A','1',@oper_date,'0000',@card_id,'A',@flow_no,'0',@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 充值返利
        /// </summary>
        public bool Eshop5InsertCZfanliWX(string cardId, string flowNo, DateTime operdate, string content)
        {
            // Writes mess_type and oper_type 'L' with send_flag '1', send_flag_wx '0', branch
            // '0000' and the caller's oper_date.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,send_flag_wx,mess)values('L','1',@oper_date,'0000',@card_id,'L',@flow_no,'0',@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 发送卡券新状态短信
        /// </summary>
        public bool Eshop5InsertNewGiftGrantWX(string cardId, string flowNo, string flow_amt)
        {
            // Writes the same 'G' row as Eshop5InsertNewGiftGrant, but send_flag_wx is fixed at
            // '0' and no message text is stored.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,flow_no,flow_amt,send_flag_wx)values('G','1',GETDATE(),'0000',@card_id,'G',@flow_no,@flow_amt,'0')",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_no", flowNo ?? ""),
                    new SqlParameter("@flow_amt", flow_amt ?? "")
                }
            });//赠送
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// Bonus(Eshop专用列  OpenID)+Coupon+Gift(‘发放礼品’和‘领取礼品’)+Mark修改
        /// </summary>
        public bool Eshop5InsertJugleWX(string cardId, string operType, string mess, string branchNo)
        {
            //send_flag是否需要发短信
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            // The SQL fixes mess_type '2', send_flag '1' and send_flag_wx '0'. The caller supplies
            // the branch; the three-argument overload below fixes it at '0000' instead.
            string insStr = "";

            insStr = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,send_flag_wx) values('2',@oper_type,'1',@branch_no,@card_id,@mess,'0')";


            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@branch_no", branchNo ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", mess ?? "")
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// Bonus(Eshop专用列  OpenID)+Coupon+Gift(‘发放礼品’和‘领取礼品’)+Mark修改
        /// </summary>
        public bool Eshop5InsertJugleDuanXin(string cardId, string operType, string mess, string branchNo, DateTime nowTime, string sendwxflage)
        {
            //send_flag是否需要发短信
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";

            // Writes mess_type 'K'. The caller supplies both oper_date (nowTime) and send_flag_wx,
            // so the message time follows the client clock rather than GETDATE().
            insStr = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,send_flag_wx,oper_date) values('K',@oper_type,'1',@branch_no,@card_id,@mess,@send_flag_wx,@oper_date )";


            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@branch_no", branchNo ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", mess ?? ""),
                    new SqlParameter("@send_flag_wx", sendwxflage ?? ""),
                    new SqlParameter("@oper_date", nowTime)
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }


        /// <summary>
        /// Sets send_flag to 1 on every row for this card and flow_id whose oper_type is 'P'. The
        /// statement can change zero, one or several rows.
        /// </summary>
        public bool Eshop5UpdateMobilePayMessDuanXin(string cardId, string flow_id)
        {
            //send_flag是否需要发短信
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";

            // send_flag=1 is a number here, while the other methods write '1' as a string literal.
            insStr = @"UPDATE mess_t_vip_message SET send_flag=1
                    WHERE card_id=@card_id AND flow_id=@flow_id AND oper_type='P'";


            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_id", flow_id ?? "")
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// Bonus(Eshop专用列)+Coupon+Gift(‘发放礼品’和‘领取礼品’)+Mark修改
        /// </summary>
        public bool Eshop5InsertJugleWX(string cardId, string operType, string mess)
        {
            //send_flag是否需要发短信
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";

            // Same insert as the four-argument overload, but branch_no is fixed at '0000'.
            insStr = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,send_flag_wx) values('2',@oper_type,'1','0000',@card_id,@mess,'0')";


            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", mess ?? "")
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// Bonus(Eshop专用列)+Coupon+Gift(‘发放礼品’和‘领取礼品’)+Mark修改
        /// </summary>
        public bool Eshop5InsertJugle(string cardId, string operType, string send_flag, string send_flag_wx, string mess)
        {
            //send_flag是否需要发短信
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";

            // Every column value except the fixed mess_type '2' and branch '0000' comes from the
            // arguments. As with Eshop5InsertNewGiftGrantNew, nulls are not replaced with "".
            insStr = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,send_flag_wx) values('2',@operType,@send_flag,'0000',@cardId,@mess,@send_flag_wx)";

            SqlParameter[] parms =
            {
                new SqlParameter("@cardId", cardId),
                new SqlParameter("@operType", operType),
                new SqlParameter("@send_flag", send_flag),
                new SqlParameter("@send_flag_wx", send_flag_wx),
                new SqlParameter("@mess", mess)
            };
            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = parms
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        //把以前的信息更改为已经发送
        public void UpdatePreviouslyMessageToSent()
        {
            // The statements are collected first and run afterwards, one ExecuteSql call each, in
            // list order. The first three always run; the plusflow update runs only for some
            // products.
            System.Collections.Generic.List<string> strSqlList = new System.Collections.Generic.List<string>();
            //三个月前的短信标记为已发送
            //三个月前的微信消息标记为已发送
            strSqlList.Add(@"update mess_t_vip_message  set send_flag='1' where send_flag='0' and oper_date<DateAdd(Month,-3,getdate()) ");
            // The wait-for-third-party status is cast from the enum to its int and concatenated
            // into the SQL text. Rows in either that state or '0' become '1' once they are older
            // than three months.
            strSqlList.Add(@"update mess_t_vip_message  set send_flag_wx='1' where (send_flag_wx='0' or send_flag_wx='"
                                                +(int)Model.CommonEnum.MessStatus.WaitThirdPartySend + @"') and oper_date<DateAdd(Month,-3,getdate()) ");
            // The savelist and plusflow tables use com_flag and ope_date/oper_date, but they
            // follow the same three-month rule as the message table.
            strSqlList.Add(@"update t_rm_vip_savelist set com_flag = '1'  WHERE  com_flag = '0' and ope_date<DateAdd(Month,-3,getdate()) ");
            // The plusflow update runs only when GlobalVar.AppCode equals one of these four
            // product codes.
            if (Model.GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name
              || Model.GlobalVar.AppCode == Model.ProductInfo.ehopEBEAUTY5_DB_Name
                || Model.GlobalVar.AppCode == Model.ProductInfo.ehopESHOP5_DB_Name
                || Model.GlobalVar.AppCode == Model.ProductInfo.albelix_DB_Name)
            {
                strSqlList.Add(@"update t_rm_vip_plusflow set com_flag = '1'  WHERE  com_flag = '0' and oper_date<DateAdd(Month,-3,getdate()) ");//会员返利
            }

            foreach (var sqlText in strSqlList)
            {
                DAL.SqlHelper.ExecuteSql(sqlText);
            }
        }

        /// <summary>
        /// 执行会员普通营销存储过程
        /// </summary>
        public void ExecVipNormalMarkRun()
        {
            // An empty parameter array is passed to Exists because the check needs no parameters.
            SqlParameter[] pList = new SqlParameter[] { };
            // Checks sysobjects for a stored procedure (type 'P') of this name. If it is missing,
            // the method does nothing and writes no log entry.
            bool exists = DAL.SqlHelper.Exists(@"select 1
					from sysobjects
					where name ='pr_vip_normal_mark_run' and type='P'", pList);
            if (exists)
            {
                try
                {
                    // The start time is logged with milliseconds before the procedure is run.
                    ErrorLog.WriteOtherLog("mark_run", string.Format("已调用会员普通营销业务处理过程...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    string deleteSql = @" Exec pr_vip_normal_mark_run ; ";
                    // The procedure runs through ExecuteSqlTran. Any exception is logged by the
                    // catch below and not rethrown, so callers cannot tell whether the run
                    // succeeded.
                    DAL.SqlHelper.ExecuteSqlTran(deleteSql, null);
                }
                catch (Exception ex)
                {
                    ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + ex.Message + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// 获取兑换积分的原理是的 是把券兑换成了积分  现在都是通过这个方式赠送积分的
        /// </summary>
        /// <returns></returns>
        public DataTable GetVipBonusPoints(string beginTitem, string endTitem, int allsalehh)
        {
            // The value from getBreakpo for this table acts as a lower bound on flow_id. When it
            // is empty, no lower bound is applied.
            string point = this.getBreakpo("t_rm_vip_acclist", "1");

            // @point is always sent, even when the SQL below does not refer to it because point is
            // empty.
            SqlParameter[] parms = new SqlParameter[]{
                 new SqlParameter("@point", point)
                 , new SqlParameter("@allsalehh", allsalehh) 
                 , new SqlParameter("@beginTitem", beginTitem ?? "")
                 , new SqlParameter("@endTitem", endTitem ?? "")
            };

            DataTable returnValue = new DataTable();
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select a.flow_id,b.card_id,b.card_no,b.mobile,a.acc_num,a.remain_acc,a.branch_no,a.ope_date,b.vip_name   from t_rm_vip_acclist a ");
            // Keeps only oper_type '2' rows with this oper_des text, and only for members whose
            // mobile is not null or blank. The left join therefore acts as an inner join on
            // members.
            strSql.Append("left join t_rm_vip_info b on a.card_no=b.card_no    where a.oper_type='2' and a.oper_des='积分奖励'  and isnull(b.mobile,'')<>'' ");
            // A row has to pass both the hour window and the begin/end range. For example, with
            // allsalehh 24, a row from 30 hours ago gives datediff 30 and is excluded even if it
            // falls inside the range.
            strSql.Append(" and datediff( hh, a.ope_date, GETDATE())<=@allsalehh  and  a.ope_date >= @beginTitem and a.ope_date <= @endTitem ");

            if (!string.IsNullOrEmpty(point))
            {
                strSql.Append(" and a.flow_id>@point ");
            }
            // Ordering by flow_id returns the rows in ascending flow order, which fits the flow_id
            // > @point bound.
            strSql.Append(" order by a.flow_id ");
            sp.Add(new DAL.SqlTranParm
            {
                strSql = strSql.ToString(),
                Parm = parms
            });
            returnValue = sp.SelectData();
            return returnValue;
        }


        /// <summary>
        /// 赠送积分消息
        /// </summary>
        public bool InsertVipBonusPoints(string cardId, decimal accNum, string branchNo, DateTime operdate, string flowId, string send_flage_wx, string content)
        {
            // Writes mess_type 'Y' with flow_no set to the source flow id. IsSendVipBonusPoints
            // looks for exactly this pair of mess_type and flow_no.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {

                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,send_flag_wx,acc_num,flow_no,mess)values('Y','1',@oper_date,@branch_no,@card_id,'Y',@send_flag_wx,@acc_num,@flow_no,@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branchNo ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_flag_wx", send_flage_wx ?? ""),
                    new SqlParameter("@acc_num", accNum),
                    new SqlParameter("@flow_no", flowId ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });/*赠送*/
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 赠送积分微信消息
        /// </summary>
        public bool InsertVipBonusPointsWX(string cardId, decimal accNum, string branchNo, DateTime operdate, string content, string flowId)
        {
            // Same 'Y' row as InsertVipBonusPoints, but send_flag_wx is fixed at '0' rather than
            // supplied by the caller.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = "Insert into mess_t_vip_message(mess_type,send_flag,oper_date,branch_no,card_id,oper_type,send_flag_wx,mess,acc_num,flow_no )values('Y','1',@oper_date,@branch_no,@card_id,'Y','0',@mess,@acc_num,@flow_no)",

                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_date", operdate),
                    new SqlParameter("@branch_no", branchNo ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", content ?? ""),
                    new SqlParameter("@acc_num", accNum),
                    new SqlParameter("@flow_no", flowId ?? "")
                }
            });/*赠送*/
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }


     
        /// <summary>
        /// 判断积分平台是否已经发送
        /// </summary>
        public bool IsSendVipBonusPoints(string flow_id, string card_id)
        {
            bool isSend = false;
            // Looks for any 'Y' message with this card and flow_no, which InsertVipBonusPoints and
            // InsertVipBonusPointsWX write.
            string str = "select * from  mess_t_vip_message where mess_type='Y' and flow_no=@flow_no and card_id=@card_id ";
            SqlParameter[] parms =
            {
                new SqlParameter("@flow_no", flow_id ?? ""),
                new SqlParameter("@card_id", card_id ?? "")
            };
            // GetScalar returns the first column of the first row. If it is null, Convert.ToInt32
            // turns it into 0, so the method returns false.
            object o = DAL.DBHelper.GetScalar(str.ToString(), parms);
            if (Convert.ToInt32(o) == 0)
            {
                isSend = false;
            }
            else
            {
                isSend = true;
            }
            return isSend;

        }

        /// <summary>
        /// 取得已经运行的的营销活动
        /// </summary> 
        public DataTable GetMkSendContent(int allsalehh)
        {
            DataTable dt = new DataTable();
            // CheckMkExistsColumnOrTable returns false when the plan_no column exists. The query
            // runs only then because it selects b.plan_no; otherwise an empty DataTable is
            // returned.
            if (!CheckMkExistsColumnOrTable())
            {
                // Selects 'M' messages with send_flag '0' joined to member info. The rows written
                // by InsertMkSendContentWX have send_flag '2' and so do not match this query.
                string selText = @"select b.flow_id,b.card_id,a.card_no,a.vip_name,a.mobile,b.mess,b.plan_no from mess_t_vip_message b,t_rm_vip_info a 
				where b.card_id=a.card_id and oper_type = 'M' and send_flag='0' and b.oper_date>=dateadd(hh,@allsalehh, GETDATE())";

                DAL.ModSqlExecute sqlp = new DAL.ModSqlExecute();
                // allsalehh is negated so dateadd moves back in time. For example, 48 gives rows
                // from the last 48 hours.
                SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@allsalehh", -allsalehh) };
                sqlp.Add(new DAL.SqlTranParm
                {
                    strSql = selText,
                    Parm = parms

                });//卡信息
                dt = sqlp.SelectData();
            }
            return dt;
        }

        /// <summary>
        /// 营销活动赠送消息
        /// </summary>
        public bool InsertMkSendContentWX(string cardId, string planNo, string mess)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";

            //插入微信的赠送短信
            insStr = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,plan_no,send_flag_wx) 
			values('2','M','2','0000',@card_id,@mess,@plan_no,'0')";


            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", mess ?? ""),
                    new SqlParameter("@plan_no", planNo ?? "")
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 检测是否存在列或表 true不存在 false存在
        /// </summary>
        /// <returns></returns>
        public bool CheckMkExistsColumnOrTable()
        {
            bool result = false;
            // Counts columns named plan_no on mess_t_vip_message. The result is 1 if the column
            // exists and 0 if not.
            string selText = @"SELECT count(1) FROM sys.all_columns WHERE object_id=object_id('mess_t_vip_message') AND (name = 'plan_no') ";

            DAL.ModSqlExecute sqlp = new DAL.ModSqlExecute();
            sqlp.Add(new DAL.SqlTranParm
            {
                strSql = selText,
                Parm = null

            });//卡信息
            var obj = sqlp.GetSingle();
            // A null scalar is treated as "does not exist" (true). Otherwise a count of 0 gives
            // true and a count of 1 gives false.
            result = obj == null ? true : (Convert.ToInt32(obj) == 0);

            return result;
        }

        /// <summary>
        /// 执行券使用方案存储过程
        /// </summary>
        public void ExecVipLsMarkRun()
        {
            SqlParameter[] pList = new SqlParameter[] { };
            // Same existence check as ExecVipNormalMarkRun, but this method writes a log entry
            // when the procedure is missing.
            bool exists = DAL.SqlHelper.Exists(@"select 1
					from sysobjects
					where name ='pr_vip_ls_plan_mark_run' and type='P'", pList);
            if (exists)
            {
                try
                {
                    ErrorLog.WriteOtherLog("ls_mark_run", string.Format("已调用券使用营销方案业务处理过程...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    // Declares a local varchar(2000) and passes it as the procedure's output
                    // parameter, then selects it. That final SELECT makes the message the scalar
                    // returned by GetScalarTran.
                    string deleteSql = @" declare @message varchar(2000); Exec pr_vip_ls_plan_mark_run @message = @message out ; select @message as message ";
                    object obj = DAL.SqlHelper.GetScalarTran(deleteSql, null);
                    // Only a non-null, non-empty message is logged; an empty or null output leaves
                    // no entry.
                    if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
                    {
                        ErrorLog.WriteOtherLog("ls_mark_run", string.Format("存储过程【pr_vip_ls_plan_mark_run】返回信息：{0}" + Environment.NewLine, obj));
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with their message only and are not rethrown.
                    ErrorLog.WriteErrorLog("处理券使用营销方案业务报错：" + ex.Message + Environment.NewLine);
                }
            }
            else
            {
                ErrorLog.WriteOtherLog("ls_mark_run", string.Format("存储过程【pr_vip_ls_plan_mark_run】不存在" + Environment.NewLine));
            }
        }


        /// <summary>
        /// 发送会员积分打印短信
        /// 插入到消息表中
        /// </summary>
        public bool Eshop5InsertVipConsumeItemInstructionsWX(string cardId, string operType, string mess)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            string insStr = "";
            // operType fills both mess_type and oper_type. send_flag is fixed at '1' and
            // send_flag_wx at '0'.
            insStr = @"insert into mess_t_vip_message(mess_type,oper_type,send_flag,branch_no ,card_id,mess,send_flag_wx) values(@oper_type,@oper_type,'1','0000',@card_id,@mess,'0')";
            sp.Add(new DAL.SqlTranParm
            {
                strSql = insStr,
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@mess", mess ?? "")
                }
            });//
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }


        /// <summary>
        /// 删除重复折扣项目的信息,这个行逻辑扔在代码里面，在sql里面处理好复杂
        /// </summary> 
        public DataTable GetVipConsumeItemInstructions(string beginTitem, string endTitem, int allsalehh)
        {
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            // distinct removes duplicate rows where flow, item, instructions and member all match.
            // Rows that differ in any selected column are still returned separately.
            strSql1.Append(" select distinct a.flow_id,a.item_no,b.item_name,c.item_instructions,d.card_id,d.vip_name,d.mobile ");
            strSql1.Append(" from mess_t_vip_message a                                   ");
            strSql1.Append(" left join t_bd_item_info b on a.item_no=b.item_no           ");
            strSql1.Append(" left join t_bd_item_instructions c on a.item_no=c.item_no   ");
            strSql1.Append(" left join t_rm_vip_info d on a.card_id=d.card_id            ");
            // Takes only 'I'/'I' messages still at send_flag '0' whose item has non-blank
            // instructions, so items without instructions are left out.
            strSql1.Append(" where a.mess_type='I' and a.oper_type='I' and a.send_flag='0' and isnull(c.item_instructions,'')<>'' "); //解决短信只发送 有项目备注的客户
            // between includes both ends. The bounds are NVarChar(50) strings compared against
            // oper_date, so they need to be in a format SQL Server can convert to a date.
            strSql1.Append(" and a.oper_date between @beginTitem and @endTitem ");
            strSql1.Append(" and datediff( hh, a.oper_date, GETDATE())<=@allsalehh ");


            DataTable returnValue = new DataTable();
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();

            // Here the parameters are created with explicit SQL types and sizes, and their values
            // are set afterwards.
            SqlParameter[] parms =
            {
                 new SqlParameter("@beginTitem",SqlDbType.NVarChar,50)
                ,new SqlParameter("@endTitem",SqlDbType.NVarChar,50)
                ,new SqlParameter("@allsalehh",SqlDbType.Int)
            };
            parms[0].Value = beginTitem;
            parms[1].Value = endTitem;
            parms[2].Value = allsalehh;

            sp.Add(new DAL.SqlTranParm
            {
                strSql = strSql1.ToString(),
                Parm = parms
            });
            returnValue = sp.SelectData();

            return returnValue;
        }

        /// <summary>
        /// 会员发卡营销获取到会员信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPlusVipBuy(string beginTitem, string endTitem, int allsalehh)
        {
            // Reads the plusflow breakpoint with "0" as the second argument, where
            // GetVipBonusPoints passes "1". An empty result removes the flow_id bound.
            string point = getBreakpo("t_rm_vip_plusflow", "0");
            DataTable returnValue = new DataTable();
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();

            SqlParameter[] parms =
              {
                  new SqlParameter("@allsalehh",allsalehh),
                  new SqlParameter("@point",point),
                  new SqlParameter("@beginTitem",beginTitem ?? ""),
                  new SqlParameter("@endTitem",endTitem ?? "")
              };

            sp.Add(new DAL.SqlTranParm
            {
                strSql = GetPlusVipBuySql(beginTitem, endTitem, allsalehh, point),
                Parm = parms
            });//卡信息
            returnValue = sp.SelectData();

            return returnValue;
        }

        private string GetPlusVipBuySql(string beginTitem, string endTitem, int allsalehh, string point)
        {
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
            returnValue.Append(" SELECT distinct select_flag = '0',a.card_id,a.card_no,vip_name,vip_tel,social_id,mobile,vip_add,live_place,b.flow_id,b.card_id as card_id,b.flow_no  ");
            returnValue.Append(" FROM t_rm_vip_info AS A ,                                               ");
            // Only plusflow rows with com_flag '0' are read. BrinoRia6UpdatePlusFlowStatus sets
            // com_flag '1', which takes a flow out of later results.
            returnValue.Append(" (SELECT flow_id,card_id,oper_date,flow_no,sell_way FROM t_rm_vip_plusflow WHERE com_flag = '0' ");
            if (!string.IsNullOrEmpty(point))
            {
                returnValue.Append("and flow_id>@point ");
            }
            // Requires card_status '0' and a join on card_id. The next clause also requires a
            // plusinfo row whose stop_flag is null or '0'.
            returnValue.Append(") AS b WHERE a.card_status = '0' AND (a.card_id = b.card_id ) ");
            returnValue.Append(" AND a.card_id IN (SELECT card_id FROM t_rm_vip_plusinfo WHERE ISNULL(stop_flag,'0')='0') ");
            // Only sell_way 'A' flows within the begin/end range and within allsalehh hours of now
            // are returned, ordered by flow_id.
            returnValue.Append(" AND b.sell_way='A' AND b.oper_date >= @beginTitem AND b.oper_date <= @endTitem ");
            returnValue.Append(" AND datediff( hh, b.oper_date, GETDATE())<=@allsalehh order by b.flow_id");
            return returnValue.ToString();
        }



        /// <summary>
        /// 赠送优惠券 
        /// 更新会员赠送流水的状态
        /// </summary>
        /// <returns></returns>
        public bool BrinoRia6UpdatePlusFlowStatus(string cardId, string flowId, bool isSendSmsAndWx)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            // Marks the one plusflow row for this card and flow as done (com_flag '1'). That row
            // then falls outside GetPlusVipBuySql's com_flag = '0' filter.
            sp.Add(new DAL.SqlTranParm
            {
                strSql = @"update t_rm_vip_plusflow set com_flag = '1' where card_id = @card_id and flow_id=@flow_id",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@flow_id", flowId ?? "")
                }
            });
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }


        /// <summary>
        /// send_flag为1需要发短信
        /// send_flag_wx为0需要发微信
        /// </summary>
        /// <returns></returns>
        public bool InsertPlusVipBuyWx(string cardId, string sendDate, string operType, string content)
        {
            // Writes mess_type '2' with send_flag '1' and send_flag_wx '0', using the caller's
            // sendDate string as send_date.
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_date,send_flag_wx,mess) values('2',@oper_type,'1','0000',@card_id,@send_date,'0',@mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_date", sendDate ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }


        #region 基础消息的生成，调用存储过程 pr_messing_send_data
        /// <summary>
        /// Runs pr_messing_send_data with no parameters. If it fails, the method returns false and
        /// puts the exception message in Messing; on success Messing is "".
        /// </summary>
        public bool CreateBasicsMessing(out string Messing)
        {
            bool success = true;
            Messing = "";
            try
            {
                DAL.SqlHelper.RunProcedure("pr_messing_send_data", null);
            }
            catch (Exception e)
            {
                success = false;
                Messing = e.Message;
            }

            return success;
        }

        /// <summary>
        /// Runs any named procedure with no parameters. It returns false on any exception and does
        /// not pass on the error details.
        /// </summary>
        public bool RunProcedure(string procedureName)
        {
            bool success = true;
            try
            {
                DAL.SqlHelper.RunProcedure(procedureName, null);
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }
        #endregion

        #region 前期发send_flag为0
        /// <summary>
        /// 赠送优惠券 取得待发送的新会员卡信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPlusVipFrontDay(int day)
        {
            DataTable dt = new DataTable();
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            sp.Add(new DAL.SqlTranParm
            {
                strSql = GetPlusVipFrontDaySql(day),
                Parm = null
            });//卡信息
            dt = sp.SelectData();
            return dt;
        }

        private string GetPlusVipFrontDaySql(int day)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Lists members who have 'S' messages still at send_flag '0', one row per message
            // flow_id, in flow order. The SQL is built without a WHERE clause on day.
            strSql.Append("select DISTINCT select_flag = '0',ms.flow_id,v.card_id,v.card_no,v.vip_name,v.vip_tel,v.social_id,v.mobile,v.vip_add, ");
            strSql.Append(" v.live_place from t_rm_vip_info v inner join mess_t_vip_message ms ");
            strSql.Append(" on v.card_id=ms.card_id   where ms.send_flag='0' and ms.oper_type='S' order by ms.flow_id");
            return strSql.ToString();
        }


        /// <summary>
        /// 赠送优惠券 send_flag为1不需要发短信
        /// </summary>
        /// <returns></returns>
        public bool InsertPlusVipFront(string cardId, string sendDate, string operType)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            // Writes mess_type '2' with send_flag '1' and send_flag_wx '2', and stores no message
            // text.
            sp.Add(new DAL.SqlTranParm
            {
                strSql = @"INSERT INTO mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_date,send_flag_wx) VALUES ('2',@oper_type,'1','0000',@card_id,@send_date,'2')",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_date", sendDate ?? "")
                }
            });
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }

        /// <summary>
        /// 赠送优惠券 send_flag_wx为0需要发微信
        /// </summary>
        /// <returns></returns>
        public bool InsertPlusVipFrontWx(string cardId, string sendDate, string operType, string content)
        {
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            // Same row as InsertPlusVipFront except send_flag_wx is '0' and the message text is
            // stored.
            sp.Add(new DAL.SqlTranParm
            {
                strSql = @"Insert into mess_t_vip_message(mess_type,oper_type,send_flag ,branch_no ,card_id,send_date,send_flag_wx,mess) values('2',@oper_type,'1','0000',@card_id,@send_date,'0', @mess)",
                Parm = new SqlParameter[]
                {
                    new SqlParameter("@oper_type", operType ?? ""),
                    new SqlParameter("@card_id", cardId ?? ""),
                    new SqlParameter("@send_date", sendDate ?? ""),
                    new SqlParameter("@mess", content ?? "")
                }
            });
            bool result = false;
            result = sp.SubmitChanges();

            return result;
        }
        #endregion


        #region 会员返利赠送优惠券
        /// <summary>
        /// 会员返利赠送 新规则
        ///  促销的数量券会员推送短信这一块格式修改，现在要取打折促销   20190320
        /// </summary>
        /// <returns></returns>
        public DataTable GetPlusRebate(string beginTitem, string endTitem)
        {
            DataTable returnValue = new DataTable();
            DAL.ModSqlExecute sp = new DAL.ModSqlExecute();
            // Parm is null, so no parameters are bound; any use of beginTitem and endTitem has to
            // be inside the SQL text that GetPlusRebateSql returns.
            sp.Add(new DAL.SqlTranParm
            {
                strSql = GetPlusRebateSql(beginTitem, endTitem), //返利赠送新规则
                Parm = null
            });
            returnValue = sp.SelectData();
            return returnValue;
        }
        #endregion
    }
}
