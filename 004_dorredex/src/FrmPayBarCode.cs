/*
 * Runs a modal dialog that charges a customer's phone barcode through an HTTPS payment gateway, or
 * refunds an earlier charge, and passes the outcome to the rest of the program through a local ini
 * file. GParam.PosOpStateStr picks the mode: "1" is a sale, and "0" is a refund that negates the
 * amount and submits itself on load. btnOk_Click checks the amounts, builds one PayInfo1 and hands
 * it to BarCodePay or BarCodeReturn. When the gateway reports that the customer is still paying,
 * BarCodePay loops through BarCodeQuery and BarCodeCancel with that same PayInfo1. Each gateway
 * call signs its fields with an MD5 mac, posts a form body and keeps the raw reply in
 * GParam.result, while _returnMoney, _returnMemo, _msgbox and _net carry state between the calls
 * until FrmPayBarCode_FormClosing writes the result out according to _isCancel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using daldevan;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using PubPromotionFunc.Commen;
using System.Net.Security;

namespace dorredex
{
    public partial class FrmPayBarCode : FrmChild
    {
        private delegate void RetDelegate();

        /// <summary>
        /// Amount the dialog reports back. btnOk_Click loads it from txtAmount, a completed payment
        /// or refund overwrites it with the amount the gateway was sent, and
        /// FrmPayBarCode_FormClosing writes it to the ini file.
        /// </summary>
        private decimal _returnMoney;
        /// <summary>
        /// Set at the start of every btnOk_Click and cleared only in FrmPayWay_KeyDown after an
        /// Enter-key submit returns, so Enter presses are ignored while it is set.
        /// </summary>
        private bool isBusy;
        private GParam.TradeStatus _trade_status = GParam.TradeStatus.NO_TRADE;
        /// <summary>
        /// Last status text left by BarCodeQuery, BarCodeCancel or BarCodeReturn. BarCodePay's
        /// cancel loop compares it with exact strings and shows it, so the wording of those
        /// messages is part of the control flow.
        /// </summary>
        private string _msgbox = "";
        /// <summary>
        /// For a sale this becomes orderNo + "/" + the gateway's ourTransNo. For a refund it keeps
        /// the remark box text set in btnOk_Click.
        /// </summary>
        private string _returnMemo = "";
        private string _out_trade_no = "";
        /// <summary>
        /// Cleared by BarCodeQuery when its request throws. BarCodePay and BarCodeCancel read it
        /// only to choose message wording.
        /// </summary>
        private bool _net=true;
        private string _flowNo = string.Empty;
        #region 属性

        /// <summary>
        /// Read-only view of _returnMemo for the code that opened the dialog. The same value is
        /// also written to the ini file on close.
        /// </summary>
        public string ReturnMemo
        {
            get { return _returnMemo; }
        }

        

        /// <summary>
        /// Read-only view of _returnMoney. It is 0 while a payment is still waiting for customer
        /// confirmation.
        /// </summary>
        public decimal ReturnMoney
        {
            get { return _returnMoney; }
        }

        #endregion

        /// <summary>
        /// 条码支付
        /// </summary>
        /// <param name="payAmt"></param>
        /// <param name="flowNo"></param>
        public FrmPayBarCode(decimal payAmt,string flowNo)
        {
            InitializeComponent();
            this.Text = "翼支付条码支付";
            lbTitle.Text = "翼支付条码支付";
            // In refund mode ("0") the amount is shown negated, so payAmt 25.5 gives "-25.50", and
            // barcode entry is disabled. btnOk_Click requires a negative amount and no barcode for
            // refunds.
            if (GParam.PosOpStateStr == "0")
            {
                txtBarCode.Enabled = false;
                txtPayMoney.Text = (-1.0m * payAmt).ToString("0.00");
                txtAmount.Text = (-1.0m * payAmt).ToString("0.00");
            }
            else
            {
                txtPayMoney.Text = payAmt.ToString("0.00");
                txtAmount.Text = payAmt.ToString("0.00"); 
            }
            this._flowNo = flowNo;
        }


        public FrmPayBarCode(string defaultPayWay, decimal payAmt, bool selectEnbale)
        {
            InitializeComponent();
            this.Text = "翼支付条码支付";
            lbTitle.Text = "翼支付条码支付";
            // This overload does not look at GParam.PosOpStateStr. It shows payAmt as given,
            // leaves barcode entry enabled and leaves _flowNo empty.
            txtPayMoney.Text = payAmt.ToString("0.00");
            txtAmount.Text = payAmt.ToString("0.00");
        }
        
        private void FrmTextInput_Load(object sender, EventArgs e)
        {
            // KeyPreview lets FrmPayWay_KeyDown see F1–F3, Enter and Esc even while a text box has
            // focus.
            KeyPreview = true;
            if (GParam.PosOpStateStr == "0")  //退款默认自动退款
            {
                // Refunds are submitted at once, before the dialog is shown. Their order numbers
                // come from GParam.AliFlowNo, so no user input is needed.
                btnOk_Click(sender, e);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            isBusy = true;
            lblMessage.Visible = false;//2016-03-23  为防止退费失败显示Message不正常添加一个VIsible属性
            bool yesNo = (GParam.PosOpStateStr == "1");    //用于判断调用哪个方法   true条码支付   false  退款
            string barcode = this.txtBarCode.Text.Trim();
            // Only sales require a barcode. Refunds skip this check and do not post the barcode
            // field.
            if (yesNo && string.IsNullOrEmpty(barcode))
            {
                lblMessage.Text = "手机条码不能为空！";
                lblMessage.Visible = true;
                txtBarCode.Focus();
                txtBarCode.SelectAll();
                return;
            }

            // The remark box is hidden, so this is normally empty. A successful payment later
            // replaces it, while a refund keeps it.
            _returnMemo = this.txtRemark.Text.ToString();
            _returnMoney = SIString.TryDec(this.txtAmount.Text.Trim());
            // Sign rule: sale amounts must be positive and refund amounts negative, which matches
            // how the constructor negates payAmt for refunds. The gateway later receives only the
            // absolute value.
            if (yesNo && _returnMoney <= 0)
            {
                lblMessage.Text = "销售翼支付付款金额不能小于等于0";
                lblMessage.Visible = true;
                txtAmount.Focus();
                txtAmount.SelectAll();
                return;
            }
            if (!yesNo && _returnMoney >= 0)
            {
                lblMessage.Text = "退货翼支付付款金额不能大于等于0";
                lblMessage.Visible = true;
                txtAmount.Focus();
                txtAmount.SelectAll();
                return;
            }
            // Comparing magnitudes makes the rule work for both signs. With a payable amount of
            // 50.00, an entry of 30.00 (or -30.00 when refunding) passes and 60.00 fails, so
            // partial payment is allowed but overpayment is not.
            if (Math.Abs(SIString.TryDec(this.txtPayMoney.Text.Trim())) < Math.Abs(_returnMoney))
            {
                lblMessage.Text = "翼支付付款金额不能大于应付金额" + txtPayMoney.Text.Trim() + "！";
                lblMessage.Visible = true;
                txtAmount.Focus();
                txtAmount.SelectAll();
                return;
            }
            try
            {
                #region 生成orderID和orderReqNo规则
                string flowno = GParam.FlowNo;
                Random rd1 = new Random();
                string rad1 = string.Empty;

                for (int i = 1; i <= 5; i++)
                {
                    rad1 += rd1.Next(9);
                }
                // The order number is the first six characters of GParam.UserPID, then the branch
                // number, GParam.FlowNo and five random digits. Each digit is 0–8 because
                // Random.Next(9) excludes 9. For example, "123456789", "01", "0005" and "40718"
                // give "12345601000540718". A UserPID shorter than six characters makes Substring
                // throw, and the catch below shows that error.
                string orderNo = GParam.UserPID.Substring(0, 6) + GParam.BranchNo + flowno+ rad1;
                #endregion

                PayInfo1 payinfo = new PayInfo1();
                payinfo.barcode = barcode;
                payinfo.merchantPwd = GParam.jykey;
                if (yesNo)
                {
                    // Every order field of a sale gets the same new number. A later BarCodeQuery
                    // (orderNo, orderReqNo) and BarCodeCancel (oldOrderNo, oldOrderReqNo,
                    // refundReqNo) therefore all refer to this one order.
                    payinfo.orderNo = orderNo;
                    payinfo.orderReqNo = orderNo; //微信支付交易单 原路退款时必须与原支付交易单保持一致
                    // 取消付款时撤销(BarCodeCancel)的就是本单
                    payinfo.oldOrderNo = orderNo;
                    payinfo.oldOrderReqNo = orderNo;
                    payinfo.refundReqNo = orderNo;
                    payinfo.refundReqDate = DateTime.Now.ToString("yyyyMMdd");
                    payinfo.transAmt = Math.Abs(_returnMoney);
                }
                else
                {
                    // GParam.AliFlowNo is expected as two parts split by '/': the original order
                    // number, then the refund request number. This is the same shape a successful
                    // payment leaves in ReturnMemo. Without a '/', flow[1] throws
                    // IndexOutOfRangeException, which the catch below shows.
                    string[] flow = GParam.AliFlowNo.Split(new char[] { '/' });
                    payinfo.oldOrderNo=flow[0];     //微信支付交易单 原路退款时必须与原支付交易单保持一致
                    payinfo.oldOrderReqNo=flow[0];        //被撤交易单号
                    payinfo.refundReqNo= flow[1];
                    payinfo.refundReqDate = DateTime.Now.ToString("yyyyMMdd");
                    payinfo.transAmt = Math.Abs(_returnMoney);
                    payinfo.bgUrl = "";
                }

                //有业务需求时做相应参数扩展
                payinfo.goodsName = "条码支付-" + GParam.Cus_Name;
                // All amounts are sent as magnitudes, so a refund entered as -20.00 goes out as
                // 20.00.
                payinfo.orderAmt = Math.Abs(_returnMoney);
                payinfo.productAmt = Math.Abs(_returnMoney);
                payinfo.attachAmt = 0;
                payinfo.merchantId = GParam.UserPID;
                payinfo.subMerchantId = "";
                payinfo.channel = "05";

                payinfo.busiType = "0000001";
                payinfo.orderDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                payinfo.storeId = GParam.BranchNo;
                payinfo.backUrl = "";
                payinfo.ledgerDetail = "";

                if (yesNo)
                {
                    // Both calls report their outcome themselves, either on lblMessage or by
                    // closing the dialog. btnOk_Click does nothing with BarCodeReturn's return
                    // value.
                    BarCodePay(payinfo);
                }
                else
                {
                    BarCodeReturn(payinfo, false);
                }
              
            }
            catch (Exception ex)
            {
                // Errors thrown while building payinfo end here. BarCodePay and BarCodeReturn
                // catch their own errors.
                MsgBox.Show(ex.Message);
            }
        }

        private void FrmPayWay_KeyDown(object sender, KeyEventArgs e)
        {
            // F1–F3 move to the amount, barcode and hidden remark boxes, and Esc runs the same
            // cancel path as the base form's Esc button.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    txtAmount.Focus();
                    txtAmount.SelectAll();
                    break;
                case Keys.F2:
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F3:
                    txtRemark.Focus();
                    txtRemark.SelectAll();
                    break;
                case Keys.Return:
                    // Enter in the amount box only moves on to the barcode box while barcode entry
                    // is enabled, which is sale mode. In refund mode, or from any other control,
                    // Enter submits.
                    if ((txtAmount.Focused)&&txtBarCode.Enabled)
                    {
                        txtBarCode.Focus();  
                    }
                    else
                    {
                        // isBusy is set inside btnOk_Click and cleared right after it returns.
                        // Enter presses that arrive while it is set are dropped.
                        if (isBusy)
                        {
                            return;
                        }
                        btnOk_Click(sender, e);
                        isBusy = false;
                    }
                    break;
                case Keys.Escape:
                    btnEsc_Click(sender, e);
                    break;
            }
        }

      
        public void BarCodePay(PayInfo1 payinfo)
        {
            try
            {
                #region request
                // Sends the sale to the placeOrder endpoint and acts on the reply. Status B closes
                // the dialog as paid. Status A starts the confirm-or-cancel loop below. Any other
                // outcome shows the gateway's error and keeps the dialog open, and the next try
                // builds a new order number.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GParam.GatewayUrl + "/barcode/placeOrder");
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // Adds RemoteCertificateValidate to the process-wide ServicePointManager callback.
                // That check passes only certificates with no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback +=new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                #endregion

                #region 加密
                // The mac is the MD5 of upper-case KEY=value pairs in this fixed order, with the
                // shared GParam.MD5Key appended last. Changing the order, the set of fields or the
                // amount format changes the mac.
                StringBuilder payParams = new StringBuilder();
                payParams.Append("MERCHANTID=").Append(payinfo.merchantId);
                payParams.Append("&ORDERNO=").Append(payinfo.orderNo);
                payParams.Append("&ORDERREQNO=").Append(payinfo.orderReqNo);
                payParams.Append("&ORDERDATE=").Append(payinfo.orderDate);
                payParams.Append("&BARCODE=").Append(payinfo.barcode);
                // Amounts are sent in whole cents, so 12.34 becomes 1234. Convert.ToInt32 rounds
                // half to even, so a three-decimal 12.345 becomes 1234.
                payParams.Append("&ORDERAMT=").Append(Convert.ToInt32(payinfo.orderAmt*100).ToString());
                payParams.Append("&KEY=").Append(GParam.MD5Key);
                payinfo.mac = MD5(payParams.ToString());
                #endregion

                #region 转换集合
                // The posted body uses lower-case field names with the same values plus the mac,
                // joined as key=value pairs. The counter i only keeps a '&' from being put before
                // the first pair.
                StringBuilder postData = new StringBuilder();
                int i = 0;
                //构造集合
                Dictionary<string, string> payParams2 = new Dictionary<string, string>();
                payParams2.Add("merchantId", payinfo.merchantId);
                payParams2.Add("subMerchantId", "");
                payParams2.Add("barcode", payinfo.barcode);
                payParams2.Add("orderNo", payinfo.orderNo);
                payParams2.Add("orderReqNo", payinfo.orderReqNo);
                payParams2.Add("channel", payinfo.channel);
                payParams2.Add("busiType", payinfo.busiType);
                payParams2.Add("orderDate", payinfo.orderDate);
                payParams2.Add("orderAmt", Convert.ToInt32(payinfo.orderAmt * 100).ToString());
                payParams2.Add("productAmt", Convert.ToInt32(payinfo.productAmt * 100).ToString());
                payParams2.Add("attachAmt", Convert.ToInt32(payinfo.attachAmt*100).ToString());
                payParams2.Add("goodsName", payinfo.goodsName);
                payParams2.Add("storeId", payinfo.storeId);
                payParams2.Add("backUrl", payinfo.backUrl);
                payParams2.Add("ledgerDetail",payinfo.ledgerDetail);
                payParams2.Add("mac",payinfo.mac);

                foreach (var pair in payParams2)
                {

                    if (i > 0)
                    {
                        postData.Append("&");
                    }
                    postData.AppendFormat("{0}={1}", pair.Key, pair.Value);
                    i++;
                }

                // ContentLength is set from the UTF-8 byte count rather than the string length,
                // and it has to be set before GetRequestStream opens the stream.
                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());
                #endregion

                request.ContentLength = data.Length;


                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                    {
                        // The raw body is kept in the shared GParam.result, which every gateway
                        // call in this form overwrites.
                        GParam.result = myStreamReader.ReadToEnd();
                    }
                }
                //格式化返回结果
                ReturnPayInfo1 ResultInfo = JsonConvert.DeserializeObject<ReturnPayInfo1>(GParam.result);
                //测试
                if (GParam.Iscs == "1")
                { 
                    // When GParam.Iscs is "1", the reply is ignored and the sale is recorded as
                    // paid with the fixed memo orderNo + "/123456". Because _isCancel is false,
                    // FrmPayBarCode_FormClosing saves it as paid.
                    _returnMoney = payinfo.orderAmt;
                    _returnMemo = payinfo.orderNo + "/123456";
                    _isCancel = false;
                    Close();
                    lblMessage.Text = "测试交易成功!";
                    lblMessage.Visible = true;
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    return;
                }
                if (ResultInfo != null)
                {
                    // success only says the gateway accepted the request. transStatus says whether
                    // the money actually moved.
                    if (ResultInfo.success.ToLower() == "true")   //交易请求成功
                    {
                        // Status B means paid. The memo becomes orderNo + "/" + ourTransNo, which
                        // is the two-part form the refund path later splits on '/'.
                        if (ResultInfo.result.transStatus.ToUpper() == "B")   //交易成功
                        {
                            _returnMoney = payinfo.orderAmt;
                            _returnMemo = payinfo.orderNo + "/" + ResultInfo.result.ourTransNo;
                            _isCancel = false;
                            Close();
                        }
                        else if (ResultInfo.result.transStatus.ToUpper() == "A") 	        //用户支付中,需要输入密码
                        {
                            _returnMoney = 0;      //当需要等待时设置支付金额为0
                            _returnMemo = "";      //将备注情况
                            var ts = "需要等待客户确认付款!" + Environment.NewLine + "是：确认客户已付款。" + Environment.NewLine + "否：取消付款。";
                            // _net is read once to pick the prompt text and is then reset. A
                            // network error met by BarCodeQuery inside the loop does not change
                            // this prompt.
                            if (!_net)
                            {
                                ts = "需要等待客户确认付款(检测到网络异常)!" + Environment.NewLine + "是：确认客户已付款。" + Environment.NewLine + "否：取消付款。";
                            }
                            bool isCancle = false;
                             _net=true;
                            DialogResult yn;
                            // Yes ends the loop only when BarCodeQuery then reports status B,
                            // which also fills _returnMoney and _returnMemo; otherwise the prompt
                            // repeats. No queries first. If the order is unpaid it is reversed. If
                            // it turns out to be paid, a warning is shown and the loop ends
                            // uncancelled, so the dialog closes as paid.
                            do
                            {
                                yn = MsgBox.ShowYesNo(ts);
                                if (DialogResult.No == yn)
                                {
                                    isCancle = false;          //取消前默认先赋值为未取消
                                    if (!BarCodeQuery(payinfo))
                                    {
                                        // Retries the reversal until it succeeds, the gateway
                                        // refuses it ("交易取消"), or the cashier answers No after a
                                        // network or service message. Every one of these exits
                                        // then marks the sale as cancelled.
                                        while(true)
                                        {
                                            _msgbox = "";
                                            if (BarCodeCancel(payinfo))
                                            {
                                                isCancle = true;
                                                break;
                                            }
                                            else if (_msgbox == "交易取消")
                                            {
                                                isCancle = true;
                                                break;
                                            }
                                            else if (_msgbox.Length > 0)
                                            {
                                                DialogResult yn2 = MsgBox.ShowYesNo(_msgbox + "是否继续？");
                                                if (DialogResult.No == yn2)
                                                    break;
                                            }
                                        }
                                        isCancle = true;                                                                          //设置取消成功
                                    }
                                    else                                                                                        //被取消前交易已经结束
                                    {
                                        _msgbox = "翼支付已经支付成功！不允许取消付款，如要取消付款请按退货流程处理！";
                                        MsgBox.Show(_msgbox);
                                        break;
                                    }
                                }
                                if (isCancle)
                                {
                                    break;
                                }
                            } while (yn != DialogResult.Yes || !BarCodeQuery(payinfo));

                            // A cancelled sale keeps the dialog open with the last status message
                            // and _returnMoney at 0, so another barcode can be tried. Otherwise
                            // the confirmed payment is saved on close.
                            if (isCancle)
                            {
                                this.lblMessage.Text = _msgbox;
                                lblMessage.Visible = true;
                                txtBarCode.Focus();
                                txtBarCode.SelectAll();
                            }
                            else
                            {
                                _isCancel = false;
                                Close();
                            }
                        }
                        else
                        {
                            // Any status other than A or B is treated as a failed payment, and the
                            // dialog stays open for another try.
                            this.lblMessage.Text = "支付失败，失败原因:" + ResultInfo.errorMsg;
                            lblMessage.Visible = true;
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                        }
                    }
                    else
                    {
                        this.lblMessage.Text = "支付失败，失败原因:" + ResultInfo.errorMsg;
                        lblMessage.Visible = true;
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                    }
                }
                else
                {
                    // An empty reply body deserializes to null with Json.NET and ends up here.
                    this.lblMessage.Text = "支付失败，失败原因:未能连接到服务。";
                    lblMessage.Visible = true;
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
              
            }
            catch (Exception ex)
            {
                // Network errors, replies that are not JSON and replies whose success or
                // transStatus field is missing all end here.
                this.lblMessage.Text = "支付失败" + ex.Message;
                lblMessage.Visible = true;
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }
        //退款操作
        public bool BarCodeReturn(PayInfo1 payinfo,bool issale)
        {
            // Posts a refund to commonRefund and returns true when the gateway's success flag is
            // "true". With issale false, which is the refund flow from btnOk_Click, success closes
            // the dialog and records the refunded amount. With issale true it only shows a
            // message. Every failure also stores its text in _msgbox.
            bool returnResult = false;
            try
            {
                #region request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GParam.GatewayUrl + "/refund/commonRefund");
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                ServicePointManager.ServerCertificateValidationCallback +=new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                #endregion

                #region 退款加密方法
                // The refund mac includes the merchant password and LEDGERDETAIL, which the
                // payment mac does not. The fields must stay in this order.
                StringBuilder payParams = new StringBuilder();
                payParams.Append("MERCHANTID=").Append(payinfo.merchantId);
                payParams.Append("&MERCHANTPWD=").Append(payinfo.merchantPwd);
                payParams.Append("&OLDORDERNO=").Append(payinfo.oldOrderNo);
                payParams.Append("&OLDORDERREQNO=").Append(payinfo.oldOrderReqNo);
                payParams.Append("&REFUNDREQNO=").Append(payinfo.refundReqNo);
                payParams.Append("&REFUNDREQDATE=").Append(payinfo.refundReqDate);
                payParams.Append("&TRANSAMT=").Append(Convert.ToInt32(payinfo.transAmt*100).ToString());
                payParams.Append("&LEDGERDETAIL=").Append(payinfo.ledgerDetail);
                payParams.Append("&KEY=").Append(GParam.MD5Key);
                payinfo.mac = MD5(payParams.ToString());
               #endregion

                #region 集合 发送
                StringBuilder postData = new StringBuilder();
                int i = 0;
                //构造集合 退款是不要门店号
                Dictionary<string,string> payParams2=new Dictionary<string,string>();
                payParams2.Add("merchantId",payinfo.merchantId);
                payParams2.Add("subMerchantId", "");
                payParams2.Add("merchantPwd",payinfo.merchantPwd);
                payParams2.Add("oldOrderNo",payinfo.oldOrderNo);
                payParams2.Add("oldOrderReqNo",payinfo.oldOrderReqNo);
                payParams2.Add("refundReqNo",payinfo.refundReqNo);
                payParams2.Add("refundReqDate",payinfo.refundReqDate);
                payParams2.Add("transAmt", Convert.ToInt32(payinfo.transAmt * 100).ToString());
                payParams2.Add("channel", payinfo.channel);
                payParams2.Add("ledgerDetail",payinfo.ledgerDetail);
                payParams2.Add("mac",payinfo.mac);
                // bgUrl is posted but is not part of the mac.
                payParams2.Add("bgUrl", "");

                foreach (var pair in payParams2)
                {

                    if (i > 0)
                    {
                        postData.Append("&");
                    }
                    postData.AppendFormat("{0}={1}", pair.Key, pair.Value);
                    i++;
                }


                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());

                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                    {
                        GParam.result = myStreamReader.ReadToEnd();
                    }
                }
                #endregion

                //格式化返回结果
                ReturnPayInfo1 ResultInfo = JsonConvert.DeserializeObject<ReturnPayInfo1>(GParam.result);
                if (ResultInfo != null)
                {

                    if (ResultInfo.success.ToLower() == "true")   //交易请求成功
                    {
                        if (!issale)
                        {
                            // ReturnMoney becomes the positive magnitude, so a refund entered as
                            // -20.00 reports 20.00.
                            _returnMoney = payinfo.transAmt;
                            _isCancel = false;
                            Close();
                        }
                        else 
                        { 
                             this.lblMessage.Text = "退款成功";
                             _msgbox = this.lblMessage.Text;
                             this.lblMessage.Visible = true;
                        }
                        returnResult = true;
                    }
                    else
                    {
                        this.lblMessage.Text = "退款失败，失败原因:" + ResultInfo.errorMsg;
                        _msgbox = this.lblMessage.Text;
                        lblMessage.Visible = true;
                    }
                }
                else
                {
                    this.lblMessage.Text = "退款失败，失败原因:未能连接到服务。";
                    _msgbox = this.lblMessage.Text;
                    lblMessage.Visible = true;
                }

                return returnResult;
            }
            catch (Exception ex)
            {
                // With issale false the exception text goes to a message box and the dialog stays
                // open. Either way the method returns false.
                if (!issale)
                {
                    MsgBox.Show(ex.Message);
                }
                else
                {
                    this.lblMessage.Text =  "网络异常！";
                    _msgbox = this.lblMessage.Text;
                    this.lblMessage.Visible = true;
                }
            }
            return returnResult;
        }
        
        private void txtAmount_Click(object sender, EventArgs e)
        {
            this.txtAmount.SelectAll();
        }

        private void FrmPayBarCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the result to the caller through the "Daldevan" section of GParam.IniFile. A
            // cancelled dialog writes PayFlag "0", an empty memo and "0.00". Otherwise it writes
            // PayFlag "1" with the memo and amount, for example "12345601000540718/T0001" and
            // "12.34".
            if (_isCancel)
            {
                GInit.SetLocalSysParam("Daldevan", "PayFlag", "0", GParam.IniFile);
                GInit.SetLocalSysParam("Daldevan", "ReturnMemo", "", GParam.IniFile);
                GInit.SetLocalSysParam("Daldevan", "ReturnMoney", "0.00", GParam.IniFile);
            }
            else
            {
                GInit.SetLocalSysParam("Daldevan", "PayFlag", "1", GParam.IniFile);
                GInit.SetLocalSysParam("Daldevan", "ReturnMemo", _returnMemo, GParam.IniFile);
                GInit.SetLocalSysParam("Daldevan", "ReturnMoney", _returnMoney.ToString(), GParam.IniFile);
             }
        }
        #region 实现异常交易情况
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="payinfo"></param>
        public bool BarCodeQuery(PayInfo1 payinfo)
        {
            // Asks queryOrder for the order's state and returns true only for status B; in that
            // case it fills _returnMoney and _returnMemo the same way a direct payment does.
            // Statuses C, G and A set _trade_status and a message but return false. A reply whose
            // success is not "true", or a null reply, returns false and leaves _msgbox unchanged.
            bool isSuccessful = false;
            try
            {
                #region request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GParam.GatewayUrl + "/query/queryOrder");
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                ServicePointManager.ServerCertificateValidationCallback +=new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                #endregion

                #region 加密方法
                StringBuilder payParams = new StringBuilder();
                payParams.Append("MERCHANTID=").Append(payinfo.merchantId);
                payParams.Append("&ORDERNO=").Append(payinfo.orderNo);
                payParams.Append("&ORDERREQNO=").Append(payinfo.orderReqNo);
             
                // The orderDate that is signed and posted is today's date in yyyyMMdd form, not
                // payinfo.orderDate's full yyyyMMddHHmmss timestamp.
                payParams.Append("&ORDERDATE=").Append(DateTime.Now.ToString("yyyyMMdd"));

                payParams.Append("&KEY=").Append(GParam.MD5Key);
                // Each call writes its own mac into payinfo.mac, so the same PayInfo1 can go
                // through query and cancel calls in any order.
                payinfo.mac = MD5(payParams.ToString());
                #endregion

                #region 转换集合 发送
                StringBuilder postData = new StringBuilder();
                int i = 0;
                //构造集合
                Dictionary<string, string> payParams2 = new Dictionary<string, string>();
                payParams2.Add("merchantId",payinfo.merchantId);
                payParams2.Add("orderNo", payinfo.orderNo);
                payParams2.Add("orderReqNo", payinfo.orderReqNo);
               
                payParams2.Add("orderDate", DateTime.Now.ToString("yyyyMMdd"));
               
                payParams2.Add("mac", payinfo.mac);

                foreach (var pair in payParams2)
                {
                    if (i > 0)
                    {
                        postData.Append("&");
                    }
                    postData.AppendFormat("{0}={1}", pair.Key, pair.Value);
                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());

                request.ContentLength = data.Length;


                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                    {
                        GParam.result = myStreamReader.ReadToEnd();
                    }
                }
                #endregion

                //格式化返回结果
                ReturnQueryInfo1 ResultInfo = JsonConvert.DeserializeObject<ReturnQueryInfo1>(GParam.result);
                if (ResultInfo != null)
                {
                    if (ResultInfo.success.ToLower() == "true")
                    {
                        if (ResultInfo.result.transStatus.ToUpper() == "C" || ResultInfo.result.transStatus.ToUpper() == "G")   //C 为交易关闭，G为失效
                        {
                            _trade_status = GParam.TradeStatus.TRADE_CLOSED;
                            _msgbox = "交易已关闭，支付失败！";
                        }
                        else if (ResultInfo.result.transStatus.ToUpper() == "A")           //A为未支付
                        {
                            _trade_status = GParam.TradeStatus.TRADE_BUSY;
                            _msgbox = "交易正在处理！";
                        }
                        else if (ResultInfo.result.transStatus.ToUpper() == "B")      //支付成功
                        {
                            _returnMoney = payinfo.orderAmt;
                            _returnMemo = payinfo.orderNo + "/" + ResultInfo.result.ourTransNo;
                            _trade_status = GParam.TradeStatus.TRADE_SUCCESS;
                            isSuccessful = true;            //表明查询成功
                            //查询成功支付成功父方法直接 关闭窗体
                        }
                    }
                    else
                    {
                        isSuccessful = false;
                    }
                }
            }
            catch (Exception ex)            //用于网络异常等因素时抓取异常
            {
                // Leaves isSuccessful false. Clearing _net changes the wording BarCodeCancel uses
                // after a successful reversal.
                _msgbox = "网络异常！";
                _net = false;
            }
            return isSuccessful;
        }
        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="payinfo"></param>
        public bool BarCodeCancel(PayInfo1 payinfo)
        {
            // This reverses an order. It returns true on a success reply. A non-success reply sets
            // "交易取消", which the caller treats as finished. A thrown error sets "网络异常！", which
            // makes the caller ask whether to retry. A null reply sets a failure message, which
            // also makes the caller ask whether to retry.
            bool issucessful = false;
            try
            {
                #region request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GParam.GatewayUrl + "/reverse/reverse");
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                ServicePointManager.ServerCertificateValidationCallback +=new RemoteCertificateValidationCallback(RemoteCertificateValidate);
                #endregion

                #region 加密方法
                // The reversal mac has the same fields as the refund mac, minus LEDGERDETAIL. For
                // a sale, the old-order and refund fields all hold the sale's own order number.
                StringBuilder payParams = new StringBuilder();
                payParams.Append("MERCHANTID=").Append(payinfo.merchantId);
                payParams.Append("&MERCHANTPWD=").Append(payinfo.merchantPwd);
                payParams.Append("&OLDORDERNO=").Append(payinfo.oldOrderNo);
                payParams.Append("&OLDORDERREQNO=").Append(payinfo.oldOrderReqNo);
                payParams.Append("&REFUNDREQNO=").Append(payinfo.refundReqNo);
                payParams.Append("&REFUNDREQDATE=").Append(payinfo.refundReqDate);
                payParams.Append("&TRANSAMT=").Append(Convert.ToInt32(payinfo.transAmt * 100).ToString());
                payParams.Append("&KEY=").Append(GParam.MD5Key);
                payinfo.mac = MD5(payParams.ToString());
                #endregion



                #region 转换集合 发送
                int i = 0;

                Dictionary<string, string> payParams2 = new Dictionary<string, string>();
                payParams2.Add("merchantId", payinfo.merchantId);
                payParams2.Add("subMerchantId", "");
                payParams2.Add("merchantPwd", payinfo.merchantPwd);
                payParams2.Add("oldOrderNo", payinfo.oldOrderNo);
                payParams2.Add("oldOrderReqNo", payinfo.oldOrderReqNo);
                payParams2.Add("refundReqNo", payinfo.refundReqNo);
                payParams2.Add("refundReqDate", payinfo.refundReqDate);
                payParams2.Add("transAmt", Convert.ToInt32(payinfo.transAmt * 100).ToString());
                payParams2.Add("channel", payinfo.channel);
                payParams2.Add("mac", payinfo.mac);


                StringBuilder postData = new StringBuilder();

                foreach (var pair in payParams2)
                {

                    if (i > 0)
                    {
                        postData.Append("&");
                    }
                    postData.AppendFormat("{0}={1}", pair.Key, pair.Value);
                    i++;
                }


                byte[] data = Encoding.UTF8.GetBytes(postData.ToString());

                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream myResponseStream = response.GetResponseStream())
                {
                    using (StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8))
                    {
                        GParam.result = myStreamReader.ReadToEnd();
                    }
                }
                #endregion

                //格式化返回结果
                ReturnPayInfo1 ResultInfo = JsonConvert.DeserializeObject<ReturnPayInfo1>(GParam.result);
                if (ResultInfo != null)
                {
                    if (ResultInfo.success.ToLower() == "true")   //交易请求成功
                    {
                        // _net only changes the success wording here. BarCodePay's loop stops
                        // retrying on either message.
                        _trade_status = GParam.TradeStatus.TRADE_CLOSED;
                        if (!_net)
                        {
                            _msgbox = "检测到网络异常，交易撤销已经成功，请重新交易！";
                        }
                        else {
                            _msgbox = "交易撤销成功";
                        }
                        issucessful = true;
                     }
                    else 
                    {
                        _msgbox = "交易取消";
                        issucessful = false;
                    }
                }
                else
                {
                    _msgbox = "交易撤销失败，失败原因:未能连接到服务。";
                }
            }
            catch (Exception ex)            //用于网络异常会报错
            { 
                _msgbox = "网络异常！";
            }
            return issucessful;
        }
        #endregion

        private void FrmPayBarCode_Shown(object sender, EventArgs e)
        {
          
        }
        
        public static string MD5(string encryptString)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework, so the bytes of any
            // non-ASCII text in the signed string depend on the machine's settings.
            byte[] result = Encoding.Default.GetBytes(encryptString);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(result);
            //BitConverter转换出来的字符串会在每个字符之间插入一个'-'字符，需要去除之。
            string md5Inst = BitConverter.ToString(output).Replace("-", "");
            return md5Inst;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The picture acts as a second cancel button.
            btnEsc_Click(sender, e);
        }
        /// <summary>
        /// 证书验证方法 仅接受校验无误的证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cert"></param>
        /// <param name="chain"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static bool RemoteCertificateValidate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors error)
        {
            // Any name mismatch, chain problem or missing certificate rejects the connection. The
            // request then throws, and the calling method's catch handles it.
            return error == SslPolicyErrors.None;
        }

    }
}
