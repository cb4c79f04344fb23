/*
 * Empty class whose type names the resource set for OnlineDialogExtension's localized dialog
 * title.
 */
namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts
{
  class ResourceTsGprsDlg
  {
  }
}
