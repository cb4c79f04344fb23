using System;
using System.Collections.Generic;

using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Automation.Basics;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// Implements the <see cref="IOamConfigurationScpExtension"/> interface and is used by the
  /// <see cref="GprsConfigurationExtensionProvider"/> class.
  /// </summary>
  public class GprsConfigurationExtension : IOamConfigurationScpExtension, IOamConfigurationStateExtension, IOamConfigurationConnectionExtension, IOamConfigurationExtension, IServiceProvider
    {
    private OamConfigurationState m_ConfigurationState = OamConfigurationState.Unknown;

    /// <summary>
    /// Returned by reference, so callers can change the list this extension reports.
    /// </summary>
    private List<string> m_SupportedConnectionTypes = new List<string>() { OamConnectionType.GprsTs.ToString() };

    #region IOamConfigurationExtension Members

    /// <summary>
    /// Gets the current state of this extension. This state can be changed with
    /// <see cref="GprsTsConfigurationState"/>.
    /// </summary>
    /// <see cref="IOamConfigurationExtension.State"/>
    public OamConfigurationState State
      {
      get
        {
        return this.m_ConfigurationState;
        }
      }    

    #endregion

    #region IOamConfigurationStateExtension Members

    /// <summary>
    /// Gets or sets the configuration state of the GPRS TS; setting it raises <see cref="StateChanged"/>.
    /// </summary>    
    public OamConfigurationState GprsTsConfigurationState
      {
      get { return this.m_ConfigurationState; }
      set
        {
        // Raises StateChanged on every set, even if the value has not changed. Handlers run on the
        // thread that does the set.
        m_ConfigurationState = value;
        // Checking and invoking the event separately can race if a handler unsubscribes from
        // another thread.
        if (StateChanged != null)
          {
          StateChanged(this, this.m_ConfigurationState);
          }
        }
      }
      
    /// <summary>
    /// Event occurs after the configuration state has changed.
    /// </summary>
    public event OamChangeDelegate<IOamConfigurationStateExtension, OamConfigurationState> StateChanged;

    #endregion

    #region IOamConfigurationScpExtension Members

    /// <summary>
    /// Gets the List of supported ConnectionTypes
    /// </summary>
    public List<string> SupportedConnectionTypeNames
      {
      get { return m_SupportedConnectionTypes; }
      }

    #endregion

    /// <summary>
    /// Returns an object implementing or being of another extension interface type if supported.
    /// </summary>
    /// <see cref="IServiceProvider.GetService"/>
    /// <param name="serviceType">
    /// The service interface type to look for; requesting
    /// typeof(IOamConfigurationExtension) returns this object,
    /// any other type returns null.
    /// </param>
    /// <returns>The object implementing the service, including this object if applicable</returns>
    public object GetService(Type serviceType)
      {
      // Exact type match only: asking for the state, connection or SCP interface returns null,
      // even though this class implements them.
      if (serviceType == typeof(IOamConfigurationExtension))
        {
        return this;
        }

      return null;
      }


    /// <summary>
    /// Gets the list of attributes this configuration extension supports.
    /// Always an empty array.
    /// </summary>
    public string[] Attributes
      {
      get { return new string[] { }; }
      }

    /// <summary>
    /// Gets the configuration type used by this configuration extension.
    /// </summary>
    public string ConfigurationType
      {
      get { return "TeleServiceGprsConfiguration"; }
      }

    /// <summary>
    /// Gets the configuration type display name.
    /// </summary>
    public string DisplayName
      {
      get { return new MultiLanguageString("Configuration_Display_Name", typeof(ResourceTsGprs)).ToString(); }
      }

    /// <summary>
    /// Gets the value of an attribute.
    /// </summary>
    /// <param name="attribute">The attribute to enquire.</param>
    /// <returns>Always false.</returns>
    public bool GetAttributeValue(string attribute)
      {
      // Reports every attribute as unsupported, unlike the board extension, which reports true.
      return false;
      }

    /// <summary>
    /// Gets the name of the log device that is used to trace the GPRSTS configuration.
    /// </summary>
    public string LogDevice
      {
      get { return "*/GPRS"; }
      }

    /// <summary>
    /// Gets the name of the protocol type.
    /// </summary>
    public string ProtocolTypeName
      {
      get { return "InternetProtocol"; }
      }

    /// <summary>
    /// Gets the name of the extension.
    /// </summary>
    public string Name
      {
      get { return "TeleServiceGprsConfiguration"; }
      }
    }
  }
