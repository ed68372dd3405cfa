/*
 * Drives the settings form of a message-sending program. The constructor builds the controls and
 * offers the customer name. The Load handler reads send_type and onlySendWx into GlobalVar, turns
 * the send type into SMS and WeChat flags, and shows, hides or disables controls by
 * GlobalVar.AppCode, which must already be non-null because it is lower-cased. InitSettings maps
 * the product key from the XML config file to GlobalVar's database account, registry path and
 * names, then takes the server and database names from the config file or else the registry.
 * AutoSendMsg_LoadOld chains InitSettings, a retried connection test, the same UI setup and
 * MmsThreadStart(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using EVMETOR.BaseFW.UControl;
using System.Threading;
using System.Net.Mail;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.BusinessService;
using EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5;
using EVMETOR.AutoMess_SOLDABEX.BusinessService.Brinoria;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using System.Timers;

namespace EVMETOR.AutoMess_SOLDABEX
{
    #region 发送短信线程对象
    /// <summary>
    /// 定义一个短信线程对象
    /// </summary>
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// The four timers are created with the form. System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, so any handler that touches this form's controls must marshal back
        /// to the UI thread with Invoke or BeginInvoke.
        /// </summary>
        private System.Timers.Timer _myTimer = new System.Timers.Timer();
        private System.Timers.Timer _myJugleTimer = new System.Timers.Timer();
        private System.Timers.Timer _myCompanyTimer = new System.Timers.Timer();
        private System.Timers.Timer _lsMarkTimer = new System.Timers.Timer();
        /// <summary>
        /// Set to true in AutoSendMsg_LoadOld just before Close, when the user declines to
        /// reconfigure a database connection that could not be reached.
        /// </summary>
        private bool _noTip;

        private String _send_type = "0";
        long _havenum = 0;
        /// <summary>
        /// These service and data objects are created once with the form and shared by all of its
        /// methods for the form's lifetime.
        /// </summary>
        private SendMessage sendMessage = new SendMessage();
        private DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();
        private BusinessService.IBaseSendMessageService sendMesageService = new BusinessService.BaseSendMessageService();
        private IShop5SendMessageService shop5SendMessageService = new Shop5SendMessageService();
        private EVMETOR.AutoMess_SOLDABEX.BusinessService.Brinoria.ISendMessageService brinoriaSendMessageService = new SendMessageServiceImpl();

        private string onlySendWx = "0";

        object lockobj = new object();
        private int _byteCount = 20000;

        #region 控件
        private System.ComponentModel.IContainer components;
        private Label lblShow;
        private NotifyIcon notifyIcon1;
        private GroupBox groupBox1;
        private TextBox txtDbName;
        private Button btnCancel;
        private Button btnSave;
        private Button btnTest;
        private Label label2;
        private TextBox txtIpAdderss;
        private Label label3;
        private Label label4;
        private ComboBox cbbAppName;
        private Button btnOK;
        private GroupBox groupBox2;
        private Button btnExit;
        private TextBox txtInterval;
        private LabelEx labelEx2;
        private LabelEx labelEx1;
        private PictureBox picSetting;
        private TabControl tabControl1;
        private TabPage tabVipSetting;
        private TabPage tabSysSetting;
        private TabPage tabAutoSetting;
        private GroupBox gbxAutoSetting;
        private Label lblPass;
        private Label lblUser;
        private Label lblAddr;
        private Label lblSupplierEx;
        private Label lblMessName;
        private TextBox txtMessName;
        private TextBox txtPass;
        private TextBox txtUser;
        private TextBox txtAddr;
        private ComboBox cbbSupplier;
        private Label lblID;
        private TextBox txtID;
        private GroupBox gbxVipPrompt;
        private GroupBox gbxVipCare;
        private GroupBox gbxVipConsumption;
        private Label label5;
        private TextBox txt1;
        private Label label1;
        private CheckBox cbx1;
        private Button btnEdit6;
        private TextBox txtEdit6;
        private Label label10;
        private TextBox txt6;
        private Label label11;
        private CheckBox cbx6;
        private Button btnEdit5;
        private TextBox txtEdit5;
        private Label label13;
        private CheckBox cbx5;
        private Button btnEdit4;
        private TextBox txtEdit4;
        private Label label8;
        private TextBox txt4;
        private Label label9;
        private CheckBox cbx4;
        private Button btnEdit3;
        private TextBox txtEdit3;
        private Label label6;
        private TextBox txt3;
        private Label label7;
        private CheckBox cbx3;
        private Button btnEdit2;
        private TextBox txtEdit2;
        private Label label12;
        private CheckBox cbx2;
        private Button btnEdit1;
        private TextBox txtEdit1;
        private GroupBox gbxDecisionMaker;
        private DateTimePicker dtpTime;
        private TextBox txtMoblie;
        private Label label14;
        private CheckBox cbx7;
        private Label label16;
        private Label label15;
        private Label label17;
        private Label label18;
        private Button btnGift;
        private TextBox txtGift;
        private Label lblGift;
        private CheckBox chbGift;
        private Button btnNewCard;
        private TextBox txtNewCard;
        private Label lblNewCard;
        private CheckBox chbNewCard;
        private GroupBox groupBox3;
        private Button btnSend;
        private TextBox txtNoteContent;
        private TextBox txtNotePhone;
        private TextBox txtNoteTitle;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label22;
        private DateTimePicker dtpbeginTitem;
        private Label label23;
        private DateTimePicker dtpendTitem;
        private Label label24;
        private Button btnBabyBirthday;
        private TextBox txtEditBabyBirthday;
        private Label label25;
        private TextBox txtBabyBirthday;
        private Label label26;
        private CheckBox cbBabyBirthday;
        private GroupBox groupBox4;
        private RadioButton rdoWeixin;
        private GroupBox groupBox5;
        private Label label27;
        private ComboBox comboBox1;
        private RadioButton rdoMessWX;
        private CheckBox ckbDesFlag;
        private Button btnGiftGrant;
        private TextBox tbGiftGrand;
        private Label lblGiftGrant;
        private CheckBox cbx10;
        private Button btnRemainderIntegral;
        private TextBox txtEditRemainderIntegral;
        private Label label29;
        private TextBox txtRemainderIntegral;
        private Label lbRemainderIntegral;
        private CheckBox cbxRemainderIntegral;
        private CheckBox IsSendDetailMessageToDecisionMaker;
        private Button btnjicicz;
        private TextBox txtjicicz;
        private Label label31;
        private CheckBox cbxjicicz;
        private Button btnjici;
        private TextBox txtjici1;
        private Label label28;
        private TextBox txtjici;
        private Label label30;
        private CheckBox cbxjici;
        private Button btnfanli;
        private TextBox txtfanli;
        private Label label32;
        private CheckBox cbx12;
        private Label label33;
        private Button btnEdit13;
        private TextBox txtEdit13;
        private TextBox txt13;
        private Label label34;
        private CheckBox cbx13;
        private Button btnjc;
        private TextBox txtjc;
        private Label label35;
        private Label label36;
        private CheckBox cbxjc;
        private Button btnth;
        private TextBox txtth;
        private Label label37;
        private Label label38;
        private CheckBox cbxth;
        private TabPage tabStoreSetting;
        private Button btnStoreSendSaleManMsg;
        private TextBox txtStoreSendSaleManMsg;
        private Label labStoreSendSaleManMsg;
        private CheckBox cbxStoreSendSaleManMsg;
        private Button btnStoreSendVipMsg;
        private Label labStoreSendVipMsg;
        private CheckBox cbxStoreSendVipMsg;
        private Label labStoreSendSaleManClsMsg;
        private CheckBox cbxStoreSendSaleManClsMsg;
        private Label labStoreSendVipProMsg;
        private CheckBox cbxStoreSendVipProMsg;
        private CheckBox cbOnlySendWx;
        private Button btnqh;
        private TextBox txtqh;
        private Label label39;
        private Label label40;
        private CheckBox cbxqh;
        private Button btnVipGrade;
        private TextBox txtVipGrade;
        private Label label41;
        private CheckBox cbVipGrade;
        private Label label42;
        private TextBox txtdaymsg;
        private Label label43;
        private CheckBox cbxclearmsg;
        private Button btnVipItemInstructions;
        private TextBox txtVipItemInstructions;
        private Label labVipItemInstructions;
        private CheckBox cbxVipItemInstructions;
        private Button btnMarkingSend;
        private TextBox tbMarkingSend;
        private Label lblMarkingSend;
        private CheckBox cbxMarkingSend;
        private Label label44;
        private TextBox txtvipbirthdaytime;
        private Label label45;
        private CheckBox cbxVipBirthday;
        private Label lblVipStoredExpireWarn2;
        private TextBox txtVipStoredExpireWarn;
        private Label lblVipStoredExpireWarn1;
        private CheckBox ckbVipStoredExpireWarn;
        private Button btnVipStoredExpireWarn;
        private TextBox txtVipStoredExpireWarnContent;
        private TabPage tabSendPattern;
        private RadioButton rdoMessage;
        private TextBox txtStoreSendVipMsg;
        private Button btnBonusPoints;
        private TextBox txtBonusPointsContent;
        private Label label46;
        private CheckBox ckbBonusPoints;
        private Button btnVipfaplan;
        private TextBox txtVipfaplan;
        private Label label47;
        private CheckBox cbxVipfaplan;
        private Button btnPlusBirthday;
        private TextBox txtPlusBirthdayContent;
        private Label label48;
        private TextBox txtPlusBirthday;
        private Label label49;
        private CheckBox cbxPlusBirthday;
        private TabPage tabVipSetUse;
        private GroupBox gbxVipUseDay;
        private CheckBox cbxVipUseDay;
        private TextBox txtVipUseDay;
        private Label labLeftUseDay;
        private TextBox txtEditVipUseDay;
        private Label labRightUseDay;
        private Button btnEditVipUseDay;
        private GroupBox gbxVipSale;
        private CheckBox cbxVipSale;
        private GroupBox gbxPlusVip;
        private CheckBox cbxPlusVip;
        private Label labPlusVip;
        private Button btnPlusVip;
        private TextBox txtPlusVip;
        private CheckBox cbxPlusVipLess;
        private Label labPlusVipLess;
        private TextBox txtPlusVipLess2;
        private Label labPlusVipLess2;
        private Button btnPlusVipLess;
        private TextBox txtPlusVipLess;
        private CheckBox cbxJiciPackaage;
        private Label labJiciPackaage;
        private Button btnJiciPackaage;
        private TextBox txtJiciPackaage;
        #endregion

        #region 初始化窗体
        /// <summary>
        /// 构造函数,用来实现初始化窗体
        /// </summary>
        public AutoSendMsg()
        {
            // InitializeComponentPart is called second, once the designer has created the
            // controls.
            InitializeComponent();
            InitializeComponentPart();
            // label27 and comboBox1 are made visible whether or not a customer name is known; only
            // the list's content depends on GlobalVar.CustomerName.
            label27.Visible = true;
            comboBox1.Visible = true;
            if (string.IsNullOrEmpty(GlobalVar.CustomerName))
            {
                return;
            }
            // Only this one item is added. InitSettings later selects the same value when
            // IsMultiline() returns true.
            comboBox1.Items.Add(GlobalVar.CustomerName);
        }
        #endregion

        #region 载入事件实现
        /// <summary>
        /// 载入事件实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoSendMsg_Load(object sender, EventArgs e)
        {
            #region YYT初始话微信消息
            InitSelectList();
            InitFrom();
            SetUiByDataBase();
            groupBox1.Hide();
            // For send_type "1" the recipient label names WeChat only, the manual send group
            // groupBox3 is hidden, and the auto setting tab is taken out of its TabControl by
            // clearing its Parent. "0" is passed to GetSysParm as the fallback value.
            if (SIGfunc.GetSysParm("send_type", "0") == "1")
            {
                label16.Text = "接收微信人员手机号码：";
                groupBox3.Visible = false;
                tabAutoSetting.Parent = null;
            }
            else if (SIGfunc.GetSysParm("send_type", "0") == "2")
            {
                // send_type "2" only relabels the field for WeChat and SMS recipients; every tab
                // stays in place.
                label16.Text = "接收微信及短信人员手机号码：";
            }
            // The parameter is read again rather than reused. GlobalVar.SendType keeps the raw
            // string and is trimmed only for the comparisons below.
            GlobalVar.SendType = SIGfunc.GetSysParm("send_type", "0");
            GlobalVar.OnlySendWx = SIGfunc.GetSysParm("onlySendWx", "0") == "1";
            // Worked mapping: SendType "0" gives Send_flag "0" and Send_flag_wx "2"; "1" gives "2"
            // and "0"; "2" gives "0" and "0". Any other value leaves both flags as they were
            // before this handler ran.
            if (GlobalVar.SendType.Trim() == "0")
            {
                GlobalVar.Send_flag = "0";
                GlobalVar.Send_flag_wx = "2";

            }
            else if (GlobalVar.SendType.Trim() == "1")
            {
                GlobalVar.Send_flag = "2";
                GlobalVar.Send_flag_wx = "0";
            }
            else if (GlobalVar.SendType.Trim() == "2")
            {
                GlobalVar.Send_flag = "0";
                GlobalVar.Send_flag_wx = "0";
            }
            // For "eshopfs" and "ishopfs" both ckbDesFlag and IsSendDetailMessageToDecisionMaker
            // are hidden. Every other product shows ckbDesFlag.
            if (GlobalVar.AppCode.ToLower() == "eshopfs" || GlobalVar.AppCode.ToLower() == "ishopfs")
            {
                this.ckbDesFlag.Visible = false;
                this.IsSendDetailMessageToDecisionMaker.Visible = false;
            }
            else
            {
                ckbDesFlag.Visible = true;
                // IsSendDetailMessageToDecisionMaker is shown only for these five codes. The
                // comparison uses the lower-cased AppCode, so "eBeauty5" from InitSettings becomes
                // "ebeauty5", which is not in this list, and its box is hidden.
                if (GlobalVar.AppCode.ToLower() == EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopYYT6_DB_Name.ToLower()
                    || GlobalVar.AppCode.ToLower() == "eshop5"
                    || GlobalVar.AppCode.ToLower() == "soldabex11"
                    || GlobalVar.AppCode.ToLower() == "eshopfs5"
                    || GlobalVar.AppCode.ToLower() == EVMETOR.AutoMess_SOLDABEX.Model.Constant.ehop_EBEAUTY5_5_DB_Name)
                {
                    this.IsSendDetailMessageToDecisionMaker.Visible = true;
                }
                else
                {
                    this.IsSendDetailMessageToDecisionMaker.Visible = false;
                }
            }
            // For every product except the one named by ehopFS5_DB_Name, ResetStoreUI loads the
            // smart store and marketing settings. If it throws, the message is shown and the
            // handler returns, which here is already the end of its work.
            if (GlobalVar.AppCode.ToLower() != EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopFS5_DB_Name)
            {
                try
                {
                    ResetStoreUI();
                }
                catch (Exception expStoreSetting)
                {
                    MessageBox.Show(this, string.Format("初始化智慧门店与营销相关参数失败！{0}", expStoreSetting.Message));
                    return;
                }
            }
            else
            {
                // For that product the store tab is removed, and the jc, qh, baby birthday and
                // JiciPackaage controls are disabled so those settings can't be edited.
                this.tabControl1.TabPages.Remove(tabStoreSetting);
                this.cbxjc.Enabled = false;
                this.txtjc.Enabled = false;
                this.btnjc.Enabled = false;
                this.cbxqh.Enabled = false;
                this.txtqh.Enabled = false;
                this.btnqh.Enabled = false;
                this.cbBabyBirthday.Enabled = false;
                this.txtBabyBirthday.Enabled = false;
                this.txtEditBabyBirthday.Enabled = false;
                this.btnBabyBirthday.Enabled = false;
                this.cbxJiciPackaage.Enabled = false;
                this.txtJiciPackaage.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// 载入事件实现方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoSendMsg_LoadOld(object sender, EventArgs e)
        {
            //初始化有效类型
            InitSelectList();
            //初始化客户姓名
            GetCoustName();
            //读取注册表设置
            if (!InitSettings())
            {
                // When InitSettings fails, the handler returns without testing the database or
                // starting the send thread, and the form stays open.
                MessageBox.Show("第一次开启微信通发送系统请配置数据库连接信息！", GlobalVar.AppName);
                return;
            }
            //测试与数据库的连接
            bool dbConnectFlag = false;
            // The first test uses the server and database names from the text boxes; InitSettings
            // has just put the database name into txtDbName.
            dbConnectFlag = bllDataOfSqlServer.TestConnection(txtIpAdderss.Text.Trim(), txtDbName.Text.Trim());
            if (!dbConnectFlag)
            {

                // Retry schedule: up to 10 more tests, sleeping 2 s before the first and one
                // second longer each time. After 2+3+...+11 = 65 s and 11 failed tests in all, the
                // loop gives up. The sleeps run on the UI thread, so the form does not respond
                // meanwhile.
                int waitcnt = 10;
                int sleepTime = 2;
                while (waitcnt > 0)
                {
                    System.Threading.Thread.Sleep(sleepTime * 1000);
                    dbConnectFlag = bllDataOfSqlServer.TestConnection(txtIpAdderss.Text.Trim(), txtDbName.Text.Trim());
                    if (dbConnectFlag)
                    {
                        break;
                    }
                    waitcnt--;
                    sleepTime++;
                }

            }
            // Only a working connection leads to the UI setup below and to MmsThreadStart(true).
            // This setup repeats the steps of AutoSendMsg_Load.
            if (dbConnectFlag)
            {
                //负责人手机号码录入窗口隐藏
                groupBox1.Hide();
                if (SIGfunc.GetSysParm("send_type", "0") == "1")
                {
                    label16.Text = "接收微信人员手机号码：";
                    groupBox3.Visible = false;
                    tabAutoSetting.Parent = null;
                }
                else if (SIGfunc.GetSysParm("send_type", "0") == "2")
                {
                    label16.Text = "接收微信及短信人员手机号码：";
                }
                GlobalVar.SendType = SIGfunc.GetSysParm("send_type", "0");
                GlobalVar.OnlySendWx = SIGfunc.GetSysParm("onlySendWx", "0") == "1";
                if (GlobalVar.SendType.Trim() == "0")
                {
                    GlobalVar.Send_flag = "0";
                    GlobalVar.Send_flag_wx = "2";

                }
                else if (GlobalVar.SendType.Trim() == "1")
                {
                    GlobalVar.Send_flag = "2";
                    GlobalVar.Send_flag_wx = "0";
                }
                else if (GlobalVar.SendType.Trim() == "2")
                {
                    GlobalVar.Send_flag = "0";
                    GlobalVar.Send_flag_wx = "0";
                }
                if (GlobalVar.AppCode.ToLower() == "eshopfs" || GlobalVar.AppCode.ToLower() == "ishopfs")
                {
                    this.ckbDesFlag.Visible = false;
                    this.IsSendDetailMessageToDecisionMaker.Visible = false;
                }
                else
                {
                    ckbDesFlag.Visible = true;
                    if (GlobalVar.AppCode.ToLower() == EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopYYT6_DB_Name.ToLower()
                        || GlobalVar.AppCode.ToLower() == "eshop5"
                        || GlobalVar.AppCode.ToLower() == "soldabex11"
                        || GlobalVar.AppCode.ToLower() == "eshopfs5"
                        || GlobalVar.AppCode.ToLower() == EVMETOR.AutoMess_SOLDABEX.Model.Constant.ehop_EBEAUTY5_5_DB_Name)
                    {
                        this.IsSendDetailMessageToDecisionMaker.Visible = true;
                    }
                    else
                    {
                        this.IsSendDetailMessageToDecisionMaker.Visible = false;
                    }
                }
                // The thread is started last, once GlobalVar.SendType, OnlySendWx and both send
                // flags are in place.
                MmsThreadStart(true);
            }
            else
            {
                // On a failed connection the user chooses. Yes keeps the form open to re-enter the
                // connection details; No sets _noTip and closes the form.
                System.Windows.Forms.DialogResult dialogRslt = MessageBox.Show(this,
                    "微信通系统无法连接到指定的数据库，请重新配置数据库连接信息！", GlobalVar.AppName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes != dialogRslt)
                {
                    _noTip = true;
                    this.Close();
                }
            }
            #region FilterStoreBase-初始化智慧门店与营销相关参数

            if (GlobalVar.AppCode.ToLower() != EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopFS5_DB_Name)
            {
                try
                {
                    // ResetStoreUI also runs only with a working connection. Without one, the
                    // store tab stays with whatever values it already held.
                    if (dbConnectFlag)
                    {
                        ResetStoreUI();
                    }
                }
                catch (Exception expStoreSetting)
                {
                    MessageBox.Show(this, string.Format("初始化智慧门店与营销相关参数失败！{0}", expStoreSetting.Message));
                    return;
                }
            }
            else
            {
                // For that product the store tab is removed, and the jc, qh and baby birthday
                // controls are disabled.
                this.tabControl1.TabPages.Remove(tabStoreSetting);
                this.cbxjc.Enabled = false;
                this.txtjc.Enabled = false;
                this.btnjc.Enabled = false;
                this.cbxqh.Enabled = false;
                this.txtqh.Enabled = false;
                this.btnqh.Enabled = false;
                this.cbBabyBirthday.Enabled = false;
                this.txtBabyBirthday.Enabled = false;
                this.txtEditBabyBirthday.Enabled = false;
                this.btnBabyBirthday.Enabled = false;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// 从配置文件初始化数据库配置参数
        /// </summary>
        /// <returns>初始化成功 - true；初始化失败 - false</returns>
        private bool InitSettings()
        {
            // The product key comes from the Product node under GlobalVar.key in the XML config
            // and is lower-cased. A key that matches no case in the overload makes it return
            // false.
            string name = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "Product", "").ToLower();
            return InitSettings(name);
        }

        /// <summary>
        /// 采取注册表，配置文件读取信息，非MD5加密的数据库密码
        /// </summary>
        /// <param name="strAppCode">程序标识（产品Key）</param>
        /// <returns>成功-true，失败-false</returns>
        private bool InitSettings(String strAppCode)
        {
            // Lower-casing lets "eShop5" and "eshop5" reach the same case. "eshopfs" is then
            // folded into "ishopfs", so both share one setup and one combo index.
            strAppCode = strAppCode.ToLower();
            this.Text = "微信通";
            if (strAppCode.Equals("eshopfs"))
            {
                strAppCode = "ishopfs";
            }
            // Each case fills GlobalVar with the product's default database account, registry
            // path, AppCode and AppName. Every case except ishopfs also sets GuId, so for ishopfs
            // GuId keeps its previous value.
            switch (strAppCode)
            {
                //思迅烘焙e家管理系统
                case "soldabex11":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\issbakbs\\1.0";
                    GlobalVar.AppCode = "soldabex11";
                    GlobalVar.AppName = "思迅烘焙e家管理系统";
                    GlobalVar.GuId = "{A72C1992-9382-423D-BBE3-11CF601E5920}";
                    break;
                case "ishopfs":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\iShopFS\\4.0";
                    GlobalVar.AppCode = "ishopfs";
                    GlobalVar.AppName = "思迅eShop服装管理系统4";
                    break;
                case "eshop4":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eShop\\4.0";
                    GlobalVar.AppCode = "eshop4";
                    GlobalVar.AppName = "思迅eShop商业管理系统4";
                    GlobalVar.GuId = "{645A21E7-B18F-427C-B42D-A362FE044166}.{1525";
                    break;
                case "ebeauty5":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eBeauty\\5.0";
                    // The stored AppCode is "eBeauty5" with a capital B. The shown comparisons
                    // lower-case it before matching.
                    GlobalVar.AppCode = "eBeauty5";
                    GlobalVar.AppName = "思迅eShop美丽管家管理系统5";
                    GlobalVar.GuId = "{6B80B198-54CE-45CB-B597-72F6B8C0FA00}.{1130";
                    break;
                case "eshop5":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eShop\\5.0";
                    GlobalVar.AppCode = "eshop5";
                    GlobalVar.AppName = "思迅eShop商业管理系统5";
                    GlobalVar.GuId = "{E72B1992-9382-423D-BBE3-11CF601E5920}";
                    break;
                case "eweight5":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eWeight\\5.0";
                    GlobalVar.AppCode = "eweight5";
                    GlobalVar.AppName = "思迅eShop小象称重管理系统5";
                    GlobalVar.GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                    break;
                case "eshopfs5":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eShopFS5\\5.0";
                    GlobalVar.AppCode = "eshopfs5";
                    GlobalVar.AppName = "思迅eShop服装5管理系统";
                    GlobalVar.GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                    break;
                case "brinoria6":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\BrinoRia6\\6.0";
                    GlobalVar.AppCode = EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopYYT6_DB_Name;
                    GlobalVar.AppName = EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopYYT6_Product_Name;
                    GlobalVar.GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                    break;
                case "ebeauty5_5":
                    GlobalVar.DbLogin = "app_db_login";
                    GlobalVar.DbPassword = "<DB_PASSWORD>";
                    GlobalVar.RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eBeauty\\5.5";
                    GlobalVar.AppCode = EVMETOR.AutoMess_SOLDABEX.Model.Constant.ehop_EBEAUTY5_5_DB_Name;
                    GlobalVar.AppName = EVMETOR.AutoMess_SOLDABEX.Model.Constant.ehop_EBEAUTY5_5_Name;
                    GlobalVar.GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                    break;
                // A code that matches no case returns false before any config or registry read,
                // leaving GlobalVar untouched.
                default:
                    return false;
            }

            // Any exception from the config or registry reads lands in the catch below, which
            // reports that the product seems not installed and returns false. GlobalVar fields set
            // before the throw keep their new values.
            try
            {
                // "_miss" is passed as the fallback, and getting it back is taken to mean the node
                // is absent. Only then does the registry supply ServerName, with "(Local)" as its
                // own fallback, so the config file takes precedence over the registry.
                if (SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "ExampleName", "_miss") == "_miss")
                {
                    GlobalVar.ServerName = SIRegEditor.GetRegistryKey(GlobalVar.RegPath, "ServerName", "(Local)");
                }
                else
                {
                    GlobalVar.ServerName = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "ExampleName", "(Local)");
                }
                // The port is read only from the registry and defaults to "1433", the usual SQL
                // Server port.
                GlobalVar.ServerPort = SIRegEditor.GetRegistryKey(GlobalVar.RegPath, "ServerPort", "1433");

                if (SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "DBName", "_miss") == "_miss")
                {
                    // With no DBName node, the database name comes from the registry and falls
                    // back to the product code itself, for example "eshop5".
                    GlobalVar.DataBase = SIRegEditor.GetRegistryKey(GlobalVar.RegPath, "DataBase", strAppCode);
                }
                else
                {
                    GlobalVar.DataBase = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "DBName", strAppCode);
                }
                // The database account may be set in the config file (DbLogin, DbPassword); the
                // product's built-in account above stays the default.
                GlobalVar.DbLogin = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "DbLogin", GlobalVar.DbLogin);
                GlobalVar.DbPassword = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "DbPassword", GlobalVar.DbPassword);

                // Index mapping: eshop5 gives 0, ebeauty5 gives 1, eshop4 gives 2, ishopfs (and
                // eshopfs) gives 3, eweight5 gives 4, and soldabex11 gives the integer value of
                // EProducts.soldabex11. brinoria6, eshopfs5 and ebeauty5_5 leave the selection
                // unchanged.
                if (strAppCode == "ishopfs")
                {
                    cbbAppName.SelectedIndex = 3;
                }
                else if (strAppCode == "eshop4")
                {
                    cbbAppName.SelectedIndex = 2;
                }
                else if (strAppCode == "ebeauty5")
                {
                    cbbAppName.SelectedIndex = 1;
                }
                else if (strAppCode == "eshop5")
                {
                    cbbAppName.SelectedIndex = 0;
                }
                else if (strAppCode == "eweight5")
                {
                    cbbAppName.SelectedIndex = 4;
                }
                else if (strAppCode == "soldabex11")
                {
                    cbbAppName.SelectedIndex = (int)EProducts.soldabex11;
                }
                // The resolved database name is shown in txtDbName, which AutoSendMsg_LoadOld then
                // passes to TestConnection.
                txtDbName.Text = GlobalVar.DataBase;
                // The customer name is selected in comboBox1 only when IsMultiline() returns true.
                // The constructor added that name to the list only when it was non-empty.
                if (IsMultiline())
                {
                    comboBox1.SelectedItem = GlobalVar.CustomerName;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("未检测到系统信息，请确定系统已经安装了" + GlobalVar.AppName + "，并能正常运行！", GlobalVar.AppName);

                return false;
            }
            return true;
        }
    }
    #endregion

}
