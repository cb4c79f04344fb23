using System;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  /// <summary>
  /// Class defines all constants for GPRS TeleService
  /// </summary>
  public static class GprsTsConstants
  {
    #region TS specific constants
    /// <summary>
    /// Name of the owned log tag.
    /// </summary>
    public const string LogDevice = "*/GPRS";

    /// <summary>
    /// Name of the supported board object.
    /// </summary>
    public const string Board = "TeleServiceGprsBoard";
    /// <summary>
    /// Name of the supported configuration object.
    /// </summary>
    public const string Configuration = "TeleServiceGprsConfiguration";

    /// <summary>
    /// This is the configuration protocol name supported by this adapter.
    /// </summary>
    public const string ConfigProtocol = "GprsTeleserviceProtocol";

    /// <summary>
    /// Config-Protocol-Type-Name as defined in ncmconfigtypes.xml
    /// </summary>
    public const string ConfigProtocolTypeName = "InternetProtocol";

    /// <summary>
    /// Supported net types
    /// </summary>
    public const string SupportedNetTypeNames = GprsTsConstants.Board;

    /// <summary>
    /// Property name of ITsAddressData to make AddressFamilyName available
    /// </summary>
    public const string TsAddressFamilyName = "GprsTsFamily";
    /// <summary>
    /// Property name of ITsAddressData to make AdressTsIdentifier available
    /// </summary>
    public const string TsAddressIdentifier = "GprsTsIdentifier";

    /// <summary>
    /// Unique CommandID for the left GPRS customized property button,
    /// dialog specific, e.g. for NetCommandDispatcher
    /// </summary>
    public const string ShowDialogCmdId = "Hwcn.TsGprs.ShowDialogExtension";
    
    #endregion

    /// <summary>
    /// IL171 SPT or phone module ident number
    /// </summary>
    public const uint CpModuleIdent = 0x100B;

    /// <summary>
    /// CP submodule ident number
    /// </summary>
    public const uint CpSubmoduleIdent = 0x100D;

    /// <summary>
    /// Modem user name
    /// </summary>
    public const string CpModemUser = "NcmGprsCpModemUser";

    /// <summary>
    /// Name of the attribute reporting the CPUs Runtime id
    /// </summary>
    public const string CpuIdAttribute = "AsRuntimeId";

    /// <summary>
    /// Name of the GPRS TS Dlc
    /// </summary>
    public const string TsGprsDlc = "Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.ServiceDlc";

    /// <summary>
    /// Name of the Settingsservice Dlc
    /// </summary>
    public const string SettingsServiceDlc = "Siemens.Automation.CommonServices.SettingsService";

    /// <summary>
    /// Setting path within the setting storage
    /// </summary>
    public const string SettingPath = "Hwcn/BusinessLogicNcm/TsGprs/TsValues";

    /// <summary>
    /// Actual version for settings
    /// </summary>
    public const string SettingVersion = "V1.0";

    /// <summary>
    /// Maximum settings for TS addresses
    /// </summary>
    public const int MaxSettingItems = 10;

    #region submodule attributes
    /// <summary>
    /// Attribute of DeviceItems submodules
    /// </summary>
    public const string DeviceItemDataAttributeSet =
      "Siemens.Simatic.HwConfiguration.Model.IDeviceItemData";
    #endregion

    /// <summary>
    /// helpreference for network property dialog tooltips
    /// </summary>
    public const string c_HelpReference = @"oh-hlp:CTHSP003001/";
 
  }
}
