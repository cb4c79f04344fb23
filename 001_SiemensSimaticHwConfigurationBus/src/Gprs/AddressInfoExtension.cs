using System; 
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Basics.Utilities;
using Siemens.Simatic.HwConfiguration.Basics.Utilities.Networks;
using Siemens.Simatic.HwConfiguration.Model;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// This class implements the <see cref="IAddressInfoExtension"/>
  /// for GPRS TeleService connections.
  /// </summary>
  public class AddressInfoExtension : IDlc, IAddressInfoExtension
    {
    private IWorkingContext m_WorkingContext;
    /// <summary>
    /// Set only after TsInit returns without a DllNotFoundException; shared by every instance and
    /// clone, so the native library is started at most once per process.
    /// </summary>
    private static bool s_LogDeviceInitCalled;
    /// <summary>
    /// Cached from the first device seen; later calls compare each device's type against this one
    /// instead of looking it up again.
    /// </summary>
    private IObjectTypeInfo m_CpuTypeInfo;
    private IHwcnBasicsFacade m_HwcnBasicsFacade;
    private ITsGprsExtension m_GprsTsExtension;

    /// <summary>
    /// Both entry points bind lazily: if the library file is absent, the first call throws
    /// DllNotFoundException instead of failing at load time.
    /// </summary>
    [DllImport("s7ogprs.dll", EntryPoint = "TsInit")]
    private static extern void TsInit(TsGprsConfigurationStateDelegate tsGprsConfigurationStateDelegate);

    [DllImport("s7ogprs.dll", EntryPoint = "TsReportCpuId")]
    private static extern void TsReportCpuId(uint cpuId);

    /// <summary>
    /// Gets the basics facade, loading it on first use.
    /// </summary>
    public IHwcnBasicsFacade HwcnBasicsFacade
      {
      get
        {
        if (m_HwcnBasicsFacade == null)
          {
          // Cached after the first load; a null result is not cached, so the next access tries to
          // load it again.
          m_HwcnBasicsFacade = (IHwcnBasicsFacade)WorkingContext.DlcManager.Load("Siemens.Simatic.HwConfiguration.Basics.Basics.HwcnBasicsFacade");
          }

        return m_HwcnBasicsFacade;
        }
      }

    /// <summary>
    /// Gets the GPRS TeleService extension, loading it on first use.
    /// </summary>
    private ITsGprsExtension GprsTsExtension
      {
      get
        {
        if (m_GprsTsExtension == null)
          {
          // Uses the field rather than the WorkingContext property; both read the same context.
          m_GprsTsExtension = (ITsGprsExtension)m_WorkingContext.DlcManager.Load("Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.ServiceDlc");
          }

        return m_GprsTsExtension;
        }
      }

    /// <summary>
    /// Used to inject a working context that is used by the DLC.
    /// </summary>
    /// <param name="workingContext">The working context to use.</param>
    /// <returns>Always true.</returns>
    public bool Attach(IWorkingContext workingContext)
      {
      m_WorkingContext = workingContext;
      return true;
      }

    /// <summary>
    /// Called when the DLC is being detached.
    /// </summary>
    public PreDetachResults CanUnload
      {
      // Block keeps this DLC loaded; the static init flag and the delegate handed to TsInit depend
      // on it staying alive.
      get { return PreDetachResults.Block; }
      }

    /// <summary>
    /// Gets the full name of the actual class.
    /// </summary>
    public string ClassName
      {
      get { return GetType().FullName; }
      }

    /// <summary>
    /// Used to clone the DLC with a specific working context.
    /// </summary>
    /// <param name="workingContext">The working context to use for the new instance.</param>
    /// <returns>The cloned instance.</returns>
    public IDlc Clone(IWorkingContext workingContext)
      {
      if (workingContext == null)
        {
        throw new System.ArgumentNullException("workingContext");
        }

      // The clone starts with empty caches and only the new context, but it shares the static init
      // flag with every other instance.
      AddressInfoExtension clone = new AddressInfoExtension();
      clone.Attach(workingContext);

      return clone;
      }

    /// <summary>
    /// Called when an application is detached from a working context.
    /// </summary>
    public void Detach()
      {
      }

    /// <summary>
    /// Called when an application is attached to a working context.
    /// </summary>
    public void PostAttach()
      {
      }

    /// <summary>
    /// Called before an instance of a DLC is detached.
    /// </summary>
    public void PreDetach()
      {
      }

    /// <summary>
    /// Gets the working context that is used by the DLC.
    /// </summary>
    public IWorkingContext WorkingContext
      {
      get { return this.m_WorkingContext; }
      }

    #region IAddressInfoExtension Members

    /// <summary>
    /// Creates the OMS address for the device from its configured IP settings.
    /// </summary>
    /// <param name="device">Device Handle</param>
    /// <param name="connectionType">This parameter is unused.</param>
    /// <param name="configuration">This parameter is unused.</param>
    /// <param name="customInputData">This parameter is unused.</param>
    /// <returns>the OAM address for the device (may be null)</returns>    
    public IOamAddress CreateAddressFromCustomData(ICoreObject device, string connectionType, IOamConfiguration configuration, object customInputData)
      {
      // from device extract CpuConfigObject
      IConfigObject cpuConfigObject = this.HwcnBasicsFacade.GetConfigObject(device);
      if (cpuConfigObject != null)
        {
        // The address is built from the CPU's own config object and never from one of its CPs.
        return GetOmsAddress(cpuConfigObject);
        }

      return null;
      }

    /// <summary>
    /// Converts the OAM device information to a human readable part of an address string
    /// </summary>
    /// <param name="address">OAM address</param>
    /// <returns>human readable part of an address string (may be null)</returns>
    public string GetAddressString(IOamAddress address)
      {
      string addressString = null;

      IOMSAddress OmsAddress = address as IOMSAddress;
      if (OmsAddress != null)
        {
        // Each step can yield null, and any null leaves the result null instead of throwing.
        if (OmsAddress.RemoteStationAddress != null)
          {
          // TCP-Address
          IOamInternetProtocolAddress medIP = OmsAddress.RemoteStationAddress as IOamInternetProtocolAddress;
          if (medIP != null)
            {
            if (medIP.InternetProtocolAddress != null)
              {
              addressString = medIP.InternetProtocolAddress.ToString();
              }
            }
          }
        }

      return addressString;
      }

    /// <summary>
    /// Gets the connection type string for an OAM <paramref name="address"/>.
    /// If <paramref name="address"/> is <c>null</c> the return value is also <c>null</c>.
    /// <para>
    /// How to determine the connection type:
    /// </para>
    /// <para>
    /// Null-pointerparameter <paramref name="address"/> results in null-pointer return value.
    /// </para>
    /// <para>
    /// Otherwise <see cref="IOamAddress.FamilyName"/>.
    /// </para>
    /// </summary>    
    /// <param name="address">OAM address</param>
    /// <returns>connection type string (may be <c>null</c>)</returns>
    /// <see cref="AddressInfoExtension.GetAddressString(IOamAddress)"/>
    public string GetAddressTypeString(IOamAddress address)
      {
      if (address != null)
        {
        // For addresses built by GetOmsAddress this is the OMS family name, not the GPRS TS one.
        return address.FamilyName;
        }

      return null;
      }


    /// <summary>
    /// Creates a connection point for each GPRS CP available at the CPU.
    /// </summary>
    /// <param name="device">Device object (refers to a device proxy object in the config database).</param>
    /// <param name="connectionType">This parameter is unused.</param>
    /// <param name="configuration">This parameter is unused.</param>
    /// <returns>A list containing <see cref="IConnectionPoint"/>.</returns>
    public IList<IConnectionPoint> GetConnectionPoints(ICoreObject device, string connectionType, IOamConfiguration configuration)
      {
      IList<IConnectionPoint> connectionPointList = new List<IConnectionPoint>();
      if (device == null)
        {
        // A null device gets an empty list instead of an exception, and the empty list is what
        // callers receive for every rejection below.
        return connectionPointList;
        }

      // only in TeleService CPU
      if (m_CpuTypeInfo == null)
        {
        m_CpuTypeInfo = device.Persistence.Meta.GetObjectType(S7ControllerTargetData.TypeId);
        }

      // Any object of another type, including other controller types, gets no GPRS connection
      // point.
      if (device.GetObjectType() != m_CpuTypeInfo)
        {
        return connectionPointList;
        }

      // GPRS configuration required
      IList<ICoreObject> cpList = this.GprsTsExtension.GetAvailableGprsCps(device);
      if (cpList == null || cpList.Count < 1)
        {
        return connectionPointList;
        }

      // Initialize the GPRS library once
      if (s_LogDeviceInitCalled == false)
        {
        try
          {
          // If the library is missing, the flag stays false and no points are returned; the next
          // call retries the init.
          TsInit(m_GprsTsExtension.TsGprsConfigurationStateFunction);
          }
        catch (DllNotFoundException)
          {
          return connectionPointList;
          }

        s_LogDeviceInitCalled = true;
        }

      IConfigObject cpuConfigObject = HwcnBasicsFacade.GetConfigObject(device);
      // CPs without a config object are skipped. Every point gets its own freshly built copy of
      // the same CPU address.
      for (int iCpCount = cpList.Count, currentCp = 0; currentCp < iCpCount; currentCp++)
        {
        IConfigObject cpConfigObject = HwcnBasicsFacade.GetConfigObject(cpList[currentCp]);
        if (cpConfigObject != null)
          {
          connectionPointList.Add(
            new GprsTsConnectionPoint(
                  GetOmsAddress(cpuConfigObject)
                , cpuConfigObject
                , cpConfigObject
            ));
          }
        }

      // Report the CPU by its device ID
      if (connectionPointList.Count > 0)
        {
        uint nCpuId;
        // Only the first point's modem user is parsed, as hex. If the parse fails, nCpuId is 0 and
        // 0 is reported.
        uint.TryParse(connectionPointList[0].ActualAdressString, System.Globalization.NumberStyles.AllowHexSpecifier, null, out nCpuId);
        // Clears the low byte: 0x12345678 is reported as 0x12345600.
        TsReportCpuId(nCpuId >> 8 << 8);
        }

      return connectionPointList;
      }

    /// <summary>
    /// No routing is supported, so the list is always empty.
    /// </summary>
    /// <param name="device">This parameter is unused.</param>
    /// <param name="connectionType">This parameter is unused.</param>
    /// <param name="configuration">This parameter is unused.</param>
    /// <param name="connectedSubnet">This parameter is unused.</param>
    /// <returns>An empty list of <see cref="IRoutingPath"/>.</returns>
    public IList<IRoutingPath> GetRoutingPaths(ICoreObject device, string connectionType, IOamConfiguration configuration, ICoreObject connectedSubnet)
      {
      // No routing supported => return empty list
      return new List<IRoutingPath>();
      }

    /// <summary>
    /// Determines whether the subnet routing is supported for this implemented device. An object
    /// is subnet routing capable, if it allows to route from or to a subnet which it is connected to.
    /// It is not a subnet router, if it allows to route from one connected subnet to another.
    /// </summary>
    public bool SupportsSubnetRouting
      {
      get { return false; }
      }


    #endregion

    /// <summary>
    /// Creates an OMS address with the TCP/IP address and subnet mask of the given config object.
    /// </summary>
    /// <param name="configObject">The config object whose subnet settings are used.</param>
    /// <returns>The OMS address, or null if it cannot be created.</returns>
    private IOMSAddress GetOmsAddress(IConfigObject configObject)
      {
      // Get the online session which allows to create addresses
      IOnlineSessionDlc onlineSession = WorkingContext.DlcManager.Load("Siemens.Automation.OnlineAccess.OnlineSession") as IOnlineSessionDlc;
      if (onlineSession == null)
        {
        return null;
        }

      IOMSAddress omsAddress = onlineSession.CreateAddress(OamAddressFamily.Oms) as IOMSAddress;
      if (omsAddress == null)
        {
        return null;
        }

      // TCP-IP address
      IOamInternetProtocolAddress localIPAddress = omsAddress.CreateMediumAddress(OamProtocolType.TcpIp) as IOamInternetProtocolAddress;
      if (localIPAddress == null)
        {
        return omsAddress;
        }

      // Looks up the ancestor three levels above the config object; its subnet settings provide
      // both the IP and the mask.
      IConfigObject subnetConfigObject = NavigationUtilities.GetNode(configObject as IConfigBase, 3);
      if (subnetConfigObject == null)
        {
        return omsAddress;
        }

      IPAddress ipAddress = new IPAddress(subnetConfigObject);
      localIPAddress.InternetProtocolAddress = new System.Net.IPAddress(ipAddress.ToByteArray());
      IPSubnetMask ipMaskAddress = new IPSubnetMask(subnetConfigObject);
      localIPAddress.LocalIpv4SubnetMask = new System.Net.IPAddress(ipMaskAddress.ToByteArray());

      omsAddress.RemoteStationAddress = localIPAddress;
      // The fixed transport selector is sent as ASCII bytes.
      omsAddress.TSelector = System.Text.Encoding.ASCII.GetBytes("SIMATIC-ROOT-ES");

      return omsAddress;
      }
    }
  }
