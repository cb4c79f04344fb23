using System;
using System.Collections.Generic;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts
{
  /// <summary>
  /// Delegate handling gets and sets of the configuration state
  /// for this board.
  /// </summary>
  /// <param name="state">configuration state of board based configuration</param>
  public delegate void TsGprsConfigurationStateDelegate(OamConfigurationState state);

  /// <summary>
  /// Interface for GPRS dialog service
  /// </summary>
  public interface ITsGprsExtension
  {
    /// <summary>
    /// Return the configuration state
    /// </summary>
    OamConfigurationState TsGprsConfigurationState
    {
      // Implementations may keep this state elsewhere; ServiceDlc forwards it to its configuration
      // extension provider.
      get;
      set;
    }

    /// <summary>
    /// Returns the function delegate property.
    /// </summary>
    TsGprsConfigurationStateDelegate TsGprsConfigurationStateFunction
    {
      // Lets callers set the state without holding the interface itself.
      get;
    }

    /// <summary>
    /// Returns a List of CoreObjects (CPs) which fits the needs for a TS GPRS CP. 
    /// </summary>
    /// <param name="item">Any item within CP or CPU data</param>
    /// <returns>List of core objects</returns>
    IList<ICoreObject> GetAvailableGprsCps(ICoreObject item);
  }
}
