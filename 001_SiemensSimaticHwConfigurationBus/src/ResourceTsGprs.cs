/*
 * Declares an empty internal class with no fields or methods.
 */
namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts
{
  class ResourceTsGprs
  {
  }
}
