using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using Siemens.Automation.Basics;

using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Model;
using Siemens.Simatic.HwConfiguration.Itf;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  /// <summary>
  /// Service Dlc to control the state of the ILN being brought up, used in the Gprs
  /// Online dialog box.
  /// </summary>
  public class ServiceDlc : IDlc,
                            IServiceProvider,
                            ITsGprsExtension
  {
    #region Member Variables

    /// <summary>
    /// Holds a reference to the current working context for this dlc.
    /// </summary>
    IWorkingContext m_WorkingContext = null;

    /// <summary>
    /// Object types are resolved on first use by GetMetaInformation, because persistence may not be
    /// ready at Attach.
    /// </summary>
    IObjectTypeInfo m_CpuTypeInfo = null;
    IObjectTypeInfo m_CpTypeInfo = null;
    IObjectTypeInfo m_DeviceTypeInfo = null;

    /// <summary>
    /// Delegate handling gets and sets of the configuration state
    /// for this board.
    /// </summary>
    TsGprsConfigurationStateDelegate m_TsGprsConfigurationStateDelegate = null;

    /// <summary>
    /// Interface to communicate device specific information to Online
    /// </summary>
    GprsBoardExtensionProvider m_GprsBoardExtensionProvider = new GprsBoardExtensionProvider();

    /// <summary>
    /// Interface to communicate device specific information to Online dialogs
    /// </summary>
    GprsConfigurationExtensionProvider m_GprsConfigurationExtensionProvider = new GprsConfigurationExtensionProvider();
    #endregion

    #region Public members

    /// <summary>
    /// Constructor
    /// </summary>
    public ServiceDlc()
    {
    }

    #region IDlc Members
    /// <summary>
    /// Methode to Hook up a DLC.
    /// </summary>
    /// <param name="workingContext">The working context for this DLC instance.</param>
    public bool Attach(IWorkingContext workingContext)
    {
      // The delegate is bound to this instance, so callers of TsGprsConfigurationStateFunction
      // change this instance's provider state.
      m_WorkingContext = workingContext;
      m_TsGprsConfigurationStateDelegate = new TsGprsConfigurationStateDelegate(SetTsGprsConfigurationState);
      return true;
    }

    /// <summary>
    /// Property reporting pre-detach state.
    /// </summary>
    public PreDetachResults CanUnload
    {
      get
      {
        return PreDetachResults.Allowed;
      }
    }

    /// <summary>
    /// Property containing the module's class name.
    /// </summary>
    public string ClassName
    {
      get
      {
        return this.GetType().FullName;
      }
    }// ClassName

    /// <summary>
    /// Method instructing the DLC to return a new, unattached instance
    /// of itself. This method is called on the template instance,
    /// when DLC manager function e.g. DlcManager.Load() is called on it. In the method
    /// implementation, the caller's working context may be used to be provided
    /// to extension DLC internal services with a working context even before
    /// the attach process is accomplished.
    /// In order to properly provide this 'outsider' working context the DLC manager
    /// always passes its parent's, i.e. the caller's working context,
    /// in fullfilling the requested service.
    /// </summary>
    /// <param name="workingContext">The caller's current working context.</param>
    /// <returns>The new, unattached instance performing the requested service.</returns>
    public IDlc Clone(IWorkingContext workingContext)
    {
      // Validate the input parameters.
      if (workingContext == null)
      {
        throw new ArgumentNullException("workingContext");
      }

      // Create and attach a new DLC instance using the given working context.
      ServiceDlc clone = new ServiceDlc();
      // Attached immediately, so the clone already has its context and delegate when handed back.
      clone.Attach(workingContext);

      // Return the new DLC instance.
      return clone;
    }

    /// <summary>
    /// Methode to Detach a DLC.
    /// </summary>
    public void Detach()
    {
    }// Detach

    /// <summary>
    /// Method instructing the DLC to perform operations after the whole attach process has been completed.
    /// Every DLC can override this method to perform any appropriate tasks when the attach process is completed.
    /// </summary>
    public void PostAttach()
    {
    }

    /// <summary>
    /// Method instructing the DLC to perform operations just before the detach process
    /// can be done savely at the very end of the target application's life time.
    /// Every DLC can override this method to perform any appropriate last tasks
    /// just before safely releasing the DLC-instance.
    /// </summary>
    public void PreDetach()
    {
    }

    /// <summary>
    /// Property reporting the DLC's working context.
    /// </summary>
    public IWorkingContext WorkingContext
    {
      get
      {
        return this.m_WorkingContext;
      }
    }
    #endregion // IDlc Members

    #region IServiceProvider
    /// <summary>
    /// Allows a service provider to provide services for rendering OLE graphics.
    /// </summary>
    /// <param name="serviceType"> The service being requested.</param>
    /// <returns>The requested service.</returns>
    public object GetService(System.Type serviceType)
    {
      // Handling of OamBoardExtensionProvider
      if (serviceType == typeof(IOamBoardExtensionProvider))
      {
        //Return device separate board extension provider
        return m_GprsBoardExtensionProvider;
      }
      else if (serviceType == typeof(IOamConfigurationExtensionProvider))
      {
        //Return device separate configuration extension provider
        return m_GprsConfigurationExtensionProvider;
      }
      // Unsupported service types give null.
      return null;
    }
    #endregion
    #endregion

    #region Private members

    #region ITsGprsExtension

    /// <summary>
    /// Property returning state for the ts gprs configuration.
    /// </summary>
    public OamConfigurationState TsGprsConfigurationState
    {
      get
      {
        // The state lives in the configuration extension provider; this property is only a
        // pass-through to it.
        return m_GprsConfigurationExtensionProvider.GprsTsConfigurationState;
      }
      set
      {
        m_GprsConfigurationExtensionProvider.GprsTsConfigurationState = value;
      }
    }

    /// <summary>
    /// Delegate implementation, reference to handle gets and
    /// sets to the configuration state for this board.
    /// </summary>
    public TsGprsConfigurationStateDelegate TsGprsConfigurationStateFunction
    {
      get
      {
        return m_TsGprsConfigurationStateDelegate;
      }
    }

    /// <summary>
    /// Public method used for handling gets and
    /// sets to the configuration state for this board.
    /// </summary>
    public void SetTsGprsConfigurationState(OamConfigurationState tsGprsConfigurationState)
    {
      // Same effect as the property setter; it exists so it can be handed out as a delegate.
      m_GprsConfigurationExtensionProvider.GprsTsConfigurationState = tsGprsConfigurationState;
    }

    /// <summary>
    /// Returns a List of CoreObjects (CPs) which fits the needs for a TS GPRS CP.
    /// </summary>
    /// <param name="item">Any item within CP or CPU data</param>
    /// <returns></returns>
    public IList<ICoreObject> GetAvailableGprsCps(ICoreObject item)
    {
      IList<ICoreObject> gprsCps = new List<ICoreObject>();

      // A null item gives an empty list, but a non-station item below gives null, so callers must
      // check both.
      if (item == null)
      {
        // Nothing to do
        return gprsCps;
      }
      // Retrieve the type information
      GetMetaInformation(item);
      //Retrieve the station CPU over the module connector or use the identified object
      ICoreObject station = (item.GetObjectType() == m_CpuTypeInfo) ? item.GetParent() as ICoreObject : item;

      // station found?
      if (station == null || station.GetObjectType() != m_DeviceTypeInfo)
      {
        // Can not continue
        return null;
      }
      // GetAllDeviceItems repeats the station lookup, so passing the station itself gives the same
      // station again.
      ICoreObjectCollection deviceItems = GetAllDeviceItems(station);

      if (deviceItems == null || deviceItems.Count < 1)
      {
        // Nothing to do
        return gprsCps;
      }

      // Find Telecontrol Gprs Comm. Processors
      for (int i = 0, cnt = deviceItems.Count; i < cnt; i++)
      {
        // Is a DeviceItemData
        if (deviceItems[i].GetObjectType() == m_CpTypeInfo)
        {
          // Check if a protocol has been assigned to this CP
          ICoreObjectCollection assignedprotocol = deviceItems[i].GetLinkedObjects(Siemens.Simatic.HwConfiguration.Model.DeviceItemData.Container);

          // Only CPs with at least one linked object in the container relation qualify; CPs
          // without one are skipped.
          if (assignedprotocol != null && assignedprotocol.Count >= 1)
          {
            // Find DeviceItemFeatures
            object feature = null;
            // The attribute is read untyped and parsed from its text form, so any numeric
            // representation works as long as it prints as an integer.
            CoreAttributeAccess.AccessCode ac = CoreAttributeAccess.GetAttribute(
                                                                                 deviceItems[i],
                                                                                 "DeviceItemFeatures",
                                                                                 GprsTsConstants.DeviceItemDataAttributeSet,
                                                                                 ref feature);
            int featureValue;

            // Bit 1 (value 2) of the feature word marks a suitable CP; e.g. a value of 6 passes
            // and a value of 5 does not.
            if (feature != null && ac == CoreAttributeAccess.AccessCode.OK &&
                Int32.TryParse(feature.ToString(), out featureValue) && ((featureValue & 2) != 0))
            {
              gprsCps.Add(deviceItems[i]);
            }
          }
        }
      }

      // In device-item order; duplicates are not possible since each item is checked once.
      return gprsCps;
    }

    #endregion // ITsGprsExtension functions

    /// <summary>
    /// Caches the three object types once from the first item's persistence; later items are
    /// assumed to share the same meta model.
    /// </summary>
    private void GetMetaInformation(ICoreObject item)
    {
      if (m_CpuTypeInfo == null)
      {
        // Store the type here only to have a fast access when N2CO checking. Attach() might be too early
        // because the business logic is very often attached before the persistence is available.
        m_CpuTypeInfo = item.Persistence.Meta.GetObjectType(S7ControllerTargetData.TypeId);
      }
      if (m_CpTypeInfo == null)
      {
        // Store the type here only to have a fast access when N2CO checking. Attach() might be too early
        // because the business logic is very often attached before the persistence is available.
        m_CpTypeInfo = item.Persistence.Meta.GetObjectType(DeviceItemData.TypeId);
      }
      if (m_DeviceTypeInfo == null)
      {
        // Store the type here only to have a fast access when N2CO checking. Attach() might be too early
        // because the business logic is very often attached before the persistence is available.
        m_DeviceTypeInfo = item.Persistence.Meta.GetObjectType(DeviceData.TypeId);
      }
    }

    /// <summary>
    ///  Gets all CPs and Connnection Module of a DeviceItem
    /// </summary>
    /// <param name="item">Any CoreObject</param>
    /// <returns>CoreObjectCollection containing CPs and Connection Modules</returns>
    private ICoreObjectCollection GetAllDeviceItems(ICoreObject item)
    {
      // Returns null, not an empty collection, for a null item or a non-station, so callers must
      // check for null.
      if (item == null)
      {
        // Nothing to do
        return null;
      }
      // Retrieve the type information
      GetMetaInformation(item);

      //Get the station CPU over the module connector or use the identified object
      ICoreObject station = (item.GetObjectType() == m_CpuTypeInfo) ? item.GetParent() as ICoreObject : item;

      // Station found?
      if (station == null || station.GetObjectType() != m_DeviceTypeInfo)
      {
        // Can not continue
        return null;
      }

      // All device items
      return station.GetLinkedObjects(
                                    DeviceData.DeviceItems,
                                    GetLinkedObjectsFlags.SearchForDerivatives);
    }

    #endregion // Private members
  }
}
