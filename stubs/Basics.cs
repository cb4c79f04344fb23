// Stand-in for the engineering host: DLC framework, working context and multi-language strings.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Siemens.Automation.Basics
{
  public enum PreDetachResults { Allowed, Block }

  public interface IDlc
  {
    bool Attach(IWorkingContext workingContext);
    PreDetachResults CanUnload { get; }
    string ClassName { get; }
    IDlc Clone(IWorkingContext workingContext);
    void Detach();
    void PostAttach();
    void PreDetach();
    IWorkingContext WorkingContext { get; }
  }

  public interface IWorkingContext
  {
    DlcManager DlcManager { get; }
  }

  /// <summary>A working context with its own DLC manager.</summary>
  public class WorkingContext : IWorkingContext
  {
    public WorkingContext() { DlcManager = new DlcManager(this); }

    public DlcManager DlcManager { get; private set; }
  }

  /// <summary>
  /// Loads one instance per DLC name within its context: a project DLC is cloned from a template
  /// of the class with that full name; a host service is made and attached the same way.
  /// </summary>
  public class DlcManager
  {
    private readonly IWorkingContext m_Context;
    private readonly Dictionary<string, object> m_Loaded = new Dictionary<string, object>();

    public DlcManager(IWorkingContext context) { m_Context = context; }

    public object Load(string name)
    {
      object dlc;
      if (!m_Loaded.TryGetValue(name, out dlc))
      {
        Type type = FindType(name == "Siemens.Automation.CommonServices.SettingsService"
          ? "Siemens.Automation.CommonServices.SettingsService.FileSettingsService" : name);
        if (type == null)
        {
          return null;
        }
        object template = Activator.CreateInstance(type);
        IDlc templateDlc = template as IDlc;
        dlc = templateDlc != null ? templateDlc.Clone(m_Context) : template;
        m_Loaded[name] = dlc;
      }
      return dlc;
    }

    /// <summary>Looks in the loaded assemblies, then in the assemblies they reference.</summary>
    private static Type FindType(string fullName)
    {
      Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
      foreach (Assembly assembly in loaded)
      {
        Type type = assembly.GetType(fullName);
        if (type != null)
        {
          return type;
        }
      }
      foreach (Assembly assembly in loaded)
      {
        foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
        {
          try
          {
            Type type = Assembly.Load(reference).GetType(fullName);
            if (type != null)
            {
              return type;
            }
          }
          catch (System.IO.IOException)
          {
          }
        }
      }
      return null;
    }
  }

  /// <summary>A string read from the resources named by a type, formatted with optional arguments.</summary>
  public class MultiLanguageString
  {
    private readonly string m_Id;
    private readonly Type m_Type;
    private readonly object[] m_Args;

    public MultiLanguageString(string id, Type type, params object[] args)
    {
      m_Id = id;
      m_Type = type;
      m_Args = args;
    }

    public override string ToString()
    {
      string text = new ResourceManager(m_Type.FullName, m_Type.Assembly).GetString(m_Id);
      return m_Args != null && m_Args.Length > 0 ? string.Format(text, m_Args) : text;
    }
  }
}

namespace Siemens.Automation.Basics.DataBinding
{
  public enum ErrorState { None, Information, Warning }
}
