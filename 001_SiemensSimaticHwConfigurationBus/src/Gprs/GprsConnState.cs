using System;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  /// <summary>
  /// Enum containing Gprs states
  /// </summary>
  public enum GprsConnState
  {
    /// <summary>
    /// Order gives the underlying values 0, 1 and 2; adding members in between would change them.
    /// </summary>
    Connected,
    NotConnected,
    Error
  }
}
