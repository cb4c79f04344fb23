using System;
using System.Collections.Generic;

using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// Class used for scanning board extensions.
  /// Interface consumed by the OAM core.
  /// </summary>
  public class GprsBoardExtensionProvider : IOamBoardExtensionProvider
    {
    /// <summary>
    /// One shared extension per provider, so every scan returns the same instance with the same
    /// Number.
    /// </summary>
    private GprsBoardExtension m_GprsBoardExtension = new GprsBoardExtension();

    #region IOamBoardExtensionProvider Members

    /// <summary>
    /// Scans for the board extensions implemented and provided by this DLC-package.
    /// </summary>
    /// <param name="extensionId">
    /// The extension ID being scanned; its last dot-separated part is compared
    /// with the GPRS board type.
    /// </param>
    /// <returns>
    /// An enumeration containing the GPRS board extension if the extension ID
    /// names the GPRS board type, otherwise an empty enumeration.
    /// </returns>
    /// <see cref="IOamBoardExtensionProvider.ScanBoardExtensions"/>
    IEnumerable<IOamBoardExtension> IOamBoardExtensionProvider.ScanBoardExtensions(string extensionId)
      {
      // A null extensionId throws. With no dot, the whole ID is compared:
      // "A.B.TeleServiceGprsBoard" matches, and so does plain "TeleServiceGprsBoard".
      string type = extensionId.Substring(extensionId.LastIndexOf('.') + 1);
      if (type == "TeleServiceGprsBoard")
        {
        // A lazy iterator: the comparison runs only when the caller enumerates the result, not
        // when the method is called.
        yield return m_GprsBoardExtension;
        }
      }

    #endregion
    }
  }
