using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Timers;
using EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Interface;
using EVMETOR.AutoMess_SOLDABEX.Model;
using WxMessageSend.BLL.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// Base of the product plug-ins that the service WxMessageSend runs for one product database.
    /// Each notice is a timer handler; a product overrides the ones it sends, the others do
    /// nothing. A handler reloads the settings through GetMessageInfo and reports a failed send by
    /// setting IsStart (IsStartju for the decision-maker timer, IsStratLa for the marketing timer)
    /// or through ErrorTimerCanllbak; the service restarts the timer it names.
    /// </summary>
    public abstract class SendMessingBase : ISendMessage
    {
        public ProductDataInfo ProductModel;
        public MessageInfoAuto MessageAutoModel;
        public MessageAgent MessageAgentModel;
        public DataOfSqlServer DataBll;
        public SendMessage sendMessage;
        public BaseSendMessageService sendMgService;
        public ErrorClass ErrorTimerCanllbak;

        /// <summary>
        /// The notice timer; a handler starts it again after a failure.
        /// </summary>
        public Timer _myTimer = new Timer();

        public bool IsStart;
        public bool IsStartju;
        public bool IsStratLa;

        protected SendMessingBase(ProductDataInfo p)
        {
            ProductModel = p;
            DataBll = new DataOfSqlServer();
            sendMessage = new SendMessage();
            ErrorTimerCanllbak = new ErrorClass();
            sendMgService = new BaseSendMessageService(ErrorTimerCanllbak);
            GetMessageInfo();
        }

        /// <summary>
        /// Reads the gateway settings (t_sys_system) into MessageAgentModel and the notice
        /// settings (mess_t_sys_system) into MessageAutoModel. False, with MessageAgentModel null,
        /// when no gateway is set up or the database cannot be read.
        /// </summary>
        public bool GetMessageInfo()
        {
            try
            {
                DataTable agent = DataBll.GetMessageInfo();
                DataTable auto = DataBll.GetMessageInfoAuto();
                if (agent.Rows.Count == 0 || auto.Rows.Count == 0 || string.IsNullOrEmpty(agent.Rows[0]["mess_supplier"].ToString().Trim()))
                {
                    MessageAgentModel = null;
                    return false;
                }
                DataRow a = agent.Rows[0];
                MessageAgentModel = new MessageAgent
                {
                    messageSend = a["mess_supplier"].ToString().Trim(),
                    userId = a["link_net_user"].ToString().Trim(),
                    userPwd = a["link_net_pass"].ToString().Trim(),
                    userEnd = "【" + a["link_net_messname"] + "】",
                    linkRef = a["link_net_ref"].ToString(),
                    linkID = a["link_net_id"].ToString().Trim()
                };

                // Every setting is a "flag/value/..." text; an unset one reads as "/" parts.
                foreach (DataColumn col in auto.Columns)
                {
                    if (auto.Rows[0][col] == DBNull.Value)
                        auto.Rows[0][col] = "//";
                }
                MessageInfoAuto model = DataTableTools.DataTableToList<MessageInfoAuto>(auto)[0];
                model.allsalehh = SIGfunc.TryInt(auto.Rows[0]["allsalehh"], 12);

                // saleSMS_sendTitem is "begin/end" (date and time); unset, it is the last 24 hours.
                string[] sale = auto.Rows[0]["saleSMS_sendTitem"].ToString().Split('/');
                model.saveStartSendTiem = SIGfunc.TryDateTime(sale[0], DateTime.Now.AddHours(-24));
                model.saveEndSendTiem = SIGfunc.TryDateTime(sale.Length > 1 ? sale[1] : "", DateTime.Now.AddYears(100));

                // careSMS_sendTitem is the daily care window "HH:mm/HH:mm"; unset, the whole day.
                string[] care = auto.Rows[0]["careSMS_sendTitem"].ToString().Split('/');
                model.caretimestart = string.IsNullOrEmpty(care[0]) ? "00:00" : care[0];
                model.caretimeend = care.Length < 2 || string.IsNullOrEmpty(care[1]) ? "23:59" : care[1];
                model.careStartSendTiem = SIGfunc.TryDateTime(model.caretimestart, DateTime.Today);
                model.careEndSendTiem = SIGfunc.TryDateTime(model.caretimeend, DateTime.Today.AddDays(1).AddSeconds(-1));
                MessageAutoModel = model;
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("读取短信设置失败：" + ex.Message);
                MessageAgentModel = null;
                return false;
            }
        }

        /// <summary>
        /// True inside today's care window (careSMS_sendTitem).
        /// </summary>
        public bool isSendTime()
        {
            DateTime now = DateTime.Now;
            return MessageAutoModel != null && now >= MessageAutoModel.careStartSendTiem && now <= MessageAutoModel.careEndSendTiem;
        }

        /// <summary>
        /// The shop's feature switch vafunc_19 (t_sys_system) for the marketing notices.
        /// </summary>
        public bool IsVafunc19on()
        {
            return !"0".Equals(SIGfunc.GetSysParm("vafunc_19", "0"));
        }

        /// <summary>
        /// The notice handlers, one TimeDel each (name, plug-in, the handler bound to this
        /// plug-in), in the order they are declared here: what the notice timer runs. The
        /// decision-maker report and the marketing run keep timers of their own.
        /// </summary>
        public List<TimeDel> GetNoticeTimeDels()
        {
            List<TimeDel> list = new List<TimeDel>();
            foreach (MethodInfo m in typeof(SendMessingBase).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (!m.IsVirtual || ps.Length != 2 || ps[1].ParameterType != typeof(ElapsedEventArgs)
                    || m.Name == "SendMessageToDecisionMaker" || m.Name == "SendMessageToLsMark")
                    continue;
                list.Add(new TimeDel
                {
                    Name = m.Name,
                    Version = GetType().Name,
                    methodDel = (ElapsedEventHandler)Delegate.CreateDelegate(typeof(ElapsedEventHandler), this, m)
                });
            }
            return list;
        }

        /// <summary>
        /// Traces a value of a handler to the "Write" log of the day.
        /// </summary>
        public void Write(string text)
        {
            ErrorLog.WriteOtherLog("Write", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }

        /// <summary>
        /// 决策者每日营业情况: the shop-5 decision-maker report, at the time set in daysum.
        /// </summary>
        public virtual void SendMessageToDecisionMaker(object sender, ElapsedEventArgs e)
        {
            try
            {
                new Shop5SendMessageService().ToDecisionMakerSendMessage();
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送决策者信息报错：" + ex.Message);
                IsStartju = true;
            }
        }

        public virtual void HeartCheckInSiteManage(object sender, ElapsedEventArgs e) { }
        public virtual void PlusVipBuySendMessage(object sender, ElapsedEventArgs e) { }
        public virtual void PlusVipFrontDaySendMessage(object sender, ElapsedEventArgs e) { }
        public virtual void SendMessageToLsMark(object sender, ElapsedEventArgs e) { }
        public virtual void SendMessageVipFaPlan(object sender, ElapsedEventArgs e) { }
        public virtual void SpecialInfo(object sender, ElapsedEventArgs e) { }
        public virtual void Timing_Clearance(object sender, ElapsedEventArgs e) { }
        public virtual void VipBonusPointsSendMessage(object sender, ElapsedEventArgs e) { }
        public virtual void VipJiciPackageRechargeSendMessage(object sender, ElapsedEventArgs e) { }
        public virtual void VipStoredExpireWarnSendMessage(object sender, ElapsedEventArgs e) { }
        public virtual void vip_AccurateMarking(object sender, ElapsedEventArgs e) { }
        public virtual void vip_AppointmentSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_BirthdaySend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CardConsumptionSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CheckConsumptionSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CheckConsumptionSend20190302(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CountRechargeSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CouponSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_DepositSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_GiftExchangeSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_GountConsumptionSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_MarketingBusiness(object sender, ElapsedEventArgs e) { }
        public virtual void vip_MarkingGivemoney(object sender, ElapsedEventArgs e) { }
        public virtual void vip_NewEstablish(object sender, ElapsedEventArgs e) { }
        public virtual void vip_PickGoodsSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_PlusBirthdaySend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_PlusRebateSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_PurchaseItemDaySend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_RechargeSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_RenturnGoodsSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_UpgradeSend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_VoucherDaySend(object sender, ElapsedEventArgs e) { }
        public virtual void vip_sendMessageToCustomerPartVipItemInstructions(object sender, ElapsedEventArgs e) { }
    }
}
