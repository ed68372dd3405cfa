/*
 * Loads, saves and applies the settings for two groups of member SMS reminders: a reminder that
 * sends item usage instructions after a purchase, and a set of store-visit reminders. Settings are
 * kept as system parameters. Each one is either a plain "1"/"0" flag or "flag/text", where the
 * text is a message template that the picker dialog can fill in. The send method reads the
 * item-instructions setting, queries purchases in a time window and fills the template for each
 * row. It then sends an SMS and, on success, updates the status and writes a log. Send errors are
 * logged and the shared _myTimer is started again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.BLL;


namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        #region 会员买单会员自动发送商品使用说明短信提醒
        /// <summary>
        /// 会员买单会员自动发送商品使用说明短信提醒
        /// </summary>
        /// <param name="dtSetting">参数设置Db.DataTable</param>
        /// <param name="saveStartSendTiem">保存开始发送时间</param>
        /// <param name="saveEndSendTiem">保存结束发送时间</param>
        private void sendMessageToCustomerPartVipItemInstructions(DataTable dtSetting, DateTime saveStartSendTiem, DateTime saveEndSendTiem)
        {
            string methodName = "会员买单后自动发送商品使用说明短信提醒";
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), methodName));

                // The vafunc_19 switch gates the whole method. Only a stored "0" turns it off.
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }

                DataTable dt = new System.Data.DataTable(); ;

                // Only row 0 of dtSetting is read. Splitting with a count of 2 cuts at the first
                // '/' only, so "1/a/b" gives ["1", "a/b"] and the template may itself contain '/'.
                string strVipItemInstructions = dtSetting.Rows[0]["vip_iteminstructions"].ToString();
                string[] arrayVipItemInstructions = strVipItemInstructions.Split(new char[] { '/' }, 2);
                if (arrayVipItemInstructions[0].ToString().Equals("1"))
                {
                    // The window bounds are passed as DateTime.ToString() text, which follows the
                    // current culture's format. The allsalehh setting is passed as an int, with 12
                    // as the fallback argument to TryInt.
                    dt = bllDataOfSqlServer.GetVipConsumeItemInstructions(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(dtSetting.Rows[0]["allsalehh"], 12));

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // Rows whose mobile is empty or only whitespace are skipped without any
                        // log entry.
                        if (mobile.Trim() == "") continue;

                        string flowID = dt.Rows[i]["flow_id"].ToString();
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        string vipName = dt.Rows[i]["vip_name"].ToString();
                        string itemName = dt.Rows[i]["item_name"].ToString().Trim();
                        string itemInstructions = dt.Rows[i]["item_instructions"].ToString().Trim();


                        // The template first goes through SetParamtes with the mobile and card id.
                        // Then both item placeholders are replaced wherever they occur.
                        // "#item_name" is not a prefix of "#item_instructions", so the order of
                        // the two Replace calls does not matter.
                        string messText = bllDataOfSqlServer.SetParamtes(arrayVipItemInstructions[1].ToString(), mobile, "", cardId, 0, "");
                        messText = messText.Replace("#item_name", itemName);
                        messText = messText.Replace("#item_instructions", itemInstructions);

                        try
                        {
                            // The SMS is skipped only when all three hold: OnlySendWx is set,
                            // SendType is "2", and the card has an OpenID.
                            if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardId)))
                            {
                                // Any SendType other than "0" or "2" makes this method send
                                // nothing.
                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                {
                                    string error = string.Empty;
                                    // The status and the log are written only after a successful
                                    // send. A failed send logs its error text and is not retried.
                                    if (sendMessage.SendMessageByJxt(messText, mobile, out error))
                                    {
                                        bllDataOfSqlServer.UpdateStatus1(cardId, flowID, messText);
                                        bllDataOfSqlServer.InsertLog(messText.ToString(), mobile, methodName, vipName, cardId);
                                    }
                                    else
                                    {
                                        writeErrorLog(methodName, error);
                                    }
                                }
                            }
                        }
                        catch (Exception sendError)
                        {
                            // A failure here covers only this row: the stack trace is logged, the
                            // timer is started, and the loop goes on to the next row.
                            writeErrorLog(methodName, sendError.StackTrace);
                            _myTimer.Start();
                        }
                    }
                }
            }
            catch (Exception errorContext)
            {
                // An error outside the per-row try, such as one in the query or the template
                // setup, ends the whole run.
                writeErrorLog(methodName, errorContext.StackTrace);
                _myTimer.Start();
            }
        }
        /// <summary>
        /// 设置界面 会员买单会员自动发送商品使用说明短信提醒
        /// </summary>
        private void setUiByDataBasePartItemInstructionsSetting()
        {
            // The fallback "/" makes a missing parameter split into ["", ""], which leaves the
            // text empty and the box unchecked.
            string v_item_instructions = SIGfunc.GetMessSysParm("vip_iteminstructions", "/");
            string[] v_param = v_item_instructions.Split(new char[] { '/' }, 2);
            txtVipItemInstructions.Text = v_param[1].ToString();
            // The box is checked only for an exact "1".
            cbxVipItemInstructions.Checked = "1".Equals(v_param[0].ToString()) ? true : false;
        }
        /// <summary>
        /// 会员买单会员自动发送商品使用说明短信提醒 设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVipItemInstructions_Click(object sender, EventArgs e)
        {
            // A new picker is made on each click, so the handler is attached once per dialog. The
            // text box is filled only if the dialog raises DataArrivalEvent while it is shown
            // modally.
            var frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_btnVipItemInstructions);
            frmInput.ShowDialog();
        }
        /// <summary>
        /// user choice
        /// </summary>
        /// <param name="msg"></param>
        private void frmInput_btnVipItemInstructions(string msg)
        {
            txtVipItemInstructions.Text = msg;
        }
        #endregion
        /// <summary>
        /// 是否开启人脸功能
        /// </summary>
        /// <returns></returns>
        private bool IsFaceFuncOn()
        {
            // The face feature counts as on only for an exact "1". The fallback is "0".
            string strValue = SIGfunc.GetSysParm("is_UseFace", "0");
            return strValue.Equals("1");
        }
        private void setUiByDataBasePartStoreSetting()
        {
            {
                // vip_comein and vipcome_man use the "flag/text" layout with a "/" fallback.
                // vip_discounts and vipoften_man are plain flags with a "0" fallback.
                string v_vip_comein = SIGfunc.GetMessSysParm("vip_comein", "/");
                string[] v_param = v_vip_comein.Split(new char[] { '/' }, 2);
                txtStoreSendVipMsg.Text = v_param[1].ToString();
                cbxStoreSendVipMsg.Checked = "1".Equals(v_param[0].ToString()) ? true : false;

                string v_vip_discounts = SIGfunc.GetMessSysParm("vip_discounts", "0");
                cbxStoreSendVipProMsg.Checked = "1".Equals(v_vip_discounts.ToString()) ? true : false;

                string v_vipcome_man = SIGfunc.GetMessSysParm("vipcome_man", "/");
                string[] v_param2 = v_vipcome_man.Split(new char[] { '/' }, 2);
                txtStoreSendSaleManMsg.Text = v_param2[1].ToString();
                cbxStoreSendSaleManMsg.Checked = "1".Equals(v_param2[0].ToString()) ? true : false;

                string v_vipoften_man = SIGfunc.GetMessSysParm("vipoften_man", "0");
                cbxStoreSendSaleManClsMsg.Checked = "1".Equals(v_vipoften_man.ToString()) ? true : false;
            }
        }
        private void SaveParamPartStoreSetting()
        {
            // When the face feature is off, nothing is written and the stored values stay as they
            // were.
            if (!IsFaceFuncOn())
            {
                return;
            }
            // Saved in the same "flag/text" layout that setUiByDataBasePartStoreSetting splits on
            // its first '/'. A '/' typed into the text stays in the stored value and is shown again
            // as typed.
            SIGfunc.SetMessSysParm("vip_comein", string.Format("{0}/{1}", cbxStoreSendVipMsg.Checked ? "1" : "0", txtStoreSendVipMsg.Text.ToString().Trim()));
            // Plain flags are stored as "1" or "0" without a text part, matching how
            // setUiByDataBasePartStoreSetting reads them.
            SIGfunc.SetMessSysParm("vip_discounts", cbxStoreSendVipProMsg.Checked ? "1" : "0");
            SIGfunc.SetMessSysParm("vipcome_man", string.Format("{0}/{1}", cbxStoreSendSaleManMsg.Checked ? "1" : "0", txtStoreSendSaleManMsg.Text.ToString().Trim()));
            SIGfunc.SetMessSysParm("vipoften_man", cbxStoreSendSaleManClsMsg.Checked ? "1" : "0");
        }
        /// <summary>
        /// Works the same way as btnVipItemInstructions_Click, with the chosen text going into
        /// txtStoreSendVipMsg.
        /// </summary>
        private void btnStoreSendVipMsg_Click(object sender, EventArgs e)
        {
            var frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(txtStoreSendVipMsg_DataArrivalEventHandler);
            frmInput.ShowDialog();
        }
        private void txtStoreSendVipMsg_DataArrivalEventHandler(string msg)
        {
            txtStoreSendVipMsg.Text = msg;
        }

        /// <summary>
        /// Same picker pattern. The chosen text goes into txtStoreSendSaleManMsg.
        /// </summary>
        private void btnStoreSendSaleManMsg_Click(object sender, EventArgs e)
        {
            var frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(txtStoreSendSaleManMsg_Click);
            frmInput.ShowDialog();

        }
        private void txtStoreSendSaleManMsg_Click(string msg)
        {
            txtStoreSendSaleManMsg.Text = msg;
        }
        /// <summary>
        /// 是否开启营销功能
        /// </summary>
        /// <returns></returns>
        public bool IsVafunc19on()
        {
            string curValue = SIGfunc.GetSysParm("vafunc_19", "0");
            // Any stored value other than "0", for example "1" or "2", counts as on.
            bool result = curValue.Equals("0");
            return !result;
        }
        /// <summary>
        /// 重设门店管理界面
        /// </summary>
        public void ResetStoreUI()
        {
            #region 会员到店短信提醒、老会员营销短信提醒、会员到店优惠产品通知、会员买单后短信通知

            // This method only disables controls. Calling it again after a feature is switched on
            // does not enable them again.
            if (!IsFaceFuncOn())
            {
                DisableControls(labStoreSendSaleManClsMsg);
                DisableControls(labStoreSendSaleManMsg); ;
                DisableControls(labStoreSendVipMsg);
                DisableControls(labStoreSendVipProMsg);

                DisableControls(cbxStoreSendSaleManClsMsg);
                DisableControls(cbxStoreSendSaleManMsg);
                DisableControls(cbxStoreSendVipMsg);
                DisableControls(cbxStoreSendVipProMsg);

                DisableControls(txtStoreSendSaleManMsg);
                DisableControls(txtStoreSendVipMsg);

                DisableControls(btnStoreSendSaleManMsg);
                DisableControls(btnStoreSendVipMsg);
            }

            #endregion

            #region 会员买单会员自动发送商品使用说明短信提醒

            // The marking-send controls are disabled together with the item-instructions controls,
            // under the same vafunc_19 switch.
            if (!IsVafunc19on())
            {
                DisableControls(labVipItemInstructions);
                DisableControls(cbxVipItemInstructions);
                DisableControls(txtVipItemInstructions);
                DisableControls(btnVipItemInstructions);

                DisableControls(lblMarkingSend);
                DisableControls(cbxMarkingSend);
                DisableControls(tbMarkingSend);
                DisableControls(btnMarkingSend);
            }

            #endregion

            #region 消费赠送积分
            // The points controls stay enabled only when AppCode matches one of the four product
            // codes listed.
            if (GlobalVar.AppCode != ProductInfo.ehopYYT6_DB_Name
                && GlobalVar.AppCode != ProductInfo.ehopESHOP5_DB_Name
                && GlobalVar.AppCode != ProductInfo.ehopEWEIGHT5_DB_Name
                && GlobalVar.AppCode != ProductInfo.ehopEBEAUTY5_DB_Name)
            {
                DisableControls(cbxPlusVip);
                DisableControls(labPlusVip);
                DisableControls(txtPlusVip);
                DisableControls(btnPlusVip);

                DisableControls(cbxPlusVipLess);
                DisableControls(labPlusVipLess);
                DisableControls(labPlusVipLess2);
                DisableControls(txtPlusVipLess);
                DisableControls(txtPlusVipLess2);
                DisableControls(btnPlusVipLess);
            }
            #endregion

        }
        /// <summary>
        /// The walk is depth first: every child, grandchild and so on gets Enabled = false before
        /// the control itself does.
        /// </summary>
        public void DisableControls(System.Windows.Forms.Control con)
        {
            //前面的判断：如果有子控件，递归调 
            foreach (System.Windows.Forms.Control oCon in con.Controls)
            {
                DisableControls(oCon);
            }
            //然后再将自己 disable
            con.Enabled = false;
        }

        /// <summary>
        /// The walk goes upward through Parent until null, enabling each ancestor. Children are not
        /// touched, so controls that DisableControls disabled inside a container stay disabled.
        /// </summary>
        public void EnableControls(System.Windows.Forms.Control con)
        {
            if (con != null)
            {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }
    }
}
