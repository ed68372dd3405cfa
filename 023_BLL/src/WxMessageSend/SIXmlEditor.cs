/*
 * Reads and writes settings kept as add elements, each carrying key and value attributes, under
 * group elements below a Config root. App and Product are process-wide instances for App.cfg and
 * Product.cfg in the startup folder. Each loads its file once into its own in-memory XmlDocument.
 * GetKey reads that in-memory copy, and SetKey changes it and then saves the whole document.
 * AddGroupNode, DelGroupNode and DelAllGroupNode change only memory until SaveConfig runs. The
 * static SetXmlNode and GetXmlNode load the given path afresh on every call and keep no state.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace WxMessageSend
{
    public class SIXmlEditor
    {
        private string _filepath = string.Empty;
        private XmlDocument _xmlDoc = new XmlDocument();
        private XmlNode _baseNode;

        private XmlNode _currentGoupNode;
        /// <summary>
        /// Both instances are built during type initialization, so the first use of SIXmlEditor
        /// reads both App.cfg and Product.cfg.
        /// </summary>
        private static readonly SIXmlEditor _appInstance = new SIXmlEditor("App.cfg");
        private static readonly SIXmlEditor _productInstance = new SIXmlEditor("Product.cfg");

        public static SIXmlEditor App
        {
            get
            {
                return _appInstance;
            }
        }

        public static SIXmlEditor Product
        {
            get
            {
                return _productInstance;
            }
        }
        #region construct
        public SIXmlEditor( string xmlName )
        {
            // The name is resolved against Application.StartupPath rather than the current
            // directory.
            _filepath = Application.StartupPath + "/" + xmlName;
            InitXml();
        }

        #endregion

        #region 初始化配置XML文档
        public void InitXml()
        {
            if (File.Exists(_filepath))
            {
                _xmlDoc.Load(_filepath);
            }
            else
            {
                // A missing file gives an empty Config root in memory only. Nothing is written
                // until a save.
                _xmlDoc.AppendChild(_xmlDoc.CreateElement("Config"));
            }
            // If a loaded document has a root other than Config, _baseNode stays null. Group
            // changes then fail, although GetKey still reads through _xmlDoc.
            _baseNode = _xmlDoc.SelectSingleNode("Config");
        }
        #endregion

        #region 保存配置
        public bool SaveConfig()
        {
            try
            {
                _xmlDoc.Save(_filepath);
                return true;
            }
            catch (Exception)
            {
                // Any save failure, such as a read-only file, is reported as false rather than
                // thrown.
                return false;
            }
        }
        #endregion

        #region 添加节点
        public bool AddGroupNode(string grounpKey)
        {
            try
            {
                // The group is created in memory only when absent, and nothing is saved here. A
                // name that is not a valid XML name makes CreateElement throw, which gives false.
                XmlNode node = _xmlDoc.SelectSingleNode("//Config/" + grounpKey);
                if (node == null)
                {
                    node = _xmlDoc.CreateElement(grounpKey);
                    _baseNode.AppendChild(node);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 删除节点
        public bool DelGroupNode(string grounpName)
        {
            try
            {
                // The // path matches the first element with that name at any depth, but
                // RemoveChild succeeds only for a direct child of Config. A deeper match throws,
                // so the method returns false. Nothing is saved.
                XmlElement node = (XmlElement)_baseNode.SelectSingleNode("//" + grounpName);
                if (node != null)
                {
                    _baseNode.RemoveChild(node);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 删除所有节点
        public bool DelAllGroupNode()
        {
            try
            {
                // RemoveAll clears the children and attributes of Config in memory, while the
                // Config root itself stays.
                _baseNode.RemoveAll();
               
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 获取值
        public string GetKey(string grounp, string key)
        {
            return GetKey(grounp, key, string.Empty);
        }

        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // The element is created in the given document with value as its text and appended to
            // parentNode. It touches neither shared instance.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        public string GetKey(string grounp, string key, string defaultValue)
        {
            try
            {
                // A group or key containing an apostrophe or other XPath syntax breaks the
                // expression, and the catch then returns defaultValue. An add element with no
                // value attribute yields an empty string.
                XmlElement keyElement = (XmlElement)_xmlDoc.SelectSingleNode("Config/" + grounp + "/add[@key='" + key + "']");
                if (keyElement != null)
                {
                    return keyElement.GetAttribute("value");
                }
                else
                {
                    return defaultValue;
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        #endregion

        #region 添加键值对
        public bool SetKey(string grounp, string key, string keyValue)
        {
            try
            {
                XmlElement keyElement = (XmlElement)_xmlDoc.SelectSingleNode("Config/" + grounp + "/add[@key='" + key + "']");
                if (keyElement != null)
                {
                    keyElement.SetAttribute("value", keyValue);
                }
                else
                {
                    keyElement = _xmlDoc.CreateElement("add");
                    keyElement.SetAttribute("key", key);
                    keyElement.SetAttribute("value", keyValue);
                   
                    // SetCurGroup must run right before the append, because it points the shared
                    // _currentGoupNode at this group and creates the group when missing.
                    SetCurGroup(grounp);

                    _currentGoupNode.AppendChild(keyElement);
                }//end if;
                // The whole document is written on every SetKey. The method returns true once
                // memory is updated, whatever SaveConfig reports.
                SaveConfig();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

		public static void SetXmlNode(string path, string grounp, string key, string keyValue)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// Each call works on its own document loaded from path, so it neither sees nor changes
			// the in-memory copies of App or Product. Exceptions from load or save reach the
			// caller.
			if (File.Exists(path))
                xmlDoc.Load(path);
            else
                xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));

            XmlNode _baseNode = xmlDoc.SelectSingleNode("Config");
			XmlNode _groupNode = _baseNode.SelectSingleNode(grounp);

			if (_groupNode == null)
			{
				_groupNode = xmlDoc.CreateElement(grounp);
				_baseNode.AppendChild(_groupNode);
			}

			XmlElement keyElement = (XmlElement)_groupNode.SelectSingleNode("add[@key='" + key + "']");
			if (keyElement != null)
			{
				keyElement.SetAttribute("value", keyValue);
			}
			else
			{
				keyElement = xmlDoc.CreateElement("add");
				keyElement.SetAttribute("key", key);
				keyElement.SetAttribute("value", keyValue);
				_groupNode.AppendChild(keyElement);
			}
			xmlDoc.Save(path);
		}
		#endregion

		#region 获取键值对
		public static string GetXmlNode(string path, string grounp, string key)
		{
			return GetXmlNode(path, grounp, key, string.Empty);
		}

		public static string GetXmlNode(string path, string grounp, string key, string defaultValue)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// A missing file returns defaultValue without creating anything. A malformed file or a
			// broken XPath expression throws to the caller.
			if (File.Exists(path))
				xmlDoc.Load(path);
			else
				return defaultValue;

			XmlElement keyElement = (XmlElement)xmlDoc.SelectSingleNode("Config/" + grounp + "/add[@key='" + key + "']");
			if (keyElement != null)
			{
				return keyElement.GetAttribute("value");
			}

			return defaultValue;
		}
		#endregion
        
        private void SetCurGroup(string gourpName)
        {
            // The group is stored in a field shared across calls, and the element is created under
            // Config when absent.
            _currentGoupNode = _xmlDoc.SelectSingleNode("Config/" + gourpName);
            if (_currentGoupNode == null)
            {
                _currentGoupNode = _xmlDoc.CreateElement(gourpName);
                _baseNode.AppendChild(_currentGoupNode);
            }
        }
    }
}
