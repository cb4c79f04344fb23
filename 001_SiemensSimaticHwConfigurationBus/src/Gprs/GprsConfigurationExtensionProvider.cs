using System.Collections.Generic;

using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// Provides the configuration extension to the OAM service.
  /// </summary>
  public class GprsConfigurationExtensionProvider : IOamConfigurationExtensionProvider
    {
    /// <summary>
    /// Scans and the state property share this one instance, so a state set here reaches every
    /// scanned consumer through its StateChanged event.
    /// </summary>
    private GprsConfigurationExtension m_ConfigurationExtension = new GprsConfigurationExtension();

    /// <summary>
    /// Scans for the configuration extensions implemented and provided
    /// by this package. See interface documentation for details.
    /// </summary>
    /// <param name="extensionId">A configuration extension ID; its last dot-separated part is compared
    /// with the GPRS configuration type.</param>
    /// <param name="context">This parameter is unused.</param>
    /// <returns>An enumeration of the configuration extension(s) supported by this package.</returns>
    public IEnumerable<IOamConfigurationExtension> ScanConfigurationExtensions(string extensionId, IOamLocalBoard context)
      {
      // Throws on null; the text after the last dot, or the whole ID if there is none, must equal
      // the ConfigurationType string.
      string configurationType = extensionId.Substring(extensionId.LastIndexOf('.') + 1);

      if (configurationType == "TeleServiceGprsConfiguration")
        {
        yield return m_ConfigurationExtension;
        }
      }

    /// <summary>
    /// Gets or sets the configuration state of the provided configuration extension.
    /// </summary>
    /// <value>GPRS configuration state.</value>
    public OamConfigurationState GprsTsConfigurationState
      {
      get { return m_ConfigurationExtension.GprsTsConfigurationState; }
      set { m_ConfigurationExtension.GprsTsConfigurationState = value; }
      }
    }
  }
