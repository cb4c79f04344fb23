// Stand-in for the engineering host: the core object interfaces of its project database.
using System;

using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame
{
  public interface ICoreObject
  {
    object Id { get; }
    IPersistence Persistence { get; }
    IObjectTypeInfo GetObjectType();
    object GetParent();
    ICoreObjectCollection GetLinkedObjects(int relation);
    ICoreObjectCollection GetLinkedObjects(int relation, GetLinkedObjectsFlags flags);
    object GetAttributeSet(Type attributeSetType);
  }

  public interface IPersistence
  {
    IMetaManager Meta { get; }
  }

  public interface ICoreObjectCollection
  {
    int Count { get; }
    ICoreObject this[int index] { get; }
  }

  public interface ICoreAttributes
  {
    string Name { get; }
  }

  public enum GetLinkedObjectsFlags { SearchForDerivatives }

  public static class CoreAttributeAccess
  {
    public enum AccessCode { OK, NotFound }

    /// <summary>Reads an attribute untyped, as it is stored.</summary>
    public static AccessCode GetAttribute(ICoreObject coreObject, string name, string attributeSet, ref object value)
    {
      StationObject station = coreObject as StationObject;
      string text;
      if (station == null || !station.Attributes.TryGetValue(name, out text))
      {
        return AccessCode.NotFound;
      }
      value = text;
      return AccessCode.OK;
    }
  }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
  public interface IObjectTypeInfo
  {
  }

  public interface IMetaManager
  {
    IObjectTypeInfo GetObjectType(string typeId);
  }
}
