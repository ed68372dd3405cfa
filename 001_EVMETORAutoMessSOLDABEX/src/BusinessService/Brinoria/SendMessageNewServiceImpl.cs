/*
 * Sends reminders for stored-value plans that are close to expiry, using the product settings
 * passed to the constructor. VipStoredExpireWarn reads the "stored_expire_warn" parameter and
 * fetches the matching records. The list overload of AdjustVipStoredExpireWarn then attaches one
 * transfer per channel to each record, and ResolveContent fills in that transfer's text.
 * VipStoredExpireWarnSend sends or stores each transfer and sets its status, and a final pass
 * writes one log line per transfer. The steps must run in this order: sending reads the transfers
 * built earlier, and logging reads the statuses set while sending.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BusinessService.Brinoria
{
    /// <summary> 顶级服务 </summary>
    public class SendMessageNewServiceImpl : BaseSendMessageNewService, ISendMessageService
    {
        /// <summary>
        /// Finds the expiring stored-value records; it is built from the same product settings that
        /// go to the base constructor.
        /// </summary>
        private BLL.VipStoredNewBLL bllVipStored { get; set; }
        private BLL.SendMessingeBLL dataOfSqlServer { get; set; }
        /// <summary>
        /// Created without product settings, so each call here passes ServerName, DataBase, DbLogin
        /// and DbPassword explicitly.
        /// </summary>
        private BLL.mess_t_vip_message messageBll { get; set; }

        /// <summary>
        /// Kept so VipStoredExpireWarn can read SendType, which decides the channels.
        /// </summary>
        private ProductDataInfo ProductModel;

        /// <summary> 顶级服务 </summary>
        public SendMessageNewServiceImpl(ProductDataInfo p):base(p)
        {
            ProductModel = p;
            bllVipStored = new BLL.VipStoredNewBLL(p);
            dataOfSqlServer = new BLL.SendMessingeBLL(p);
            messageBll = new BLL.mess_t_vip_message();
        }


        //计次充值到期提醒
        public void VipStoredExpireWarn()
        {
            var configStr = dataOfSqlServer.GetMessSysParm("stored_expire_warn", string.Empty);
            if (string.IsNullOrEmpty(configStr)) return;
            // The parts of the setting are used as follows: [0] switches the remaining-days check
            // on, [1] is the day count and [2] is the message template.
            var configs = SIGfunc.ResolveSysValue(configStr);
            if (configs == null || configs.Length < 1) return;
            if (configs[0] == "1")//是否使用还剩指定天数功能
            {
                // With the switch on, a day count that TryInt turns into zero or less ends the
                // run; with it off, the value still goes to the lookup below unchecked.
                if (SIGfunc.TryInt(configs[1]) <= 0) return;//天数小于1，不处理
            }
            if (configs.Length < 3 || string.IsNullOrEmpty(configs[2])) return;//如果没有设置消息内容,或者消息内容为空
            var list = bllVipStored.FindStoredExpireWarnDay(SIGfunc.TryInt(configs[1]));
            if (list == null || 0 >= list.Count) return;
            // Transfers are added per SendType: "0" adds SMS, "1" adds WeChat and "2" adds both.
            // Any other value adds none, so both loops below skip every record.
            AdjustVipStoredExpireWarn(list, configs[2], this.ProductModel.SendType);
            foreach (var item in list)
            {
                if (item.MessTransfers != null && item.MessTransfers.Count > 0) VipStoredExpireWarnSend(item);
            }
            // Logging runs only after all sends, so each line shows the final status, including
            // NoneSend and SendFail.
            foreach (var item in list)
            {
                if (item.MessTransfers != null && item.MessTransfers.Count > 0)
                {
                    foreach (var trans in item.MessTransfers)
                    {
                        bllDataOfSqlServer.InsertLog(trans.Message, trans.MessNo, string.Format("计次充值到期提醒:单据号：{0},发送状态：{1},发送方式：{2}", item.StoredSheetNo, EnumHelper.GetEnumDescription(trans.SendStatus), EnumHelper.GetEnumDescription(trans.ReceiveType)), item.VipFullName);
                    }
                }
            }
        }

        /// <summary>
        /// Only transfers still in WaitSend are handled. If a message is already stored for the
        /// same sheet number and channel, the transfer is marked NoneSend instead of being sent
        /// again.
        /// </summary>
        private void VipStoredExpireWarnSend(Model.StoredExpireWarn item)
        {
            if (item.MessTransfers == null || item.MessTransfers.Count <= 0) return;

            foreach (var trans in item.MessTransfers)
            {
                //已发,不处理
                if (trans.SendStatus != CommonEnum.MessSendStatus.WaitSend) continue;
                //判断是否已经发送过
                if (this.messageBll.CountByStoredSended(item.StoredSheetNo, trans.ReceiveType,this.ServerName,this.DataBase,this.DbLogin,this.DbPassword) > 0)
                {
                    trans.SendStatus = CommonEnum.MessSendStatus.NoneSend; continue;
                }
                // send_flag holds the receive type as a number; send_flag_wx starts at "0".
                var messModel = new Model.mess_t_vip_message()
                {
                    oper_type = "O",
                    mess_type = "O",
                    send_flag = Convert.ToInt32(trans.ReceiveType).ToString(),
                    branch_no = item.VipBranchNo,
                    card_id = item.VipCardId,
                    send_flag_wx = "0",
                    oper_date = DateTime.Now,
                    flow_no = item.StoredSheetNo,
                    mess = trans.Message
                };
                if (trans.ReceiveType == CommonEnum.MessReceiveType.Sms)//短信发送
                {
                    var resultMsg = string.Empty;
                    // Only a successful SMS is stored, with send_flag_wx set to "1". A failed send
                    // stores nothing and marks the transfer SendFail.
                    if (sendMessage.SendMessageByJxt(trans.Message, trans.MessNo, out resultMsg))
                    {
                        trans.SendStatus = CommonEnum.MessSendStatus.Sended;
                        messModel.send_flag_wx = "1";
                        messageBll.Add(messModel,this.ServerName, this.DataBase, this.DbLogin, this.DbPassword);
                    }
                    else
                        trans.SendStatus = CommonEnum.MessSendStatus.SendFail;
                }
                else if (trans.ReceiveType == CommonEnum.MessReceiveType.WebChat)//微信
                {
                    // A WeChat transfer is only stored, with send_flag_wx "0", and its status is
                    // left as it was.
                    messageBll.Add(messModel, this.ServerName, this.DataBase, this.DbLogin, this.DbPassword);
                }
            }
        }

        private void AdjustVipStoredExpireWarn(List<Model.StoredExpireWarn> list, string message, string sendType = "0")
        {
            if (list == null || 0 >= list.Count) return;
            foreach (var item in list)
            {
                switch (sendType)
                {
                    case "0"://短信
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.Sms); break;
                    case "1"://微信
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.WebChat); break;
                    case "2"://两者并行
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.Sms);
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.WebChat);
                        break;
                }
            }
        }

        private void AdjustVipStoredExpireWarn(Model.StoredExpireWarn item, string message, CommonEnum.MessReceiveType sendType)
        {
            if (item.MessTransfers == null) item.MessTransfers = new List<Model.MessTransferContent>();
            // The recipient is the mobile number for SMS and the OpenId for WeChat; a null becomes
            // an empty string.
            var trans = new MessTransferContent()
            {
                ReceiveType = sendType,
                MessNo = sendType == CommonEnum.MessReceiveType.Sms ? (item.VipMobbile ?? string.Empty) : (item.VipOpenId ?? string.Empty),
                OriginMessage = message
            };
            this.ResolveContent(item, trans);
            item.MessTransfers.Add(trans);
        }

        private void ResolveContent(Model.StoredExpireWarn item, MessTransferContent info)
        {
            // SetParamtes fills the general placeholders from the card id first. The plan labels
            // below are replaced only when they appear. A null ExpireDate becomes an empty string;
            // otherwise it is written as yyyy/MM/dd HH:mm:ss.
            info.Message = this.dataOfSqlServer.SetParamtes(info.OriginMessage, string.Empty, string.Empty, item.VipCardId, 0, "");
            if (info.Message.Contains(MessageLabel.StoredName.Field)) info.Message = info.Message.Replace(MessageLabel.StoredName.Field, item.StoredPlanName);
            if (info.Message.Contains(MessageLabel.StoredExpireTime.Field)) info.Message = info.Message.Replace(MessageLabel.StoredExpireTime.Field, item.ExpireDate == null ? "" : item.ExpireDate.Value.ToString("yyyy/MM/dd HH:mm:ss"));
            if (info.Message.Contains(MessageLabel.StoredSheetNo.Field)) info.Message = info.Message.Replace(MessageLabel.StoredSheetNo.Field, item.StoredSheetNo);
        }
    }
}
