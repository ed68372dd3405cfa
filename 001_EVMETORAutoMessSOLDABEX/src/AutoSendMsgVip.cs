/*
 * Builds the member-reminder settings tab of the AutoSendMsg form, checks and stores its options,
 * and sends the usage-day reminder SMS. SetUiByDataBasePart reads slash-joined system parameters
 * into the controls. OnValidatePart checks those controls before SaveParamPart writes them back in
 * the same "flag/…" layout. SendMessageToCustomerPart reads the same "vip_useday" value from a
 * settings row, queries matching members, fills the template and sends within today's time window.
 * The PLUS and package options are shown for every product but are only validated, saved and
 * loaded for five AppCode values. Each phrase button opens a frmSelectMsg dialog whose
 * DataArrivalEvent writes the chosen phrase into the matching text box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Timers;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using System.Text.RegularExpressions;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        #region InitializeComponent
        /// <summary>
        /// InitializeComponentPart
        /// </summary>
        public void InitializeComponentPart()
        {
            // Running tab-index counter. It becomes 201 for the tab page at the `cc++` below, and
            // each `cc += 1` in the PLUS group then hands out 202 through 215 in declaration
            // order.
            int cc = 200;
            #region tabVipSetUse
            // Every control must be constructed here before the property assignments below touch
            // it; a field used before this point is still null.
            this.tabVipSetUse = new System.Windows.Forms.TabPage();

            #region gbxVipUseDay
            this.gbxVipUseDay = new System.Windows.Forms.GroupBox();

            // The usage-day row reads as one sentence: the left label, the day box, then the right
            // label, followed by the template box and its phrase button.
            this.cbxVipUseDay = new System.Windows.Forms.CheckBox();
            this.labLeftUseDay = new System.Windows.Forms.Label();
            this.txtVipUseDay = new System.Windows.Forms.TextBox();
            this.labRightUseDay = new System.Windows.Forms.Label();
            this.txtEditVipUseDay = new System.Windows.Forms.TextBox();
            this.btnEditVipUseDay = new System.Windows.Forms.Button();

            this.gbxPlusVip = new System.Windows.Forms.GroupBox();
            this.btnPlusVip = new System.Windows.Forms.Button();
            this.txtPlusVip = new System.Windows.Forms.TextBox();
            this.labPlusVip = new System.Windows.Forms.Label();
            this.cbxPlusVip = new System.Windows.Forms.CheckBox();
            this.btnPlusVipLess = new System.Windows.Forms.Button();
            this.txtPlusVipLess = new System.Windows.Forms.TextBox();
            this.labPlusVipLess = new System.Windows.Forms.Label();
            this.cbxPlusVipLess = new System.Windows.Forms.CheckBox();
            this.txtPlusVipLess2 = new System.Windows.Forms.TextBox();
            this.labPlusVipLess2 = new System.Windows.Forms.Label();
            this.btnJiciPackaage = new System.Windows.Forms.Button();
            this.txtJiciPackaage = new System.Windows.Forms.TextBox();
            this.labJiciPackaage = new System.Windows.Forms.Label();
            this.cbxJiciPackaage = new System.Windows.Forms.CheckBox();
            // Layout is suspended while controls are added and placed, and resumed near the end of
            // the method, so the form is not laid out again after each change.
            this.tabVipSetUse.SuspendLayout();
            this.SuspendLayout();
            this.gbxVipSale = new System.Windows.Forms.GroupBox();
            this.cbxVipSale = new System.Windows.Forms.CheckBox();
            // tabControl1 must already exist when this method runs, or this line throws
            // NullReferenceException.
            this.tabControl1.Controls.Add(this.tabVipSetUse);
            // 
            // cbxVipUseDay
            // 
            this.cbxVipUseDay.AutoSize = true;
            // The checkbox has no Text; its caption comes from the labels placed to its right.
            this.cbxVipUseDay.Location = new System.Drawing.Point(10, 23);
            this.cbxVipUseDay.Name = "cbxVipUseDay";
            this.cbxVipUseDay.Size = new System.Drawing.Size(15, 14);
            this.cbxVipUseDay.TabIndex = 12;
            this.cbxVipUseDay.UseVisualStyleBackColor = true;
            // 
            // labLeftUseDay
            // 
            this.labLeftUseDay.AutoSize = true;
            this.labLeftUseDay.Location = new System.Drawing.Point(31, 24);
            this.labLeftUseDay.Name = "labLeftUseDay";
            this.labLeftUseDay.Size = new System.Drawing.Size(113, 12);
            this.labLeftUseDay.TabIndex = 13;
            this.labLeftUseDay.Text = "会员购买的商品根据使用天数，提前";
            // 
            // txtVipUseDay
            // 
            this.txtVipUseDay.Location = new System.Drawing.Point(230, 18);
            this.txtVipUseDay.Name = "txtVipUseDay";
            this.txtVipUseDay.Size = new System.Drawing.Size(46, 21);
            this.txtVipUseDay.TabIndex = 14;
            this.txtVipUseDay.TextAlign = HorizontalAlignment.Center;
            // The KeyPress filter limits what can be typed into the day box to a number with at
            // most 12 integer and 4 decimal digits.
            this.txtVipUseDay.KeyPress += new KeyPressEventHandler(txtVipUseDay_KeyPress);
            // 
            // labRightUseDay
            // 
            this.labRightUseDay.AutoSize = true;
            this.labRightUseDay.Location = new System.Drawing.Point(280, 23);
            this.labRightUseDay.Name = "labRightUseDay";
            this.labRightUseDay.Size = new System.Drawing.Size(125, 12);
            this.labRightUseDay.TabIndex = 15;
            this.labRightUseDay.Text = "天自动发送短信提醒";
            // 
            // txtEditVipUseDay
            // 
            this.txtEditVipUseDay.Location = new System.Drawing.Point(403, 18);
            this.txtEditVipUseDay.Name = "txtEditVipUseDay";
            this.txtEditVipUseDay.Size = new System.Drawing.Size(150, 21);
            this.txtEditVipUseDay.TabIndex = 16;
            this.txtEditVipUseDay.Leave += new System.EventHandler(this.txtEdit_Leave);
            // 
            // btnEditVipUseDay
            // 
            this.btnEditVipUseDay.Location = new System.Drawing.Point(559, 16);
            this.btnEditVipUseDay.Name = "btnEditVipUseDay";
            this.btnEditVipUseDay.Size = new System.Drawing.Size(59, 23);
            this.btnEditVipUseDay.TabIndex = 17;
            this.btnEditVipUseDay.Text = "常用语";
            this.btnEditVipUseDay.UseVisualStyleBackColor = true;
            // Opens the phrase picker; the phrase the user chooses replaces the whole text of
            // txtEditVipUseDay.
            this.btnEditVipUseDay.Click += new System.EventHandler(this.btnEditVipUseDay_Click);

            this.gbxVipUseDay.Controls.Add(this.cbxVipUseDay);
            this.gbxVipUseDay.Controls.Add(this.labLeftUseDay);
            this.gbxVipUseDay.Controls.Add(this.txtVipUseDay);
            this.gbxVipUseDay.Controls.Add(this.labRightUseDay);
            this.gbxVipUseDay.Controls.Add(this.txtEditVipUseDay);
            this.gbxVipUseDay.Controls.Add(this.btnEditVipUseDay);

            this.gbxVipUseDay.Location = new System.Drawing.Point(10, 10);
            this.gbxVipUseDay.Name = "gbxVipPrompt";
            this.gbxVipUseDay.Size = new System.Drawing.Size(624, 47);
            this.gbxVipUseDay.TabIndex = 1;
            this.gbxVipUseDay.TabStop = false;
            this.gbxVipUseDay.Text = "会员商品提醒";
            #endregion

            #region gbxVipSale
            // With AutoSize on, the checkbox sizes itself to its long caption, so the Size given
            // below does not fix its final width.
            this.cbxVipSale.AutoSize = true;
            this.cbxVipSale.Location = new System.Drawing.Point(10, 23);
            this.cbxVipSale.Name = "cbxVipSale";
            this.cbxVipSale.Size = new System.Drawing.Size(100, 24);
            this.cbxVipSale.TabIndex = 18;
            this.cbxVipSale.UseVisualStyleBackColor = true;
            this.cbxVipSale.Text = "会员买单后消费金额与会员储值卡消费后同时生效时，只提示会员买单后消费金额";

            this.gbxVipSale.Controls.Add(this.cbxVipSale);
            // The three group boxes stack downward at y = 10, 60 and 113, each just below the
            // bottom of the one before it (60 + 50 = 110 < 113).
            this.gbxVipSale.Location = new System.Drawing.Point(10, 60);
            this.gbxVipSale.Name = "gbxVipPrompt";
            this.gbxVipSale.Size = new System.Drawing.Size(624, 50);
            this.gbxVipSale.TabIndex = 1;
            this.gbxVipSale.TabStop = false;
            this.gbxVipSale.Text = "储值卡与会员消费提醒";
            #endregion

            // The tab page takes 201, so the PLUS group's indexes start right after it.
            cc++;
            this.tabVipSetUse.Name = "tabVipSetUse";
            this.tabVipSetUse.Padding = new System.Windows.Forms.Padding(3);
            this.tabVipSetUse.TabIndex = cc;
            this.tabVipSetUse.Text = "会员其他发送设置";
            this.tabVipSetUse.UseVisualStyleBackColor = true;
            this.tabVipSetUse.Controls.Add(this.gbxVipUseDay);
            this.tabVipSetUse.Controls.Add(this.gbxVipSale);
            this.tabVipSetUse.Controls.Add(this.gbxPlusVip);

            #region gbxPlusVip
            // 
            // cbxPlusVip
            // 
            this.cbxPlusVip.AutoSize = true;
            this.cbxPlusVip.Location = new System.Drawing.Point(10, 20);
            this.cbxPlusVip.Name = "cbxPlusVip";
            // `cc += 1` increments first and assigns the new value, so this checkbox gets 202 and
            // each later control in the group gets the next number.
            this.cbxPlusVip.TabIndex = cc += 1;
            this.cbxPlusVip.UseVisualStyleBackColor = true;
            // 
            // labPlusVip
            // 
            this.labPlusVip.AutoSize = true;
            this.labPlusVip.Location = new System.Drawing.Point(31, 20);
            this.labPlusVip.Name = "labPlusVip";
            this.labPlusVip.TabIndex = cc += 1;
            this.labPlusVip.Text = "会员购买PLUS会员后，自动发送短信提醒";
            // 
            // txtPlusVip
            // 
            this.txtPlusVip.Location = new System.Drawing.Point(403, 14);
            this.txtPlusVip.Name = "txtPlusVip";
            this.txtPlusVip.Size = new System.Drawing.Size(150, 21);
            this.txtPlusVip.TabIndex = cc += 1;
            // 
            // btnPlusVip
            // 
            this.btnPlusVip.Location = new System.Drawing.Point(559, 14);
            this.btnPlusVip.Name = "btnPlusVip";
            this.btnPlusVip.Size = new System.Drawing.Size(59, 23);
            this.btnPlusVip.TabIndex = cc += 1;
            this.btnPlusVip.Text = "常用语";
            this.btnPlusVip.UseVisualStyleBackColor = true;
            this.btnPlusVip.Click += new System.EventHandler(this.btnPlusVip_Click);
            // 
            // cbxPlusVipLess
            // 
            this.cbxPlusVipLess.AutoSize = true;
            this.cbxPlusVipLess.Location = new System.Drawing.Point(10, 46);
            this.cbxPlusVipLess.Name = "cbxPlusVipLess";
            this.cbxPlusVipLess.TabIndex = cc += 1;
            this.cbxPlusVipLess.UseVisualStyleBackColor = true;
            // 
            // labPlusVipLess
            // 
            this.labPlusVipLess.AutoSize = true;
            this.labPlusVipLess.Location = new System.Drawing.Point(31, 46);
            this.labPlusVipLess.Name = "labPlusVipLess";
            this.labPlusVipLess.TabIndex = cc += 1;
            // The expiry row reads "PLUS会员有效期小于", then the day box txtPlusVipLess2, then "天时…";
            // txtPlusVipLess further right holds the template. SaveParamPart and
            // SetUiByDataBasePart keep this order: days first, template second.
            this.labPlusVipLess.Text = "PLUS会员有效期小于";
            // 
            // txtPlusVipLess2
            // 
            this.txtPlusVipLess2.Location = new System.Drawing.Point(146, 40);
            this.txtPlusVipLess2.Name = "txtPlusVipLess2";
            this.txtPlusVipLess2.Size = new System.Drawing.Size(50, 21);
            this.txtPlusVipLess2.TabIndex = cc += 1;
            // 
            // labPlusVipLess2
            // 
            this.labPlusVipLess2.AutoSize = true;
            this.labPlusVipLess2.Location = new System.Drawing.Point(200, 46);
            this.labPlusVipLess2.Name = "labPlusVipLess2";
            this.labPlusVipLess2.TabIndex = cc += 1;
            this.labPlusVipLess2.Text = "天时，自动发送短信提醒";
            // 
            // txtPlusVipLess
            // 
            this.txtPlusVipLess.Location = new System.Drawing.Point(403, 40);
            this.txtPlusVipLess.Name = "txtPlusVipLess";
            this.txtPlusVipLess.Size = new System.Drawing.Size(150, 21);
            this.txtPlusVipLess.TabIndex = cc += 1;
            // 
            // btnPlusVipLess
            // 
            this.btnPlusVipLess.Location = new System.Drawing.Point(559, 40);
            this.btnPlusVipLess.Name = "btnPlusVipLess";
            this.btnPlusVipLess.Size = new System.Drawing.Size(59, 23);
            this.btnPlusVipLess.TabIndex = cc += 1;
            this.btnPlusVipLess.Text = "常用语";
            this.btnPlusVipLess.UseVisualStyleBackColor = true;
            this.btnPlusVipLess.Click += new System.EventHandler(this.btnPlusVipLess_Click);
            // 
            // cbxJiciPackaage
            // 
            this.cbxJiciPackaage.AutoSize = true;
            this.cbxJiciPackaage.Location = new System.Drawing.Point(10, 72);
            this.cbxJiciPackaage.Name = "cbxJiciPackaage";
            this.cbxJiciPackaage.TabIndex = cc += 1;
            this.cbxJiciPackaage.UseVisualStyleBackColor = true;
            // 
            // labJiciPackaage
            // 
            this.labJiciPackaage.AutoSize = true;
            this.labJiciPackaage.Location = new System.Drawing.Point(31, 72);
            this.labJiciPackaage.Name = "labJiciPackaage";
            this.labJiciPackaage.TabIndex = cc += 1;
            this.labJiciPackaage.Text = "会员计次套餐充值后，自动发送短信提醒";
            // 
            // txtJiciPackaage
            // 
            this.txtJiciPackaage.Location = new System.Drawing.Point(403, 66);
            this.txtJiciPackaage.Name = "txtJiciPackaage";
            this.txtJiciPackaage.Size = new System.Drawing.Size(150, 21);
            this.txtJiciPackaage.TabIndex = cc += 1;
            // 
            // btnJiciPackaage
            // 
            this.btnJiciPackaage.Location = new System.Drawing.Point(559, 66);
            this.btnJiciPackaage.Name = "btnJiciPackaage";
            this.btnJiciPackaage.Size = new System.Drawing.Size(59, 23);
            this.btnJiciPackaage.TabIndex = cc += 1;
            this.btnJiciPackaage.Text = "常用语";
            this.btnJiciPackaage.UseVisualStyleBackColor = true;
            // As with the other phrase buttons, each click creates a new dialog, so no handler
            // stays attached between clicks.
            this.btnJiciPackaage.Click += new System.EventHandler(this.btnJiciPackaage_Click);

            this.gbxPlusVip.Controls.Add(this.btnPlusVip);
            this.gbxPlusVip.Controls.Add(this.txtPlusVip);
            this.gbxPlusVip.Controls.Add(this.labPlusVip);
            this.gbxPlusVip.Controls.Add(this.cbxPlusVip);
            this.gbxPlusVip.Controls.Add(this.btnPlusVipLess);
            this.gbxPlusVip.Controls.Add(this.txtPlusVipLess);
            this.gbxPlusVip.Controls.Add(this.txtPlusVipLess2);
            this.gbxPlusVip.Controls.Add(this.labPlusVipLess);
            this.gbxPlusVip.Controls.Add(this.labPlusVipLess2);
            this.gbxPlusVip.Controls.Add(this.cbxPlusVipLess);
            this.gbxPlusVip.Controls.Add(this.btnJiciPackaage);
            this.gbxPlusVip.Controls.Add(this.txtJiciPackaage);
            this.gbxPlusVip.Controls.Add(this.labJiciPackaage);
            this.gbxPlusVip.Controls.Add(this.cbxJiciPackaage);
            // Placed at y = 113, below the sale group, which ends at 60 + 50 = 110.
            this.gbxPlusVip.Location = new System.Drawing.Point(10, 113);
            this.gbxPlusVip.Name = "gbxPlusVip";
            this.gbxPlusVip.Size = new System.Drawing.Size(624, 95);
            this.gbxPlusVip.TabIndex = 2;
            this.gbxPlusVip.TabStop = false;
            this.gbxPlusVip.Text = "会员提醒";
            #endregion

            // Ends the layout suspension started at the top of the method, then lays the form out
            // once.
            this.tabVipSetUse.ResumeLayout(false);
            this.gbxVipUseDay.SuspendLayout();
            this.gbxPlusVip.SuspendLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            #endregion
        }

        /// <summary>
        /// 验证 VIP 其他发送设置
        /// </summary>
        /// <returns></returns>
        public bool OnValidatePart()
        {
            // Checks only that the fields are not blank. The day value is not checked as an
            // integer here; the send step drops any fractional part.
            if (this.cbxVipUseDay.Checked)
            {
                // Trim makes a box that holds only spaces count as empty.
                if (this.txtVipUseDay.Text.Trim() == "")
                {
                    // Every failure shows a message, moves focus to the box that needs input and
                    // returns false at once, so only the first missing value is reported.
                    MessageBox.Show("选择了会员购买的商品根据推算使用天数，提前N天自动发送短信提醒，天数不能为空！", GlobalVar.AppName);
                    this.txtVipUseDay.Focus();
                    return false;
                }
                if (this.txtEditVipUseDay.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员购买的商品根据推算使用天数，提前N天自动发送短信提醒,短信用语不能为空！", GlobalVar.AppName);
                    this.txtEditVipUseDay.Focus();
                    return false;
                }
            }

            // The same five AppCode values gate SaveParamPart and SetUiByDataBasePart. For any
            // other product the PLUS and package boxes are neither checked, saved nor loaded.
            if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name || GlobalVar.AppCode == ProductInfo.ehopESHOP5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopEWEIGHT5_DB_Name 
                || GlobalVar.AppCode == ProductInfo.ehopEBEAUTY5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
            {
                // Only the template is required here; this option has no day count.
                if (this.cbxPlusVip.Checked && this.txtPlusVip.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员购买PLUS会员后，自动发送短信，短信用语不能为空！", GlobalVar.AppName);
                    this.txtPlusVip.Focus();
                    return false;
                }
                if (this.cbxPlusVipLess.Checked)
                {
                    // The day box is only checked for being non-empty, not for being a number.
                    if (this.txtPlusVipLess2.Text.Trim() == "")
                    {
                        MessageBox.Show("选择了PLUS会员有效期小于X天时，自动发送短信，天数不能为空！", GlobalVar.AppName);
                        this.txtPlusVipLess2.Focus();
                        return false;
                    }
                    if (this.txtPlusVipLess.Text.Trim() == "")
                    {
                        MessageBox.Show("选择了PLUS会员有效期小于X天时，自动发送短信，短信用语不能为空！", GlobalVar.AppName);
                        this.txtPlusVipLess.Focus();
                        return false;
                    }
                }
                if (this.cbxJiciPackaage.Checked && this.txtJiciPackaage.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员计次套餐充值后，自动发送短信，短信用语不能为空！", GlobalVar.AppName);
                    this.txtJiciPackaage.Focus();
                    return false;
                }
            }

            // Reached only when every enabled option has the values it needs, or when an option is
            // off.
            return true;
        }
        /// <summary>
        /// Checks the stored-value expiry warning: when its checkbox is on, the day count that
        /// SIGfunc.TryInt reads from the box must be above zero, so "0" or "-3" fail with a message
        /// and focus on the box.
        /// </summary>
        public bool OnVipCare()
        {
            if (this.ckbVipStoredExpireWarn.Checked && SIGfunc.TryInt(this.txtVipStoredExpireWarn.Text) <= 0)
            {
                MessageBox.Show("选择了计次充值即将到期前提醒，请填写相应的天数！", GlobalVar.AppName);
                this.txtVipStoredExpireWarn.Focus();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes each option as "flag/…" with flag "1" when its checkbox is on and "0" otherwise.
        /// The text is kept even when the option is off, so turning it back on restores the old
        /// values. For example, checked, days "7" and template "Hi #use_item" store "1/7/Hi
        /// #use_item".
        /// </summary>
        public void SaveParamPart()
        {
            string value = string.Empty;
            if (this.cbxVipUseDay.Checked)
            {
                // The day count and the template are joined with '/', which is also the separator
                // used when reading. Reading splits only up to the template, so a '/' inside it is kept.
                value = "1/" + this.txtVipUseDay.Text.ToString() + "/" + this.txtEditVipUseDay.Text.ToString();
            }
            else
            {
                value = "0/" + this.txtVipUseDay.Text.ToString() + "/" + this.txtEditVipUseDay.Text.ToString();
            }
            // Trim acts on the whole joined string, so only spaces at its ends go, which means
            // trailing spaces of the template and leading spaces of the day box.
            SIGfunc.SetMessSysParm("vip_useday", value.Trim());
            // Stores "1" when the checkbox is ticked and "0" otherwise. SetUiByDataBasePart ticks
            // it only for an exact "1".
            SIGfunc.SetMessSysParm("vip_sale_single", this.cbxVipSale.Checked ? "1" : "0");
            // The item-instructions parameter is only written when IsVafunc19on returns true; it
            // is stored as flag and text joined by '/'.
            if (IsVafunc19on())
            {
                SIGfunc.SetMessSysParm("vip_iteminstructions", string.Format("{0}/{1}", this.cbxVipItemInstructions.Checked ? "1" : "0", this.txtVipItemInstructions.Text.ToString()));
            }
            // The store settings are saved on every call, outside the product gate below.
            SaveParamPartStoreSetting();

            if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name || GlobalVar.AppCode == ProductInfo.ehopESHOP5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopEWEIGHT5_DB_Name
                || GlobalVar.AppCode == ProductInfo.ehopEBEAUTY5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
            {
                string value2 = string.Empty;
                if (this.cbxPlusVip.Checked)
                {
                    // Two parts, flag and template. The reader splits it into at most two parts,
                    // so a '/' in the template survives.
                    value2 = "1/" + this.txtPlusVip.Text.ToString();
                }
                else
                {
                    value2 = "0/" + this.txtPlusVip.Text.ToString();
                }
                SIGfunc.SetMessSysParm("plusvip_save", value2.Trim());

                string value3 = string.Empty;
                if (this.cbxPlusVipLess.Checked)
                {
                    // Three parts, flag, days and template, in the order the reader at
                    // SetUiByDataBasePart takes them back out.
                    value3 = "1/" + this.txtPlusVipLess2.Text.ToString() + "/" + this.txtPlusVipLess.Text.ToString();
                }
                else
                {
                    value3 = "0/" + this.txtPlusVipLess2.Text.ToString() + "/" + this.txtPlusVipLess.Text.ToString();
                }
                SIGfunc.SetMessSysParm("plusvip_overdate", value3.Trim());

                string value5 = string.Empty;
                if (this.cbxJiciPackaage.Checked)
                {
                    // Same two-part layout as "plusvip_save".
                    value5 = "1/" + this.txtJiciPackaage.Text.ToString();
                }
                else
                {
                    value5 = "0/" + this.txtJiciPackaage.Text.ToString();
                }
                SIGfunc.SetMessSysParm("pkg_save", value5.Trim());
            }
        }

        /// <summary>
        /// Loads the options SaveParamPart writes. Each value is split with a limit that matches
        /// how many parts were joined, so the template is always the last part and keeps any '/' it
        /// contains.
        /// </summary>
        public void SetUiByDataBasePart()
        {
            // The "//" default gives three empty parts when the parameter is absent, so indexes 1
            // and 2 exist and the boxes are cleared.
            string msgSet = SIGfunc.GetMessSysParm("vip_useday", "//");

            string[] tempMsgSet = msgSet.Split(new char[] { '/' }, 3);
            this.txtVipUseDay.Text = tempMsgSet[1].ToString();
            this.txtEditVipUseDay.Text = tempMsgSet[2].ToString();
            // The checkbox is ticked only for an exact "1"; "0", an empty flag or anything else
            // leaves it clear.
            this.cbxVipUseDay.Checked = tempMsgSet[0].ToString().Equals("1");
            this.cbxVipSale.Checked = string.Equals(SIGfunc.GetMessSysParm("vip_sale_single", "0"), "1");

            if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name || GlobalVar.AppCode == ProductInfo.ehopESHOP5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopEWEIGHT5_DB_Name
                || GlobalVar.AppCode == ProductInfo.ehopEBEAUTY5_DB_Name || GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
            {
                // "/" gives two empty parts for [0] and [1]. The two-part stored form
                // "flag/text" is split only at its first '/'.
                string plusVipSave = SIGfunc.GetMessSysParm("plusvip_save", "/");
                string[] plusVipTems = plusVipSave.Split(new char[] { '/' }, 2);
                this.txtPlusVip.Text = plusVipTems[1].ToString();
                this.cbxPlusVip.Checked = plusVipTems[0].ToString().Equals("1");
                // Split into at most three parts, e.g. "1/5/Renew soon/now" gives "1", "5" and
                // "Renew soon/now".
                string plusVipOverdate = SIGfunc.GetMessSysParm("plusvip_overdate", "//");
                string[] plusVipOvers = plusVipOverdate.Split(new char[] { '/' }, 3);
                this.txtPlusVipLess2.Text = plusVipOvers[1].ToString();
                this.txtPlusVipLess.Text = plusVipOvers[2].ToString();
                this.cbxPlusVipLess.Checked = plusVipOvers[0].ToString().Equals("1");
                string pkgSave = SIGfunc.GetMessSysParm("pkg_save", "/");
                string[] pkgTems = pkgSave.Split(new char[] { '/' }, 2);
                this.txtJiciPackaage.Text = pkgTems[1].ToString();
                this.cbxJiciPackaage.Checked = pkgTems[0].ToString().Equals("1");
            }
            // The item-instructions and store settings are loaded after the member options, on
            // every call.
            setUiByDataBasePartItemInstructionsSetting();
            setUiByDataBasePartStoreSetting();
        }

        public void SendMessageToCustomerPart(DataTable dtSetting, DataTable dtMessLink)
        {
            #region 发送时间段
            // The send window is held as "begin/end". If either half is empty, the start and end
            // pickers on the form are used instead.
            string[] saleSMS = dtSetting.Rows[0]["saleSMS_sendTitem"].ToString().Split('/');
            string saleSMS_sendTitemBegin = saleSMS[0];
            string saleSMS_sendTitemEnd = saleSMS[1];
            if (string.IsNullOrEmpty(saleSMS[0]) || string.IsNullOrEmpty(saleSMS[1]))
            {
                DateTime dtBegin = this.dtpbeginTitem.Value; saleSMS_sendTitemBegin = dtBegin.ToString("yyy-MM-dd HH:mm");
                DateTime dtEnd = this.dtpendTitem.Value; saleSMS_sendTitemEnd = dtEnd.ToString("yyy-MM-dd HH:mm");
            }
            // Only the time of day is kept below: the parsed date is replaced with today's, so a
            // stored window of 08:30 to 20:00 means 08:30 to 20:00 today.
            DateTime dateBengin = Convert.ToDateTime(saleSMS_sendTitemBegin);
            DateTime dateEnd = Convert.ToDateTime(saleSMS_sendTitemEnd);
            DateTime dateTempNow = DateTime.Now;
            dateBengin = new DateTime(dateTempNow.Year, dateTempNow.Month, dateTempNow.Day, dateBengin.Hour, dateBengin.Minute, dateBengin.Second);
            dateEnd = new DateTime(dateTempNow.Year, dateTempNow.Month, dateTempNow.Day, dateEnd.Hour, dateEnd.Minute, dateEnd.Second);
            #endregion

            #region constvalue
            // The connection values come from the first row of dtMessLink, so it must hold at
            // least one row; dtSetting likewise needs a first row.
            string mess_supplier = dtMessLink.Rows[0]["mess_supplier"].ToString();
            string link_net_user = dtMessLink.Rows[0]["link_net_user"].ToString();
            string link_net_pass = dtMessLink.Rows[0]["link_net_pass"].ToString();
            // A non-empty sign name is wrapped in 【】, e.g. "Shop" becomes "【Shop】"; an empty one
            // stays empty. It is only appended to the logged text, not to the message sent.
            string link_net_messname = string.IsNullOrEmpty(dtMessLink.Rows[0]["link_net_messname"].ToString()) ? dtMessLink.Rows[0]["link_net_messname"].ToString() : "【" + dtMessLink.Rows[0]["link_net_messname"].ToString() + "】";
            string link_net_ref = dtMessLink.Rows[0]["link_net_ref"].ToString();
            string link_net_id = dtMessLink.Rows[0]["link_net_id"].ToString();
            #endregion

            // The outer try covers the query and setting-parsing steps. A failure there is logged,
            // the timer is restarted, and processing goes on to the item-instructions step.
            try
            {
                DataTable dtCus = new DataTable();
                #region 会员购买的商品根据推算使用天数提前发送短信提示.
                string vipUseDay = dtSetting.Rows[0]["vip_useday"].ToString();
                string[] vipUseDayArray = vipUseDay.Split(new char[] { '/' }, 3);
                // Nothing is queried or sent unless the stored flag is exactly "1".
                if (vipUseDayArray[0].ToString().Equals("1"))
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    // The window bounds and the current time are taken once before the loop, so
                    // every row is judged against the same instant.
                    DateTime dateTempEnd = dateBengin;
                    DateTime dateTempBeginEnd = dateEnd;
                    DateTime dateTempBengin = DateTime.Now;
                    // Element 1 may hold a decimal that the key filter allows, such as "3.5";
                    // its fractional part is dropped here.
                    int useTempDay = (int)Convert.ToDecimal(vipUseDayArray[1]);
                    // GetVipUseDays is passed the day count. The loop reads mobile, card_id,
                    // item_no, item_name, use_day and vip_name from each returned row.
                    dtCus = bllDataOfSqlServer.GetVipUseDays(useTempDay);
                    ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 本次处理数据行数：{0}...... 时间:{1}" + Environment.NewLine, dtCus.Rows.Count, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    for (int j = 0; j <= dtCus.Rows.Count - 1; j++)
                    {
                        #region 用值
                        string mobile = dtCus.Rows[j]["mobile"].ToString();
                        string cardid = dtCus.Rows[j]["card_id"].ToString();
                        string itemNo = dtCus.Rows[j]["item_no"].ToString();
                        string itemName = dtCus.Rows[j]["item_name"].ToString();
                        // Rows without a mobile number are skipped before a message is built, so
                        // they get neither an SMS nor a WX record.
                        if (mobile.Trim() == "")
                            continue;
                        #endregion

                        // Element 2 is the message template. The split stops after three parts,
                        // so a template that itself contains '/' is kept whole.
                        string msg = bllDataOfSqlServer.SetParamtes(vipUseDayArray[2].ToString(), mobile, "", cardid, 0);
                        if (msg.Contains("#use_item"))
                            msg = msg.Replace("#use_item", string.Format("{0}({1})", itemName, itemNo));
                        if (msg.Contains("#use_day"))
                            msg = msg.Replace("#use_day", dtCus.Rows[j]["use_day"].ToString());

                        #region 发送短信
                        try
                        {
                            // The SMS path is skipped only when OnlySendWx is set, SendType is "2"
                            // and IsOpenID is true for the card. SendType "0" sends only SMS, "1"
                            // only writes the WX record, and "2" does both.
                            if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardid)))
                            {
                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                {
                                    // Sends only when the current time is strictly after the
                                    // window start and strictly before its end. Outside that
                                    // window no SMS is sent and no SMS record is written for the
                                    // row.
                                    if (DateTime.Compare(dateTempEnd, dateTempBengin) < 0 && DateTime.Compare(dateTempBeginEnd, dateTempBengin) > 0)
                                    {
                                        #region sendmess
                                        string strmsg = string.Empty;
                                        // The send result and the provider's message come back
                                        // through the return value and strmsg. A false result is
                                        // logged and nothing is recorded for that member.
                                        bool flag = sendMessage.SendMessageByJxt(msg, mobile, out strmsg);
                                        if (flag)
                                        {
                                            bllDataOfSqlServer.Eshop5InsertUseDay(cardid, msg, "N", itemNo);//写本地表，为判断是否发过短信使用
                                            // The history log gets the message with the sign name
                                            // appended, the reminder's title and the member's
                                            // name.
                                            bllDataOfSqlServer.InsertLog(msg + link_net_messname, mobile, "会员购买的商品根据推算使用天数，提前N天自动发送短信提醒", dtCus.Rows[j]["vip_name"].ToString(), cardid);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + strmsg);
                                        }
                                        #endregion
                                    }

                                }
                            }
                            // The WX record is written whatever the time window or the SMS result
                            // was, for SendType "1" and "2".
                            if(GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                            {
                                bllDataOfSqlServer.Eshop5InsertUseDayWX(cardid, msg, "N", itemNo);//写本地表，为判断是否发过短信使用
                            }
                        }
                        catch (Exception err)
                        {
                            // A failure on one row is logged and the timer is restarted, then the
                            // loop goes on with the next row.
                            ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + err.ToString());
                            this._myTimer.Start();
                        }
                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + ex.ToString());
                this._myTimer.Start();
            }

            // Runs after the usage-day step with the same window, whether that step was turned
            // off, succeeded or failed.
            this.sendMessageToCustomerPartVipItemInstructions(dtSetting, dateBengin, dateEnd);
        }

        /// <summary>
        /// writeErrorLog
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="err"></param>
        private void writeErrorLog(string msg, string err)
        {
            // Formats the message label and the error text into one error-log line.
            ErrorLog.WriteErrorLog(string.Format("发送【{0}】短信给运营商时报错：{1}", msg, err));
        }

        #endregion
        #region 常用语事件

        /// <summary>
        /// Opens the phrase picker as a modal dialog; the handler subscribed here fills the
        /// usage-day template box when a phrase is chosen.
        /// </summary>
        private void btnEditVipUseDay_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_btnEditVipUseDay);
            frmInput.ShowDialog();
        }

        private void frmInput_btnEditVipUseDay(string msg)
        {
            this.txtEditVipUseDay.Text = msg;		//这里可以传回值
        }

        /// <summary>
        /// Builds str, the text the box would hold if the key were accepted, by putting the key in
        /// place of the current selection. For example, text "12" with the caret after "1" and key
        /// '5' gives "152". Setting Handled rejects the key.
        /// </summary>
        private void txtVipUseDay_KeyPress(object sender, KeyPressEventArgs e)
        {
            Regex regex;
            string str = this.txtVipUseDay.Text.Substring(0, this.txtVipUseDay.SelectionStart) + e.KeyChar + this.txtVipUseDay.Text.Substring(this.txtVipUseDay.SelectionStart + this.txtVipUseDay.SelectionLength, this.txtVipUseDay.Text.Length - (this.txtVipUseDay.SelectionStart + this.txtVipUseDay.SelectionLength));

            // Any key except Backspace is rejected when the resulting text would exceed _byteCount
            // bytes in Encoding.Default.
            if (e.KeyChar != Keys.Back.GetHashCode())
            {
                if (Encoding.Default.GetByteCount(str) > this._byteCount)
                {
                    e.Handled = true;
                    return;
                }
            }

            // Backspace (char 8) is always allowed, so the user can shorten text even when it is
            // at the byte limit.
            if (e.KeyChar == 8)
                return;//不再判断

            // Characters above 128, such as full-width digits or CJK text, are rejected.
            if (e.KeyChar > 128)
            {
                e.Handled = true;
            }
            else
            {
                switch (e.KeyChar)
                {
                    case '.':
                        // A dot that would be the box's only content is rejected. A dot that would
                        // add a second one to the text is also rejected.
                        if (str == e.KeyChar.ToString())
                            e.Handled = true;
                        int i = str.IndexOf(".");
                        if (i >= 0)
                        {
                            if (str.IndexOf(".", i + 1) > 0)
                                e.Handled = true;
                        }
                        // The dot case returns without the regex, so the digit-count limits apply
                        // only to the keys checked below.
                        return;
                    default:
                        // Up to 12 integer digits, then an optional dot with up to 4 decimals:
                        // "12.3456" passes, "12.34567" and "a" fail.
                        regex = new Regex(@"^(\d{0,12})(\.\d{0,4})?$");
                        if (!regex.Match(str).Success)
                            e.Handled = true;
                        return;
                }
            }
        }

        /// <summary>
        /// Opens the phrase picker for the PLUS purchase template; the chosen phrase replaces
        /// txtPlusVip's text.
        /// </summary>
        private void btnPlusVip_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventPlusVip);
            frmInput.ShowDialog();
        }

        private void frmInput_DataArrivalEventPlusVip(string msg)
        {
            this.txtPlusVip.Text = msg;		//这里可以传回值
        }

        /// <summary>
        /// Opens the phrase picker for the package recharge template; the chosen phrase replaces
        /// txtJiciPackaage's text.
        /// </summary>
        private void btnJiciPackaage_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventJiciPackage);
            frmInput.ShowDialog();
        }
        private void frmInput_DataArrivalEventJiciPackage(string msg)
        {
            this.txtJiciPackaage.Text = msg;		//这里可以传回值
        }

        /// <summary>
        /// Opens the phrase picker for the PLUS expiry template. The phrase goes to txtPlusVipLess,
        /// the template box, not to txtPlusVipLess2, which holds the day count.
        /// </summary>
        private void btnPlusVipLess_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput = new frmSelectMsg();
            frmInput.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventPlusVipLess);
            frmInput.ShowDialog();
        }

        private void frmInput_DataArrivalEventPlusVipLess(string msg)
        {
            this.txtPlusVipLess.Text = msg;		//这里可以传回值
        }
        #endregion
    }
}
