// Stand-in for Microsoft.Web.Administration (IIS is not on these machines; a plain stand-in, not the
// library): the members the suite calls, over an XML file that holds the sites, pools and
// applications. Its path is the environment variable IIS_STANDIN_CONFIG (default:
// applicationHost.xml in the current folder). new ServerManager() reads it, CommitChanges writes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode { Integrated = 0, Classic = 1 }

    public enum ObjectState { Starting = 0, Started = 1, Stopping = 2, Stopped = 3, Unknown = 4 }

    public class ServerManager : IDisposable
    {
        readonly string path;
        readonly XDocument document;

        public ServerManager()
        {
            path = Environment.GetEnvironmentVariable("IIS_STANDIN_CONFIG") ?? "applicationHost.xml";
            document = XDocument.Load(path);
            Sites = new SiteCollection(document.Root.Element("sites"));
            ApplicationPools = new ApplicationPoolCollection(document.Root.Element("applicationPools"));
        }

        public SiteCollection Sites { get; private set; }
        public ApplicationPoolCollection ApplicationPools { get; private set; }

        public void CommitChanges() { document.Save(path); }

        public void Dispose() { }
    }

    /// <summary>An element of the file; its attributes are the object's properties.</summary>
    public abstract class ConfigurationElement
    {
        protected readonly XElement Element;
        protected ConfigurationElement(XElement element) { Element = element; }
        protected string Get(string name) { return (string)Element.Attribute(name); }
        protected void Set(string name, object value) { Element.SetAttributeValue(name, value); }
        protected ObjectState GetState() { return (ObjectState)Enum.Parse(typeof(ObjectState), Get("state") ?? "Stopped"); }
    }

    public class ElementCollection<T> : IEnumerable<T>
    {
        protected readonly XElement Parent;
        readonly string tag;
        readonly Func<XElement, T> create;
        protected ElementCollection(XElement parent, string tag, Func<XElement, T> create) { Parent = parent; this.tag = tag; this.create = create; }
        protected IEnumerable<XElement> Elements { get { return Parent.Elements(tag); } }
        public T this[string name] { get { return Elements.Where(e => (string)e.Attribute("name") == name).Select(create).FirstOrDefault(); } }
        public IEnumerator<T> GetEnumerator() { return Elements.Select(create).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SiteCollection : ElementCollection<Site>
    {
        internal SiteCollection(XElement parent) : base(parent, "site", e => new Site(e)) { }
    }

    public class Site : ConfigurationElement
    {
        internal Site(XElement element) : base(element) { Applications = new ApplicationCollection(element); }
        public string Name { get { return Get("name"); } }
        public ApplicationCollection Applications { get; private set; }
        public ObjectState State { get { return GetState(); } }
        public ObjectState Stop() { Set("state", ObjectState.Stopped); return State; }
        public ObjectState Start() { Set("state", ObjectState.Started); return State; }
    }

    public class ApplicationCollection : ElementCollection<Application>
    {
        internal ApplicationCollection(XElement parent) : base(parent, "application", e => new Application(e)) { }
    }

    public class Application : ConfigurationElement
    {
        internal Application(XElement element) : base(element) { }
        public string Path { get { return Get("path"); } set { Set("path", value); } }
        public string ApplicationPoolName { get { return Get("applicationPool"); } set { Set("applicationPool", value); } }
    }

    public class ApplicationPoolCollection : ElementCollection<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement parent) : base(parent, "add", e => new ApplicationPool(e)) { }

        public ApplicationPool Add(string name)
        {
            var element = new XElement("add", new XAttribute("name", name), new XAttribute("state", ObjectState.Stopped));
            Parent.Add(element);
            return new ApplicationPool(element);
        }
    }

    public class ApplicationPool : ConfigurationElement
    {
        internal ApplicationPool(XElement element) : base(element) { }
        public string Name { get { return Get("name"); } }
        public string ManagedRuntimeVersion { get { return Get("managedRuntimeVersion"); } set { Set("managedRuntimeVersion", value); } }
        public ManagedPipelineMode ManagedPipelineMode
        {
            get { return (ManagedPipelineMode)Enum.Parse(typeof(ManagedPipelineMode), Get("managedPipelineMode") ?? "Integrated"); }
            set { Set("managedPipelineMode", value); }
        }
        public ObjectState State { get { return GetState(); } }
        public ObjectState Start() { Set("state", ObjectState.Started); return State; }
    }
}
