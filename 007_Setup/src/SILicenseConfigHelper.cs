/*
 * Keeps a small XML settings file, LicenseService.exe.xml, in a working folder. Under the
 * AppSetting root it holds a SQLServer section of DB Key/Value pairs and an AppInfo section of App
 * entries, each pairing a DbName with an AppCode. Every public method loads the file from disk
 * again, and each write saves at once, so no document is kept between calls. The setting readers
 * and writers, and ConfigXmlProductSetting, first create the file through InitXmlConfigValue when
 * it is missing. GetXmlProductDictionary and ConfigXmlRemoveProduct do nothing when it is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Setup
{
    public class SILicenseConfigHelper
    {
        /// <summary>
        /// Folder of the settings file, fixed by the constructor. It must exist before a save, or
        /// XmlDocument.Save throws DirectoryNotFoundException.
        /// </summary>
        private string WorkPath = string.Empty;
        private readonly string XmlFileName = "LicenseService.exe.xml";

        public SILicenseConfigHelper(string workPath)
        {
            WorkPath = workPath;
        }

        /// <summary>
        /// Returns the attribute's value, or an empty string when the node lacks that attribute.
        /// </summary>
        private string GetXmlNodeAttributesValue(XmlNode node, string attributes)
        {
            string result = string.Empty;
            XmlAttribute attribute = node.Attributes[attributes];
            if (attribute != null)
            {
                result = attribute.Value;
            }
            return result;
        }

        /// <summary>
        /// XmlAttributeCollection.Append replaces an existing attribute of the same name, so
        /// calling this twice with one name leaves a single attribute.
        /// </summary>
        private void AddXmlNodeAttributes(XmlDocument xmlDoc, XmlNode node, string attName, string attValue)
        {
            XmlAttribute attribute = xmlDoc.CreateAttribute(attName);
            attribute.Value = attValue;
            node.Attributes.Append(attribute);
        }

        /// <summary>
        /// Writes the skeleton only when no file exists, so existing settings are never
        /// overwritten.
        /// </summary>
        public void InitXmlConfigValue()
        {
            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (!File.Exists(configXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDoc.AppendChild(xmlDeclaration);

                XmlNode nodeSetting = xmlDoc.CreateElement("AppSetting");
                xmlDoc.AppendChild(nodeSetting);
                //介质信息
                XmlNode nodeDB = xmlDoc.CreateElement("SQLServer");
                nodeSetting.AppendChild(nodeDB);

                // The four standard keys start with empty values. Because a matching key returns
                // its own Value, GetConfigXmlValue gives "" for them, not its default, until they
                // are saved.
                XmlNode nodeServerName = xmlDoc.CreateElement("DB");
                AddXmlNodeAttributes(xmlDoc, nodeServerName, "Key", "InstanceName");
                AddXmlNodeAttributes(xmlDoc, nodeServerName, "Value", "");
                nodeDB.AppendChild(nodeServerName);

                XmlNode nodeServerPort = xmlDoc.CreateElement("DB");
                AddXmlNodeAttributes(xmlDoc, nodeServerPort, "Key", "ServerPort");
                AddXmlNodeAttributes(xmlDoc, nodeServerPort, "Value", "");
                nodeDB.AppendChild(nodeServerPort);

                XmlNode nodeDbUser = xmlDoc.CreateElement("DB");
                AddXmlNodeAttributes(xmlDoc, nodeDbUser, "Key", "DbUser");
                AddXmlNodeAttributes(xmlDoc, nodeDbUser, "Value", "");
                nodeDB.AppendChild(nodeDbUser);

                XmlNode nodeDbPass = xmlDoc.CreateElement("DB");
                AddXmlNodeAttributes(xmlDoc, nodeDbPass, "Key", "DbPass");
                AddXmlNodeAttributes(xmlDoc, nodeDbPass, "Value", "");
                nodeDB.AppendChild(nodeDbPass);

                // AppInfo starts empty and is filled by ConfigXmlProductSetting.
                XmlNode nodeAppInfo = xmlDoc.CreateElement("AppInfo");
                nodeSetting.AppendChild(nodeAppInfo);

                xmlDoc.Save(configXml);
            }


        }

        public Dictionary<string, string> GetXmlProductDictionary()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (File.Exists(configXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(configXml);
                // On the document, SelectSingleNode("AppSetting") finds the root element by name;
                // a file with another root yields null and an empty result.
                XmlNode nodeSetting = xmlDoc.SelectSingleNode("AppSetting");
                if (nodeSetting != null)
                {
                    XmlNode nodeAppInfo = nodeSetting.SelectSingleNode("AppInfo");
                    if (nodeAppInfo != null)
                    {
                        string DbName = null, AppCode = null;
                        XmlNodeList nodeList = nodeAppInfo.SelectNodes("App");
                        foreach (XmlNode node in nodeList)
                        {
                            // Each App must carry both attributes, or reading a missing one throws
                            // NullReferenceException. Keys are case-sensitive and the first entry
                            // wins: Apps "A"/"X" then "A"/"Y" give dic["A"] = "X".
                            DbName = node.Attributes["DbName"].Value.Trim();
                            AppCode = node.Attributes["AppCode"].Value.Trim();
                            if (!dic.ContainsKey(DbName))
                            {
                                dic.Add(DbName, AppCode);
                            }
                        }
                    }
                }
            }
            return dic;
        }

        public void ConfigXmlRemoveProduct(string DbName)
        {
            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (File.Exists(configXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(configXml);
                XmlNode nodeSetting = xmlDoc.SelectSingleNode("AppSetting");
                if (nodeSetting != null)
                {
                    XmlNode nodeAppInfo = nodeSetting.SelectSingleNode("AppInfo");
                    if (nodeAppInfo != null)
                    {
                        #region Save AppInfo Value

                        XmlNodeList nodeList = nodeAppInfo.SelectNodes("App");
                        string dbName;
                        foreach (XmlNode node in nodeList)
                        {
                            dbName = node.Attributes["DbName"].Value.Trim();
                            // The name is compared ignoring case. Only the first matching App is
                            // removed, and the file is saved before the loop stops.
                            if (dbName.Equals(DbName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                nodeAppInfo.RemoveChild(node);
                                xmlDoc.Save(configXml);
                                break;
                            }
                        }

                        #endregion
                    }
                }
            }
        }

        public void ConfigXmlProductSetting(string NewDbName, string AppCode)
        {
            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (!File.Exists(configXml))
            {
                InitXmlConfigValue();
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(configXml);
            XmlNode nodeSetting = xmlDoc.SelectSingleNode("AppSetting");
            if (nodeSetting != null)
            {
                XmlNode nodeAppInfo = nodeSetting.SelectSingleNode("AppInfo");
                if (nodeAppInfo != null)
                {
                    #region Save AppInfo Value

                    XmlNodeList nodeList = nodeAppInfo.SelectNodes("App");
                    string DbName, appCode;
                    foreach (XmlNode node in nodeList)
                    {
                        DbName = node.Attributes["DbName"].Value.Trim();
                        appCode = node.Attributes["AppCode"].Value.Trim();
                        // An entry with the same DbName and AppCode, ignoring case, is removed and
                        // re-appended at the end, so the pair appears once. An entry with the same
                        // DbName but another AppCode stays, so one DbName can hold several codes,
                        // while GetXmlProductDictionary keeps only the first.
                        if (DbName.Equals(NewDbName, StringComparison.CurrentCultureIgnoreCase) &&
                            appCode.Equals(AppCode, StringComparison.CurrentCultureIgnoreCase))
                        {
                            nodeAppInfo.RemoveChild(node);
                            break;
                        }
                    }

                    XmlElement nodeAppInfoChild = xmlDoc.CreateElement("App");
                    AddXmlNodeAttributes(xmlDoc, nodeAppInfoChild, "DbName", NewDbName);
                    AddXmlNodeAttributes(xmlDoc, nodeAppInfoChild, "AppCode", AppCode);
                    nodeAppInfo.AppendChild(nodeAppInfoChild);

                    xmlDoc.Save(configXml);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Matches the key ignoring case and returns its trimmed Value. defaultValue comes back
        /// only when no DB entry has that key. On a freshly created file,
        /// GetConfigXmlValue("DbUser", "x") therefore returns "", since the key exists with an
        /// empty value.
        /// </summary>
        public string GetConfigXmlValue(string keyName, string defaultValue)
        {
            string result = defaultValue;
            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (!File.Exists(configXml))
            {
                InitXmlConfigValue();
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(configXml);
            XmlNode nodeSetting = xmlDoc.SelectSingleNode("AppSetting");
            if (nodeSetting != null)
            {
                XmlNode nodeDB = nodeSetting.SelectSingleNode("SQLServer");
                if (nodeDB != null)
                {
                    XmlNodeList nodeList = nodeDB.SelectNodes("DB");
                    if (nodeList != null)
                    {
                        string xmlKeyName;
                        foreach (XmlNode node in nodeList)
                        {
                            xmlKeyName = node.Attributes["Key"].Value.Trim();
                            if (xmlKeyName.Equals(keyName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = node.Attributes["Value"].Value.Trim();
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public void SaveConfigXmlValue(string keyName, string value)
        {
            string configXml = System.IO.Path.Combine(WorkPath, XmlFileName);
            if (!File.Exists(configXml))
            {
                InitXmlConfigValue();
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(configXml);
            XmlNode nodeSetting = xmlDoc.SelectSingleNode("AppSetting");
            if (nodeSetting != null)
            {
                XmlNode nodeDB = nodeSetting.SelectSingleNode("SQLServer");
                if (nodeDB != null)
                {
                    bool isExist = false;
                    string xmlKeyName;
                    XmlNodeList nodeList = nodeDB.SelectNodes("DB");
                    foreach (XmlNode node in nodeList)
                    {
                        xmlKeyName = node.Attributes["Key"].Value.Trim();
                        if (xmlKeyName.Equals(keyName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The stored value is not trimmed here, though readers trim it. The
                            // node must already carry a Value attribute.
                            node.Attributes["Value"].Value = value;
                            isExist = true;
                            break;
                        }
                    }
                    // An unknown key is appended as a new DB entry instead of being rejected.
                    if (!isExist)
                    {
                        XmlNode newNode = xmlDoc.CreateElement("DB");
                        AddXmlNodeAttributes(xmlDoc, newNode, "Key", keyName);
                        AddXmlNodeAttributes(xmlDoc, newNode, "Value", value);
                        nodeDB.AppendChild(newNode);
                    }
                    // The file is saved even when the value is unchanged.
                    xmlDoc.Save(configXml);
                }
            }
        }

    }
}
