using Ionic.Zip;
using Microsoft.Win32;
using Microsoft.Web.Administration;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Setup
{
    public class SIIisHelper
    {
        /// <summary>
        /// Shared ADSI entry for the web service root, created once for the class. Its IIsWebServer
        /// children are the sites, and each child's Name is the site's numeric ID. It is enumerated
        /// by all three GetWebSiteInfo overloads and is the parent that CreateNewIISWebServer
        /// creates under.
        /// </summary>
        private static DirectoryEntry iisDE = new DirectoryEntry("IIS://localhost/W3SVC");

        /// <summary>
        /// 判断IIS组件是否安装
        /// </summary>
        public static bool IsIISSetup
        {
            get
            {
                // Registry.GetValue returns the supplied default "0" when the value name is
                // missing, and null when the key itself does not exist. Only the exact string "1"
                // counts as installed.
                object regValue = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Setup\\Oc Manager\\Subcomponents", "iis_inetmgr", "0");

                if (regValue == null)
                    return false;
                else if (regValue.ToString().Equals("1"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 得到IIS的版本，如果返回5则为IIS5，返回6则为IIS6，7则为IIS7......
        /// </summary>
        /// <returns></returns>
        public static int GetIISVersion()
        {
            RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\W3SVC\\Parameters");
            // MajorVersion is a DWORD, so the unboxing cast to int matches it. Callers branch on
            // the result: 7 or more selects ServerManager, anything lower selects ADSI.
            int version = (int)reg.GetValue("MajorVersion");
            return version;
        }

        /// <summary>
        /// 获取本机上所有网站服务
        /// </summary>
        /// <returns></returns>
        public static Hashtable GetLocationIIsWebServers()
        {
            // The table maps each site's ServerComment to its ID string and is filled by the ref
            // overload of GetWebSiteInfo.
            Hashtable hashWebServer = new Hashtable();
            GetWebSiteInfo(ref hashWebServer);
            return hashWebServer;
        }

        /// <summary>
        /// 创建新网站
        /// </summary>
        /// <param name="webServerName"></param>
        /// <param name="path"></param>
        public static void CreateNewIISWebServer(string webServerName, string path, int port)
        {
            // The new site gets the next free ID, one above the highest existing one. With sites 1
            // and 3 present this yields 4.
            int webServerId = GetWebSiteInfo(port);
            SILogger.WriteLog("查找网站是否存在返回ID偷值" + webServerId.ToString());
            // ADSI Create adds an IIsWebServer node under W3SVC with the chosen numeric ID. This
            // method uses the metabase route regardless of the IIS version.
            using (DirectoryEntry newWebServer = (DirectoryEntry)iisDE.Invoke("Create", new object[] { "IIsWebServer", webServerId }))
            {
                SILogger.WriteLog("创建新实例成功：" + webServerId.ToString());
                newWebServer.Invoke("Put", new object[] { "ServerComment", webServerName });
                newWebServer.Invoke("Put", new object[] { "KeyType", "IIsWebServer" });
                // Metabase bindings take the form IP:port:host. Empty IP and host parts bind every
                // address for the port, so port 8080 gives ":8080:". This is the same string
                // GetWebSiteInfo(int) and IsWebsiteExist compare against.
                newWebServer.Invoke("Put", new object[] { "ServerBindings", ":" + port.ToString() + ":" });
                newWebServer.Invoke("Put", new object[] { "ServerState", 2 });
                newWebServer.Invoke("Put", new object[] { "FrontPageWeb", 1 });
                newWebServer.Invoke("Put", new object[] { "DefaultDoc", "Default.aspx" });
                newWebServer.Invoke("Put", new object[] { "ServerAutoStart", 1 });
                newWebServer.Invoke("Put", new object[] { "ServerSize", 1 });
                // SetInfo writes the site node before the Root child is added beneath it.
                newWebServer.Invoke("SetInfo", new object[] { });
                // The Root virtual directory carries the physical path. AppCreate makes it an
                // application before its own commit, and the parent site is committed after the
                // child.
                using (DirectoryEntry newVDir = newWebServer.Children.Add("Root", "IISWebVirtualDir"))
                {
                    newVDir.Properties["AppIsolated"][0] = 2;
                    newVDir.Properties["Path"][0] = path;
                    newVDir.Properties["AccessFlags"][0] = 513;
                    newVDir.Properties["FrontPageWeb"][0] = 1;
                    newVDir.Properties["AppFriendlyName"][0] = webServerName;
                    newVDir.Invoke("AppCreate", new object[] { true });
                    newVDir.CommitChanges();
                }
                newWebServer.CommitChanges();
            }
        }

        /// <summary>
        /// 创建虚拟目录
        /// </summary>
        /// <param name="website">IIS网站名</param>
        /// <param name="virDirName">要创建的虚拟目录名</param>
        /// <param name="pathToRoot">虚拟目录的实际指向路径</param>
        /// <param name="poolFrameworkVer">虚拟目录应用程序池所用的.net Framework版本，形如v2.0.50727</param>
        /// <param name="properties">虚拟目录的设置属性</param>
        public static void CreateNewVirtualDir(string website, string virDirName, string pathToRoot,
            string poolFrameworkVer, System.Data.PropertyCollection properties)
        {
            try
            {
                // IIS 7 and later go through ServerManager; older versions go through the
                // metabase.
                if (GetIISVersion() >= 7)
                {
                    ServerManager sm = new ServerManager();
                    // The application path is "/" followed by the directory name, and the physical
                    // folder is pathToRoot. The same "/name" key is used to fetch the application
                    // back on the next line.
                    sm.Sites[website].Applications.Add("/" + virDirName, pathToRoot);
                    Microsoft.Web.Administration.Application app = sm.Sites[website].Applications["/" + virDirName];

                    // The pool shares the directory's name. An existing pool of that name is
                    // reused and its settings overwritten; otherwise one is added and fetched
                    // back.
                    ApplicationPool pool = sm.ApplicationPools[virDirName];
                    if (pool == null)
                    {
                        sm.ApplicationPools.Add(virDirName);
                        pool = sm.ApplicationPools[virDirName];
                    }

                    pool.Name = virDirName;
                    pool.ManagedRuntimeVersion = poolFrameworkVer;
                    pool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                    pool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;
                    pool.Enable32BitAppOnWin64 = true;

                    app.ApplicationPoolName = virDirName;
                    // Nothing is written to configuration until CommitChanges. The pool is
                    // recycled only after that, once the new runtime version and identity have
                    // been stored.
                    sm.CommitChanges();
                    pool.Recycle();
                }
                else
                {
                    // Unlike the IIS 7 branch, this branch treats an existing directory of the
                    // same name as an error.
                    if (GetVirtualDir(website, virDirName))
                        throw new Exception("虚拟目录已存在");

                    // GetWebSiteInfo(string) returns the site's Root virtual directory rather than
                    // the site itself, so the new directory becomes a child of Root.
                    using (DirectoryEntry website_de = GetWebSiteInfo(website))
                    {
                        CreateAppPool(virDirName);
                        // The empty directory is committed first. It is then filled from
                        // properties, turned into an application, committed again, given its pool
                        // and finally registered with ASP.NET.
                        using (DirectoryEntry newvdir = website_de.Children.Add(virDirName, "IIsWebVirtualDir"))
                        {
                            newvdir.CommitChanges();
                            website_de.CommitChanges();

                            // properties must hold every key UpdateVDirInfo reads, with matching
                            // value types, as GetDefaultVirtualDirSetting supplies them.
                            UpdateVDirInfo(newvdir, ref properties);

                            newvdir.Invoke("AppCreate", new object[] { true });
                            newvdir.CommitChanges();
                            website_de.CommitChanges();
                            AssignAppPool(newvdir, virDirName);
                            SetAspnetVersion(newvdir);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Adds a metabase application pool unless one with the same name already exists. Any
        /// exception is swallowed, so a failure here does not stop CreateNewVirtualDir, which calls
        /// AssignAppPool next.
        /// </summary>
        public static void CreateAppPool(string AppPoolName)
        {
            try
            {
                DirectoryEntry AppPools = new DirectoryEntry(@"IIS://localhost/W3SVC/AppPools");
                bool Exist = false;
                foreach (DirectoryEntry AppPool in AppPools.Children)
                {
                    if (AppPool.Name == AppPoolName)
                    {
                        Exist = true;
                    }
                }
                if (!Exist)
                {
                    // The new pool is committed on its own, before any directory is assigned to
                    // it.
                    DirectoryEntry newpool = AppPools.Children.Add(AppPoolName, "IIsApplicationPool");
                    newpool.Properties["AppPoolIdentityType"][0] = 0;
                    newpool.CommitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void AssignAppPool(DirectoryEntry newvdir, string AppPoolName)
        {
            try
            {
                // AppCreate3 makes the directory an application bound to the named pool. The
                // second argument carries the same name CreateAppPool used.
                object[] properties = { 0, AppPoolName, true };
                newvdir.Invoke("Appcreate3", properties);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs the .NET 2.0 aspnet_regiis tool from the Windows folder with -s, which registers
        /// ASP.NET script maps for the given metabase path without recursing further. No window is
        /// shown, and WaitForExit blocks the caller until the tool ends.
        /// </summary>
        public static void SetAspnetVersion(DirectoryEntry VDir)
        {
            try
            {
                string RegPath = System.Environment.GetEnvironmentVariable("windir") + "\\Microsoft.NET\\Framework\\v2.0.50727\\aspnet_regiis.exe";
                //aspnet_regiis -s W3SVC/1/ROOT/vdirname 如果虚拟目录下有子目录需要修改子目录版本则 aspnet_regiis -s W3SVC/1/ROOT/vdirname/subvdir
                ProcessStartInfo Info = new ProcessStartInfo(RegPath);
                // The metabase path is fixed to the root of site ID 1.
                string regKey = "W3SVC/1/ROOT";
                Info.Arguments = " -s " + regKey;
                Info.WindowStyle = ProcessWindowStyle.Hidden;
                Info.UseShellExecute = false;
                Info.CreateNoWindow = true;
                Info.RedirectStandardOutput = true;
                Info.RedirectStandardError = true;
                Process Proc = new Process();
                Proc.StartInfo = Info;
                Proc.Start();
                Proc.WaitForExit();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds the settings bag that CreateNewVirtualDir passes on to UpdateVDirInfo. Keys must
        /// match those UpdateVDirInfo reads, and values must keep these types: bool for flags,
        /// string for DefaultDoc, Path and AppFriendlyName, and int for AppIsolated, AccessFlags
        /// and FrontPageWeb. Otherwise the unboxing casts there throw InvalidCastException.
        /// </summary>
        public static System.Data.PropertyCollection GetDefaultVirtualDirSetting(string path, string vdir)
        {
            System.Data.PropertyCollection properties = new System.Data.PropertyCollection();
            properties["AccessRead"] = true;
            properties["AccessExecute"] = false;
            properties["AuthBasic"] = true;
            properties["AuthNTLM"] = true;
            properties["ContentIndexed"] = true;
            properties["EnableDefaultDoc"] = true;
            properties["EnableDirBrowsing"] = false;  //去除目录浏览，防止扫描
            properties["AccessSSL"] = false;
            properties["AccessScript"] = false;  //关闭Script，防止脚本上传截取
            properties["DefaultDoc"] = "Default.aspx";
            properties["Path"] = path;
            properties["AppIsolated"] = 2;
            properties["AppFriendlyName"] = vdir;
            properties["AccessFlags"] = 513;//513的意思。访问读为1，执行运行为256，之和为513，不包括写
            properties["FrontPageWeb"] = 1;
            return properties;
        }

        /// <summary>
        /// On IIS 7 and later only the application is removed; the pool of the same name is left in
        /// place. On older versions the matching child of the site's Root is deleted.
        /// </summary>
        public static void DeleteVirtualDir(string website, string virDirName)
        {
            try
            {
                if (GetIISVersion() >= 7)
                {
                    SILogger.WriteLog("--开始创建虚拟目录IIS7");
                    ServerManager sm = new ServerManager();
                    Microsoft.Web.Administration.Application app = sm.Sites[website].Applications["/" + virDirName];
                    // A missing application is not an error; the method simply returns.
                    if (app != null)
                    {
                        sm.Sites[website].Applications.Remove(app);
                        sm.CommitChanges();
                    }
                    return;
                }
                SILogger.WriteLog("--开始创建虚拟目录其它");
                // Returns quietly when the directory is absent, so deleting twice is harmless.
                if (!GetVirtualDir(website, virDirName))
                    return;

                using (DirectoryEntry website_de = GetWebSiteInfo(website))
                {
                    foreach (DirectoryEntry subDE in website_de.Children)
                    {
                        if (subDE.Name == virDirName)
                        {
                            // ADSI Delete on the Root takes the child's schema class and name, and
                            // each deletion is committed immediately.
                            website_de.Invoke("Delete", new string[] { subDE.SchemaClassName, virDirName });
                            website_de.CommitChanges();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies fifteen fixed keys from the bag onto the entry, which is staged only; the caller
        /// commits. A missing key reads as null from the Hashtable-based PropertyCollection. That
        /// null throws NullReferenceException on unboxing or on ToString.
        /// </summary>
        private static void UpdateVDirInfo(DirectoryEntry newDE, ref System.Data.PropertyCollection properties)
        {
            newDE.Properties["AccessRead"][0] = (bool)properties["AccessRead"];
            newDE.Properties["AccessExecute"][0] = (bool)properties["AccessExecute"];
            newDE.Properties["AuthBasic"][0] = (bool)properties["AuthBasic"];
            newDE.Properties["AuthNTLM"][0] = (bool)properties["AuthNTLM"];
            newDE.Properties["ContentIndexed"][0] = (bool)properties["ContentIndexed"];
            newDE.Properties["EnableDefaultDoc"][0] = (bool)properties["EnableDefaultDoc"];
            newDE.Properties["EnableDirBrowsing"][0] = (bool)properties["EnableDirBrowsing"];
            newDE.Properties["AccessSSL"][0] = (bool)properties["AccessSSL"];
            newDE.Properties["AccessScript"][0] = (bool)properties["AccessScript"];
            newDE.Properties["DefaultDoc"][0] = properties["DefaultDoc"].ToString();
            newDE.Properties["Path"][0] = properties["Path"].ToString();
            newDE.Properties["AppIsolated"][0] = (int)properties["AppIsolated"];
            newDE.Properties["AppFriendlyName"][0] = properties["AppFriendlyName"].ToString();
            newDE.Properties["AccessFlags"][0] = (int)properties["AccessFlags"];
            newDE.Properties["FrontPageWeb"][0] = (int)properties["FrontPageWeb"];
        }

        /// <summary>
        /// 判断虚拟目录是否存在
        /// </summary>
        /// <param name="webSite"></param>
        /// <param name="virDirName"></param>
        /// <returns></returns>
        public static bool GetVirtualDir(string webSite, string virDirName)
        {
            // Reports whether a directory exists under the named site. On IIS 7 and later this
            // means an application at "/name". On older versions it means an IIsWebVirtualDir
            // child of the site's Root with exactly that name, compared case-sensitively. An
            // unknown site on the older route returns false, because GetWebSiteInfo gives null.
            bool isExist = false;
            if (GetIISVersion() >= 7)
            {
                ServerManager sm = new ServerManager();
                Microsoft.Web.Administration.Application app = sm.Sites[webSite].Applications["/" + virDirName];

                if (app != null)
                {
                    isExist = true;
                }
            }
            else
            {
                using (DirectoryEntry website_de = GetWebSiteInfo(webSite))
                {
                    if (website_de != null)
                    {
                        // RefreshCache reloads the entry from the metabase before its children are
                        // enumerated.
                        website_de.RefreshCache();
                        foreach (DirectoryEntry subDE in website_de.Children)
                        {
                            if (subDE.SchemaClassName == "IIsWebVirtualDir" && subDE.Name == virDirName)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                }
            }
            return isExist;
        }

        /// <summary>
        /// 得到网站列表
        /// </summary>
        /// <param name="webServer"></param>
        private static void GetWebSiteInfo(ref Hashtable webServer)
        {
            // Hashtable.Add throws ArgumentException if two sites share a ServerComment, so
            // duplicate display names stop the listing.
            DirectoryEntries webSites = iisDE.Children;
            foreach (DirectoryEntry subDE in webSites)
            {
                if (subDE.SchemaClassName == "IIsWebServer")
                {
                    webServer.Add(subDE.Properties["ServerComment"].Value.ToString(), subDE.Name);
                }
            }

            webSites = null;
        }

        /// <summary>
        /// Returns the Root IIsWebVirtualDir of the first site whose ServerComment equals website
        /// exactly, or null when none matches.
        /// </summary>
        private static DirectoryEntry GetWebSiteInfo(string website)
        {
            DirectoryEntry website_de = null;
            DirectoryEntries webSites = iisDE.Children;
            foreach (DirectoryEntry subDE in webSites)
            {
                if (subDE.SchemaClassName == "IIsWebServer" &&
                    subDE.Properties["ServerComment"].Value.ToString() == website)
                {
                    website_de = subDE.Children.Find("Root", "IIsWebVirtualDir");
                    break;
                }
            }
            webSites = null;
            return website_de;
        }

        /// <summary>
        /// Returns one more than the highest numeric site ID, starting from 1, so an empty server
        /// yields 1. With sites "1", "2" and "5": webId 1 gives 2, webId 2 gives 3, and webId 5
        /// gives 6, which is returned. Site names must parse as integers or Convert.ToInt32 throws.
        /// </summary>
        public static int GetWebSiteInfo(int port)
        {
            int webServerId = 1;
            int webId = 1;
            DirectoryEntries webSites = iisDE.Children;
            foreach (DirectoryEntry subDE in webSites)
            {
                SILogger.WriteLog("subDE.SchemaClassName:" + subDE.SchemaClassName);
                if (subDE.SchemaClassName == "IIsWebServer")
                {
                    SILogger.WriteLog("查看网站信息IIsWebServer.Name:" + subDE.Name);
                    SILogger.WriteLog("查看网站信息ServerComment:" + subDE.Properties["ServerComment"].Value.ToString());
                    if ((webId = Convert.ToInt32(subDE.Name)) >= webServerId)//取得网站ID的最大值作为、参照、判断点
                    {
                        webServerId = webId + 1;
                    }
                    try
                    {
                        // Only the first binding is compared, as the exact string ":port:". The
                        // exception for a match is caught just below and only logged, so scanning
                        // continues and an ID is still returned. The same catch also absorbs a
                        // site with no bindings.
                        if (subDE.Properties["ServerBindings"][0].ToString() == ":" + port.ToString() + ":")
                        {
                            throw new Exception("已经存在端口号为" + port.ToString() + "的站点。");
                        }
                    }
                    catch (Exception ex)
                    {
                        SILogger.WriteLog("查看网站信息ServerComment:" + subDE.Properties["ServerComment"].Value.ToString() + ex.Message);
                    }
                }
            }

            webSites = null;
            SILogger.WriteLog("查看网站信息返回值：" + webServerId.ToString());
            return webServerId;
        }

        /// <summary>
        /// 检查是否存在指定名称的站点
        /// </summary>
        /// <param name="sizeName"></param>
        /// <returns></returns>
        public static bool IsWebsiteExist(string sizeName)
        {
            // On IIS 7 and later the name is trimmed and compared ignoring case; the metabase
            // route compares ServerComment exactly. Any failure is rethrown as a new Exception
            // carrying only the message.
            try
            {
                if (GetIISVersion() >= 7)
                {
                    ServerManager mgr = new ServerManager();
                    foreach (Microsoft.Web.Administration.Site site in mgr.Sites)
                    {
                        if (site.Name.ToLower().Equals(sizeName.Trim().ToLower()))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    DirectoryEntry entry = new DirectoryEntry("IIS://localhost/W3SVC");

                    foreach (DirectoryEntry subDE in entry.Children)
                    {
                        if (subDE.SchemaClassName == "IIsWebServer")
                        {
                            if (subDE.Properties["ServerComment"][0].ToString() == sizeName)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Besides existence, reports the site's port, taken from its first metabase binding with
        /// the colons stripped, so ":8080:" gives 8080. On IIS 7 and later the metabase is read
        /// only when ServerManager found the name. port stays 0 when that scan finds no exact
        /// ServerComment match.
        /// </summary>
        public static bool IsWebsiteExist(string sizeName, out int port)
        {
            try
            {
                port = 0;
                bool isExsit = false;
                int ver = GetIISVersion();
                if (ver >= 7)
                {
                    ServerManager mgr = new ServerManager();
                    foreach (Microsoft.Web.Administration.Site site in mgr.Sites)
                    {
                        if (site.Name.ToLower().Equals(sizeName.Trim().ToLower()))
                        {
                            isExsit = true;
                        }
                    }
                }


                // The metabase scan runs on old IIS, or to fetch the port for a site already found
                // through ServerManager.
                if (ver < 7 || isExsit)
                {
                    DirectoryEntry entry = new DirectoryEntry("IIS://localhost/W3SVC");

                    foreach (DirectoryEntry subDE in entry.Children)
                    {
                        if (subDE.SchemaClassName == "IIsWebServer")
                        {
                            if (subDE.Properties["ServerComment"][0].ToString() == sizeName)
                            {
                                isExsit = true;
                                port = Convert.ToInt32(subDE.Properties["ServerBindings"][0].ToString().Replace(":", ""));
                            }
                        }
                    }
                }



                return isExsit;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static void StopIIS()
        {
            // The stop command is handed to SIRunEXE.RunCmd; StartIIS below does the same with the
            // start command.
            SIRunEXE.RunCmd("net stop w3svc");
        }

        public static void StartIIS()
        {
            SIRunEXE.RunCmd("net start w3svc");
        }
    }
}
