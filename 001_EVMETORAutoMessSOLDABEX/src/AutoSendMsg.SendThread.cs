/*
 * Loads the auto-messaging settings into the form and starts the timers that drive sending.
 * SetUiByDataBase reads each message setting from a slash-separated string and fills the
 * checkboxes, text boxes and time pickers, then hides or moves controls according to
 * GlobalVar.AppCode. MmsThreadStart reloads those settings and wires System.Timers.Timer
 * instances: a customer send cycle that SendSmsToCustomer runs one at a time under lockobj, and a
 * one-minute timer whose decision-maker report handler is chosen by product code. Some product
 * codes also get a two-hour company timer and a fifteen-minute marketing timer.
 * SendMessageToDecisionMakerForIshopFs builds the daily sales report and either queues it as a
 * WeChat message or sends it to an SMS gateway over HTTP.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using Timer = System.Timers.Timer;
using EVMETOR.AutoMess_SOLDABEX.Model;

#endregion

namespace EVMETOR.AutoMess_SOLDABEX
{
    /// <summary>
    ///     自动发送短信（推送消息）
    /// </summary>
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// Fills the settings form from stored parameters. Every block below indexes the split
        /// result directly, so each stored value must contain at least as many '/' as its default.
        /// For example, "//" splits into three fields and "/" into two; a stored "1" with no slash
        /// would throw IndexOutOfRangeException at the [1] index.
        /// </summary>
        public void SetUiByDataBase()
        {
            DataTable dt = bllDataOfSqlServer.GetMessageInfoAuto();
            // Only the row check below uses this method's interval value. The timer interval
            // itself is computed again in MmsThreadStart.
            var timeInterval = 5;
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                // A non-numeric auto_time falls back to 5. Zero is replaced by 5 on the next
                // check.
                if (!Int32.TryParse(dt.Rows[0]["auto_time"].ToString(), out timeInterval))
                {
                    timeInterval = 5;
                }
                if (timeInterval == 0)
                {
                    timeInterval = 5;
                }

                // saleSMS_sendTitem holds "begin/end" as two date strings. An empty value, or a
                // lone "/", means no range is stored. In that case the pickers get a default
                // window that starts 24 hours ago and ends 100 years ahead.
                if (!string.IsNullOrEmpty(dt.Rows[0]["saleSMS_sendTitem"].ToString()) &&
                    dt.Rows[0]["saleSMS_sendTitem"].ToString() != "/")
                {
                    dtpbeginTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[0]);
                    dtpendTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[1]);
                }
                else
                {
                    dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                    dtpendTitem.Value = DateTime.Now.AddYears(100);
                }
            }
            else
            {
                dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                dtpendTitem.Value = DateTime.Now.AddYears(100);
            }

            // send_type "1" selects WeChat, "2" selects SMS plus WeChat (with the extra onlySendWx
            // checkbox), and "0" selects SMS only. Any other value leaves all three radio buttons
            // as they were.
            if (SIGfunc.GetSysParm("send_type", "0") == "1")
            {
                rdoWeixin.Checked = true;
            }
            else if (SIGfunc.GetSysParm("send_type", "0") == "2")//增加复选框修改
            {
                rdoMessWX.Checked = true;
                if (SIGfunc.GetSysParm("onlySendWx", "0") == "1")
                {
                    cbOnlySendWx.Checked = true;
                }
            }
            else if (SIGfunc.GetSysParm("send_type", "0") == "0")
            {
                rdoMessage.Checked = true;
            }

            cbbSupplier.Text = SIGfunc.GetSysParm("mess_supplier", "NONE");
            txtAddr.Text = SIGfunc.GetSysParm("link_net_ref", "");
            txtUser.Text = SIGfunc.GetSysParm("link_net_user", "");
            txtPass.Text = SIGfunc.GetSysParm("link_net_pass", ""); //短信通道密码
            txtMessName.Text = SIGfunc.GetSysParm("link_net_messname", "");
            if (string.IsNullOrEmpty(txtMessName.Text))
            {
                txtMessName.Text = "示例科技";
            }
            txtID.Text = SIGfunc.GetSysParm("link_net_id", "");

            //////////////////////////////////////////////
            //营业销售短信
            //格式  1/08:30/手机号

            string strDaySum = SIGfunc.GetMessSysParm("daysum", "/23:59:59/");
            // The default "/23:59:59/" splits into ["", "23:59:59", ""]. That means sending is
            // off, the time is 23:59:59 and no phone number is set.
            string[] arrayDaySum = null;
            arrayDaySum = strDaySum.Split('/');
            //arrayDaySum[0] 是否发送短信
            //arrayDaySum[1] 发送时间
            //arrayDaySum[2] 发送手机号

            try
            {
                // An unparsable stored time falls back to 23:59:59 instead of stopping the whole
                // load.
                dtpTime.Value = DateTime.Parse(arrayDaySum[1].ToString().Trim());
            }
            catch (Exception)
            {
                dtpTime.Value = DateTime.Parse("23:59:59");
            }
            txtMoblie.Text = arrayDaySum[2].ToString();
            cbx7.Checked = (arrayDaySum[0].Equals("1"));

            // Fields 3 and 4 were added to the daysum string later, so they are read only when
            // present. Older three-field values leave ckbDesFlag as it was and
            // IsSendDetailMessageToDecisionMaker unchecked.
            if (arrayDaySum.Length > 3)
            {
                ckbDesFlag.Checked = (arrayDaySum[3].Equals("1"));
            }

            IsSendDetailMessageToDecisionMaker.Checked = (arrayDaySum.Length > 4 && arrayDaySum[4] == "1");

            //emall订单提醒短信
            //格式  1/信息内容/手机号

            string strEmailSms = SIGfunc.GetMessSysParm("consumer_auto", "//");
            // Each block from here on uses the same layout: field 0 is "1" when the message is
            // enabled, field 1 is the content, and an optional field 2 is the phone number or a
            // second text.
            string[] arrayEmailSms = null;
            arrayEmailSms = strEmailSms.Split('/');
            //arrayEmailSms[0] 是否发送短信
            //arrayEmailSms[1] 消息内容
            //arrayEmailSms[2] 手机号
            txt1.Text = arrayEmailSms[1].ToString();
            txtEdit1.Text = arrayEmailSms[2].ToString();
            cbx1.Checked = (arrayEmailSms[0].ToString().Equals("1"));


            //employ角色业绩和客流人数短信
            //格式  1/信息内容/手机号
            string strEmployeeSms = SIGfunc.GetMessSysParm("consumer_jici", "//");
            string[] arrayEmployeeSms = null;
            arrayEmployeeSms = strEmployeeSms.Split('/');
            txtjici.Text = arrayEmployeeSms[1].ToString();
            txtjici1.Text = arrayEmployeeSms[2].ToString();
            cbxjici.Checked = (arrayEmployeeSms[0].ToString().Equals("1"));

            //积分到账短信
            //格式  是否发送/短信内容/手机号
            string strVipSms = SIGfunc.GetMessSysParm("vip", "//");
            string[] arrayVipSms = null;
            arrayVipSms = strVipSms.Split('/');
            txt3.Text = arrayVipSms[1].ToString();
            txtEdit3.Text = arrayVipSms[2].ToString();
            cbx3.Checked = (arrayVipSms[0].ToString().Equals("1"));

            //会员生日积点短信
            //格式  是否发送/短信内容/手机号
            string strPlusBirthdaySms = SIGfunc.GetMessSysParm("plus_vip", "//");
            string[] arrayPlusBirthdaySms = null;
            arrayPlusBirthdaySms = strPlusBirthdaySms.Split('/');
            txtPlusBirthday.Text = arrayPlusBirthdaySms[1].ToString();
            txtPlusBirthdayContent.Text = arrayPlusBirthdaySms[2].ToString();
            cbxPlusBirthday.Checked = (arrayPlusBirthdaySms[0].ToString().Equals("1"));

            //赠券过期提醒
            //格式  是否发送/短信内容/手机号
            string strGiftSms = SIGfunc.GetMessSysParm("gift_overdate", "//");
            string[] arrayGiftSms = null;
            arrayGiftSms = strGiftSms.Split('/');
            txt13.Text = arrayGiftSms[1].ToString();
            txtEdit13.Text = arrayGiftSms[2].ToString();
            cbx13.Checked = (arrayGiftSms[0].ToString().Equals("1"));

            //交班存档
            //格式  是否发送/短信内容
            string strJc = SIGfunc.GetMessSysParm("jc_save", "//");
            // Two-field settings like this one only read indexes 0 and 1, so the "//" default
            // leaves an unused third field.
            string[] arrayJc = strJc.Split('/');
            txtjc.Text = arrayJc[1].ToString();
            cbxjc.Checked = (arrayJc[0].ToString().Equals("1"));

            //前厅存档
            //格式  是否发送/短信内容
            string strQh = SIGfunc.GetMessSysParm("qh_save", "//");
            string[] arrayQh = strQh.Split('/');
            txtqh.Text = arrayQh[1].ToString();
            cbxqh.Checked = (arrayQh[0].ToString().Equals("1"));

            //退货存档
            //格式  是否发送/短信内容
            string strTh = SIGfunc.GetMessSysParm("th_save", "//");
            string[] arrayTh = strTh.Split('/');
            txtth.Text = arrayTh[1].ToString();
            cbxth.Checked = (arrayTh[0].ToString().Equals("1"));

            //VIP升级
            //格式  是否发送/短信内容
            string strVipGrade = SIGfunc.GetMessSysParm("vip_grade", "//");
            string[] arrayVipGrade = strVipGrade.Split('/');
            txtVipGrade.Text = arrayVipGrade[1].ToString();
            cbVipGrade.Checked = (arrayVipGrade[0].ToString().Equals("1"));

            //赠送优惠券
            //格式 是否发送/优惠券描述
            string strGiftGrand = SIGfunc.GetMessSysParm("gift_grant", "/");
            // The "/" default gives exactly two fields. A stored value needs at least one slash
            // for the [1] index.
            string[] arrayGiftGrand = strGiftGrand.Split('/');
            tbGiftGrand.Text = arrayGiftGrand[1].ToString();
            cbx10.Checked = (arrayGiftGrand[0].ToString().Equals("1"));

            //适用销售活动
            //格式 是否发送/优惠券描述
            string strMarkSend = SIGfunc.GetMessSysParm("marking_send", "/");
            string[] arrayMarkSend = strMarkSend.Split('/');
            tbMarkingSend.Text = arrayMarkSend[1].ToString();
            cbxMarkingSend.Checked = (arrayMarkSend[0].ToString().Equals("1"));

            //面值到账短信的设置
            //格式 是否发送/短信内容
            string strVipFAPlan = SIGfunc.GetMessSysParm("vip_faplan", "/");
            string[] arrayVipFAPlan = strVipFAPlan.Split('/');
            txtVipfaplan.Text = arrayVipFAPlan[1].ToString();
            cbxVipfaplan.Checked = (arrayVipFAPlan[0].ToString().Equals("1"));

            //宝宝生日短信
            // 是否发送/短信内容
            string strBabyBirthday = SIGfunc.GetMessSysParm("vipbabybirthday", "//");
            string[] arrayBabyBirthday = strBabyBirthday.Split('/');
            txtBabyBirthday.Text = arrayBabyBirthday[1].ToString();
            txtEditBabyBirthday.Text = arrayBabyBirthday[2].ToString();
            cbBabyBirthday.Checked = (arrayBabyBirthday[0].ToString().Equals("1"));

            //储值余额提醒
            string strVipBalance = SIGfunc.GetMessSysParm("acc_num", "//");
            string[] arrayVipBalance = strVipBalance.Split('/');
            txt4.Text = arrayVipBalance[1].ToString();
            txtEdit4.Text = arrayVipBalance[2].ToString();
            cbx4.Checked = (arrayVipBalance[0].ToString().Equals("1"));

            //储值到账短信
            string strVipAccount = SIGfunc.GetMessSysParm("savecard_pay", "/");
            string[] arrayVipAccount = strVipAccount.Split('/');
            txtEdit2.Text = arrayVipAccount[1].ToString();
            cbx2.Checked = (arrayVipAccount[0].ToString().Equals("1"));

            //出卡短信
            string strOutCard = SIGfunc.GetMessSysParm("card_save", "/");
            string[] arrayOutCard = strOutCard.Split('/');
            txtEdit5.Text = arrayOutCard[1].ToString();
            cbx5.Checked = (arrayOutCard[0].ToString().Equals("1"));

            //次卡到期提醒
            string strCi = SIGfunc.GetMessSysParm("jici_save", "/");
            string[] arrayCi = strCi.Split('/');
            txtjicicz.Text = arrayCi[1].ToString();
            cbxjicicz.Checked = (arrayCi[0].ToString().Equals("1"));

            //退换货短信账户设置
            string strFanLi = SIGfunc.GetMessSysParm("fanli_save", "/");
            string[] arrayFanli = strFanLi.Split('/');
            txtfanli.Text = arrayFanli[1].ToString();
            cbx12.Checked = (arrayFanli[0].ToString().Equals("1"));

            //小额消费金额
            string strSmallValues = SIGfunc.GetMessSysParm("card_little", "//");
            string[] arraySmallValues = strSmallValues.Split('/');
            txt6.Text = arraySmallValues[1].ToString();
            txtEdit6.Text = arraySmallValues[2].ToString();
            cbx6.Checked = (arraySmallValues[0].ToString().Equals("1"));

            //自动发送消息间隔时间
            string timeStr = SIGfunc.GetMessSysParm("auto_time", "5");
            // auto_time is shown as raw text and is not validated here.
            txtInterval.Text = timeStr;

            //新客欢迎短信设置
            string strNewCard = SIGfunc.GetMessSysParm("vip_new", "/");
            string[] arrayNewCard = strNewCard.Split('/');
            txtNewCard.Text = arrayNewCard[1].ToString();
            chbNewCard.Checked = (arrayNewCard[0].ToString().Equals("1"));

            //赠品暂存过期短信
            string strGift = SIGfunc.GetMessSysParm("vip_giv3", "/");
            string[] arrayGitf = strGift.Split('/');
            txtGift.Text = arrayGitf[1].ToString();
            chbGift.Checked = (arrayGitf[0].ToString().Equals("1"));

            #region 实体药房会员储值临期通知
            var strVipStoredExpireWarn = SIGfunc.GetMessSysParm("stored_expire_warn", "/");
            // Field 2 is optional for this setting, so Length is checked before reading it.
            var arrayVipStoredExpireWarn = strVipStoredExpireWarn.Split('/');
            txtVipStoredExpireWarn.Text = arrayVipStoredExpireWarn[1] ?? "";
            ckbVipStoredExpireWarn.Checked = !string.IsNullOrEmpty(arrayVipStoredExpireWarn[0]) &&
                                            arrayVipStoredExpireWarn[0].Equals("1");
            txtVipStoredExpireWarnContent.Text = arrayVipStoredExpireWarn.Length < 3 ? "" : arrayVipStoredExpireWarn[2] ?? "";
            #endregion

            #region 药房会员积分通知
            var strBonusPoints = SIGfunc.GetMessSysParm("vip_bonus_points", "/");//是否发送/内容
            var arrayBonusPoints = strBonusPoints.Split('/');
            txtBonusPointsContent.Text = arrayBonusPoints[1] ?? "";
            // The IsNullOrEmpty test is redundant with Equals("1"), but it keeps an empty flag
            // field explicitly unchecked.
            ckbBonusPoints.Checked = !string.IsNullOrEmpty(arrayBonusPoints[0]) && arrayBonusPoints[0].Equals("1");
            #endregion

            #region 会员剩余积分短信
            var strRemainderIntegral = SIGfunc.GetMessSysParm("remainderIntegral", "//");
            var arrayRemainderIntegral = strRemainderIntegral.Split('/');
            txtRemainderIntegral.Text = arrayRemainderIntegral[1];
            cbxRemainderIntegral.Checked = arrayRemainderIntegral[0].Equals("1");
            // Only this field is trimmed; other blocks show their stored text unchanged.
            txtEditRemainderIntegral.Text = arrayRemainderIntegral[2].Trim();
            #endregion

            //清空微信历史记录
            string strclearMsg = SIGfunc.GetMessSysParm("clearmsg_save", "/");
            string[] arrayclearMsg = strclearMsg.Split('/');
            txtdaymsg.Text = arrayclearMsg[1].ToString();
            cbxclearmsg.Checked = (arrayclearMsg[0].ToString().Equals("1"));

            string strVipBirthday = SIGfunc.GetMessSysParm("vipbirthday_save", "/");
            string[] arrayVipBirthday = strVipBirthday.Split('/');
            txtvipbirthdaytime.Text = arrayVipBirthday[1].ToString();
            cbxVipBirthday.Checked = (arrayVipBirthday[0].ToString().Equals("1"));

		
            // For these two product codes, the gift-grant and marketing-send rows are hidden.
            if (GlobalVar.AppCode.ToLower() == "ishopfs" ||
                GlobalVar.AppCode.ToLower() == "eshopfs")
            {
                cbx10.Visible = false;
                lblGiftGrant.Visible = false;
                tbGiftGrand.Visible = false;
                btnGiftGrant.Visible = false;
                cbxMarkingSend.Visible = false;
                lblMarkingSend.Visible = false;
                tbMarkingSend.Visible = false;
                btnMarkingSend.Visible = false;
            }
            if (GlobalVar.AppCode.ToLower() == "eweight5" || GlobalVar.AppCode.ToLower() == "eshopfs5")
            {
                // The Visible guard keeps this layout shift to a single run. SetUiByDataBase runs
                // again from MmsThreadStart, and a second pass would read cbx10's already-moved Y
                // into y0. That would stack the marketing row onto the gift row and shrink the
                // group box by 30 again.
                if (cbBabyBirthday.Visible)
                {
                    cbBabyBirthday.Visible = false;
                    label26.Visible = false;
                    txtBabyBirthday.Visible = false;
                    label25.Visible = false;
                    txtEditBabyBirthday.Visible = false;
                    btnBabyBirthday.Visible = false;
                    // y is the hidden baby-birthday row's Y and y0 is the gift-grant row's
                    // original Y. The gift row moves up into the baby row's slot, and the
                    // marketing row moves into the gift row's old slot. This closes the gap, and
                    // the group box loses 30 pixels.
                    var y = cbBabyBirthday.Location.Y;
                    var y0 = cbx10.Location.Y;

                    cbx10.Location = new System.Drawing.Point(cbx10.Location.X, y);
                    lblGiftGrant.Location = new System.Drawing.Point(lblGiftGrant.Location.X, y);
                    tbGiftGrand.Location = new System.Drawing.Point(tbGiftGrand.Location.X, y);
                    btnGiftGrant.Location = new System.Drawing.Point(btnGiftGrant.Location.X, y);
                    cbxMarkingSend.Location = new System.Drawing.Point(cbxMarkingSend.Location.X, y0);
                    lblMarkingSend.Location = new System.Drawing.Point(lblMarkingSend.Location.X, y0);
                    tbMarkingSend.Location = new System.Drawing.Point(tbMarkingSend.Location.X, y0);
                    btnMarkingSend.Location = new System.Drawing.Point(btnMarkingSend.Location.X, y0);
                    gbxVipCare.Height = gbxVipCare.Height - 30;
                }
            }
            #region 药房会员储值临期通知
            // The stored-balance expiry controls stay visible only for the ehopYYT6 product code.
            if (GlobalVar.AppCode.ToLower() != ProductInfo.ehopYYT6_DB_Name.ToLower())
            {
                ckbVipStoredExpireWarn.Visible = false;
                txtVipStoredExpireWarn.Visible= false;
                lblVipStoredExpireWarn1.Visible= false;
                lblVipStoredExpireWarn2.Visible= false;
                txtVipStoredExpireWarnContent.Visible= false;
                btnVipStoredExpireWarn.Visible= false;
            }
            #endregion
            // 只有指定版本推送决策者消息详情
            IsSendDetailMessageToDecisionMaker.Visible = GlobalVar.AppCode.ToLower().Equals(ProductInfo.ehopYYT6_DB_Name.ToLower()) ||
                                                        GlobalVar.AppCode.ToLower() == Constant.ehop_EBEAUTY5_5_DB_Name
                                                        || GlobalVar.AppCode.ToLower() == "eshop5" 
                                                        || GlobalVar.AppCode.ToLower() == "soldabex11" 
                                                        || GlobalVar.AppCode.ToLower() == "eshopfs5";
            // The remaining settings are loaded by SetUiByDataBasePart after the controls above
            // are set.
            SetUiByDataBasePart();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads, so a slow cycle can overlap
        /// the next tick. The lock makes overlapping ticks wait, so SendMessageToCustomer never
        /// runs concurrently with itself.
        /// </summary>
        private void SendSmsToCustomer(object sender, ElapsedEventArgs e)
        {
            lock (lockobj)
            {
                ErrorLog.WriteOtherLog("main_run",
                                     string.Format("启动短信|微信业务处理流程 当前线程ID：{0}...... 时间:{1}" + Environment.NewLine,
                                                   Thread.CurrentThread.ManagedThreadId.ToString(),
                                                   DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                SendMessageToCustomer(sender, e);
            }
        }

        /// <summary>
        /// 主发送线程
        /// </summary>
        private void MmsThreadStart(bool isSendMessageToDecisionMaker)
        {
            // This runs once, before the settings are read and any timer is started.
            bllDataOfSqlServer.UpdatePreviouslyMessageToSent();
            DataTable dt = bllDataOfSqlServer.GetMessageInfoAuto();
            var timeInterval = 5;
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                // Same fallback as SetUiByDataBase: a missing, non-numeric or zero auto_time
                // becomes 5 minutes. A negative number passes TryParse unchanged, and the Interval
                // setter rejects values of zero or less.
                if (!Int32.TryParse(dt.Rows[0]["auto_time"].ToString(), out timeInterval))
                {
                    timeInterval = 5;
                }

                if (timeInterval == 0)
                {
                    timeInterval = 5;
                }

                if (!string.IsNullOrEmpty(dt.Rows[0]["saleSMS_sendTitem"].ToString()) &&
                    dt.Rows[0]["saleSMS_sendTitem"].ToString() != "/")
                {
                    dtpbeginTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[0]);
                    dtpendTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[1]);
                }
                else
                {
                    dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                    dtpendTitem.Value = DateTime.Now.AddYears(100);
                }
            }
            else
            {
                dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                dtpendTitem.Value = DateTime.Now.AddYears(100);
            }

            // Reloads all form controls. Because of this second call, the layout shift in
            // SetUiByDataBase needs its Visible guard.
            SetUiByDataBase();

            // The timer is stopped before its handler and interval are changed, then restarted
            // below.
            if (_myTimer.Enabled)
            {
                _myTimer.Enabled = false;
            }
            ErrorLog.WriteOtherLog("main_run",
                                   string.Format("启动短信|微信业务处理流程，每【{0}】分钟执行一次 时间：{1}" + Environment.NewLine, timeInterval,
                                                 DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
            // Handlers are attached with +=. Calling this method again would add a second
            // subscription, and each tick would then run the send cycle twice.
            _myTimer.Elapsed += SendSmsToCustomer;
            // The interval is in milliseconds. For example, auto_time 5 gives 1000 * 60 * 5 =
            // 300000 ms.
            _myTimer.Interval = 1000 * 60 * timeInterval;
            _myTimer.Enabled = true;
            _myTimer.Start();

            var appCode = GlobalVar.AppCode.ToLower();
            // eshopfs shares the ishopfs decision-maker handler.
            if (appCode.Equals("eshopfs"))
            {
                appCode = "ishopfs";
            }
            if (appCode == "ishopfs")
            {
                // Only one branch matches, so at most one report handler is attached. A product
                // code not listed here leaves the one-minute timer running with no handler.
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForIshopFs;
            }
            else if (appCode == "eshop4")
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEshop4;
            }
            else if (appCode == "ebeauty5")
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEbeauty;
            }
            else if (appCode == "eshop5")
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEshop5;
            }
            else if (appCode == "soldabex11")
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEshop5;
            }
            else if (appCode == "eweight5")
            {
                _myJugleTimer.Elapsed += SendMessageTODecisionMakeForEweight5;
            }
            else if (appCode == ProductInfo.ehopFS5_DB_Name)
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEshopFS5;
            }
            else if (appCode.ToLower() == ProductInfo.ehopYYT6_DB_Name.ToLower())
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEshopYYT6;
            }
            else if (appCode == Constant.ehop_EBEAUTY5_5_DB_Name)
            {
                _myJugleTimer.Elapsed += SendMessageToDecisionMakerForEbeauty5_5;
            }
            // A one-minute tick matches the handlers' check for an exact hour and minute. That
            // gives one report per day at the configured time.
            _myJugleTimer.Interval = 1000 * 60;
            _myJugleTimer.Enabled = true;
            _myJugleTimer.Start();

            // This is a substring test on the joined list, not an exact match. Any appCode that
            // appears inside the string passes, including a shorter prefix such as "eshop".
            var appCodeLs = "eshop4/ishopfs/ebeauty5/eshop5/eweight5/" + Constant.ehop_EBEAUTY5_5_DB_Name + "/" + ProductInfo.ehopFS5_DB_Name + "/" + ProductInfo.ehopYYT6_DB_Name;
            if (appCodeLs.Contains(appCode))
            {
                _havenum = bllDataOfSqlServer.GetMessageCount();
                // The is_first flag is persisted as "0" after the first run. So _havenum starts
                // from zero only on the very first start, and on later starts it comes from the
                // stored message count.
                if (bllDataOfSqlServer.GetSystemValue("is_first", "1") == "1")
                {
                    _havenum = 0;
                    bllDataOfSqlServer.SetSystemValue("is_first", "0");
                }

                _myCompanyTimer.Elapsed += SendMessageToCompany;
                // 1000 * 60 * 120 = 7200000 ms, which is one run every two hours.
                _myCompanyTimer.Interval = 1000 * 60 * 120;
                _myCompanyTimer.Enabled = true;
                _myCompanyTimer.Start();
            }

            if (appCode == "eshop5" || appCode == "soldabex11")
            {
                var minLsMark = 15;
                ErrorLog.WriteOtherLog("ls_mark_run",
                                string.Format("准备设置券使用营销方案业务处理流程，每【{0}】分钟执行一次 时间：{1}" + Environment.NewLine, minLsMark,
                                              DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                _lsMarkTimer.Elapsed += SendMessageToLsMark;
                // 15 minutes gives 900000 ms.
                _lsMarkTimer.Interval = 1000 * 60 * minLsMark;
                _lsMarkTimer.Enabled = true;
                _lsMarkTimer.Start();
            }
        }

        private void SendMessageToLsMark(object sender,ElapsedEventArgs e)
        {
            // The product code is checked again inside the handler, so the marketing run only
            // executes for eshop5 and soldabex11.
            if (GlobalVar.AppCode.ToLower() == "eshop5" || GlobalVar.AppCode.ToLower() == "soldabex11")
            {
                ErrorLog.WriteOtherLog("ls_mark_run",string.Format("准备处理券使用营销方案业务 " + Environment.NewLine));
                try
                {
                    bllDataOfSqlServer.ExecVipLsMarkRun();
                }
                catch (Exception ex)
                {
                    ErrorLog.WriteErrorLog("处理券使用营销方案业务报错：" + ex.Message);
                    // A failed run is logged and Start is called again, so a failure does not end
                    // the fifteen-minute cycle.
                    _lsMarkTimer.Start();
                }
            }
        }

        #region 决策者每日营业简报

        /// <summary>
        /// Runs every minute and sends the daily sales summary only when the current hour and
        /// minute equal the time stored in daysum. If the database connection test fails, the run
        /// returns early and nothing is sent.
        /// </summary>
        private void SendMessageToDecisionMakerForIshopFs(object sender, ElapsedEventArgs e)
        {
            //判断数据库连接是否通畅
            if (!bllDataOfSqlServer.TestConnection(txtIpAdderss.Text.Trim(), txtDbName.Text.Trim()))
            {
                ErrorLog.WriteErrorLog("微信通系统无法连接到指定的数据库，请从新配置数据库连接信息！");
                return;
            }

            //桌面简要日报信息
            DataTable dt = new DataTable();
            // Row 0 is read without a row-count check, so an empty result throws inside the timer
            // callback.
            dt = bllDataOfSqlServer.GetMessageInfoAuto();
            //数据格式 1/23:55/手机号
            string _daysumMes = dt.Rows[0]["daysum"].ToString();
            //自动分隔
            string[] _sumMesArray = _daysumMes.Split('/');
            // 时间：时  
            DateTime dtime = Convert.ToDateTime(_sumMesArray[1].ToString().Trim());
            // The configured time becomes two-digit hour and minute strings, which are then
            // compared as integers. For example, "1/23:55/mobile" matches only while now is 23:55.
            string dh = dtime.ToString("HH");
            string dm = dtime.ToString("mm");
            //判断时间执行
            DateTime now = DateTime.Now;
            if ((Convert.ToInt32(dh) == Convert.ToInt32(now.Hour)) && Convert.ToInt32(dm) == Convert.ToInt32(now.Minute))
            {

                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + now + "\r\n");

                //客户短信接口帐号密码信息
                DataTable dt1 = new DataTable();
                dt1 = bllDataOfSqlServer.GetMessageInfo();
                string _supplier = dt1.Rows[0]["mess_supplier"].ToString();
                string _user = dt1.Rows[0]["link_net_user"].ToString();
                string _password = dt1.Rows[0]["link_net_pass"].ToString();
                string _signature;
                string _parterId;
                //昨日今日 时间设置
                string _nowday = DateTime.Now.ToString("yyyy-MM-dd");
                // Both dates hold today's date, so the branch sales query covers the current day
                // only.
                string _lastday = DateTime.Now.ToString("yyyy-MM-dd");
                //当日或者昨天营业最终情况(金额，成本，利润等)
                _signature = dt1.Rows[0]["link_net_messname"].ToString();
                _parterId = dt1.Rows[0]["link_net_id"].ToString();
                System.Data.DataTable newdt = new System.Data.DataTable();
                // Each returned row is read as total sales amount, cost and gross margin in
                // columns 0, 1 and 2.
                newdt = bllDataOfSqlServer.GetBranchSaleData(_lastday, _nowday, "0000", "0");
                string _salemessage = "";
                if (newdt == null || newdt.Rows.Count < 1)
                {
                    _salemessage = "今天没有营业。";
                }
                else
                {
                    for (int r = 0; r <= newdt.Rows.Count - 1; r++)
                    {
                        // The row texts are joined with no separator between rows.
                        _salemessage = _salemessage + "总销售金额为：" + newdt.Rows[r][0].ToString() + "，总销售成本为：" + newdt.Rows[r][1].ToString() + "，总销售毛利为：" + newdt.Rows[r][2].ToString();
                    }
                }

                // In WeChat mode the report is queued under the card ID that matches the daysum
                // phone number, and the method returns. This route does not check the enable flag
                // in field 0. send_type "2" falls through to the SMS route below.
                if (SIGfunc.GetSysParm("send_type", "0") == "1")
                {
                    string cardId = SIGfunc.GetCardIDByMobile(_sumMesArray[2]);
                    bllDataOfSqlServer.InsertJugleWX(cardId, "K", _salemessage);//微信通接口
                    return;
                }

                if (_sumMesArray[0].ToString().Equals("1"))
                {
                    string _str;
                    // Only this supplier has a request URL. Every parameter is URL-encoded as
                    // GB2312, and the filter parameter carries the current time.
                    if (_supplier.Equals("吉信通"))
                    {
                        //发送串组织
                        _str = "http://service.winic.org:8009/sys_port/gateway/?" + "id=" +
                              HttpUtility.UrlEncode(_user, Encoding.GetEncoding("gb2312"))
                              + "&pwd=" + HttpUtility.UrlEncode(_password, Encoding.GetEncoding("gb2312"))
                              + "&to=" + HttpUtility.UrlEncode(_sumMesArray[2].ToString(), Encoding.GetEncoding("gb2312"))
                              + "&content=" + HttpUtility.UrlEncode(_salemessage, Encoding.GetEncoding("gb2312"))
                              + "&time=" + "" + "&filter=" + DateTime.Now.ToString();
                    }
                    else
                    {
                        // For any other supplier the URL is empty. WebRequest.Create then throws,
                        // and the catch block logs the message as failed.
                        _str = "";
                    }
                    //专用短信平台
                    //创建一个HTTP请求
                    try
                    {
                        WebRequest _request = WebRequest.Create(_str);
                        //获取请求返回
                        WebResponse _response = _request.GetResponse();
                        Stream _resStream = _response.GetResponseStream();
                        StreamReader _streamReader = new StreamReader(_resStream);
                        // The gateway reply is split on '/', and only its first segment is
                        // examined.
                        string[] _sendMSGBackArray = _streamReader.ReadToEnd().Split('/');
                        int _sendMSGBackCode = 0;
                        bool _myIsSendCodeRight = false;
                        // _myIsSendCodeRight is true when the first segment is NOT an integer. So
                        // the success log below is written only when the reply starts with a
                        // number, for example "000/..." parses and is logged.
                        _myIsSendCodeRight = !int.TryParse(_sendMSGBackArray[0], out _sendMSGBackCode);

                        if (!_myIsSendCodeRight)
                        {
                            //插入一条正确发送短信信息
                            bllDataOfSqlServer.InsertLog(_salemessage, _sumMesArray[2].ToString(), "每日营业情况自动发送", "决策者");
                        }
                        // The stream is closed only on this path. When an exception is thrown,
                        // control goes straight to the catch block.
                        _resStream.Close();
                    }
                    catch (Exception ex)
                    {
                        //插入一条发送失败信息
                        bllDataOfSqlServer.InsertLog(_salemessage + "错误" + ex.ToString(), _sumMesArray[2].ToString(), "每日营业情况自动发送", "决策者");
                    }
                }
            }
        }

        #endregion
    }
}
