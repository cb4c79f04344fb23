using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Siemens.Simatic.HwConfiguration.Basics.Basics;
using Siemens.Simatic.HwConfiguration.Model;
using Siemens.Automation.OnlineAccess.OnlineInterface;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  /// <summary>
  /// Helper class for the Gprs online dialog
  /// </summary>
  public class DialogUtilities
  {
    #region private declarations

    /// <summary>
    /// The CPU object; set by Init and required by CpuId, which throws if Init never succeeded.
    /// </summary>
    private IConfigObject m_Target;
    private List<sCpCfgObj> m_GprsCps;
    /// <summary>
    /// The GPRS interface of the CP picked by SetCurCp; all attribute getters read from it and give
    /// defaults while it is null.
    /// </summary>
    private IConfigObject m_SelCpInterface;
    /// <summary>
    /// Stays null until SetCurCp succeeds.
    /// </summary>
    private List<sTcsInfo> m_TcsInfos;

    #endregion

    #region public properties

    /// <summary>
    /// Return data of the selected CP
    /// </summary>
    public List<sTcsInfo> TcsInfos
    {
      get { return m_TcsInfos; }
    }

    /// <summary>
    /// Returns the wake up phone no of the selected CP
    /// </summary>
    public string WakeUpPhoneNo
    {
      // Empty string when no CP is selected or the attribute cannot be read.
      get { return GetStrAttribute("NcmGprsCpOwnTelNumber"); }
    }

    /// <summary>
    /// Returns the modem password of the selected CP
    /// </summary>
    public string CpTcmPw
    {
      get { return GetStrAttribute("NcmGprsCpModemPassword"); }
    }

    /// <summary>
    /// Returns the CP telecontrol address of the selected CP
    /// </summary>
    public uint CpAddr
    {
      // 0 when no CP is selected or the attribute cannot be read, so 0 cannot be told apart from a
      // missing value.
      get { return GetUint32Attribute("NcmGprsCpAddressInTelecontrolServer"); }
    }

    /// <summary>
    /// Returns the CPU Id for dispatcher addressing
    /// </summary>
    public uint CpuId
    {
      // Reads from the CPU, not the selected CP, and falls back to 0.
      get { return m_Target.AttributeAccess.GetAnyAttribute<uint>(GprsTsConstants.CpuIdAttribute, new AttributeAccessCode(), 0); }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Constructor
    /// </summary>
    public DialogUtilities()
    {
    }

    /// <summary>
    /// Initializes the helper with the CPU and the available CPs
    /// </summary>
    /// <param name="target">CPU</param>
    /// <param name="gprsCps">List of available CPs</param>
    /// <returns>true if successful</returns>
    public bool Init(IConfigObject target, IList<IConfigObject> gprsCps)
    {
      // On a null target the helper keeps its previous state, including any earlier CP list.
      if (target == null)
      {
        return false;
      }
      m_Target = target;
      // Each Init starts a new list, so a second call drops earlier CPs and their order.
      m_GprsCps = new List<sCpCfgObj>();

      if (gprsCps != null && gprsCps.Count > 0)
      {
        foreach (IConfigObject cp in gprsCps)
        {
          // Only CPs with the expected module ident are kept; the index used by SetCurCp refers to
          // this filtered list.
          if (CheckIfModulFound(cp, GprsTsConstants.CpModuleIdent))
          {
            sCpCfgObj cpObj = new sCpCfgObj();
            cpObj.Cp = cp;
            // GprsIf can be null when no submodule matches; such CPs stay in the list but get no
            // name in GetCpNames.
            cpObj.GprsIf = GetGprsInterface(cp);
            m_GprsCps.Add(cpObj);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Determines the current selected CP
    /// </summary>
    /// <param name="cpIndex">Index of the CP</param>
    /// <returns>true if successful</returns>
    public bool SetCurCp(int cpIndex)
    {
      if (m_GprsCps != null)
      {
        // An index outside the list leaves the earlier selection and server list untouched and
        // returns false.
        if (cpIndex >= 0 && cpIndex < m_GprsCps.Count)
        {
          m_SelCpInterface = m_GprsCps[cpIndex].GprsIf;

          // The four server entries are read before the list is rebuilt; empty names are left out,
          // so the list holds 0 to 4 entries.
          string tcs1 = GetStrAttribute("NcmGprsCpTelecontrolServer");
          string tcs2 = GetStrAttribute("NcmGprsCpBackupTelecontrolServer");
          string telCs1 = GetStrAttribute("TeleServiceServerArray[0]");
          string telCs2 = GetStrAttribute("TeleServiceServerArray[1]");
          // Order is fixed: server, backup server, then the two TeleService servers, skipping
          // empty ones.
          m_TcsInfos = new List<sTcsInfo>();

          // Fill actuel Tcs info needed for the online dialog
          if (tcs1 != string.Empty)
          {
            sTcsInfo newTcs = new sTcsInfo();
            newTcs.HostNameOrIp = tcs1;
            newTcs.Port = GetUint32Attribute("NcmGprsCpTelecontrolServerPort");
            m_TcsInfos.Add(newTcs);
          }
          if (tcs2 != string.Empty)
          {
            sTcsInfo newTcs = new sTcsInfo();
            newTcs.HostNameOrIp = tcs2;
            newTcs.Port = GetUint32Attribute("NcmGprsCpBackupTelecontrolServerPort");
            m_TcsInfos.Add(newTcs);
          }
          if (telCs1 != string.Empty)
          {
            sTcsInfo newTelCs = new sTcsInfo();
            newTelCs.HostNameOrIp = telCs1;
            newTelCs.Port = GetUint32Attribute("TeleServiceServerPortArray[0]");
            m_TcsInfos.Add(newTelCs);
          }
          if (telCs2 != string.Empty)
          {
            sTcsInfo newTelCs = new sTcsInfo();
            newTelCs.HostNameOrIp = telCs2;
            newTelCs.Port = GetUint32Attribute("TeleServiceServerPortArray[1]");
            m_TcsInfos.Add(newTelCs);
          }
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Returns a list of user names of the CP's
    /// </summary>
    /// <returns>CP names</returns>
    public string[] GetCpNames()
    {
      // Entries for CPs without a GPRS interface stay null in the returned array, keeping indexes
      // in line with SetCurCp.
      if (m_GprsCps != null)
      {
        string[] names = new string[m_GprsCps.Count];
        for (int i = 0; i < m_GprsCps.Count; i++)
        {
          if (m_GprsCps[i] != null && m_GprsCps[i].Cp != null && m_GprsCps[i].GprsIf != null)
          {
            // Fill name with <module name>:<gprs-if username>
            names[i] = m_GprsCps[i].Cp.AttributeAccess.GetAnyAttribute<string>("Name", new AttributeAccessCode(), string.Empty) +
                      ": " + m_GprsCps[i].GprsIf.AttributeAccess.GetAnyAttribute<string>(GprsTsConstants.CpModemUser, new AttributeAccessCode(), string.Empty);
          }
        }
        return names;
      }
      // Before Init the result is an empty array, never null.
      return new string[0];
    }

    #endregion

    #region Private members

    /// <summary>
    /// Returns the string value of the configured attribute
    /// </summary>
    /// <param name="attribute">Attribute</param>
    /// <returns> Attribute as string</returns>
    private string GetStrAttribute(string attribute)
    {
      if (m_SelCpInterface != null)
      {
        // Missing or unreadable attributes give an empty string.
        return (m_SelCpInterface.AttributeAccess.GetAnyAttribute<string>(attribute, new AttributeAccessCode(), string.Empty));
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns the uint32 value of the configured attribute
    /// </summary>
    /// <param name="attribute">Attribute</param>
    /// <returns>Attribute as uint32</returns>
    private uint GetUint32Attribute(string attribute)
    {
      if (m_SelCpInterface != null)
      {
        // Missing or unreadable attributes give 0.
        return (m_SelCpInterface.AttributeAccess.GetAnyAttribute<uint>(attribute, new AttributeAccessCode(), 0));
      }
      return 0;
    }

    /// <summary>
    /// Compares the module ident with the given ident value
    /// </summary>
    /// <param name="module">Config object</param>
    /// <param name="moduleIdent">module ident value</param>
    /// <returns>true if the module ident is the same as the given value</returns>
    private bool CheckIfModulFound(IConfigObject module, uint moduleIdent)
    {
      if (module != null)
      {
        string identAttribute;
        // Only the two known ident values are accepted; any other value never matches, whatever
        // the module reports.
        if (moduleIdent == GprsTsConstants.CpSubmoduleIdent)
        {
          identAttribute = "PnSubmoduleIdentNumber";
        }
        else if (moduleIdent == GprsTsConstants.CpModuleIdent)
        {
          identAttribute = "PnModuleIdentNumber";
        }
        else
        {
          return false;
        }
        // A module without the attribute reads as 0, which matches neither known ident.
        uint moduleId = module.AttributeAccess.GetAnyAttribute<uint>(identAttribute, new AttributeAccessCode(), 0);
        if (moduleId == moduleIdent)
        {
          return true;
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// Returns the configured gprs interface
    /// </summary>
    /// <param name="cpObj">Config object</param>
    /// <returns>Gprs interface submodule</returns>
    private IConfigObject GetGprsInterface(IConfigObject cpObj)
    {
      // Search the gprs interface
      IConfigObjectCollection submods = cpObj.LinkAccess.GetObjectCollection((int)DeviceItemData.DeviceItems);
      if (submods != null && submods.Count > 0)
      {
        // The first matching submodule wins; later ones are ignored.
        foreach (IConfigObject submod in submods)
        {
          if (CheckIfModulFound(submod, GprsTsConstants.CpSubmoduleIdent))
          {
            return submod;
          }
        }
      }
      // Null when the CP has no matching GPRS submodule.
      return null;
    }

    #endregion

    #region gprs cp info

    /// <summary>
    /// Helper class containing config objects
    /// </summary>
    private class sCpCfgObj
    {
      /// <summary>
      /// Pairs a CP with its GPRS interface so the two stay at the same list index.
      /// </summary>
      public IConfigObject Cp;
      public IConfigObject GprsIf;
    }

    /// <summary>
    /// Helper class containing tcs information needed for online dialog
    /// </summary>
    public class sTcsInfo
    {
      /// <summary>
      /// Host name or IP address as configured, passed on without checking.
      /// </summary>
      public string HostNameOrIp;
      /// <summary>
      /// 0 when the port attribute is missing.
      /// </summary>
      public uint Port;

      /// <summary>
      /// Only the host is shown, so the port does not appear in list controls that call ToString.
      /// </summary>
      public override string ToString()
      {
        return HostNameOrIp;
      }
    }

    #endregion
  }
}
