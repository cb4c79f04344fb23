// Stand-in for the engineering host: command framework, settings store and the online dialog's
// extension interface.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
  public enum CommandReturnCodes { Success, SuccessUpdate }

  public enum TargetUndoBehavior { NoBehavior }

  public class CommandResult
  {
    public CommandResult(CommandReturnCodes returnCode, object data)
    {
      ReturnCode = returnCode;
    }

    public CommandReturnCodes ReturnCode { get; set; }
  }

  public interface ICommand
  {
    string CommandID { get; }
    IList<object> CommandObjects { get; }
  }

  public interface ICommandUIUpdate
  {
    bool Enabled { get; set; }
    Icon Icon { get; set; }
  }

  public interface ICommandTarget
  {
    string CreateMacro(ICommand command);
    CommandResult Execute(ICommand command);
    void GetDescription(ICommand command, out MultiLanguageString simpleDescription,
                        out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText);
    TargetUndoBehavior GetUndoBehavior(ICommand command);
    bool IsResponsible(ICommand command);
    bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI);
  }
}

namespace Siemens.Automation.CommonServices.SettingsService
{
  public interface ISettingsService
  {
    bool SettingExists(string path);
    T GetValue<T>(string path);
    void SetValue(string path, byte[] value);
  }

  public class SettingsServiceException : Exception
  {
    public SettingsServiceException(string message, Exception inner) : base(message, inner) { }
  }

  /// <summary>Keeps each setting as a file under the user's application data folder.</summary>
  public class FileSettingsService : ISettingsService
  {
    private static string FileOf(string path)
    {
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                          "HostStubSettings", path.Replace('/', Path.DirectorySeparatorChar));
    }

    public bool SettingExists(string path)
    {
      return File.Exists(FileOf(path));
    }

    public T GetValue<T>(string path)
    {
      return (T)(object)File.ReadAllBytes(FileOf(path));
    }

    public void SetValue(string path, byte[] value)
    {
      try
      {
        Directory.CreateDirectory(Path.GetDirectoryName(FileOf(path)));
        File.WriteAllBytes(FileOf(path), value);
      }
      catch (IOException e)
      {
        throw new SettingsServiceException(path, e);
      }
    }
  }
}

namespace Siemens.Simatic.HwConfiguration.Itf
{
  public interface IOnlineDialogExtension
  {
    string CustomPropertyButtonCommandID { get; }
    string CustomPropertyButtonToolTipText { get; }
    string CustomPropertyButtonToolTipHelpURI { get; }
    event EventHandler<EventArgs> DialogExtensionChanged;
    void DisposeDialogExtension();
    Image GetCustomConnectionAnimationImage(ICoreObject boardConfigurationData, ICoreObject offlineTarget);
    Siemens.Automation.UI.Controls.UserControl GetCustomLifelistControlSubstitute(ICoreObject boardConfigurationData, ICoreObject offlineTarget);
  }
}

namespace Siemens.Automation.CommonServices
{
  /// <summary>A command as the host's online dialog sends it.</summary>
  public class Command : ICommand
  {
    public Command(string commandId, params object[] commandObjects)
    {
      CommandID = commandId;
      CommandObjects = commandObjects;
    }

    public string CommandID { get; private set; }
    public IList<object> CommandObjects { get; private set; }
  }

  /// <summary>The UI state of a command's button.</summary>
  public class CommandUIUpdate : ICommandUIUpdate
  {
    public bool Enabled { get; set; }
    public Icon Icon { get; set; }
  }
}
