// Stand-in for Microsoft.Web.Administration (IIS is not on these machines; a plain stand-in, not the
// library): the members the suite calls, over an XML file that holds the sites, pools,
// applications, bindings and per-site sections. Its path is the environment variable
// IIS_STANDIN_CONFIG (default: applicationHost.xml in the current folder). new ServerManager()
// reads it, CommitChanges writes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Each object here wraps one XML element and reads and writes its attributes in the loaded
    /// document, with new wrappers built on every lookup or enumeration; a missing bindings child,
    /// location or section element is added on first access.
    /// </summary>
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

        public Configuration GetApplicationHostConfiguration() { return new Configuration(document.Root); }

        public void Dispose() { }
    }

    /// <summary>An element of the file; its attributes are the object's properties.</summary>
    public abstract class ConfigurationElement
    {
        protected readonly XElement Element;
        protected ConfigurationElement(XElement element) { Element = element; }
        protected static XElement Child(XElement parent, string tag)
        {
            XElement child = parent.Element(tag);
            if (child == null) parent.Add(child = new XElement(tag));
            return child;
        }
        protected string Get(string name) { return (string)Element.Attribute(name); }
        protected void Set(string name, object value) { Element.SetAttributeValue(name, value); }
        /// <summary>
        /// Values come back as strings or null, and any name can be set; the library returns values
        /// typed by its configuration schema and rejects attribute names the schema does not
        /// define.
        /// </summary>
        public object this[string name] { get { return Get(name); } set { Set(name, value); } }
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
        public long Id { get { return Convert.ToInt64(Get("id")); } }
        public BindingCollection Bindings { get { return new BindingCollection(Child(Element, "bindings")); } }
        public ApplicationCollection Applications { get; private set; }
        public ObjectState State { get { return GetState(); } }
        /// <summary>
        /// Start and Stop only write the state attribute, which reaches the file through
        /// CommitChanges and starts or stops nothing; in the library they act on the running site
        /// at once, without CommitChanges.
        /// </summary>
        public ObjectState Stop() { Set("state", ObjectState.Stopped); return State; }
        public ObjectState Start() { Set("state", ObjectState.Started); return State; }
    }

    public class BindingCollection : ElementCollection<Binding>
    {
        internal BindingCollection(XElement parent) : base(parent, "binding", e => new Binding(e)) { }

        public Binding Add(string bindingInformation, byte[] certificateHash, string certificateStoreName)
        {
            var element = new XElement("binding", new XAttribute("protocol", "https"), new XAttribute("bindingInformation", bindingInformation),
                new XAttribute("certificateHash", BitConverter.ToString(certificateHash).Replace("-", "")), new XAttribute("certificateStoreName", certificateStoreName));
            Parent.Add(element);
            return new Binding(element);
        }

        public void Remove(Binding binding) { binding.Remove(); }
    }

    public class Binding : ConfigurationElement
    {
        internal Binding(XElement element) : base(element) { }
        public string Protocol { get { return Get("protocol"); } }
        public string BindingInformation { get { return Get("bindingInformation"); } }
        public byte[] CertificateHash
        {
            get { string hex = Get("certificateHash") ?? ""; return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray(); }
        }
        public string CertificateStoreName { get { return Get("certificateStoreName"); } }
        internal void Remove() { Element.Remove(); }
    }

    /// <summary>Sections are kept per location: &lt;location path="site"&gt;&lt;section name="..." attributes/&gt;.</summary>
    public class Configuration
    {
        readonly XElement root;
        internal Configuration(XElement root) { this.root = root; }

        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XElement location = root.Elements("location").FirstOrDefault(e => (string)e.Attribute("path") == locationPath);
            if (location == null) root.Add(location = new XElement("location", new XAttribute("path", locationPath)));
            XElement section = location.Elements("section").FirstOrDefault(e => (string)e.Attribute("name") == sectionPath);
            if (section == null) location.Add(section = new XElement("section", new XAttribute("name", sectionPath)));
            return new ConfigurationSection(section);
        }
    }

    public class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XElement element) : base(element) { }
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
        /// <summary>
        /// As with Site.Start, this only records the state attribute, unlike the library, which
        /// starts the pool itself.
        /// </summary>
        public ObjectState Start() { Set("state", ObjectState.Started); return State; }
    }
}
