using System;

using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Basics.Utilities;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Basics;
using Siemens.Simatic.HwConfiguration.Model;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// This class is used to describe a possible connection point for configuring
  /// the gprs TS connection properties.
  /// </summary>
  public class GprsTsConnectionPoint : IConnectionPoint
    {
    private IOMSAddress m_OmsAddress;
    private IConfigObject m_Cpu;
    private IConfigObject m_Cp;

    /// <summary>
    /// Creates a connection point for a CPU reached through a GPRS CP.
    /// </summary>
    public GprsTsConnectionPoint(IOMSAddress omsAddress, IConfigObject cpu, IConfigObject cp)
      {
      m_OmsAddress = omsAddress;
      m_Cpu = cpu;
      m_Cp = cp;
      }

    /// <summary>
    /// Modem user of the CP's GPRS interface, or an empty string if there is none.
    /// </summary>
    public string ActualAdressString
      {
      get
        {
        IConfigObject gprsInterface = GetGprsInterface();
        if (gprsInterface == null)
          {
          return String.Empty;
          }

        // AddressInfoExtension parses this value as hex to report the CPU ID, so its format
        // matters beyond display.
        return gprsInterface.AttributeAccess.GetAnyAttribute("NcmGprsCpModemUser", new AttributeAccessCode(), string.Empty);
        }
      }

    /// <summary>
    /// Display name of the interface type.
    /// </summary>
    public string ActualInterfaceType
      {
      get { return new MultiLanguageString("Type_Display_Name", typeof(ResourceTsGprs)).ToString(); }
      }

    /// <summary>OMS address of the CPU</summary>
    public IOamAddress Address
      {
      get { return m_OmsAddress; }
      }

    /// <summary>Always null</summary>
    public ICoreObject ConnectedSubnet
      {
      get { return null; }
      }


    /// <summary>CPU-Name</summary>    
    public string DeviceName
      {
      get { return AttributeUtilities.GetName(m_Cpu); }
      }

    /// <summary>Type name of the CP</summary>    
    public string DeviceType
      {
      // Throws if the CP config object is null; the constructor does not check it.
      get { return m_Cp.AttributeAccess.GetAnyAttribute<string>("TypeName", new AttributeAccessCode(), string.Empty); }
      }

    /// <summary>
    /// Id of the CP's core object.
    /// </summary>
    public object ID
      {
      // Throws if any link in the chain is null.
      get { return this.m_Cp.ConfigObject.CoreObject.Id; }
      }

    /// <summary>Always null</summary>
    public ICoreObject InterfaceModule
      {
      get { return null; }
      }

    /// <summary>
    /// The supported configuration type; setting it has no effect.
    /// </summary>
    public string SupportedConfigurationType
      {
      set { }
      get
        {
        return "TeleServiceGprsConfiguration";
        }
      }

    /// <summary>Always null</summary>
    public string SupportedInterfaceTypes
      {
      get { return null; }
      }

    /// <summary>Obtains the GPRS interface of the CP</summary>
    /// <returns>The GPRS interface config object, or null if there is none.</returns>
    private IConfigObject GetGprsInterface()
      {
      // Only direct device items of the CP are searched, not nested ones. The first item with the
      // matching ident number wins.
      IConfigObjectCollection deviceItems = m_Cp.LinkAccess.GetObjectCollection((int)DeviceItemData.DeviceItems);
      if (deviceItems != null && deviceItems.Count > 0)
        {
        foreach (IConfigObject deviceItem in deviceItems)
          {
          if (deviceItem != null)
            {
            // Items without this attribute read as 0, so they never match.
            UInt32 submoduleIdentNumber = deviceItem.AttributeAccess.GetAnyAttribute<UInt32>("PnSubmoduleIdentNumber", new AttributeAccessCode(), 0);
            if (GprsTsConstants.CpSubmoduleIdent == submoduleIdentNumber)
              {
              return deviceItem;
              }
            }
          } // All Objects
        }

      return null;
      }

    }

  }
