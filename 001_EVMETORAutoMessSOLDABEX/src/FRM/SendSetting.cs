/*
 * Builds a Windows Forms settings dialog for automatic message sending and limits which of its
 * options can be used. The constructor creates the controls, then InitControl and VersionControl
 * disable groups of checkboxes, message text boxes and edit buttons. They decide this from feature
 * checks, the current application code and a version number read from system parameters, and they
 * only ever set Enabled to false. Each edit button carries a Tag made of a panel name, a vertical
 * bar, then a control name. The click handler resolves that Tag through GetContainer and
 * getControlandName to a text box inside the panel. It then opens a message-selection dialog
 * modally, and setTextvalue writes the chosen text back into that text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.UI;
using EVMETOR.BaseFW;

namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    /// <summary>
    /// 短信发送设置
    /// </summary>
    public partial class SendSetting : Form
    {
        private bool beginMove;
        private int currentXPosition;
        private int currentYPosition;
        private IContainer components;
        private Panel panel2;
        private Label labTitle;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private ButtonEx btn_Save;
        private ButtonEx btn_Cancel;
        private CheckBox cbOnlySendWx;
        private RadioButton rdoMessage;
        private RadioButton rdoMessWX;
        private RadioButton rdoWeixin;
        private GroupBox gbxAutoSetting;
        private Label lblID;
        private TextBox txtID;
        private Label lblMessName;
        private TextBox txtMessName;
        private TextBox txtPass;
        private TextBox txtUser;
        private TextBox txtAddr;
        private ComboBox cbbSupplier;
        private Label lblPass;
        private Label lblUser;
        private Label lblAddr;
        private Label lblSupplierEx;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panvipcare;
        private Label label55;
        private TextBox txtCareMsg10;
        private CheckBox cbcare10;
        private Label label51;
        private TextBox txtcare9;
        private Label label52;
        private TextBox txtCareMsg9;
        private Label label53;
        private CheckBox cbcare9;
        private Label label50;
        private TextBox txtcare8;
        private Label label48;
        private TextBox txtCareMsg8;
        private Label label49;
        private CheckBox cbcare8;
        private Label label47;
        private Label label44;
        private TextBox txtCareMsg7;
        private Label label45;
        private CheckBox cbcare7;
        private TextBox txtCareMsg6;
        private Label label41;
        private TextBox txtcare6;
        private Label label43;
        private CheckBox cbcare6;
        private Label label39;
        private Label label42;
        private CheckBox cbcare5;
        private Label label34;
        private TextBox txtCareMsg4;
        private Label label36;
        private TextBox txtcare4;
        private Label label38;
        private CheckBox cbcare4;
        private Label label27;
        private TextBox txtCareMsg3;
        private Label label29;
        private TextBox txtcare3;
        private Label label33;
        private CheckBox cbcare3;
        private Label label24;
        private Label label25;
        private TextBox txtcare2;
        private Label label26;
        private CheckBox cbcare2;
        private Label label23;
        private TextBox txtCareMsg1;
        private Label label21;
        private TextBox txtcare1;
        private Label label22;
        private CheckBox cbcare1;
        private ButtonEx btnCareEdit10;
        private ButtonEx btnCareEdit9;
        private ButtonEx btnCareEdit8;
        private ButtonEx btnCareEdit7;
        private ButtonEx btnCareEdit6;
        private ButtonEx btnCareEdit5;
        private ButtonEx benCareEdit4;
        private ButtonEx btnCareEdit3;
        private ButtonEx btnCareEdit2;
        private ButtonEx btnCareEdit1;
        private Panel panplus;
        private Label label91;
        private TextBox txtplus3;
        private Label label92;
        private TextBox txtPlusMsg3;
        private Label label93;
        private CheckBox cbplus3;
        private Label label61;
        private TextBox txtplus2;
        private Label label58;
        private TextBox txtPlusMsg2;
        private Label label60;
        private CheckBox cbplus2;
        private Label label57;
        private TextBox txtPlusMsg1;
        private Label label59;
        private CheckBox cbplus1;
        private ButtonEx btnPlusEdit3;
        private ButtonEx btnPlusEdit2;
        private ButtonEx btnPlusEdit1;
        private Panel panbranch;
        private TextBox txtBranchMsg7;
        private Label label74;
        private CheckBox cbbranch7;
        private Label label72;
        private Label label73;
        private CheckBox cbbranch6;
        private Label label70;
        private TextBox txtBranchMsg5;
        private Label label71;
        private CheckBox cbbranch5;
        private Label label68;
        private Label label69;
        private CheckBox cbbranch4;
        private Label label66;
        private TextBox txtBranchMsg3;
        private Label label67;
        private CheckBox cbbranch3;
        private Label label64;
        private Label label65;
        private CheckBox cbbranch2;
        private Label label62;
        private TextBox txtBranchMsg1;
        private Label label63;
        private CheckBox cbbranch1;
        private ButtonEx btnBranchEdit7;
        private ButtonEx btnBranchEdit6;
        private ButtonEx btnBranchEdit5;
        private ButtonEx btnBranchEdit3;
        private ButtonEx btnBranchEdit1;
        private Panel otherpanl;
        private Label labupportmsg;
        private ButtonEx buttonEx1;
        private Label label108;
        private Label label107;
        private Label label106;
        private Label label105;
        private Label label104;
        private Label label103;
        private TextBox txtonlineorlinunder;
        private Label label102;
        private Label label101;
        private Label label100;
        private TextBox txtallsalehh;
        private Label label99;
        private Label label81;
        private Label label98;
        private Label label77;
        private TextBox txtvipbirthdaytime;
        private Label label78;
        private CheckBox cbxVipBirthday;
        private Label label79;
        private TextBox txtdaymsg;
        private Label label80;
        private CheckBox cbxclearmsg;
        private DateTimePicker dtpendTitem;
        private Label label82;
        private DateTimePicker dtpbeginTitem;
        private Label label83;
        private EVMETOR.BaseFW.UControl.LabelEx labelEx2;
        private EVMETOR.BaseFW.UControl.LabelEx labelEx1;
        private TextBox txtInterval;
        private GroupBox gbxDecisionMaker;
        private CheckBox IsSendDetailMessageToDecisionMaker;
        private CheckBox ckbDesFlag;
        private Label label86;
        private Label label87;
        private DateTimePicker dtpTime;
        private TextBox txtMoblie;
        private Label label88;
        private CheckBox cbxisms;
        private GroupBox groupBox3;
        private Button btnSend;
        private TextBox txtNoteContent;
        private TextBox txtNotePhone;
        private TextBox txtNoteTitle;
        private Label label76;
        private Label label84;
        private Label label85;
        private Panel panvipcmp;
        private Label label109;
        private Label label94;
        private CheckBox cbx15onlymsg;
        private Label label95;
        private Label label96;
        private Label label97;
        private CheckBox cbx15;
        private ButtonEx btnEdit15;
        private Label label89;
        private CheckBox cbx9nolymsg;
        private Label label13;
        private TextBox txtMsg14;
        private Label label90;
        private CheckBox cbx14;
        private ButtonEx btnEdit14;
        private Label label40;
        private Label label46;
        private CheckBox cbx13;
        private Label label35;
        private TextBox txtMsg12;
        private Label label37;
        private CheckBox cbx12;
        private ButtonEx btnEdit12;
        private Label label31;
        private Label label32;
        private CheckBox cbx11;
        private ButtonEx btnEdit11;
        private Label label28;
        private TextBox txtMsg10;
        private Label label30;
        private CheckBox cbx10;
        private ButtonEx btnEdit10;
        private Label label19;
        private TextBox txtMsg9;
        private Label label20;
        private CheckBox cbx9;
        private ButtonEx btnEdit9;
        private Label label17;
        private TextBox txtMsg8;
        private Label label18;
        private CheckBox cbx8;
        private ButtonEx btnEdit8;
        private Label label15;
        private TextBox txtMsg7;
        private Label label16;
        private CheckBox cbx7;
        private ButtonEx btnEdit7;
        private Label lable9;
        private TextBox txtMsg6;
        private Label label14;
        private CheckBox cbx6;
        private ButtonEx btnEdit6;
        private Label label11;
        private TextBox txtMsg5;
        private Label label12;
        private CheckBox cbx5;
        private ButtonEx btnEdit5;
        private Label label10;
        private TextBox txt2;
        private Label label8;
        private Label label9;
        private CheckBox cbx4;
        private ButtonEx btnEdit4;
        private Label label3;
        private TextBox txtMsg3;
        private Label label7;
        private CheckBox cbx3;
        private ButtonEx btnEdit3;
        private Label label2;
        private TextBox txtMsg2;
        private Label label4;
        private CheckBox cbx2;
        private ButtonEx btnEdit2;
        private Label label1;
        private TextBox txtMsg1;
        private Label label5;
        private TextBox txt1;
        private Label label6;
        private CheckBox cbx1;
        private ButtonEx btnEdit1;
        private DateTimePicker txtdailyhh;
        private Label label56;
        private Label label110;
        private TextBox txtCareMsg12;
        private Label label111;
        private CheckBox cbcare12;
        private ButtonEx btnVipAppCan;
        private Label label112;
        private TextBox txtCareMsg11;
        private Label label113;
        private CheckBox cbcare11;
        private ButtonEx btnVipAppComfir;
        private Label label54;
        private TextBox txtcare10;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label75;
        private Label label117;
        private DateTimePicker vipcareenddate;
        private Label label120;
        private DateTimePicker vipcarebegdate;
        private Label label119;
        private Label label118;
        private Label label121;
        private TextBox txtMsg15;
        private TextBox txtMsg11;
        private TextBox txtCareMsg2;
        private TextBox txtBranchMsg6;
        private TextBox txtMsg4;
        private TextBox txtCareMsg5;

        /// <summary>
        /// Win32 import that releases the mouse capture held by a window of the calling thread.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Win32 import that delivers a window message to the window handle hwnd and returns once
        /// that window has processed it; wParam and lParam are declared as int here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();
        public SendSetting()
        {
            // InitializeComponent has to run first, because every later step reads or disables
            // controls that only exist once it has created them.
            InitializeComponent();
            this.InitControl();
            this.InitSetting();

            // VersionControl runs after InitControl and InitSetting, so for the controls it lists,
            // the Enabled value it sets is the one the dialog opens with.
            this.VersionControl();
        }

        private void VersionControl()
        {
            // The parameter comes back as a string and is parsed with Convert.ToInt32. A value
            // that is not a whole number throws FormatException, a value too large for int throws
            // OverflowException, and either makes the constructor fail; a null string parses as 0.
            string wxver = SIGfunc.GetSysParm("WeixintongVer", "0");
            // Plain integer comparison against the threshold. With the default "0", or any value
            // below 20191203, the fifteenth message option, both only-message checkboxes, care
            // items 11 and 12, the daily time picker and buttonEx1 with its label are disabled;
            // 20191203 or higher leaves them unchanged.
            if (Convert.ToInt32(wxver) < 20191203)
            {
                this.cbx15.Enabled = false;
                this.cbx15onlymsg.Enabled = false;
                this.cbx9nolymsg.Enabled = false;
                this.txtMsg15.Enabled = false;
                this.btnEdit15.Enabled = false;
                this.cbcare11.Enabled = false;
                this.label113.Enabled = false;
                this.txtCareMsg11.Enabled = false;
                this.cbcare12.Enabled = false;
                this.txtCareMsg12.Enabled = false;
                this.btnVipAppCan.Enabled = false;
                this.txtdailyhh.Enabled = false;
                this.buttonEx1.Enabled = false;
                this.labupportmsg.Enabled = false;
            }
        }

        /// <summary>
        /// Applies independent if-blocks in turn, and each only sets Enabled to false. A control
        /// named in several blocks (cbbranch5 under both feature checks, cbx4 and cbx11 for two
        /// product codes, cbx14 under the hospital check and the FS block) stays disabled if any of
        /// its conditions holds, so block order does not change the outcome. Product comparisons
        /// lower-case both sides, so letter case is ignored; a null GlobalVar.AppCode throws
        /// NullReferenceException at the first ToLower.
        /// </summary>
        private void InitControl()
        {
            //如果没开人脸功能则不能用二维码熟客到达之类的
            if (!IsFaceFuncOn())
            {
                // Branch items 2 and 4 have only a checkbox among these fields, so only the
                // checkbox is disabled for them. Items 1, 3 and 5 also lose their message box and
                // edit button.
                this.cbbranch1.Enabled = false;
                this.txtBranchMsg1.Enabled = false;
                this.btnBranchEdit1.Enabled = false;

                this.cbbranch2.Enabled = false;

                this.cbbranch3.Enabled = false;
                this.txtBranchMsg3.Enabled = false;
                this.btnBranchEdit3.Enabled = false;

                this.cbbranch4.Enabled = false;

                this.cbbranch5.Enabled = false;
                this.txtBranchMsg5.Enabled = false;
                this.btnBranchEdit5.Enabled = false;
            }
            if (!IsVafunc19on())
            {
                // Item 5 is also disabled by the face check above, so it stays usable only when
                // both IsFaceFuncOn and IsVafunc19on return true.
                this.cbbranch5.Enabled = false;
                this.txtBranchMsg5.Enabled = false;
                this.btnBranchEdit5.Enabled = false;

                this.cbbranch6.Enabled = false;
                this.txtBranchMsg6.Enabled = false;
                this.btnBranchEdit6.Enabled = false;
            }
            if (GlobalVar.AppCode.ToLower() != ProductInfo.ehopYYT6_DB_Name.ToLower())
            {
                //非医院只可二维码开启关怀
                this.txtCareMsg8.Enabled = false;
                // Any application code other than the ehopYYT6_DB_Name constant loses care item 8
                // and message item 14, including their labels, text boxes and edit buttons.
                this.label50.Enabled = false;
                this.txtcare8.Enabled = false;
                this.label49.Enabled = false;
                this.cbcare8.Enabled = false;
                this.label48.Enabled = false;
                this.btnCareEdit8.Enabled = false;
                //医院套餐短信
                this.cbx14.Enabled = false;
                this.txtMsg14.Enabled = false;
                this.btnEdit14.Enabled = false;
                
            }

            if (GlobalVar.AppCode.ToLower() != ProductInfo.ehopYYT6_DB_Name.ToLower() && 
                GlobalVar.AppCode.ToLower() != ProductInfo.ehopEBEAUTY5_DB_Name.ToLower())
            {
                //非医院与美容套餐券累计过期提醒，指定项目优惠券累计过期提醒
                cbcare11.Enabled = false;
                // Both inequalities must hold, so care items 11 and 12 and their two buttons stay
                // enabled only for the two product codes named in the condition; any other
                // application code has them disabled.
                cbcare12.Enabled = false;
                label113.Enabled = false;
                label111.Enabled = false;
                txtCareMsg12.Enabled = false;
                txtCareMsg11.Enabled = false;
                this.label112.Enabled = false;
                this.label110.Enabled = false;
                this.btnVipAppCan.Enabled = false;
                this.btnVipAppComfir.Enabled = false;
            }
            if (GlobalVar.AppCode.ToLower() == ProductInfo.ehopEWEIGHT5_DB_Name.ToLower())
            {
                // Matched with equality, so this block and the next each apply to one product code
                // only; the FS block below disables the widest set, covering message, care and
                // branch items.
                this.cbx4.Enabled = false;
                this.txt2.Enabled = false;
                this.txtMsg4.Enabled = false;
                this.btnEdit4.Enabled = false;
                this.cbx11.Enabled = false;
                this.txtMsg11.Enabled = false;
                this.btnEdit11.Enabled = false;
            }
            if (GlobalVar.AppCode.ToLower() == ProductInfo.ehopFS5_DB_Name.ToLower())
            {
                this.cbx5.Enabled = false;
                this.txtMsg5.Enabled = false;
                this.btnEdit5.Enabled = false;
                this.cbx6.Enabled = false;
                this.txtMsg6.Enabled = false;
                this.btnEdit6.Enabled = false;
                this.cbx4.Enabled = false;
                this.txt2.Enabled = false;
                this.txtMsg4.Enabled = false;
                this.btnEdit4.Enabled = false;
                this.cbx14.Enabled = false;
                this.txtMsg14.Enabled = false;
                this.btnEdit14.Enabled = false;
                this.cbcare8.Enabled = false;
                this.txtcare8.Enabled = false;
                this.txtCareMsg8.Enabled = false;
                this.btnCareEdit8.Enabled = false;
                this.cbcare10.Enabled = false;
                this.txtcare10.Enabled = false;
                this.txtCareMsg10.Enabled = false;
                this.btnCareEdit10.Enabled = false;
                this.cbbranch7.Enabled = false;
                this.txtBranchMsg7.Enabled = false;
                this.btnBranchEdit7.Enabled = false;
                this.cbx11.Enabled = false;
                this.txtMsg11.Enabled = false;
                this.btnEdit11.Enabled = false;

            }
        }


        //通用获取发送文字函数
        private void btnGetSendMessing_Click(object sender, EventArgs e)
        {
            //BtnTag增加前面的信息panvipcare，panplus，panbranch分别代表容器改变了者三个String类型
            var btn = sender as ButtonEx;
            // Only ButtonEx senders are handled; any other sender ends the handler without opening
            // the dialog.
            if (btn == null)
            {
                return;
            }
            // Both parts come from the same Tag split on '|'. With Tag "panvipcare|txtCareMsg3",
            // tag1 is "panvipcare" and tag2 is "txtCareMsg3". A Tag without '|' makes index 1
            // throw IndexOutOfRangeException, and a null Tag throws at ToString.
            string tag2 = btn.Tag.ToString().Split('|')[1];//当前Control的Name
            string tag1 = btn.Tag.ToString().Split('|')[0];//当前Control里面的Tag标识其容器
            Control conter = GetContainer(tag1);
            // An unrecognised panel name gives null, and the dialog is not shown.
            if (conter == null)
            {
                return;
            }
            // Only direct children of the panel are searched, so a text box nested in another
            // container yields null. The dialog still opens, and setTextvalue then drops the
            // chosen text because its cast fails.
            Control control = getControlandName(conter, tag2);
            // A new GetSendWords is created on each click and carries the target control. Each
            // dialog therefore writes back to its own button's text box, and handlers do not pile
            // up on a shared object.
            GetSendWords getsend = new GetSendWords();
            getsend.Control = control;
            getsend.CallbackEvent += new GetSendWords.GetSendWordsDelegate(setTextvalue);
            var frm = new frmSelectMsg { Callback = getsend };
            // ShowDialog is modal, so the settings form cannot be used until the selection dialog
            // closes.
            frm.ShowDialog();
        }
        //获取当前ControlTAG标识的换个容器
        public Control GetContainer(string containername)
        {
            // Maps the panel names used in button tags to the four message panels. The switch is
            // an exact, case-sensitive match, and any other name, including otherpanl, returns
            // null.
            Control container = null;

            switch (containername)
            {
                case "panvipcmp":
                    container = panvipcmp;
                    break;
                case "panvipcare":
                    container = panvipcare;
                    break;
                case "panplus":
                    container = panplus;
                    break;
                case "panbranch":
                    container = panbranch;
                    break;
                default:
                    break;
            }
            return container;
        }


        //新增文本框接收方式
        protected void setTextvalue(object sender, GetSendWords.GetSendWordsEvent e)
        {
            // Receives the message chosen in the selection dialog. The sender is expected to be
            // the GetSendWords created by the click handler, whose Control names the text box to
            // fill.
            GetSendWords getsend = sender as GetSendWords;
            TextBox control = getsend.Control as TextBox;
            // A missing control, or one that is not a TextBox, leaves everything unchanged.
            if (control == null)
            {
                return;
            }
            // The as-cast above also accepts classes derived from TextBox. Comparing the full type
            // name limits the write to exactly System.Windows.Forms.TextBox, so a derived text box
            // would be skipped.
            if (control.GetType().ToString() == "System.Windows.Forms.TextBox")
            {
                // The event's _messing field holds the selected text, which replaces the box's
                // contents rather than being appended.
                control.Text = e._messing;
            }
        }

        //按名称获取容器内控件
        public Control getControlandName(Control ct, string name)
        {
            // Passing false limits Find to the direct children of ct. Find throws
            // ArgumentNullException when name is null or empty, which a Tag ending in '|' would
            // produce.
            Control[] control = ct.Controls.Find(name, false);
            // When several children share the name, the first one found is returned; no match
            // returns null rather than throwing.
            return control.Length > 0 ? control[0] : null;
        }
    }
}
