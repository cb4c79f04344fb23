// Stand-in for the engineering host's migration framework: tree proxies, post-processor context,
// session, and the classic project API over classic objects by handle. MigrationFile loads the
// classic type derivations, classic objects and converted target tree from a small XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

using Siemens.Automation.Migration.Framework.S7AutInterop;

namespace Siemens.Automation.Migration.Framework.TreeManager
{
    public interface ITmProxy
    {
        object ObjectRef { get; }
        string Type { get; set; }
        IDictionary<string, object> Attributes { get; }
        object Attribute(string name);
        void AddAttribute(string name, object value);
        ICollection<string> ChildRelationNames { get; }
        IList<ITmProxy> GetChildren(string relation);
        void AddChild(string relation, ITmProxy child);
        void AddChildren(string relation, IList<ITmProxy> children);
        ICollection<string> RelationNames { get; }
        IList<ITmProxy> GetRelations(string relation);
        void AddRelation(string relation, ITmProxy target);
    }

    /// <summary>A proxy that holds its attributes, children and relations in lists of its own.</summary>
    public class TmGenericProxy : ITmProxy
    {
        private readonly Dictionary<string, List<ITmProxy>> m_Children = new Dictionary<string, List<ITmProxy>>();
        private readonly Dictionary<string, List<ITmProxy>> m_Relations = new Dictionary<string, List<ITmProxy>>();

        public TmGenericProxy(string type, object objectRef)
        {
            Type = type;
            ObjectRef = objectRef;
            Attributes = new Dictionary<string, object>();
        }

        public object ObjectRef { get; private set; }
        public string Type { get; set; }
        public IDictionary<string, object> Attributes { get; private set; }

        public object Attribute(string name)
        {
            object value;
            return Attributes.TryGetValue(name, out value) ? value : null;
        }

        public void AddAttribute(string name, object value) { Attributes[name] = value; }

        public ICollection<string> ChildRelationNames { get { return m_Children.Keys; } }

        public IList<ITmProxy> GetChildren(string relation) { return Get(m_Children, relation); }

        public void AddChild(string relation, ITmProxy child) { Get(m_Children, relation).Add(child); }

        public void AddChildren(string relation, IList<ITmProxy> children) { Get(m_Children, relation).AddRange(children); }

        public ICollection<string> RelationNames { get { return m_Relations.Keys; } }

        public IList<ITmProxy> GetRelations(string relation) { return Get(m_Relations, relation); }

        public void AddRelation(string relation, ITmProxy target) { Get(m_Relations, relation).Add(target); }

        private static List<ITmProxy> Get(Dictionary<string, List<ITmProxy>> lists, string name)
        {
            List<ITmProxy> list;
            if (!lists.TryGetValue(name, out list))
            {
                list = new List<ITmProxy>();
                lists[name] = list;
            }
            return list;
        }
    }

    public class TmFactory
    {
        public ITmProxy CreateProxy(string type, object objectRef) { return new TmGenericProxy(type, objectRef); }
    }

    public interface IPmContext
    {
        TmFactory TmFactory { get; }
    }

    public class PmContext : IPmContext
    {
        private readonly TmFactory m_Factory = new TmFactory();

        public TmFactory TmFactory { get { return m_Factory; } }
    }

    public interface IPostprocessorPlugin
    {
        bool Prepare(IPmContext pmContext, ITmProxy sourceRoot, ITmProxy outputRoot);
        bool Process(IPmContext pmContext, ITmProxy sourceRoot, ITmProxy currentSourceProxy, ITmProxy outputRoot);
        bool ProcessEnd(IPmContext pmContext, ITmProxy sourceRoot, ITmProxy currentSourceProxy, ITmProxy outputRoot);
        bool Finish(IPmContext currentContext, ITmProxy sourceRoot, ITmProxy outputRoot);
        string Type { get; }
    }

    /// <summary>Data shared by the plug-ins of one migration, and the project size counted so far.</summary>
    public static class Session
    {
        public static readonly Dictionary<string, object> Data = new Dictionary<string, object>();
        public static readonly List<double> ProjectSize = new List<double>();
    }

    /// <summary>
    /// A migration input: &lt;types&gt; with &lt;type id base&gt; derivations, &lt;source&gt; with the
    /// classic &lt;object handle type&gt; tree (&lt;long id value&gt;, &lt;string id value&gt;) and
    /// &lt;target device="handle"&gt; with the converted &lt;proxy&gt; tree of the device
    /// (&lt;attr name value&gt;, child proxies under DeviceItems, &lt;container ref&gt; relations by id).
    /// </summary>
    public class MigrationFile
    {
        public ITmProxy SourceRoot { get; private set; }
        public ITmProxy TargetDevice { get; private set; }
        public int DeviceHandle { get; private set; }

        public static MigrationFile Load(string path)
        {
            XElement root = XElement.Load(path);
            S7aaapix.Clear();
            foreach (XElement type in root.Element("types").Elements("type"))
            {
                S7aaapix.AddDerivation((int)type.Attribute("id"), (int)type.Attribute("base"));
            }
            MigrationFile file = new MigrationFile();
            file.SourceRoot = ReadSource(root.Element("source").Element("object"));
            XElement target = root.Element("target");
            file.DeviceHandle = (int)target.Attribute("device");
            Dictionary<string, ITmProxy> byId = new Dictionary<string, ITmProxy>();
            file.TargetDevice = ReadTarget(target.Element("proxy"), byId);
            foreach (XElement container in target.Descendants("container"))
            {
                byId[(string)container.Parent.Attribute("id")].AddRelation("Container", byId[(string)container.Attribute("ref")]);
            }
            return file;
        }

        private static ITmProxy ReadSource(XElement element)
        {
            int handle = (int)element.Attribute("handle");
            S7aaapix.AddObject(handle, (int)element.Attribute("type"));
            foreach (XElement attribute in element.Elements("long"))
            {
                S7aaapix.Longs[Tuple.Create(handle, (int)attribute.Attribute("id"))] = (int)attribute.Attribute("value");
            }
            foreach (XElement attribute in element.Elements("string"))
            {
                S7aaapix.Strings[Tuple.Create(handle, (int)attribute.Attribute("id"))] = (string)attribute.Attribute("value");
            }
            ITmProxy proxy = new TmGenericProxy("Classic", handle);
            foreach (XElement child in element.Elements("object"))
            {
                proxy.AddChild("Children", ReadSource(child));
            }
            return proxy;
        }

        private static ITmProxy ReadTarget(XElement element, Dictionary<string, ITmProxy> byId)
        {
            ITmProxy proxy = new TmGenericProxy((string)element.Attribute("type"), null);
            byId[(string)element.Attribute("id")] = proxy;
            foreach (XElement attribute in element.Elements("attr"))
            {
                string text = (string)attribute.Attribute("value");
                int number;
                proxy.AddAttribute((string)attribute.Attribute("name"),
                    int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : text);
            }
            foreach (XElement child in element.Elements("proxy"))
            {
                proxy.AddChild("DeviceItems", ReadTarget(child, byId));
            }
            return proxy;
        }
    }
}

namespace Siemens.Automation.Migration.Framework.S7AutInterop
{
    /// <summary>The classic project API: object types, derivations and attributes by handle.</summary>
    public static class S7aaapix
    {
        private static readonly Dictionary<int, int> s_Types = new Dictionary<int, int>();
        private static readonly Dictionary<int, int> s_Bases = new Dictionary<int, int>();
        internal static readonly Dictionary<Tuple<int, int>, int> Longs = new Dictionary<Tuple<int, int>, int>();
        internal static readonly Dictionary<Tuple<int, int>, string> Strings = new Dictionary<Tuple<int, int>, string>();

        internal static void Clear()
        {
            s_Types.Clear();
            s_Bases.Clear();
            Longs.Clear();
            Strings.Clear();
        }

        internal static void AddDerivation(int type, int baseType) { s_Bases[type] = baseType; }

        internal static void AddObject(int handle, int type) { s_Types[handle] = type; }

        public static int AUTGetObjectType(int handle)
        {
            int type;
            return s_Types.TryGetValue(handle, out type) ? type : -1;
        }

        /// <summary>1 when the type is or derives from the base, 0 otherwise.</summary>
        public static int AUTIsDerived(int type, int baseType)
        {
            for (int current = type; ; )
            {
                if (current == baseType)
                {
                    return 1;
                }
                if (!s_Bases.TryGetValue(current, out current))
                {
                    return 0;
                }
            }
        }

        public static int AUTGetLongAttribute(int handle, int attributeId, ref int value)
        {
            return Read(Longs, handle, attributeId, ref value);
        }

        public static int AUTGetStringAttribute(int handle, int attributeId, ref string value)
        {
            return Read(Strings, handle, attributeId, ref value);
        }

        /// <summary>0 and the value when the object has the attribute; -1 and the value unchanged otherwise.</summary>
        private static int Read<T>(Dictionary<Tuple<int, int>, T> attributes, int handle, int attributeId, ref T value)
        {
            T found;
            if (!attributes.TryGetValue(Tuple.Create(handle, attributeId), out found))
            {
                return -1;
            }
            value = found;
            return 0;
        }
    }
}
