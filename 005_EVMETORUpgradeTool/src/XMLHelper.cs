using System.Collections;
using System.IO;
using System.Xml;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// XML配置文件读写。WebConfig 给出站点目录（读写其中的 Web.config），其它类型给出文件路径
    /// </summary>
    public class XMLHelper
    {
        private readonly string _filePath;
        private readonly XmlDocument _doc = new XmlDocument();

        public XMLHelper(XMLType type, string path)
        {
            _filePath = type == XMLType.WebConfig ? Path.Combine(path, "Web.config") : path;
            if (File.Exists(_filePath) && new FileInfo(_filePath).Length > 0)
                _doc.Load(_filePath);
        }

        public XmlElement GetParentNode()
        {
            return _doc.DocumentElement;
        }

        public void AddParentNode(string name)
        {
            _doc.AppendChild(_doc.CreateElement(name));
        }

        public XmlNodeList GetNodes(string xpath)
        {
            return _doc.SelectNodes(xpath);
        }

        /// <summary>
        /// 在 parentPath 下新建节点，innerXml 为其内容，attributes 为其属性
        /// </summary>
        public XmlElement CreateNode(string name, string parentPath, string innerXml, Hashtable attributes)
        {
            XmlElement node = _doc.CreateElement(name);
            foreach (DictionaryEntry attr in attributes)
                node.SetAttribute(attr.Key.ToString(), attr.Value.ToString());
            node.InnerXml = innerXml;
            _doc.SelectSingleNode(parentPath).AppendChild(node);
            return node;
        }

        public void ModifyWebConfigConnectionString(string value, string key)
        {
            SetAddValue("connectionStrings", "name", key, "connectionString", value);
        }

        public void ModifyWebConfigAppSettings(string value, string key)
        {
            SetAddValue("appSettings", "key", key, "value", value);
        }

        /// <summary>
        /// 设置 configuration/section 下 keyAttr=key 的 add 节点的 valueAttr，没有时新增
        /// </summary>
        private void SetAddValue(string section, string keyAttr, string key, string valueAttr, string value)
        {
            XmlNode parent = _doc.SelectSingleNode("/configuration/" + section);
            if (parent == null)
                parent = _doc.DocumentElement.AppendChild(_doc.CreateElement(section));
            XmlElement add = (XmlElement)parent.SelectSingleNode(string.Format("add[@{0}='{1}']", keyAttr, key));
            if (add == null)
            {
                add = _doc.CreateElement("add");
                add.SetAttribute(keyAttr, key);
                parent.AppendChild(add);
            }
            add.SetAttribute(valueAttr, value);
        }

        public void Save()
        {
            _doc.Save(_filePath);
        }
    }
}
