/*
 * Reads and writes key/value settings in XML files shaped as a Config root holding group elements,
 * each with add children that carry key and value attributes. Two shared instances, for App.cfg
 * and Product.cfg beside the executable, each load their file once into an in-memory document, or
 * start from an empty Config root when the file is absent. Instance methods edit that document:
 * SetKey saves after each write, while the other edits stay in memory until SaveConfig. The static
 * methods take a file path and load, change and save the file on every call, so the cached
 * instances' documents are not refreshed by them. XPath expressions are built by concatenating
 * group, key and attribute text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public class SIXmlEditor
    {
        /// <summary>
        /// Built during static initialization, and the constructor already reads the file, so a
        /// malformed file surfaces as a type initializer exception on first use of the class.
        /// </summary>
        private static readonly SIXmlEditor _appInstance = new SIXmlEditor("App.cfg");
        private static readonly SIXmlEditor _productInstance = new SIXmlEditor("Product.cfg");
        /// <summary>获取应用程序的xml编辑实例
        /// </summary>
        public static SIXmlEditor App
        {
            get { return _appInstance; }
        }
        /// <summary>商品XML文件
        /// </summary>
        public static SIXmlEditor Product
        {
            get { return _productInstance; }
        }
        /// <summary>
        /// Full path of the backing file, set once by the constructor and used by both InitXml and
        /// SaveConfig.
        /// </summary>
        private string _filepath = string.Empty;
        private XmlDocument _xmlDoc = new XmlDocument();
        /// <summary>
        /// The Config root element, set by InitXml, and the parent to which every new group is
        /// appended.
        /// </summary>
        private XmlNode _baseNode;
        /// <summary>
        /// Scratch reference set by SetCurGroup and used immediately afterwards by SetKey to hold a
        /// newly created add element.
        /// </summary>
        private XmlNode _currentGoupNode;

        /// <summary>
        /// 依据所选组设置当前结点
        /// </summary>
        /// <param name="gourpName"></param>
        private void SetCurGroup(string gourpName)
        {
            // The lookup is relative to the document, so it finds only groups that are direct
            // children of Config. A missing group is created under _baseNode, which means InitXml
            // must have run and the name must be a valid XML element name.
            _currentGoupNode = _xmlDoc.SelectSingleNode("Config/" + gourpName);
            if (_currentGoupNode == null)
            {
                //创建一个组节点
                _currentGoupNode = _xmlDoc.CreateElement(gourpName);
                _baseNode.AppendChild(_currentGoupNode);
            }
        }
        /// <summary>构造方法，传入xml文件名
        /// </summary>
        /// <param name="xmlName">xml文件名</param>
        public SIXmlEditor(string xmlName)
        {
            // The file name is joined to the executable's folder, so relative names resolve next
            // to the program, not to the working directory.
            _filepath = Application.StartupPath + "/" + xmlName;
            InitXml();
        }

        /// <summary>
        /// Loads the file if it exists, or otherwise adds a Config root to the empty document. If
        /// the file is absent, call this only once per instance: a second call would try to add
        /// another root element, which XmlDocument rejects.
        /// </summary>
        public void InitXml()
        {
            if (File.Exists(_filepath))
            {
                _xmlDoc.Load(_filepath);
            }
            else
            {
                _xmlDoc.AppendChild(_xmlDoc.CreateElement("Config"));
            }
            // If the loaded file's root is not named Config, this stays null, and later group
            // additions fail inside their try blocks.
            _baseNode = _xmlDoc.SelectSingleNode("Config");
        }

        /// <summary>保存配置，将当前操作的xmldocument对象保存到xml中
        /// </summary>
        public bool SaveConfig()
        {
            // Writes the whole in-memory document back to _filepath. Any exception, such as a
            // locked or read-only file, is reported as false instead of being thrown.
            try
            {
                _xmlDoc.Save(_filepath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>添加父节点
        /// </summary>
        /// <param name="grounpKey">父节点</param>
        public bool AddGroupNode(string grounpKey)
        {
            try
            {
                // The // search finds a Config element anywhere, and a group is appended only when
                // none exists. Repeated calls therefore leave one element and return true either
                // way. Nothing is saved until SaveConfig.
                XmlNode xnNode = _xmlDoc.SelectSingleNode("//Config/" + grounpKey);
                if (xnNode == null)
                {
                    xnNode = _xmlDoc.CreateElement(grounpKey);
                    _baseNode.AppendChild(xnNode);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the first group element whose id attribute matches id without regard to case.
        /// For example, id "A1" matches id="a1". An element without an id attribute gives an empty
        /// string and does not match. The // search is document-wide, but RemoveChild on _baseNode
        /// only accepts direct children of Config: a deeper match throws, and the method returns
        /// false. A null id also ends in the catch. The change is not saved.
        /// </summary>
        public bool DelGroupNode(string grounpName, string id)
        {
            try
            {
                XmlNodeList nl = _baseNode.SelectNodes("//" + grounpName);
                foreach (XmlNode xn in nl)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("id").ToLower() == id.ToLower())
                    {
                        if (xe != null)
                        {
                            _baseNode.RemoveChild(xe);
                        }
                        break;
                    }
                }
                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>根据节点名删除
        /// </summary>
        /// <param name="grounpName"></param>
        public bool  DelGroupNode(string grounpName)
        {
            try
            {
                // Removes only the first element with that name found anywhere in the document,
                // subject to the same direct-child rule. The method still returns true when
                // nothing matches.
                XmlElement xe = (XmlElement)_baseNode.SelectSingleNode("//" + grounpName);
                if (xe != null)
                {
                    _baseNode.RemoveChild(xe);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary> 删除所有的父亲节点
        /// </summary>

        public bool DelAllGroupNode()
        {
            try
            {
                // RemoveAll clears every group and also any attributes on the Config element
                // itself, leaving an empty root in memory.
                _baseNode.RemoveAll();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>获取某组中的键名
        /// </summary>
        /// <param name="grounp">依赖节点</param>
        /// <param name="key">所要获取的key的名称</param>
        /// <returns>返回u的value</returns>
        public  string GetKey(string grounp, string key)
        {
            // Same lookup as the three-argument overload, with an empty string returned when the
            // key is absent.
            return GetKey(grounp, key, string.Empty);
        }

        /// <summary>
        /// Creates an element in no namespace with value as escaped text content and appends it
        /// under parentNode. It does not save, so the caller owns persisting xmlDoc.
        /// </summary>
        public static void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }
        /// <summary>获取某组中的键名
        /// </summary>
        /// <param name="grounp">依赖节点</param>
        /// <param name="key">所要获取的key的名称</param>
        /// <param name="defaultValue">当没有找到对应key后所返回的默认值</param>
        /// <returns>返回对应key的文本字符串，如果没有，返回默认的defaultValue参数指定的值</returns>
        public string GetKey(string grounp, string key, string defaultValue)
        {
            try
            {
                // Matches Config/group/add[@key='key'] and returns the first match's value
                // attribute. For example, with <Sms><add key="Port" value="8080"/></Sms>,
                // GetKey("Sms","Port","0") returns "8080", and a missing Port returns "0". A
                // matched element without a value attribute yields an empty string, not the
                // default. A key or group containing an apostrophe produces an invalid XPath,
                // which lands in the catch and returns the default.
                XmlElement xe = (XmlElement)_xmlDoc.SelectSingleNode("Config/" + grounp + "/add[@key='" + key + "']");
                if(xe != null)
                    return xe.GetAttribute("value");
                else
                    return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>设置某组中的键名
        /// </summary>
        /// <param name="grounp">依赖的节点</param>
        /// <param name="key">所要设置的key</param>
        /// <param name="keyValue">key的值或文本值</param>
        /// <returns>返回是否设置成功</returns>
        public bool SetKey(string grounp, string key, string keyValue)
        {
            try
            {
                XmlElement xe;
               
                // Uses the same path as GetKey, so a value written here is read back by GetKey
                // with the same group and key.
                xe = (XmlElement)_xmlDoc.SelectSingleNode("Config/" + grounp + "/add[@key='" + key + "']");
               
                    if (xe != null)
                    {
                        // An existing entry is updated in place and keeps its position in the
                        // group.
                        xe.SetAttribute("value", keyValue);
                    }
                    else
                    {
                        xe = _xmlDoc.CreateElement("add");
                        xe.SetAttribute("key", key);
                        xe.SetAttribute("value", keyValue);
                        // The group is looked up or created only on this path, because an existing
                        // entry is already inside its group.
                        SetCurGroup(grounp);
                        _currentGoupNode.AppendChild(xe);
                    }
                
                // Every successful change is written straight to disk. The returned true reflects
                // the in-memory update, because SaveConfig's result is not checked here.
                SaveConfig();
                return true;
            }
            catch
            {
            }
            return false;

        }


        /// <summary>创建XML节点文件（可以给父节点加属性）
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="grounp">父节点名称</param>
        /// <param name="AttrName">父节点属性名称</param>
        /// <param name="AttrValue">父节点属性值</param>
        /// <param name="dic">子节点-key-value</param>
        public static void CreateXmlNodeAttr(string path, string grounp, string AttrName, string AttrValue, Dictionary<string, string> dic)
        {
            // Loads the file, or starts a new Config root, and always appends a fresh group
            // element carrying the one attribute. Calling it twice with the same arguments
            // therefore produces two groups. One add child is created per dictionary entry in
            // enumeration order, and the file is saved. Exceptions, such as a null dictionary or
            // invalid names, propagate to the caller because there is no try block.
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));    
            }
            XmlNode rootNode = xmlDoc.SelectSingleNode("Config");                           //查找<Config>
            XmlElement eParent = xmlDoc.CreateElement(grounp);
            XmlNode nParent = (XmlNode)eParent;
            eParent.SetAttribute(AttrName, AttrValue);
            rootNode.AppendChild(nParent);                                             // 添加节点
            XmlNodeList xnList = xmlDoc.SelectNodes(grounp);
            foreach (string str in dic.Keys)
            {
                XmlElement xe1 = xmlDoc.CreateElement("add");
                xe1.SetAttribute("key", str);
                xe1.SetAttribute("value", dic[str]);
                eParent.AppendChild(xe1);
            }
            xmlDoc.Save(path);
        }


        /// <summary>设置XML节点属性
        /// </summary>
        /// <param name="path"></param>
        /// <param name="grounp">父节点名称</param>
        /// <param name="AttrName">父节点属性名称</param>
        /// <param name="AttrValue">父节点属性值</param>
        /// <param name="dic">需要修改的子节点-key-value</param>
        public static void SetXmlNodeAttr(string path, string grounp, string AttrName, string AttrValue,Dictionary<string, string> dic)
        {
            // Only existing add entries are updated. Matching reads the id attribute of each child
            // of Config, whatever its element name, and compares it with AttrValue. Within each
            // matching group, every add whose key appears in dic gets that value. For example, dic
            // {Tel:"9", Fax:"8"} against a group holding only Tel="1" sets Tel to 9 and adds no
            // Fax entry. The file is saved even when nothing matched.
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));
            }
            XmlNodeList nsList = xmlDoc.SelectNodes("//Config");
            foreach (XmlElement el in nsList)
            {
                XmlNodeList nsList1 = el.ChildNodes;
                // Each child of Config is cast to XmlElement, so the loop expects only element
                // children, such as groups, directly under the root.
                foreach (XmlElement elPathId in nsList1)
                {
                    XmlNodeList xnll = elPathId.SelectNodes("add");
                    XmlElement xe = elPathId;
                    string Attr = xe.GetAttribute("id");
                    if (Attr == AttrValue)
                    {
                        foreach (XmlElement elRun1 in xnll)
                        {
                            string keyValue = elRun1.Attributes["key"].Value;
                            foreach (string str in dic.Keys)
                            {
                                if (keyValue == str)
                                {
                                    elRun1.SetAttribute("key", str);
                                    elRun1.SetAttribute("value", dic[str]);
                                }
                            }
                        }
                    }
                }
            }
            xmlDoc.Save(path);
        }
        /// <summary>设置XML节点的值（按父节点属性查找）
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="grounp">父节点名称</param>
        /// <param name="AttrName">父节点属性名称</param>
        /// <param name="AttrValue">父节点属性值</param>
        /// <param name="key">子节点key</param>
        /// <param name="keyValue">子节点value</param>
        public static void SetXmlNOdeNew(string path, string grounp, string AttrName, string AttrValue, string key, string keyValue)
        {
            // Searches the whole document for elements named grounp and stops at the first one
            // whose AttrName attribute equals AttrValue. Only an existing add with that key is
            // updated; a missing key is not created, and later groups are not examined. The file
            // is saved regardless of outcome.
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));
            }
            XmlNode rootNode = xmlDoc.SelectSingleNode("Config");                           //查找<Config>
            XmlNodeList xnlist = rootNode.SelectNodes("//" + grounp);
            foreach (XmlNode node in xnlist)
            {
                XmlElement xe = (XmlElement)node;
                if (xe.GetAttribute(AttrName) == AttrValue)
                {
                    XmlElement xe2 = (XmlElement)xe.SelectSingleNode("add[@key='" + key + "']");

                    if (xe2 != null)
                        xe2.SetAttribute("value", keyValue);
                    break;
                }
            }
            xmlDoc.Save(path);
        }

        /// <summary>设置XML节点的值（不存在则创建）
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="grounp">父节点名称</param>
        /// <param name="key">子节点key</param>
        /// <param name="keyValue">子节点value</param>
        public static void SetXmlNode(string path, string grounp, string key, string keyValue)
        {
            // Finds the group as a direct child of Config and creates it if needed, then updates
            // or creates the add entry, so the call always leaves the key set. For example, on a
            // missing file, SetXmlNode(p,"Sms","Port","80") writes <Config><Sms><add key="Port"
            // value="80"/></Sms></Config>.
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateElement("Config"));
            }
            XmlNode rootNode = xmlDoc.SelectSingleNode("Config");                           //查找<Config>
            XmlNode xnRoot = rootNode.SelectSingleNode(grounp);
            if (xnRoot == null)
            {
                xnRoot = xmlDoc.CreateElement(grounp);
                rootNode.AppendChild(xnRoot);
            }
            XmlElement xeAdd = (XmlElement)xnRoot.SelectSingleNode("add[@key='" + key + "']");
            if (xeAdd != null)
            {
                xeAdd.SetAttribute("value", keyValue);
            }
            else
            {
                XmlElement eParent_1 = xmlDoc.CreateElement("add");  // 添加一个节点
                eParent_1.SetAttribute("key", key);                       // 为节点添加属性
                eParent_1.SetAttribute("value", keyValue);
                xnRoot.AppendChild(eParent_1);                                   // 将结点回加到父节点中
            }
            xmlDoc.Save(path);
        }

        /// <summary>获取XML节点
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="grounp">节点</param>
        /// <param name="key">属性值</param>
        public static string GetXmlNode(string path, string grounp, string key)
        {
            // Same lookup as the four-argument overload, with an empty string returned when the
            // file or key is absent.
            return GetXmlNode(path, grounp, key, string.Empty);
        }

        /// <summary>获取XML节点
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <param name="grounp">节点</param>
        /// <param name="key">属性值</param>
        public static string GetXmlNode(string path, string grounp, string key, string defaultValue)
        {
            // A missing file returns defaultValue without creating anything on disk. Unlike the
            // instance GetKey, load or XPath errors are not caught and propagate to the caller. A
            // matched add returns its value attribute.
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                return defaultValue;
            }
            XmlElement xe = (XmlElement)xmlDoc.SelectSingleNode(@"Config/" + grounp + "/add[@key='" + key + "']");
            if (xe != null)
                return xe.GetAttribute("value");
            else
                return defaultValue;
        }

    }
}
