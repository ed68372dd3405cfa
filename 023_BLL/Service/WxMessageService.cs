using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Timers;
using EVMETOR.AutoMess_SOLDABEX;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;
using WxMessageSend.BLL.Comm;

namespace WxMessageSend
{
    /// <summary>
    /// Sends the notices of one product database: fills GlobalVar and the ProductDataInfo from
    /// its arguments, builds the product's plug-in and hangs its handlers on three timers: the
    /// notices every auto_time minutes, the decision-maker report every minute (it acts in the
    /// minute set in daysum) and the marketing run every 15 minutes.
    /// </summary>
    public class WxMessageService : ServiceBase
    {
        private readonly string[] args;
        private SendMessingBase product;
        private readonly Timer jugleTimer = new Timer(1000 * 60);
        private readonly Timer lsMarkTimer = new Timer(1000 * 60 * 15);

        public WxMessageService(string[] args)
        {
            this.args = args ?? new string[0];
            ServiceName = this.args.Length > 0 ? this.args[0] : "WxMessageSend";
        }

        /// <summary>
        /// "Key=Value;..." into a ProductDataInfo.
        /// </summary>
        public static ProductDataInfo ParseProductData(string param)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (param ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    values[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            Func<string, string> get = k => values.ContainsKey(k) ? values[k] : "";
            return new ProductDataInfo
            {
                ProductName = get("ProductName"),
                ProductId = SIGfunc.TryInt(get("ProductId")),
                ExampleName = get("ExampleName"),
                DBPort = get("DBPort"),
                DBName = get("DBName"),
                Account = get("Account"),
                Password = get("Password"),
                Product = get("Product")
            };
        }

        /// <summary>
        /// The plug-in of a product (the EProducts name).
        /// </summary>
        public static SendMessingBase CreateProduct(ProductDataInfo p)
        {
            switch ((p.Product ?? "").ToLower())
            {
                case "soldabex11":
                case "eshop5": return new ProductEshop5(p);
                case "eshop4": return new ProductEshop4(p);
                case "ishopfs":
                case "eshopfs": return new ProductIshopfs(p);
                case "ebeauty5": return new ProductEbeauty5(p);
                case "ebeauty5_5": return new ProductEbeauty55(p);
                case "eshopfs5": return new ProductEshopfs5(p);
                case "eweight5": return new ProductEweight5(p);
                case "brinoria6": return new ProductEykl(p);
                default: throw new ArgumentException("未知产品：" + p.Product);
            }
        }

        /// <summary>
        /// The product's codes and database into GlobalVar, the way the window sets them up.
        /// </summary>
        public static void SetGlobalVar(ProductDataInfo p)
        {
            string product = (p.Product ?? "").ToLower();
            GlobalVar.AppCode = product == "brinoria6" ? ProductInfo.ehopYYT6_DB_Name
                : product == "ebeauty5_5" ? Constant.ehop_EBEAUTY5_5_DB_Name
                : product == "ebeauty5" ? "eBeauty5"
                : product == "eshopfs" ? "ishopfs" : product;
            GlobalVar.AppName = p.ProductName;
            GlobalVar.ProductId = p.ProductId;
            GlobalVar.ServerName = string.IsNullOrEmpty(p.DBPort) ? p.ExampleName : p.ExampleName + "," + p.DBPort;
            GlobalVar.DataBase = p.DBName;
            GlobalVar.DbLogin = p.Account;
            GlobalVar.DbPassword = p.Password;
            p.AppCode = GlobalVar.AppCode;
            p.AppName = GlobalVar.AppName;

            GlobalVar.SendType = SIGfunc.GetSysParm("send_type", "0");
            GlobalVar.OnlySendWx = SIGfunc.GetSysParm("onlySendWx", "0") == "1";
            GlobalVar.Send_flag = GlobalVar.SendType == "1" ? "2" : "0";
            GlobalVar.Send_flag_wx = GlobalVar.SendType == "0" ? "2" : "0";
            p.SendType = GlobalVar.SendType;
            p.OnlySendWx = GlobalVar.OnlySendWx;
            p.Send_flag = GlobalVar.Send_flag;
            p.Send_flag_wx = GlobalVar.Send_flag_wx;
        }

        protected override void OnStart(string[] startArgs)
        {
            ProductDataInfo p = ParseProductData(startArgs != null && startArgs.Length > 1 ? startArgs[1] : args.Length > 1 ? args[1] : "");
            try
            {
                SetGlobalVar(p);
                product = CreateProduct(p);
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("服务" + ServiceName + "启动失败：" + ex.Message);
                throw;
            }
            product.ErrorTimerCanllbak.CallbackEvent += OnTimerMessage;

            int minutes = product.MessageAutoModel == null || product.MessageAutoModel.auto_time <= 0 ? 5 : product.MessageAutoModel.auto_time;
            ErrorLog.WriteOtherLog("main_run", string.Format("启动{0}短信|微信业务处理流程，每【{1}】分钟执行一次 时间：{2}" + Environment.NewLine,
                p.Product, minutes, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
            product._myTimer.Interval = 1000 * 60 * minutes;
            product._myTimer.Elapsed += OnNotices;
            product._myTimer.Start();
            jugleTimer.Elapsed += product.SendMessageToDecisionMaker;
            jugleTimer.Start();
            lsMarkTimer.Elapsed += product.SendMessageToLsMark;
            lsMarkTimer.Start();
        }

        protected override void OnStop()
        {
            if (product != null)
                product._myTimer.Stop();
            jugleTimer.Stop();
            lsMarkTimer.Stop();
        }

        /// <summary>
        /// One round of notices; the timer waits while it runs.
        /// </summary>
        private void OnNotices(object sender, ElapsedEventArgs e)
        {
            product._myTimer.Enabled = false;
            try
            {
                product.GetMessageInfo();
                foreach (TimeDel notice in product.GetNoticeTimeDels())
                {
                    try
                    {
                        notice.methodDel(sender, e);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.WriteErrorLog(notice.Name + "：" + ex.Message);
                    }
                }
                if (product.IsStart)
                {
                    ErrorLog.WriteOtherLog("main_run", "本轮有发送失败，下轮重新发送 时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine);
                    product.IsStart = false;
                }
            }
            finally
            {
                product._myTimer.Enabled = true;
            }
        }

        /// <summary>
        /// A plug-in asking to stop or start the notice timer.
        /// </summary>
        private void OnTimerMessage(object sender, ErrorClass.ErrorEventArgs e)
        {
            ErrorLog.WriteOtherLog("main_run", e._merssing + Environment.NewLine);
            if (e._type == "_myTimer")
                product._myTimer.Enabled = e._status != "Stop";
        }
    }
}
