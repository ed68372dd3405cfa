/*
 * Adds a database binding record for a product, or shows an existing one, in a borderless dialog
 * that offers two modes. In the first mode the server, database, account and password are typed by
 * hand. In the second mode an installation folder is chosen, and these values are parsed from the
 * first connection string in that folder's Web.config. The constructor binds the product list,
 * fills customer names from the registry and copies an existing record into the fields. Test and
 * Save validate according to the checked radio button, call DataOfSqlServer.TestConnection, and
 * for a new record add a Data node with a fresh GUID id to the XML file under the startup path.
 * RegPath and GuId are set from the selected product and read by GetCoustName, and the mouse
 * handlers share the drag state that moves the window.
 */
#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using System.Xml;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;

#endregion


namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    /// <summary>
    /// 版本数据库选择窗口
    /// </summary>
    public partial class ProductSettingMsg : Form
    {

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        #region 设置属性值

        /// <summary>
        /// Every connection test on this form, from both buttons and both modes, goes through this
        /// one instance.
        /// </summary>
        private DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();
        /// <summary>
        /// These are set by cbProduct_SelectedIndexChanged and by the two save methods from the
        /// selected product name. GetCoustName appends GuId to the uninstall key path, so while
        /// GuId is still empty the probed keys hang directly off the Uninstall key.
        /// </summary>
        string RegPath = "", GuId = "";
        /// <summary>
        /// This holds the record passed to the constructor, and null means a new binding. When it
        /// is not null, the product list is locked, the save methods write no config node, and the
        /// duplicate check is skipped if the database name is unchanged.
        /// </summary>
        ProductDataInfo settingdata = null;
        #endregion
        /// <summary>
        /// The order matters. Controls must exist before InitSelectList binds the list,
        /// GetCoustName reads cbProduct.SelectedIndex so it runs after binding, and
        /// Init_FromControl runs last so that its mode choice is the final one.
        /// </summary>
        public ProductSettingMsg(ProductDataInfo Prodata)
        {
            InitializeComponent();
            this.settingdata = Prodata;
            InitSelectList(Prodata);
            GetCoustName();
            Init_FromControl(Prodata);
        }

        #region WINFROM初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitSelectList(ProductDataInfo Prodata)
        {
            // Each ListItem pairs the enum's description, used as its text, with the enum's
            // numeric value as a string, and the combo box is bound to this list.
            ArrayList allKeys = new ArrayList();
            ListItem item;
            // Iterating with an int loop variable relies on EProducts having int values, because
            // each boxed value is unboxed to int.
            foreach(int enumItem in Enum.GetValues(typeof(EProducts)))
            {
                item=new ListItem(EnumHelper.GetEnumDescription((EProducts)enumItem), enumItem.ToString());
                // Enum values whose string form is 5, 6 or 7 are not offered, so they never appear
                // as choices.
                if(item.Value!="5" && item.Value!="6" && item.Value!="7")
                {
                    allKeys.Add(item);
                }
            }
            cbProduct.Items.Clear();
            cbProduct.DataSource = allKeys;
            if (Prodata != null)
            {

                // The stored ProductId is used directly as the list position. Disabling the list
                // keeps an existing record's product from being changed.
                cbProduct.SelectedIndex = Prodata.ProductId;
                cbProduct.Enabled = false;
            }
        }

        /// <summary>
        /// For an existing record, copies its fields into the text boxes and then forces the first
        /// mode. Setting Checked raises radio_CheckedChanged only if the value actually changes, so
        /// the two lines after it disable the path controls in either case.
        /// </summary>
        public void Init_FromControl(ProductDataInfo Prodata)
        {
            if (Prodata != null)
            {

                this.textExampleName.Text = Prodata.ExampleName;
                this.textDBPort.Text = Prodata.DBPort;
                this.textDbName.Text = Prodata.DBName;
                this.textAccount.Text = Prodata.Account;
                this.textPassword.Text = Prodata.Password;

            }
            this.radioserverdata.Checked = true;
            this.textinstallurl.Enabled = false;
            this.btnChoiceurl.Enabled = false;
        }
        #endregion

        #region 绑定事件
        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // This is the first mode. Product, database name, account and password are checked in
            // that order, stopping at the first empty one. The port box is never passed on, so
            // only server, database, account and password reach TestConnection.
            if(radioserverdata.Checked)
            {
                if (string.IsNullOrEmpty(cbProduct.Text.Trim()))
                {

                    MessageBox.Show("请选择版本!");
                    return;
                }

                if (string.IsNullOrEmpty(textDbName.Text.Trim()))
                {

                    MessageBox.Show("请输入数据库名称!");
                    return;
                }
               
                if (string.IsNullOrEmpty(textAccount.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库账号!");
                    return;
                }
                if (string.IsNullOrEmpty(textPassword.Text.Trim()))
                {
                    MessageBox.Show("请输入数库密码!");
                    return;
                }
                // The arguments go in this order: server text, database, account, password, each
                // trimmed.
                if (bllDataOfSqlServer.TestConnection(textExampleName.Text.Trim(), textDbName.Text.Trim(), textAccount.Text.Trim(), textPassword.Text.Trim()))
                {
                    MessageBox.Show("数据库连接成功");
                }
                else
                {
                    // On failure the server box gets focus, since the message points at the server
                    // name.
                    this.textExampleName.Focus();
                    this.textExampleName.Select();
                    MessageBox.Show("数据库连接失败，请检查服务器名称是否输入正确！");
                }
                // Returning here means that the Web.config path below runs only when the second
                // radio button is checked.
                return;
            }
            // The chosen folder must be the installation root, because Web.config is looked up
            // directly inside it.
            if(string.IsNullOrEmpty(textinstallurl.Text))
            {
                MessageBox.Show("请选择产品安装路径!");
                return;
            }
            string web_config = textinstallurl.Text+"\\Web.config";
            if(!File.Exists(web_config))
            {
                MessageBox.Show("请选择正确的路径!");
                return;
            }

            XmlDocument xmlDoc1 = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file
            // references.
            xmlDoc1.XmlResolver = null;
            try
            {
            xmlDoc1.Load(web_config);
            // This finds the first connectionStrings element at any depth in the document.
            XmlNode n1 = xmlDoc1.SelectSingleNode("//connectionStrings");
            // Only the first add entry under the first connectionStrings node is read. If either
            // is absent, the next line throws, and the catch below reports it.
            XmlElement xe1 = (XmlElement)n1.SelectNodes("add")[0];
            string connString = "";
            // The presence of the ini file in the same folder selects the stored format. If it
            // exists, the attribute is DES-decrypted twice, first with the key in the inner call
            // and then with the outer key, and the result is deserialised as a JSON string.
            // Otherwise the attribute is read as plain Base64.
            string eShopEN_ini = textinstallurl.Text+ "\\eShopEN.ini";
            if (File.Exists(eShopEN_ini))
            {
                JavaScriptSerializer JS = new JavaScriptSerializer();
                connString = JS.Deserialize<string>(DES.DESDecrypt(DES.DESDecrypt(xe1.GetAttribute("connectionString"), "<DES_KEY_1>"), "<DES_KEY_2>"));
                // Deserialize returns null when the decrypted text is the JSON literal null, and
                // that case is reported as a wrong or non-working installation.
                if (connString==null)
                {
                    MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                    return;
                }
            }
            else
            {
                // The decoded bytes are read as ASCII, so any byte above 127 becomes '?' in the
                // connection string.
                connString = Encoding.ASCII.GetString(Convert.FromBase64String(xe1.GetAttribute("connectionString")));
            }
            string[] connArray = connString.Split(';');
            string Server = string.Empty;
            string DbName = string.Empty;
            string Pwd = string.Empty;
            string User = string.Empty;
            foreach (string conn in connArray)
            {
                // Pieces without an '=', such as the empty piece after a trailing ';', are
                // skipped.
                if (conn.Split('=').Length > 1)
                {
                    switch (conn.Split('=')[0].ToLower())
                    {
                        case "data source":
                            Server = conn.Split('=')[1];
                            if (conn.Split('=')[1].Split(',').Length > 1)
                            {
                                string port = conn.Split('=')[1].Split(',')[1];
                            }
                            break;
                        case "database":
                            DbName = conn.Split('=')[1];
                            break;
                        case "password":
                            Pwd = conn.Split('=')[1];
                            break;
                        case "user id":
                            User = conn.Split('=')[1];
                            break;
                        // Unknown keys like "Integrated Security" go to the next piece, and their
                        // fields stay empty.
                        default:
                            continue;
                    }
                }
            }
            // Server is passed with any ",port" suffix still attached, as it was written in the
            // connection string.
            if (bllDataOfSqlServer.TestConnection(Server, DbName, User, Pwd))
            {
                MessageBox.Show("数据库连接成功");
            }
            else
            {
                this.textExampleName.Focus();
                this.textExampleName.Select();
                MessageBox.Show("数据库连接失败，请检查产品安装路径是否选择正确！");
            }
            }
            catch (Exception ex)
            {
                // Any failure inside the try block is shown as the exception message. This covers
                // a missing connectionStrings node or add entry, invalid Base64, a DES failure or
                // an unreadable XML file.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the customer-name drop-down from registry uninstall entries for the selected
        /// product. It reads GuId, so callers set GuId first.
        /// </summary>
        private void GetCoustName()
        {
            // The list position is treated as an EProducts value. If it matches no value, for
            // example -1, GetName returns null and the next line throws.
            string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
            string productNames = productName.ToLower();
            comCustomerName.Items.Clear();
            string path;
            string regpathroot = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\issbakbs\\1.0\\";

            // The subkey names under this fixed root are used as suffixes only in the branch for
            // the soldabex11 product.
            List<string> ADDL = SIRegEditor.GetRegistrySubList(regpathroot);
            path = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + GuId;//x86
            // A pointer size of 8 bytes means a 64-bit process, which reads the WOW6432Node copy
            // of the uninstall key instead.
            if (IntPtr.Size == 8)
            path= "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + GuId;//x64
            // For this product each subkey name S becomes a probe path. With GuId "{G}" and S
            // "abc", the path is "...\\Uninstall\\{G}.{abc}".
            if (productNames == "soldabex11")
            {
                 
                for(int i=0;i< ADDL.Count;i++)
                {

                    var tmppath = path + ".{" + ADDL[i] + "}";
                    // Only keys that have a CustomerName value add an entry, and " " is passed as
                    // the default for the read.
                    if (SIRegEditor.IsRegKeyExists(tmppath, "CustomerName" ))
                    {
                        comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(tmppath, "CustomerName"," "));
                    }
                }    

            }
            else
            {
                // Other products probe exactly ten suffixes, 0 to 9, each followed by "}". With
                // GuId "{G}" and i = 3, the path is "...\\Uninstall\\{G}3}".
                for (int i = 0; i < 10; i++)
                {
                    string tmppath = path + i.ToString() + "}";
                    if (SIRegEditor.IsRegKeyExists(tmppath, "CustomerName"))
                    {
                        comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(tmppath, "CustomerName", " "));
                    }
                }
            }
            comCustomerName.Visible = true;
        }
        /// <summary>
        /// 验证数据库是否已被被其他产品绑定
        /// </summary>
        /// <returns></returns>
        private bool Checked_Product(string dbName="")
        {
            // The result starts as true and only ever turns false, and the loops run to the end
            // without stopping early. A missing config file therefore counts as no conflict.
            bool ret = true;
            //获取XML文件路径
            string configFile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;

            if (File.Exists(configFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configFile);
                // Every Config element is scanned, every child element inside it counts as a
                // record, and each record's add children are read as key and value attributes.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//Config");
                foreach (XmlElement xeParent in xmlNodeList)
                {
                    XmlNodeList xnl = xeParent.ChildNodes;
                    foreach (XmlElement xe in xnl)
                    {
                        XmlNodeList attrNodeList = xe.SelectNodes("add");

                        ProductDataInfo config = new ProductDataInfo();
                        config.key = xe.Name;

                        foreach (XmlElement sx in attrNodeList)
                        {
                            string tmpkey = sx.Attributes["key"].Value;
                            string tmpValue = sx.Attributes["value"].Value;
                            // Only the DBName key is compared, and both sides are lowercased. The
                            // candidate is the database text box in the first mode and the dbName
                            // argument in the second mode.
                            if (tmpkey == "DBName" )
                            {
                                if(radioserverdata.Checked)
                                {
                                    if (tmpValue.ToLower() == this.textDbName.Text.Trim().ToLower())
                                    {
                                        ret = false;
                                    }
                                }
                                else
                                {
                                    if (tmpValue.ToLower() == dbName.Trim().ToLower())
                                    {
                                        ret = false;
                                    }
                                }
                                
                            }

                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 验证选择产品是否为数据库类产品
        /// </summary>
        /// <returns></returns>
        private bool CheckProductIsDb()
        {
            bool ret = false;
            // As in GetCoustName, the product comes from the list position through Enum.GetName.
            string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
            string productNames = productName.ToLower();
            // Only the soldabex11 product is recognised. Every other product returns false, so its
            // save is refused.
            switch (productNames)
            {
                case "soldabex11":
                    // After trimming and lowering, the name must start with "ew" or "albelix", or be
                    // exactly "soldabex11". "EWBak11" passes and "shop01" does not.
                    ret=textDbName.Text.Trim().ToLower().StartsWith("ew")||
                        textDbName.Text.Trim().ToLower().Equals("soldabex11")||
                        textDbName.Text.Trim().ToLower().StartsWith("albelix");

                    break;
            }
            return ret;
        }
        /// <summary>
        /// Applies the same name rule to a database name parsed from Web.config, but without
        /// trimming. " ew1" with a leading space fails here, while the same text typed into the box
        /// passes CheckProductIsDb().
        /// </summary>
        private bool CheckProductIsDb(string dbname)
        {
            bool ret = false;
            string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
            string productNames = productName.ToLower(); 
            switch (productNames)
            {
                case "soldabex11":
                    ret = dbname.ToLower().StartsWith("ew") ||
                        dbname.ToLower().Equals("soldabex11") ||
                        dbname.ToLower().StartsWith("albelix");
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 服务器IP连接方式
        /// </summary>
        private bool Save_ServerData()
        {
            // The result is false only when an exception is caught, and the message is shown here.
            bool ret = true;
            try
            {
                string configFile = System.Windows.Forms.Application.StartupPath + "\\" + GlobalVar.DataConfigFile;

                // This runs only when the file is absent, before any node is added to it.
                if (!System.IO.File.Exists(configFile))
                {

                    SIXmlEditor productConfigEditor = new SIXmlEditor(configFile);
                    productConfigEditor.SaveConfig();
                }

                string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
                // The service name is the enum name and the database name joined by '-'. Enum name
                // "X" and database "EWBak11" give "X-EWBak11".
                string serverName = productName + "-" + textDbName.Text.Trim();

                // Only an already existing service of that name is reconfigured. It gets the
                // executable named in the code from the application base directory, with the
                // service name and a ';'-separated key=value string as its arguments.
                if (ServiceHelper.IsServiceExisted(serverName))
                {

                    string curDir = AppDomain.CurrentDomain.BaseDirectory;
                    string filename = curDir + "WxMessageSend.exe";
                    string param = "ProductName=" + cbProduct.Text.Trim() + ";ProductId=" + cbProduct.SelectedIndex + ";";
                    param += "ExampleName=" + textExampleName.Text.Trim() + ";DBPort=" + textDBPort.Text.Trim() + ";DBName=" + textDbName.Text.Trim();
                    param += ";Account=" + textAccount.Text.Trim() + ";Password=" + textPassword.Text.Trim() + ";Product=" + productName;

                    var cmd = new string[] { serverName, param };
                    ServiceHelper.ConfigService(serverName, this.textDbName.Text.Trim(), filename, cmd, false);
                }

                string productNames = productName.ToLower();
                // The window caption is replaced before the registry lookup values are chosen.
                this.Text = "微信通";
                if (productNames.Equals("eshopfs"))
                {
                    productNames = "ishopfs";
                }
                // Only the soldabex11 case sets RegPath and GuId here. Any other product keeps
                // whatever values they already held.
                switch (productNames)
                {
                    
                    case "soldabex11":
                        RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\issbakbs\\1.0";
                        GuId = "{A72C1992-9382-423D-BBE3-11CF601E5920}";
                        break;
                }

                // Only a new binding is written, so for an existing record this method writes
                // nothing to the config file.
                if (settingdata == null)
                {
                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    attr.Add("ProductName", cbProduct.Text.Trim());
                    attr.Add("ProductId", cbProduct.SelectedIndex.ToString());
                    attr.Add("ExampleName", this.textExampleName.Text.Trim());
                    attr.Add("DBPort", this.textDBPort.Text.Trim());
                    attr.Add("DBName", this.textDbName.Text.Trim());
                    attr.Add("Status", "Not");
                    attr.Add("StatusName", "服务未安装");
                    attr.Add("Remarks", "");
                    // The password is stored Base64-encoded through EncryptAndDecrypt, and every
                    // other value is stored as typed.
                    attr.Add("Password", EncryptAndDecrypt.EncodeBase64(textPassword.Text.Trim())
);
                    attr.Add("Account", this.textAccount.Text.Trim());
                    attr.Add("Product", productName);
                    attr.Add("CustomerName", comCustomerName.Text.Trim());
                    // The binding time is local time with minute precision, for example
                    // "2024-03-05 14:07".
                    attr.Add("BindingTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    // A fresh GUID becomes the new Data node's id attribute, so two saves of the
                    // same database would still get different ids.
                    Guid subSectionName = Guid.NewGuid();
                    SIXmlEditor.CreateXmlNodeAttr(configFile, "Data", "id", subSectionName.ToString(), attr);
                }

            }
            catch (Exception ex)
            {
                ret = false;
                MessageBox.Show(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 保存数据库配置
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In the first mode every check must pass before saving: server, product, database,
            // account, password, a live connection, the product name rule and then the duplicate
            // check.
            if (radioserverdata.Checked)
            { 
                if (string.IsNullOrEmpty(textExampleName.Text.Trim()))
                {
                    MessageBox.Show("请填写服务器IP!");
                    return;
                }
                if (string.IsNullOrEmpty(cbProduct.Text.Trim()))
                {

                    MessageBox.Show("请选择版本!");
                    return;
                }
                if (string.IsNullOrEmpty(textDbName.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库名称!");
                    return;
                }
                if (string.IsNullOrEmpty(textAccount.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库账号!");
                    return;
                }
                if (string.IsNullOrEmpty(textPassword.Text.Trim()))
                {
                    MessageBox.Show("请输入数库密码!");
                    return;
                }
                if (!bllDataOfSqlServer.TestConnection(textExampleName.Text.Trim(), textDbName.Text.Trim(), textAccount.Text.Trim(), textPassword.Text.Trim()))
                {
                    MessageBox.Show("数据库连接失败，请检查数据库是否填写正确");
                    return;
                }
                if (!CheckProductIsDb())
                {
                    MessageBox.Show("填写的数据库不属于所选产品，请重新选择");
                    return;
                }
                // The duplicate check is skipped only when editing with an unchanged database
                // name, compared without regard to case. A record "EWBak11" with the box holding
                // "ewbak11" is skipped, while any new record is always checked.
                if ((settingdata == null || !string.Equals(settingdata.DBName, textDbName.Text.Trim(), StringComparison.OrdinalIgnoreCase)) && !Checked_Product())
                {
                    MessageBox.Show("该产品数据库已存在");
                    return;
                }
            }
            else
            {

                // In the second mode only the path is checked here. Reading Web.config, the
                // duplicate check and the product check all happen inside Save_IisSetting.
                if (string.IsNullOrEmpty(textinstallurl.Text))
                {

                    MessageBox.Show("请选择产品安装路径");
                    return;
                }
            }

            bool Saveresult = false;
            if (radioserverdata.Checked)
            Saveresult=Save_ServerData();
            else
            {
                Saveresult = Save_IisSetting();
            }
            // The caller sees the OK result only when the chosen save method returned true, and
            // any failure leaves the dialog open.
            if(Saveresult)
            {
                Close();
                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// iis地址配置方式
        /// </summary>
        private bool Save_IisSetting()
        {
            // This is true unless an exception is caught. The early returns below report their own
            // message and return false.
            bool ret = true;
            try
            {
                string configFile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;
                string web_config = textinstallurl.Text + "\\Web.config";
                if (!File.Exists(web_config))
                {
                    MessageBox.Show("请选择正确的路径!");
                    return false;
                }
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.XmlResolver = null;
                xmlDoc1.Load(web_config);
                XmlNode n1 = xmlDoc1.SelectSingleNode("//connectionStrings");
                // As in btnTest_Click, only the first add entry of the first connectionStrings
                // node is read, and a missing node throws into the catch below.
                XmlElement xe1 = (XmlElement)n1.SelectNodes("add")[0];
                // The ini file's presence selects the stored format, as in btnTest_Click.
                string connString;
                string eShopEN_ini = textinstallurl.Text + "\\eShopEN.ini";
                if (File.Exists(eShopEN_ini))
                {
                    JavaScriptSerializer JS = new JavaScriptSerializer();
                    connString = JS.Deserialize<string>(DES.DESDecrypt(DES.DESDecrypt(xe1.GetAttribute("connectionString"), "<DES_KEY_1>"), "<DES_KEY_2>"));
                    if (connString == null)
                    {
                        MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                        return false;
                    }
                }
                else
                {
                    connString = Encoding.ASCII.GetString(Convert.FromBase64String(xe1.GetAttribute("connectionString")));
                }
                string port = "";
                string dataSource = string.Empty;
                string databaseName = string.Empty;
                string strPassword = string.Empty;
                string strUserID = string.Empty;
                string[] connArray = connString.Split(';');
                foreach (string conn in connArray)
                {
                    if (conn.Split('=').Length > 1)
                    {
                        switch (conn.Split('=')[0].ToLower())
                        {
                            case "data source":
                                dataSource = conn.Split('=')[1];
                                if(conn.Split('=')[1].Split(',').Length>1)
                                port = conn.Split('=')[1].Split(',')[1];
                                break;
                            case "database":
                                databaseName = conn.Split('=')[1];
                                break;
                            case "password":
                                strPassword = conn.Split('=')[1];
                                break;
                            case "user id":
                                strUserID = conn.Split('=')[1];
                                break;
                            default:
                                continue;
                        }
                    }
                }
                // Here the duplicate check comes before the product check, and both use the name
                // parsed from Web.config instead of the text box.
                if ((settingdata == null || !string.Equals(settingdata.DBName, databaseName.Trim(), StringComparison.OrdinalIgnoreCase)) && !Checked_Product(databaseName))
                {
                    MessageBox.Show("该产品数据库已存在");
                    return false;
                }
                if (!CheckProductIsDb(databaseName))
                {
                    MessageBox.Show("所选择的安装路径不属于所选择的产品，请重新选择");
                    return false;
                }
                // This runs only when the config file is absent, and only after the parsed name
                // has passed both checks.
                if (!System.IO.File.Exists(configFile))
                {

                    SIXmlEditor productConfigEditor = new SIXmlEditor(configFile);
                    productConfigEditor.SaveConfig();
                }
                
                string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
                string serverName = productName + "-" + textDbName.Text.Trim();

                if (ServiceHelper.IsServiceExisted(serverName))
                {

                    string curDir = AppDomain.CurrentDomain.BaseDirectory;
                    string filename = curDir + "WxMessageSend.exe";
                    string param = "ProductName=" + cbProduct.Text.Trim() + ";ProductId=" + cbProduct.SelectedIndex + ";";
                    // The service arguments carry the whole data source as ExampleName and an
                    // empty DBPort, while the config node below stores the parsed port separately.
                    param += "ExampleName=" + dataSource + ";DBPort=;DBName=" + databaseName;
                    param += ";Account=" + strUserID + ";Password=" + strPassword + ";Product=" + productName;

                    var cmd = new string[] { serverName, param };
                    ServiceHelper.ConfigService(serverName, this.textDbName.Text.Trim(), filename, cmd, false);
                }
                string productNames = productName.ToLower();
                this.Text = "微信通";
                if (productNames.Equals("eshopfs"))
                {
                    productNames = "ishopfs";
                }
                // Five product names map to a registry path and GuId here. A name matching none of
                // them leaves both values as they were.
                switch (productNames)
                {
                    case "brinoria6":
                        RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\BrinoRia6\\6.0";
                        GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                        break;
                    case "eshopfs5":
                        RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eShopFS5\\5.0";
                        GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                        break;
                    case "eweight5":
                        RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eWeight\\5.0";
                        GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                        break;
                    case "ebeauty5_5":
                        RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eBeauty\\5.5";
                        GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                        break;
                    case "soldabex11":
                        RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\issbakbs\\1.0";
                        GuId = "{A72C1992-9382-423D-BBE3-11CF601E5920}";
                        break;
                }
                if (settingdata == null)
                {
                    //写入配置文件
                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    attr.Add("ProductName", cbProduct.Text.Trim());
                    attr.Add("ProductId", cbProduct.SelectedIndex.ToString());
                    attr.Add("ExampleName", dataSource);
                    attr.Add("DBPort", port);
                    attr.Add("DBName", databaseName);
                    attr.Add("Status", "Not");
                    attr.Add("StatusName", "服务未安装");
                    attr.Add("Remarks", "");
                    // The password parsed from the connection string is stored Base64-encoded, the
                    // same way as in the first mode.
                    attr.Add("Password", EncryptAndDecrypt.EncodeBase64(strPassword));
                    attr.Add("Account", strUserID);
                    attr.Add("Product", productName);
                    attr.Add("CustomerName", comCustomerName.Text.Trim());
                    attr.Add("BindingTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    Guid subSectionName = Guid.NewGuid();
                    SIXmlEditor.CreateXmlNodeAttr(configFile, "Data", "id", subSectionName.ToString(), attr);
                }
                
            }
            catch (Exception ex)
            {
                ret = false;
                MessageBox.Show(ex.Message);
            }
            return ret;


         
        }

        /// <summary>
        /// 选择版本更改
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets RegPath and GuId for the new selection and then refreshes the customer names,
            // so GetCoustName sees the GuId that matches the selection. Choosing the entry whose
            // name lowercases to eweight5 sets its GuId and probes suffixes 0 to 9 under it.
            string productName = Enum.GetName(typeof(EProducts), cbProduct.SelectedIndex);
            string productNames = productName.ToLower();
            if (productNames.Equals("eshopfs"))
            {
                productNames = "ishopfs";
            }

            switch (productNames)
            {
                case "brinoria6":
                    RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\BrinoRia6\\6.0";
                    GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                    break;
                case "eshopfs5":
                    RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eShopFS5\\5.0";
                    GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                    break;
                case "eweight5":
                    RegPath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\eWeight\\5.0";
                    GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                    break;
                case "ebeauty5_5":
                    RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\eBeauty\\5.5";
                    GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                    break;
                case "soldabex11":
                    RegPath = "HKEY_LOCAL_MACHINE\\Software\\EVMETOR\\issbakbs\\1.0";
                    GuId = "{A72C1992-9382-423D-BBE3-11CF601E5920}";
                    break;
            }
            GetCoustName();
        }
        /// <summary>
        /// This is the drag state shared by the mouse handlers: whether a drag is active, and the
        /// last cursor position in screen coordinates.
        /// </summary>
        bool beginMove;
        int currentXPosition;
        int currentYPosition;
        private void labColse_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form and both panels share this handler, so pressing on the header or on the body
        /// starts a drag from the current screen position of the cursor.
        /// </summary>
        private void ProductSettingMsg_MouseDown(object sender, MouseEventArgs e)
        {
            this.beginMove = true;
            this.currentXPosition = Control.MousePosition.X;
            this.currentYPosition = Control.MousePosition.Y;
            this.Refresh();
        }

        /// <summary>
        /// Leaving the control that raised the event ends the drag and clears the stored position.
        /// </summary>
        private void ProductSettingMsg_MouseLeave(object sender, EventArgs e)
        {
            currentXPosition = 0;
            currentYPosition = 0;
            this.beginMove = false;
        }

        /// <summary>
        /// Moves the window by the cursor's change since the last event and then stores the new
        /// position. From (100,200) to (110,195) the window moves 10 right and 5 up.
        /// </summary>
        private void ProductSettingMsg_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.beginMove)
            {
                this.Left += Control.MousePosition.X - this.currentXPosition;
                this.Top += Control.MousePosition.Y - this.currentYPosition;
                this.currentXPosition = Control.MousePosition.X;
                this.currentYPosition = Control.MousePosition.Y;
            }
        }

        private void ProductSettingMsg_MouseUp(object sender, MouseEventArgs e)
        {
            this.beginMove = false;
        }



        #endregion

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The header image closes the form without the OK result that btnSave_Click sets.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both radio buttons use this handler, and it branches on the sender's name rather than
        /// its Checked value. Each call enables the fields of the sender's own mode and disables
        /// those of the other mode.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton r = sender as System.Windows.Forms.RadioButton;
            if(r.Name== "radioserverdata")
            {
                this.textExampleName.Enabled = true;
                this.textDBPort.Enabled = true;
                this.textDbName.Enabled = true;
                this.textAccount.Enabled = true;
                this.textPassword.Enabled = true;
                this.textinstallurl.Enabled = false;
                this.btnChoiceurl.Enabled = false;

            }
            else 
            {
                this.textExampleName.Enabled = false;
                this.textDBPort.Enabled = false;
                this.textDbName.Enabled = false;
                this.textAccount.Enabled = false;
                this.textPassword.Enabled = false;
                this.textinstallurl.Enabled = true;
                this.btnChoiceurl.Enabled = true;
            }
        }

        /// <summary>
        /// Only a non-empty selection replaces the path, so cancelling the dialog keeps the earlier
        /// text.
        /// </summary>
        private void btnChoiceurl_Click(object sender, EventArgs e)
        {
            string path = SelectPath();
            if (!string.IsNullOrEmpty(path))
            {
                textinstallurl.Text = path;
            }
        }
        /// <summary>
        /// The dialog's result is not checked. A new dialog's SelectedPath stays empty when it is
        /// cancelled, and btnChoiceurl_Click relies on that.
        /// </summary>
        private string SelectPath()
        {
            FolderBrowserDialog openPath = new FolderBrowserDialog();
            openPath.ShowDialog();
            return openPath.SelectedPath;
        }

    }
}
