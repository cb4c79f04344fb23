using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;

using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Model;
using Siemens.Simatic.HwConfiguration.Itf;

// Telecontrol GPRS Name Space
namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  /// <summary>
  /// Class implements online dialog extension
  /// </summary>
  public class OnlineDialogExtension : IDlc, IServiceProvider, IOnlineDialogExtension, ICommandTarget
  {
    #region Member Variables

    /// <summary>
    /// Holds a reference to the current working context for this dlc.
    /// </summary>
    IWorkingContext m_WorkingContext = null;

    /// <summary>
    /// Reference to the TS GPRS extension.
    /// It is only loaded when it is really necessary.
    /// </summary>
    ITsGprsExtension m_GprsTsExtension = null;

    /// <summary>
    /// Market aware Hwcn basics facade
    /// </summary>
    IHwcnBasicsFacade m_HwcnBasicsFacade;

    /// <summary>
    /// Settings service
    /// </summary>
    ISettingsService m_SettingsService;

    /// <summary>
    /// Class is managing resources (fitting to current
    /// culture).
    /// </summary>
    ResourceManager m_Rm;

    #endregion Member Variables

    #region Properties
    /// <summary>
    /// Access to the TsGprsExtension (to avoid unnecessary loading)
    /// </summary>
    private ITsGprsExtension GprsTsExtension
    {
      // Loads the ServiceDlc on first use and caches it, so opening the online dialog never pays
      // for it unless the button is pressed.
      get
      {
        if (m_GprsTsExtension == null)
        {
          // Requires Attach to have run first; m_WorkingContext is null before that and this line
          // would throw.
          m_GprsTsExtension = (ITsGprsExtension)m_WorkingContext.DlcManager.Load(GprsTsConstants.TsGprsDlc);
        }
        return m_GprsTsExtension;
      }
    }

    /// <summary>
    /// Access to HwCateBasics-Service
    /// </summary>
    private IHwcnBasicsFacade HwcnBasicsFacade
    {
      get
      {
        // Same lazy pattern as GprsTsExtension: the facade is loaded through the DLC manager only
        // on first access and then reused.
        if (m_HwcnBasicsFacade == null)
        {
          m_HwcnBasicsFacade = (IHwcnBasicsFacade)(WorkingContext.DlcManager.Load("Siemens.Simatic.HwConfiguration.Basics.Basics.HwcnBasicsFacade"));
        }
        return m_HwcnBasicsFacade;
      }
    }

    /// <summary>
    /// Access to SettingsService
    /// </summary>
    private ISettingsService SettingsService
    {
      get
      {
        // Loaded lazily as well; the settings service is only handed on to the dialog, so it is
        // fetched when the dialog is shown.
        if (m_SettingsService == null)
        {
          m_SettingsService = (ISettingsService)(WorkingContext.DlcManager.Load(GprsTsConstants.SettingsServiceDlc));
        }
        return m_SettingsService;
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Base class constructor.
    /// </summary>
    public OnlineDialogExtension()
    {
      // Initialize member variables
      m_Rm = new ResourceManager("Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.ResourceTsGprsDlg",
                                 this.GetType().Assembly);
    }
    #endregion

    #region IDlc Members

    /// <summary>
    /// Methode to Hook up a DLC.
    /// </summary>
    /// <param name="workingContext">The working context for this DLC instance.</param>
    public bool Attach(IWorkingContext workingContext)
    {
      // Only stores the context; all services are loaded later on demand, so attaching never fails
      // and always returns true.
      m_WorkingContext = workingContext;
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
        // A clone without a context could not load any of its lazily loaded services, so a null
        // context is rejected here.
        throw new ArgumentNullException("workingContext");
      }

      // Create and attach a new DLC instance using the given working context.
      OnlineDialogExtension clone = new OnlineDialogExtension();
      // The clone is attached straight away, so it is usable even if the DLC manager never calls
      // Attach on it again.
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
    #endregion

    #region IServiceProvider Members

    /// <summary>
    /// Method is called of OnlineDialog based dlgs to request service extensions.
    /// </summary>
    /// <param name="serviceType">service type to be loaded</param>
    /// <returns>loaded service</returns>
    public object GetService(System.Type serviceType)
    {
      // Handling of IOnlineDialogExtension
      if (serviceType == typeof(IOnlineDialogExtension))
      {
        // Self link
        return this;
      }
      // Any other service type is reported as unsupported with null, never as an exception.
      return null;
    }
    #endregion

    #region IOnlineDialogExtension Members
    #region Properties
    /// <summary>
    /// Id of the custom command of the online dialog button e.g. "OPN.PnpnProfibus.ShowDialogExtension"
    /// </summary>
    public string CustomPropertyButtonCommandID
    {
      get
      {
        // Must equal the ID checked in Execute, IsResponsible and UpdateCommandUI, or the button
        // would not reach this command target.
        return GprsTsConstants.ShowDialogCmdId;
      }
    }

    /// <summary>
    /// Tooltip text of the custom left button of the online dialog, localized.
    /// </summary>
    public string CustomPropertyButtonToolTipText
    {
      get
      {
        // Uses the dialog title resource, so the tooltip follows the current UI language each time
        // it is read.
        return new MultiLanguageString("DlgTitle", typeof(ResourceTsGprsDlg)).ToString();
      }
    }

    /// <summary>
    /// Tooltip helptopic URI of the custom left button of the online dialog.
    /// </summary>
    public string CustomPropertyButtonToolTipHelpURI
    {
      get
      {
        // The topic number is formatted with the invariant culture so the help reference is the
        // same text on every system locale.
        return GprsTsConstants.c_HelpReference + 15160.ToString(CultureInfo.InvariantCulture);
      }
    }
    #endregion


    #region Events
    /// <summary>
    /// Event to notify extended OnlineDialog that the state of this dialog extension has changed
    /// and the customer properties button may now show another button image and a tooltip
    /// </summary>
    public event EventHandler<EventArgs> DialogExtensionChanged;
    #endregion
    #region Mehods

    /// <summary>
    /// Dispose the dialog extension.
    /// </summary>
    public void DisposeDialogExtension()
    {
    }

    /// <summary>
    /// Replaces the image shown in EasyStartGraph on connection presentation of PC with the returned one.
    /// Usable to present customized connection type specific images instead of the default ones.
    /// </summary>
    /// <param name="boardConfigurationData">core object containing online board configuration data ('GetOnlineVariant() implemented')</param>
    /// <param name="offlineTarget">current offline target object</param>
    /// <returns>Image or 'null' to use the default image</returns>
    public Image GetCustomConnectionAnimationImage(ICoreObject boardConfigurationData, ICoreObject offlineTarget)
    {
      // Returning null keeps the default connection image.
      return null;
    }

    /// <summary>
    /// Replaces the lifelist control in properties dialog of a board based connection with the returned one.
    /// Usefull to show board, subnet or any other interesting information in a more intelligent way.
    /// </summary>
    /// <param name="boardConfigurationData">core object containing online board configuration data ('GetOnlineVariant() implemented')</param>
    /// <param name="offlineTarget">current offline target object</param>
    /// <returns>UserControl or 'null' to use the default life list</returns>
    public Siemens.Automation.UI.Controls.UserControl GetCustomLifelistControlSubstitute(ICoreObject boardConfigurationData, ICoreObject offlineTarget)
    {
      // Returning null keeps the default life list.
      return null;
    }
    #endregion Methods
    #endregion

    #region ICommandTarget Members
    /// <summary>
    /// Not implemented.
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public string CreateMacro(Siemens.Automation.CommonServices.ICommand command)
    {
      // No macro recording is supported for this command.
      return null;
    }

    /// <summary>
    /// Actually performs the command. Command will be executed if the command is responsible.
    /// This request is forwarded via the command execution service.
    /// </summary>
    /// <param name="command">ICommand code.</param>
    /// <returns>CommandResult</returns>
    public CommandResult Execute(ICommand command)
    {
      // Initialize the result object
      CommandResult result = new CommandResult(CommandReturnCodes.Success, null);
      // Any other command ID falls through and reports plain success without doing anything.
      if (command.CommandID == GprsTsConstants.ShowDialogCmdId)
      {
        // The target object is expected at index 2 of the command objects; with fewer entries the
        // command is quietly treated as done.
        if (command.CommandObjects.Count < 3)
        {
          // Something is wrong
          return result;
        }
        // A non-core object at index 2 is handled like a missing one, with plain success and no
        // dialog.
        ICoreObject target = command.CommandObjects[2] as ICoreObject;
        if (target == null)
        {
          return result;
        }

        // Show the dialog
        if (ShowDialog(target))
        {
          // Modify result to do a data reload
          result.ReturnCode = CommandReturnCodes.SuccessUpdate;
          // SuccessUpdate makes the caller reload its data; it is only returned when the dialog
          // was actually shown.
          return result;
        }
      }
      // Also reached when no dialog could be opened, so the caller cannot tell that case from a
      // plain success.
      return result;
    }

    /// <summary>
    /// Method to get the descriptions of the current command
    /// </summary>
    /// <param name="command"></param>
    /// <param name="simpleDescription"></param>
    /// <param name="detailedDescription"></param>
    /// <param name="tooltipText"></param>
    public void GetDescription(ICommand command,
                               out MultiLanguageString simpleDescription,
                               out MultiLanguageString detailedDescription,
                               out MultiLanguageString tooltipText)
    {
      // No descriptions are needed
      simpleDescription = null;
      // Null descriptions mean the caller uses its own texts for this command.
      detailedDescription = null;
      tooltipText = null;
    }

    /// <summary>
    /// Method to get the target undo behavior for the command.
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public TargetUndoBehavior GetUndoBehavior(ICommand command)
    {
      /// Without this the whole hardware configuration is modified
      /// when connecting GPRS
      return TargetUndoBehavior.NoBehavior;
    }

    /// <summary>
    /// Method returns if the current command can be handled by the extension.
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public bool IsResponsible(ICommand command)
    {
      if (command.CommandID == GprsTsConstants.ShowDialogCmdId)
      {
        // Only the show-dialog command is handled here; every other ID is left to other command
        // targets.
        return true;
      }

      return false;
    }

    /// <summary>
    /// Method to update the current command
    /// </summary>
    /// <param name="command"></param>
    /// <param name="updateUI">Update interface</param>
    /// <returns></returns>
    public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
    {
      if (command.CommandID == GprsTsConstants.ShowDialogCmdId)
      {
        // The button is always enabled; whether suitable CPs exist is only checked when it is
        // pressed.
        updateUI.Enabled = true;
        if (m_Rm != null)
        {
          // The cast throws if the resource exists but is not an Icon; a missing resource gives
          // null and therefore no icon.
          updateUI.Icon = (Icon)m_Rm.GetObject("ICO_PE_TS_ConnectGPRS");
        }
        // True tells the caller the UI state was set by this target.
        return true;
      }
      return false;
    }
    #endregion

    #region Private members

    /// <summary>
    /// Internal method to show the dialog
    /// </summary>
    /// <param name="coreObject"></param>
    /// <returns></returns>
    private bool ShowDialog(ICoreObject coreObject)
    {
      // Retrieve config object from offline core object
      IConfigObject target = HwcnBasicsFacade.GetConfigObject(coreObject);

      // Sanity check
      if (target == null)
      {
        // Dlg couldn't be opened
        return false;
      }

      // Holds only CPs that resolve to a config object, so it can be shorter than gprsCpObjs.
      IList<IConfigObject> gprsCps = new List<IConfigObject>();

      // May return null when the object is not inside a station, and an empty list when the
      // station has no matching CP.
      IList<ICoreObject> gprsCpObjs = GprsTsExtension.GetAvailableGprsCps(coreObject);

      // Without at least one candidate CP the dialog is not shown, and the caller gets no reload
      // request.
      if (gprsCpObjs == null || gprsCpObjs.Count < 1)
      {
        // Dlg couldn't be opened
        return false;
      }

      // Core objects without a config object are skipped instead of aborting, so one bad CP does
      // not block the rest.
      foreach (ICoreObject item in gprsCpObjs)
      {
        IConfigObject configObj = HwcnBasicsFacade.GetConfigObject(item);
        if (configObj != null)
        {
          gprsCps.Add(configObj);
        }
      }

      // Show the dialog
      OnlineDialog dialog = new OnlineDialog(target, gprsCps, SettingsService);
      // Centred on screen, not on the owner, because no owner window is passed to ShowDialog.
      dialog.StartPosition = FormStartPosition.CenterScreen;
      // Modal; the result of the dialog is ignored, and any close counts as shown.
      dialog.ShowDialog();
      dialog.Dispose();

      // True even if the user cancelled, so the caller always reloads after the dialog was open.
      return true;
    }
    #endregion
  }
}
