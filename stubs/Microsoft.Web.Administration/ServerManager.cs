// Stand-in for IIS's Microsoft.Web.Administration, which is not served and needs IIS. It keeps
// the members the installer (SIIisHelper) and the upgrade tool (Global) call, over a plain
// applicationHost.config under %windir%\System32\inetsrv\config (the file IIS itself keeps):
// sites with their applications and virtual directories, and application pools with their
// settings and a started/stopped state. Sites are not created here (the installer makes them
// through the IIS metabase); a site exists when the file lists it. No web server runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode { Integrated = 0, Classic = 1 }

    public enum ProcessModelIdentityType { LocalSystem = 0, LocalService = 1, NetworkService = 2, SpecificUser = 3, ApplicationPoolIdentity = 4 }

    public enum ObjectState { Starting = 0, Started = 1, Stopping = 2, Stopped = 3, Unknown = 4 }

    public class ServerManager : IDisposable
    {
        private readonly string _path;
        private readonly XDocument _doc;

        public ServerManager()
        {
            // full path: Mono reads a relative path with backslashes (windir=C:\Windows) as one name, but writes it as folders
            _path = Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("windir") ?? "", @"System32\inetsrv\config\applicationHost.config"));
            _doc = File.Exists(_path) ? XDocument.Load(_path)
                : new XDocument(new XElement("configuration", new XElement("system.applicationHost", new XElement("applicationPools"), new XElement("sites"))));
        }

        private XElement Host { get { return _doc.Root.Element("system.applicationHost"); } }

        public SiteCollection Sites { get { return new SiteCollection(Host.Element("sites")); } }

        public ApplicationPoolCollection ApplicationPools { get { return new ApplicationPoolCollection(this, Host.Element("applicationPools")); } }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            _doc.Save(_path);
        }

        public void Dispose()
        {
        }
    }

    public class SiteCollection : IEnumerable<Site>
    {
        private readonly XElement _sites;

        internal SiteCollection(XElement sites)
        {
            _sites = sites;
        }

        public Site this[string name]
        {
            get { return this.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<Site> GetEnumerator()
        {
            return _sites.Elements("site").Select(e => new Site(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Site
    {
        private readonly XElement _site;

        internal Site(XElement site)
        {
            _site = site;
        }

        public string Name { get { return (string)_site.Attribute("name"); } }

        public ApplicationCollection Applications { get { return new ApplicationCollection(_site); } }
    }

    public class ApplicationCollection : IEnumerable<Application>
    {
        private readonly XElement _site;

        internal ApplicationCollection(XElement site)
        {
            _site = site;
        }

        public Application this[string path]
        {
            get { return this.FirstOrDefault(a => string.Equals(a.Path, path, StringComparison.OrdinalIgnoreCase)); }
        }

        public Application Add(string path, string physicalPath)
        {
            if (this[path] != null)
                throw new InvalidOperationException("Cannot add duplicate collection entry of type 'application' with unique key attribute 'path' set to '" + path + "'");
            XElement app = new XElement("application", new XAttribute("path", path), new XAttribute("applicationPool", ""),
                new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath)));
            _site.Add(app);
            return new Application(app);
        }

        public void Remove(Application application)
        {
            application.Element.Remove();
        }

        public IEnumerator<Application> GetEnumerator()
        {
            return _site.Elements("application").Select(e => new Application(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Application
    {
        internal readonly XElement Element;

        internal Application(XElement element)
        {
            Element = element;
        }

        public string Path { get { return (string)Element.Attribute("path"); } }

        public string PhysicalPath { get { return (string)Element.Element("virtualDirectory").Attribute("physicalPath"); } }

        public string ApplicationPoolName
        {
            get { return (string)Element.Attribute("applicationPool"); }
            set { Element.SetAttributeValue("applicationPool", value); }
        }
    }

    public class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly ServerManager _manager;
        private readonly XElement _pools;

        internal ApplicationPoolCollection(ServerManager manager, XElement pools)
        {
            _manager = manager;
            _pools = pools;
        }

        public ApplicationPool this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public ApplicationPool Add(string name)
        {
            XElement pool = new XElement("add", new XAttribute("name", name), new XAttribute("state", "Started"), new XElement("processModel"));
            _pools.Add(pool);
            return new ApplicationPool(_manager, pool);
        }

        public IEnumerator<ApplicationPool> GetEnumerator()
        {
            return _pools.Elements("add").Select(e => new ApplicationPool(_manager, e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ApplicationPool
    {
        private readonly ServerManager _manager;
        private readonly XElement _pool;

        internal ApplicationPool(ServerManager manager, XElement pool)
        {
            _manager = manager;
            _pool = pool;
        }

        public string Name
        {
            get { return (string)_pool.Attribute("name"); }
            set { _pool.SetAttributeValue("name", value); }
        }

        public string ManagedRuntimeVersion
        {
            get { return (string)_pool.Attribute("managedRuntimeVersion"); }
            set { _pool.SetAttributeValue("managedRuntimeVersion", value); }
        }

        public ManagedPipelineMode ManagedPipelineMode
        {
            get { return (ManagedPipelineMode)Enum.Parse(typeof(ManagedPipelineMode), (string)_pool.Attribute("managedPipelineMode") ?? "Integrated"); }
            set { _pool.SetAttributeValue("managedPipelineMode", value.ToString()); }
        }

        public bool Enable32BitAppOnWin64
        {
            get { return (bool?)_pool.Attribute("enable32BitAppOnWin64") ?? false; }
            set { _pool.SetAttributeValue("enable32BitAppOnWin64", value); }
        }

        public ApplicationPoolProcessModel ProcessModel { get { return new ApplicationPoolProcessModel(_pool.Element("processModel")); } }

        public ObjectState State
        {
            get { return (ObjectState)Enum.Parse(typeof(ObjectState), (string)_pool.Attribute("state") ?? "Started"); }
        }

        public ObjectState Start()
        {
            return SetState(ObjectState.Started);
        }

        public ObjectState Stop()
        {
            return SetState(ObjectState.Stopped);
        }

        public ObjectState Recycle()
        {
            return SetState(ObjectState.Started);
        }

        // Start, stop and recycle act on the running server at once, not at CommitChanges.
        private ObjectState SetState(ObjectState state)
        {
            _pool.SetAttributeValue("state", state.ToString());
            _manager.CommitChanges();
            return state;
        }
    }

    public class ApplicationPoolProcessModel
    {
        private readonly XElement _model;

        internal ApplicationPoolProcessModel(XElement model)
        {
            _model = model;
        }

        public ProcessModelIdentityType IdentityType
        {
            get { return (ProcessModelIdentityType)Enum.Parse(typeof(ProcessModelIdentityType), (string)_model.Attribute("identityType") ?? "ApplicationPoolIdentity"); }
            set { _model.SetAttributeValue("identityType", value.ToString()); }
        }
    }
}
