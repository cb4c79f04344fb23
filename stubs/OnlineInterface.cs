// Stand-in for the engineering host: the online access interfaces, its online session (which
// builds OMS addresses) and the domain services' connection point interfaces.
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
  /// <summary>
  /// Declares the online access enums and interfaces the program codes against, with one class that
  /// has code: OnlineSession.CreateAddress gives a new OMS address for the Oms family and null for
  /// any other. That address reports Oms as its family, name and identifier, and counts as valid
  /// only once RemoteStationAddress is set. Its CreateMediumAddress hands out a new, empty IP
  /// address object whatever protocol is asked for.
  /// </summary>
  public enum OamAddressFamily { Oms, GprsTs }

  public enum OamSourceType { Custom }

  public enum OamProtocolType { TcpIp }

  public enum OamConfigurationState { Unknown, Ready }

  public enum OamConnectionType { GprsTs }

  public interface IOamAddress
  {
    OamAddressFamily Family { get; }
    string FamilyName { get; }
    string Identifier { get; }
    bool IsValid();
    OamSourceType Source { get; }
    List<string> ExtraAddressData { get; set; }
  }

  public interface IOMSAddress : IOamAddress
  {
    object RemoteStationAddress { get; set; }
    byte[] TSelector { get; set; }
    object CreateMediumAddress(OamProtocolType protocolType);
  }

  public interface IOamInternetProtocolAddress
  {
    System.Net.IPAddress InternetProtocolAddress { get; set; }
    System.Net.IPAddress LocalIpv4SubnetMask { get; set; }
  }

  public interface IOnlineSessionDlc
  {
    IOamAddress CreateAddress(OamAddressFamily family);
  }

  public interface IOamConfiguration
  {
  }
}

namespace Siemens.Automation.OnlineAccess
{
  /// <summary>The online session: creates OMS addresses.</summary>
  public class OnlineSession : IOnlineSessionDlc
  {
    public IOamAddress CreateAddress(OamAddressFamily family)
    {
      return family == OamAddressFamily.Oms ? new OmsAddress() : null;
    }

    private class OmsAddress : IOMSAddress
    {
      public OamAddressFamily Family { get { return OamAddressFamily.Oms; } }
      public string FamilyName { get { return "Oms"; } }
      public string Identifier { get { return "Oms"; } }
      public bool IsValid() { return RemoteStationAddress != null; }
      public OamSourceType Source { get { return OamSourceType.Custom; } }
      public List<string> ExtraAddressData { get; set; }
      public object RemoteStationAddress { get; set; }
      public byte[] TSelector { get; set; }

      public object CreateMediumAddress(OamProtocolType protocolType)
      {
        return new IpAddress();
      }
    }

    private class IpAddress : IOamInternetProtocolAddress
    {
      public System.Net.IPAddress InternetProtocolAddress { get; set; }
      public System.Net.IPAddress LocalIpv4SubnetMask { get; set; }
    }
  }
}

namespace Siemens.Automation.OnlineAccess.OnlineInterface.Custom
{
  public delegate void OamChangeDelegate<S, V>(S sender, V value);

  public enum OamLocalBoardState { Progress }

  public interface IOamLocalBoard
  {
  }

  public interface IOamBoardExtension
  {
    string Name { get; }
    int Number { get; }
    event OamChangeDelegate<IOamBoardExtension, OamLocalBoardState> StateChanged;
    OamLocalBoardState State { get; }
    IEnumerable<string> SupportedNetTypeNames { get; }
    string[] Attributes { get; }
    string BoardType { get; }
    bool GetAttributeValue(string attribute);
  }

  public interface IOamBoardExtensionProvider
  {
    IEnumerable<IOamBoardExtension> ScanBoardExtensions(string extensionId);
  }

  public interface IOamConfigurationExtension
  {
    string Name { get; }
    string ConfigurationType { get; }
    string DisplayName { get; }
    OamConfigurationState State { get; }
    string[] Attributes { get; }
    bool GetAttributeValue(string attribute);
    string ProtocolTypeName { get; }
  }

  public interface IOamConfigurationStateExtension
  {
    event OamChangeDelegate<IOamConfigurationStateExtension, OamConfigurationState> StateChanged;
  }

  public interface IOamConfigurationScpExtension
  {
    List<string> SupportedConnectionTypeNames { get; }
  }

  public interface IOamConfigurationConnectionExtension
  {
    string LogDevice { get; }
  }

  public interface IOamConfigurationExtensionProvider
  {
    IEnumerable<IOamConfigurationExtension> ScanConfigurationExtensions(string extensionId, IOamLocalBoard context);
  }
}

namespace Siemens.Automation.DomainServices
{
  public interface IRoutingPath
  {
  }

  public interface IConnectionPoint
  {
    string ActualAdressString { get; }
    string ActualInterfaceType { get; }
    IOamAddress Address { get; }
    ICoreObject ConnectedSubnet { get; }
    string DeviceName { get; }
    string DeviceType { get; }
    object ID { get; }
    ICoreObject InterfaceModule { get; }
    string SupportedConfigurationType { get; set; }
    string SupportedInterfaceTypes { get; }
  }

  public interface IAddressInfoExtension
  {
    IOamAddress CreateAddressFromCustomData(ICoreObject device, string connectionType, IOamConfiguration configuration, object customInputData);
    string GetAddressString(IOamAddress address);
    string GetAddressTypeString(IOamAddress address);
    IList<IConnectionPoint> GetConnectionPoints(ICoreObject device, string connectionType, IOamConfiguration configuration);
    IList<IRoutingPath> GetRoutingPaths(ICoreObject device, string connectionType, IOamConfiguration configuration, ICoreObject connectedSubnet);
    bool SupportsSubnetRouting { get; }
  }
}
