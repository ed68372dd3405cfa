/*
 * Sends stored-value expiry reminders, reading its parameter through SIGfunc and its channel
 * choice from GlobalVar.SendType. VipStoredExpireWarn loads the records. The list overload of
 * AdjustVipStoredExpireWarn adds per-channel transfers, and ResolveContent fills their text.
 * VipStoredExpireWarnSend sends them and sets each status, and a last pass logs every transfer.
 * Each step reads what the previous one left on the records, so their order matters.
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
    public class SendMessageServiceImpl : BaseSendMessageService, ISendMessageService
    {
        private BLL.VipStoredBLL bllVipStored { get; set; }
        /// <summary>
        /// Supplies SetParamtes, which fills the general template placeholders in ResolveContent.
        /// </summary>
        private DataOfSqlServer dataOfSqlServer { get; set; }
        /// <summary>
        /// Its calls here take no connection arguments.
        /// </summary>
        private BLL.mess_t_vip_message messageBll { get; set; }


        /// <summary> 顶级服务 </summary>
        public SendMessageServiceImpl()
        {
            bllVipStored = new BLL.VipStoredBLL();
            dataOfSqlServer = new EVMETOR.AutoMess_SOLDABEX.BLL.DataOfSqlServer();
            messageBll = new BLL.mess_t_vip_message();
        }

        #region 计次充值到期提醒
        public void VipStoredExpireWarn()
        {
            var configStr = SIGfunc.GetMessSysParm("stored_expire_warn", string.Empty);
            if (string.IsNullOrEmpty(configStr)) return;
            var configs = SIGfunc.ResolveSysValue(configStr);
            if (configs == null || configs.Length < 1) return;
            // The parts of the setting are: [0] enables the day check, [1] is the day count and
            // [2] is the message template.
            if (configs[0] == "1")//是否使用还剩指定天数功能
            {
                if ( SIGfunc.TryInt(configs[1]) <= 0) return;//天数小于1，不处理
            }
            if (configs.Length < 3 || string.IsNullOrEmpty(configs[2])) return;//如果没有设置消息内容,或者消息内容为空
            // The TryInt result becomes the lookup's day count, whether or not the check above
            // ran.
            var list = bllVipStored.FindStoredExpireWarnDay(SIGfunc.TryInt(configs[1]));
            if (list == null || 0 >= list.Count) return;
            // "0", "1" and "2" choose SMS, WeChat or both. Any other value attaches no transfer,
            // which leaves nothing to send or log.
            AdjustVipStoredExpireWarn(list, configs[2], GlobalVar.SendType);
            foreach (var item in list)
            {
                if (item.MessTransfers != null && item.MessTransfers.Count > 0) VipStoredExpireWarnSend(item);
            }
            // Runs after all sending so the logged status is final.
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
        /// Transfers not in WaitSend are left alone. A transfer whose sheet number already has a
        /// stored message on that channel becomes NoneSend and is not sent.
        /// </summary>
        private void VipStoredExpireWarnSend(Model.StoredExpireWarn item)
        {
            if (item.MessTransfers == null || item.MessTransfers.Count <= 0) return;
            
            foreach (var trans in item.MessTransfers)
            {
                //已发,不处理
                if (trans.SendStatus != CommonEnum.MessSendStatus.WaitSend) continue;
                //判断是否已经发送过
                if (this.messageBll.CountByStoredSended(item.StoredSheetNo, trans.ReceiveType) > 0) 
                {
                    trans.SendStatus = CommonEnum.MessSendStatus.NoneSend; continue;
                }
                // The record copies the branch, card, sheet number and resolved text; send_flag is
                // the receive type as a number.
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
                    // On SMS success the transfer becomes Sended and the record is stored with
                    // send_flag_wx "1"; on failure it becomes SendFail and nothing is stored.
                    if (sendMessage.SendMessageByJxt(trans.Message, trans.MessNo, out resultMsg))
                    {
                        trans.SendStatus = CommonEnum.MessSendStatus.Sended;
                        messModel.send_flag_wx = "1";
                        messageBll.Add(messModel);
                    }
                    else
                        trans.SendStatus = CommonEnum.MessSendStatus.SendFail;
                }
                else if (trans.ReceiveType == CommonEnum.MessReceiveType.WebChat)//微信
                {
                    // WeChat transfers are stored with send_flag_wx "0" and keep their current
                    // status.
                    messageBll.Add(messModel);
                }
            }
        }

        private void AdjustVipStoredExpireWarn(List<Model.StoredExpireWarn> list, string message, string sendType="0")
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
            // The recipient is the mobile number for SMS and the OpenId otherwise; null values
            // become empty strings.
            var trans = new MessTransferContent()
            {
                 ReceiveType = sendType,
                 MessNo = sendType == CommonEnum.MessReceiveType.Sms ? (item.VipMobbile ?? string.Empty): (item.VipOpenId ?? string.Empty),
                 OriginMessage = message
            };
            this.ResolveContent(item, trans);
            item.MessTransfers.Add(trans);
        }

        private void ResolveContent(Model.StoredExpireWarn item, MessTransferContent info)
        {
            // SetParamtes fills the general placeholders first, using the card id. The plan name,
            // the expiry time and the sheet number are then swapped in only if their labels
            // appear. The expiry time is formatted yyyy/MM/dd HH:mm:ss and is empty when null.
            info.Message = this.dataOfSqlServer.SetParamtes(info.OriginMessage, string.Empty,string.Empty, item.VipCardId, 0, "");
            if (info.Message.Contains(MessageLabel.StoredName.Field)) info.Message = info.Message.Replace(MessageLabel.StoredName.Field, item.StoredPlanName);
            if (info.Message.Contains(MessageLabel.StoredExpireTime.Field)) info.Message = info.Message.Replace(MessageLabel.StoredExpireTime.Field, item.ExpireDate == null ? "" : item.ExpireDate.Value.ToString("yyyy/MM/dd HH:mm:ss"));
            if (info.Message.Contains(MessageLabel.StoredSheetNo.Field)) info.Message = info.Message.Replace(MessageLabel.StoredSheetNo.Field, item.StoredSheetNo);
        }
        #endregion
    }
}
