// Stand-in for IIS's management library Microsoft.Web.Administration, which is not available here.
// It is a plain stand-in for the IIS host's configuration store, not an IIS: it keeps the
// configuration in an applicationHost.config-style XML file, whose path is the appSettings key
// "ApplicationHostConfig" (default: applicationHost.config beside the exe), so that sites,
// bindings, application pools and default documents the code writes can be read back.
// Only the members the code calls exist. Values are kept and returned as text; location-specific
// sections (GetSection(path, site)) are <location path="site"> elements, read without inheritance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        private readonly string path;
        private readonly XDocument doc;

        public ServerManager()
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ApplicationHostConfig"] ?? "applicationHost.config");
            doc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("configuration"));
        }

        public Configuration GetApplicationHostConfiguration() { return new Configuration(doc.Root); }

        public void CommitChanges() { doc.Save(path); }

        /// <summary>
        /// Dispose does nothing in this stub; the real ServerManager releases the native
        /// configuration objects it holds.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class Configuration
    {
        private readonly XElement root;

        internal Configuration(XElement root) { this.root = root; }

        public ConfigurationSection GetSection(string sectionPath) { return new ConfigurationSection(Descend(root, sectionPath)); }

        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XElement location = root.Elements("location").FirstOrDefault(l => (string)l.Attribute("path") == locationPath);
            if (location == null)
            {
                root.Add(location = new XElement("location", new XAttribute("path", locationPath)));
            }
            return new ConfigurationSection(Descend(location, sectionPath));
        }

        private static XElement Descend(XElement e, string sectionPath)
        {
            foreach (string name in sectionPath.Split('/'))
            {
                e = Child(e, name);
            }
            return e;
        }

        internal static XElement Child(XElement e, string name)
        {
            XElement child = e.Element(name);
            if (child == null)
            {
                e.Add(child = new XElement(name));
            }
            return child;
        }
    }

    public class ConfigurationElement
    {
        internal readonly XElement Element;

        internal ConfigurationElement(XElement element) { Element = element; }

        public string ElementTagName { get { return Element.Name.LocalName; } }

        public object this[string attributeName]
        {
            get { return GetAttributeValue(attributeName); }
            set { SetAttributeValue(attributeName, value); }
        }

        public ConfigurationAttributeCollection Attributes { get { return new ConfigurationAttributeCollection(this); } }

        /// <summary>
        /// Gives null both for an unset attribute and for a name that is not an attribute at all;
        /// the real library returns the schema default for an unset attribute and throws for a name
        /// its schema does not know.
        /// </summary>
        public object GetAttributeValue(string attributeName) { return (string)Element.Attribute(attributeName); }

        public void SetAttributeValue(string attributeName, object value) { Element.SetAttributeValue(attributeName, value); }

        public ConfigurationElement GetChildElement(string elementName) { return new ConfigurationElement(Configuration.Child(Element, elementName)); }

        // The element's default collection: its own item children (site → application → virtualDirectory).
        public ConfigurationElementCollection GetCollection() { return new ConfigurationElementCollection(Element); }

        public ConfigurationElementCollection GetCollection(string collectionName) { return new ConfigurationElementCollection(Configuration.Child(Element, collectionName)); }
    }

    public sealed class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XElement element) : base(element) { }
    }

    public sealed class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        // Item tag of each collection as in applicationHost.config; every other collection holds <add>.
        private static readonly Dictionary<string, string> ItemTags = new Dictionary<string, string>
        {
            { "sites", "site" }, { "site", "application" }, { "application", "virtualDirectory" }, { "bindings", "binding" }, { "fastCgi", "application" }
        };

        internal ConfigurationElementCollection(XElement element) : base(element) { }

        private IEnumerable<XElement> Items
        {
            get
            {
                string tag;
                return Element.Elements(ItemTags.TryGetValue(ElementTagName, out tag) ? tag : "add");
            }
        }

        public ConfigurationElement CreateElement(string elementTagName) { return new ConfigurationElement(new XElement(elementTagName)); }

        public ConfigurationElement Add(ConfigurationElement element)
        {
            Element.Add(element.Element);
            return element;
        }

        public void Remove(ConfigurationElement element) { element.Element.Remove(); }

        public IEnumerator<ConfigurationElement> GetEnumerator()
        {
            return Items.Select(e => new ConfigurationElement(e)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class ConfigurationAttributeCollection
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttributeCollection(ConfigurationElement owner) { this.owner = owner; }

        public ConfigurationAttribute this[string name] { get { return new ConfigurationAttribute(owner, name); } }
    }

    public sealed class ConfigurationAttribute
    {
        private readonly ConfigurationElement owner;

        internal ConfigurationAttribute(ConfigurationElement owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; private set; }

        public object Value { get { return owner.GetAttributeValue(Name); } }
    }
}
