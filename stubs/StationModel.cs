// Stand-in for the engineering host's project database: an in-memory object model loaded from a
// small XML station file. Each <object type=".." name=".."> is an object; its other XML
// attributes and its <attr name=".." value=".."/> children are its attributes; its child objects
// form the DeviceItems relation and its parent is its Container.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Model;

namespace Siemens.Automation.ObjectFrame
{
  /// <summary>
  /// Loads a station XML file into a tree of StationObjects, numbered 1, 2, 3 and so on in
  /// depth-first order within each model. The XML name attribute becomes the Name attribute, and
  /// all values stay strings until GetAnyAttribute converts them. It returns the default when the
  /// attribute is missing, will not parse or overflows. The DeviceItems relation gives an object's
  /// children and Container gives its parent, whatever flags are passed. Any other relation, or
  /// Container on the root, gives an empty collection. Type infos are shared by all models in one
  /// static table keyed by type id.
  /// </summary>
  public class StationModel : IPersistence, IMetaManager
  {
    private static readonly Dictionary<string, IObjectTypeInfo> s_Types = new Dictionary<string, IObjectTypeInfo>();
    private int m_NextId;

    public StationObject Root { get; private set; }

    public static StationModel Load(string path)
    {
      StationModel model = new StationModel();
      model.Root = model.Read(XElement.Load(path), null);
      return model;
    }

    /// <summary>The first object of that name, depth first, or null.</summary>
    public StationObject Find(string name)
    {
      return Find(Root, name);
    }

    private static StationObject Find(StationObject node, string name)
    {
      if (node.Name == name)
      {
        return node;
      }
      foreach (StationObject child in node.Children)
      {
        StationObject found = Find(child, name);
        if (found != null)
        {
          return found;
        }
      }
      return null;
    }

    private StationObject Read(XElement element, StationObject parent)
    {
      StationObject node = new StationObject(this, parent, ++m_NextId, GetObjectType((string)element.Attribute("type")));
      foreach (XAttribute attribute in element.Attributes())
      {
        if (attribute.Name.LocalName != "type")
        {
          node.Attributes[attribute.Name.LocalName == "name" ? "Name" : attribute.Name.LocalName] = attribute.Value;
        }
      }
      foreach (XElement attr in element.Elements("attr"))
      {
        node.Attributes[(string)attr.Attribute("name")] = (string)attr.Attribute("value");
      }
      foreach (XElement child in element.Elements("object"))
      {
        node.Children.Add(Read(child, node));
      }
      return node;
    }

    public IMetaManager Meta { get { return this; } }

    public IObjectTypeInfo GetObjectType(string typeId)
    {
      IObjectTypeInfo info;
      if (!s_Types.TryGetValue(typeId, out info))
      {
        info = new ObjectTypeInfo();
        s_Types[typeId] = info;
      }
      return info;
    }

    private class ObjectTypeInfo : IObjectTypeInfo
    {
    }
  }

  public class StationObject : ICoreObject, ICoreAttributes, IConfigObject, IAttributeAccess, ILinkAccess
  {
    private readonly StationModel m_Model;
    private readonly IObjectTypeInfo m_Type;

    public StationObject(StationModel model, StationObject parent, int id, IObjectTypeInfo type)
    {
      m_Model = model;
      Parent = parent;
      Id = id;
      m_Type = type;
      Attributes = new Dictionary<string, string>();
      Children = new List<StationObject>();
    }

    public StationObject Parent { get; private set; }
    public List<StationObject> Children { get; private set; }
    public Dictionary<string, string> Attributes { get; private set; }

    public object Id { get; private set; }
    public IPersistence Persistence { get { return m_Model; } }
    public IObjectTypeInfo GetObjectType() { return m_Type; }
    public object GetParent() { return Parent; }

    public ICoreObjectCollection GetLinkedObjects(int relation)
    {
      return Linked(relation);
    }

    public ICoreObjectCollection GetLinkedObjects(int relation, GetLinkedObjectsFlags flags)
    {
      return Linked(relation);
    }

    public object GetAttributeSet(Type attributeSetType)
    {
      return attributeSetType.IsInstanceOfType(this) ? this : null;
    }

    public string Name { get { return GetAnyAttribute("Name", null, string.Empty); } }

    public IAttributeAccess AttributeAccess { get { return this; } }
    public ILinkAccess LinkAccess { get { return this; } }
    public IConfigObject ConfigObject { get { return this; } }
    public ICoreObject CoreObject { get { return this; } }

    /// <summary>The attribute read as T (a uint also from 0x hex), or the default.</summary>
    public T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue)
    {
      string text;
      if (!Attributes.TryGetValue(name, out text))
      {
        return defaultValue;
      }
      try
      {
        if (typeof(T) == typeof(uint) && text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
          return (T)(object)Convert.ToUInt32(text.Substring(2), 16);
        }
        return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
        return defaultValue;
      }
      catch (OverflowException)
      {
        return defaultValue;
      }
    }

    public IConfigObjectCollection GetObjectCollection(int relation)
    {
      return Linked(relation);
    }

    private StationObjectCollection Linked(int relation)
    {
      if (relation == DeviceItemData.DeviceItems)
      {
        return new StationObjectCollection(Children);
      }
      List<StationObject> container = new List<StationObject>();
      if (relation == DeviceItemData.Container && Parent != null)
      {
        container.Add(Parent);
      }
      return new StationObjectCollection(container);
    }

    private class StationObjectCollection : ICoreObjectCollection, IConfigObjectCollection
    {
      private readonly List<StationObject> m_Items;

      public StationObjectCollection(List<StationObject> items) { m_Items = items; }

      public int Count { get { return m_Items.Count; } }
      public ICoreObject this[int index] { get { return m_Items[index]; } }
      public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }
  }
}
