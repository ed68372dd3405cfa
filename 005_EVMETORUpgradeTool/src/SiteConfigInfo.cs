/*
 * Holds per-site state for an upgrade run as plain get/set properties over private fields, with no
 * logic beyond the constructor's defaults. The constructor sets seven string fields to empty and
 * leaves ClientServiceIP, databaseVersion, send_type and onlySendWx null. It creates an empty
 * eShopToolSetting and starts the site with upgrading enabled, normal-speed mode, not finished and
 * upgradeSuccess true.
 */
using System.Web;
using System.Windows.Forms;

namespace EVMETOR.UpgradeTool
{
    //SiteConfigInfo：站点配置基类
    public class SiteConfigInfo
    {
        public SiteConfigInfo()
        {
            strInstallPath = string.Empty;
            // eshopToolSetting is non-null after construction, but its own six string fields all
            // start null.
            eshopToolSetting = new eShopToolSetting();
            custName = string.Empty;
            databaseName = string.Empty;
            eshopMonitorStartName = string.Empty;
            connectionString = string.Empty;
            readDBStr = string.Empty;
            bCountDBStr = string.Empty;
            upgradeEnable = true;
            isSendMsgActive = false;
            isMonitorToolsActive = false;
            isMonitorServiceActive = false;
            up2ServerVSuccess = false;
            upgradeModel = UpgradeMode.NORMAL_SPEED;
            finishedUpgrade = false;
            // upgradeSuccess starts true while finishedUpgrade starts false, so finishedUpgrade
            // must be checked first to tell a finished, successful site from one that hasn't been
            // upgraded.
            upgradeSuccess = true;
        }

        #region 公共属性
        /// <summary>
        /// Defaults to true, so a site stays eligible for upgrade until something clears it.
        /// </summary>
        private bool _upgradeEnable;
        /// <summary>
        /// 可以整体升级的开关
        /// </summary>
        public bool upgradeEnable
        {
            get { return _upgradeEnable; }
            set { _upgradeEnable = value; }
        }

        private string _custName;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName
        {
            get { return _custName; }
            set { _custName = value; }
        }

        string _strInstallPath;
        /// <summary>
        /// 升级包路径
        /// </summary>
        public string strInstallPath
        {
            get { return _strInstallPath; }
            set { _strInstallPath = value; }
        }

        string _databaseName;
        /// <summary>
        /// 数据库名
        /// </summary>
        public string databaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        /// <summary>
        /// Stored and returned unchanged with no parsing or validation; it starts empty, as do
        /// readDBStr and bCountDBStr.
        /// </summary>
        private string _connectionString;
        public string connectionString
        {
            get
            {
                return _connectionString; 
            }
            set
            {
                _connectionString = value;
            }
        }

        string _readDBStr;
        public string readDBStr
        {
            get
            {
                return _readDBStr;
            }
            set 
            {
                _readDBStr = value;
            }
        }

        string _bCountDBStr;
        public string bCountDBStr
        {
            get
            {
                return _bCountDBStr;
            }
            set
            {
                _bCountDBStr = value;
            }
        }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned, unlike the empty-string
        /// defaults of most other string fields.
        /// </summary>
        private string _clientServiceIP;

        /// <summary>
        /// 前台服务系统IP
        /// </summary>
        public string ClientServiceIP
        {
            get { return _clientServiceIP; }
            set { _clientServiceIP = value; }
        }

        /// <summary>
        /// Also left null by the constructor.
        /// </summary>
        string _databaseVersion;
        /// <summary>
        /// 数据库版本
        /// </summary>
        public string databaseVersion
        {
            get { return _databaseVersion; }
            set { _databaseVersion = value; }
        }

        string _eshopMonitorStartName;
        /// <summary>
        /// eshopmonitorname服务名
        /// </summary>
        public string eshopMonitorStartName
        {
            get { return _eshopMonitorStartName; }
            set { _eshopMonitorStartName = value; }
        }

        bool _isMonitorToolsActive;
        /// <summary>
        /// 当前站点是否启动监控程序
        /// </summary>
        public bool isMonitorToolsActive
        {
            get { return _isMonitorToolsActive; }
            set { _isMonitorToolsActive = value; }
        }

        bool _isMonitorServiceActive;
        public bool isMonitorServiceActive
        {
            get { return _isMonitorServiceActive; }
            set { _isMonitorServiceActive = value; }
        }

        bool _isSendMsgActive;
        public bool isSendMsgActive
        {
            get { return _isSendMsgActive; }
            set { _isSendMsgActive = value; }
        }

        string _send_type;
        public string send_type
        {
            get { return _send_type; }
            set { _send_type = value; }
        }
        
        /// <summary>
        /// A string rather than a bool, and null until assigned, as is send_type.
        /// </summary>
        string _onlySendWx;
        /// <summary>
        /// 仅发送微信
        /// </summary>
        public string onlySendWx
        {
            get { return _onlySendWx; }
            set { _onlySendWx = value; }
        }

        /// <summary>
        /// Starts false.
        /// </summary>
        bool _up2ServerVSuccess;
        public bool up2ServerVSuccess
        {
            get { return _up2ServerVSuccess; }
            set { _up2ServerVSuccess = value; }
        }

        eShopToolSetting _eshopToolSetting;

        public eShopToolSetting eshopToolSetting
        {
            get { return _eshopToolSetting; }
            set { _eshopToolSetting = value; }
        }
        /// <summary>
        /// 更新模式，0高速更新，1常规更新
        /// </summary>
        UpgradeMode _upgradeModel;

        /// <summary>
        /// The constructor sets NORMAL_SPEED (1); without that assignment the field would hold 0,
        /// which is HIGHT_SPEED.
        /// </summary>
        public UpgradeMode upgradeModel
        {
            get { return _upgradeModel; }

            set { _upgradeModel = value; }
        }
       
        /// <summary>
        /// 是否完成更新
        /// </summary>
        bool _finishedUpgrade;

        public bool finishedUpgrade
        {
            get { return _finishedUpgrade; }
            set { _finishedUpgrade = value; }
        }

        /// <summary>
        /// 是否更新成功
        /// </summary>
        bool _upgradeSuccess;
        public bool upgradeSuccess
        {
            get { return _upgradeSuccess; }
            set { _upgradeSuccess = value; }
        }
        #endregion

    }
}
