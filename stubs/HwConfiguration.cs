// Stand-in for the engineering host: the hardware configuration's config objects, model type
// names, utilities and basics facade, all over the in-memory station model (StationModel.cs).
using System;
using System.Collections;
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Simatic.HwConfiguration.Basics.Basics;

namespace Siemens.Simatic.HwConfiguration.Basics.Basics
{
  public class AttributeAccessCode
  {
  }

  public interface IConfigBase
  {
  }

  public interface IConfigObject : IConfigBase
  {
    IAttributeAccess AttributeAccess { get; }
    ILinkAccess LinkAccess { get; }
    IConfigObject ConfigObject { get; }
    ICoreObject CoreObject { get; }
  }

  public interface IAttributeAccess
  {
    T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue);
  }

  public interface ILinkAccess
  {
    IConfigObjectCollection GetObjectCollection(int relation);
  }

  public interface IConfigObjectCollection : IEnumerable
  {
    int Count { get; }
  }

  public interface IHwcnBasicsFacade
  {
    IConfigObject GetConfigObject(ICoreObject coreObject);
  }

  /// <summary>The config object of a core object is the same station model node.</summary>
  public class HwcnBasicsFacade : IHwcnBasicsFacade
  {
    public IConfigObject GetConfigObject(ICoreObject coreObject)
    {
      return coreObject as IConfigObject;
    }
  }
}

namespace Siemens.Simatic.HwConfiguration.Basics.Utilities
{
  public static class AttributeUtilities
  {
    public static string GetName(IConfigObject configObject)
    {
      return configObject.AttributeAccess.GetAnyAttribute("Name", new AttributeAccessCode(), string.Empty);
    }
  }

  public static class NavigationUtilities
  {
    /// <summary>The ancestor the given number of levels up, or null.</summary>
    public static IConfigObject GetNode(IConfigBase configObject, int levels)
    {
      StationObject node = configObject as StationObject;
      for (int i = 0; i < levels && node != null; i++)
      {
        node = node.Parent;
      }
      return node;
    }

    /// <summary>The root of the tree.</summary>
    public static IConfigObject GetProject(IConfigBase configObject)
    {
      StationObject node = configObject as StationObject;
      while (node != null && node.Parent != null)
      {
        node = node.Parent;
      }
      return node;
    }
  }
}

namespace Siemens.Simatic.HwConfiguration.Basics.Utilities.Networks
{
  public class IPAddress
  {
    private readonly string m_Text;

    public IPAddress(IConfigObject node)
    {
      m_Text = node.AttributeAccess.GetAnyAttribute("IPAddress", new AttributeAccessCode(), "0.0.0.0");
    }

    public byte[] ToByteArray() { return System.Net.IPAddress.Parse(m_Text).GetAddressBytes(); }
  }

  public class IPSubnetMask
  {
    private readonly string m_Text;

    public IPSubnetMask(IConfigObject node)
    {
      m_Text = node.AttributeAccess.GetAnyAttribute("IPSubnetMask", new AttributeAccessCode(), "0.0.0.0");
    }

    public byte[] ToByteArray() { return System.Net.IPAddress.Parse(m_Text).GetAddressBytes(); }
  }
}

namespace Siemens.Simatic.HwConfiguration.Model
{
  public static class DeviceData
  {
    public const string TypeId = "DeviceData";
    public const int DeviceItems = 1;
  }

  public static class DeviceItemData
  {
    public const string TypeId = "DeviceItemData";
    public const int DeviceItems = 1;
    public const int Container = 2;
  }

  public static class S7ControllerTargetData
  {
    public const string TypeId = "S7ControllerTargetData";
  }
}
