using System.Collections.Generic;

using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
  {
  /// <summary>
  /// Local Adress for GPRS-TS configuration
  /// </summary>
  public class GprsTsOamAddress : IOamAddress
    {
    private List<string> m_ExtraDataList;

    /// <summary>
    /// Creates the address with its default extra data.
    /// </summary>
    public GprsTsOamAddress()
      {
      m_ExtraDataList = new List<string>();
      // Every new address starts with exactly this entry. The setter ignores its value, so callers
      // can change the list only through the getter.
      m_ExtraDataList.Add("KeepAlive;20");
      }

    #region IOamAddress Members

    /// <summary>
    /// Determines the address family
    /// </summary>
    public OamAddressFamily Family
      {
      get { return OamAddressFamily.GprsTs; }
      }

    /// <summary>
    /// Determines the address type name
    /// </summary>
    public string FamilyName
      {
      get { return "GprsTsFamily"; }
      }

    /// <summary>
    /// Identifier of the GPRS TS address
    /// </summary>
    public string Identifier
      {
      get { return "GprsTsIdentifier"; }
      }

    /// <summary>
    /// Returns true if object is valid.
    /// </summary>
    /// <returns>Always true.</returns>
    public bool IsValid()
      {
      return true;
      }

    /// <summary>
    /// Determines the source type of the address
    /// </summary>
    public OamSourceType Source
      {
      get { return OamSourceType.Custom; }
      }

    /// <summary>
    /// Gets the list of extra address data; setting it has no effect.
    /// </summary>
    public List<string> ExtraAddressData
      {
      get { return m_ExtraDataList; }
      set { }
      }

    #endregion

    }
  }
