// Stand-in for the engineering host: its UI control library (thin Windows Forms subclasses),
// theme and online help.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
  /// <summary>
  /// Thin Windows Forms subclasses and helpers. The TextBox limits are stored, but nothing here
  /// reads them. SetRolloutTip, ErrorProvider.SetErrorInfo and TipInfoProvider.Register do nothing,
  /// and Resolve always reports no help. RolloutTip.Show places its one label just below the
  /// control, inside the control's parent, and hides it when there is no text or no parent. ToolTip
  /// raises ToolTipInfoRequest on hover and shows any text a handler fills in.
  /// </summary>
  public class DialogWindow : Form { }
  public class Label : System.Windows.Forms.Label { }
  public class ComboBox : System.Windows.Forms.ComboBox { }
  public class RadioButton : System.Windows.Forms.RadioButton { }
  public class Button : System.Windows.Forms.Button { }
  public class CheckBox : System.Windows.Forms.CheckBox { }
  public class UserControl : System.Windows.Forms.UserControl { }

  public enum InputMode { Positive }

  public class TextBox : System.Windows.Forms.TextBox
  {
    public InputMode InputMode { get; set; }
    public decimal Maximum { get; set; }
    public decimal Minimum { get; set; }
    public bool NumericOnly { get; set; }
    public int DecimalPlaces { get; set; }
    public bool ShouldValidateValue { get; set; }
  }

  public class RolloutInfo
  {
    public RolloutInfo(string text, ErrorState state)
    {
      Text = text;
      State = state;
    }

    public string Text { get; private set; }
    public ErrorState State { get; private set; }
  }

  /// <summary>Shows an info's text in a label beside its control.</summary>
  public class RolloutTip
  {
    private readonly System.Windows.Forms.Label m_Label = new System.Windows.Forms.Label();

    public bool IsDisplayed { get { return m_Label.Visible && m_Label.Parent != null; } }

    public void SetRolloutTip(Control control, RolloutInfo info)
    {
    }

    public void Show(Control control, RolloutInfo info)
    {
      if (info == null || string.IsNullOrEmpty(info.Text) || control.Parent == null)
      {
        m_Label.Visible = false;
        return;
      }
      m_Label.Text = info.Text;
      m_Label.AutoSize = true;
      m_Label.BackColor = info.State == ErrorState.Warning ? Color.LightYellow : SystemColors.Info;
      m_Label.Location = new Point(control.Left, control.Bottom + 2);
      control.Parent.Controls.Add(m_Label);
      m_Label.Visible = true;
      m_Label.BringToFront();
    }
  }

  public class ToolTipInfoEventArgs : EventArgs
  {
    public string ToolTipText { get; set; }
    public string CascadeText { get; set; }
  }

  /// <summary>Asks for a control's tip text when the mouse rests on it, and shows it.</summary>
  public class ToolTip
  {
    private readonly System.Windows.Forms.ToolTip m_Tip = new System.Windows.Forms.ToolTip();

    public string AccessibleName { get; set; }

    public event EventHandler<ToolTipInfoEventArgs> ToolTipInfoRequest;

    public void AutoConnect(Form form, bool enable)
    {
      foreach (Control control in form.Controls)
      {
        control.MouseHover += OnMouseHover;
      }
      form.ControlAdded += (sender, e) => e.Control.MouseHover += OnMouseHover;
    }

    private void OnMouseHover(object sender, EventArgs e)
    {
      ToolTipInfoEventArgs args = new ToolTipInfoEventArgs();
      if (ToolTipInfoRequest != null)
      {
        ToolTipInfoRequest(sender, args);
      }
      if (!string.IsNullOrEmpty(args.ToolTipText))
      {
        m_Tip.Show(args.ToolTipText, (Control)sender, 0, ((Control)sender).Height);
      }
    }
  }

  public static class ErrorProvider
  {
    public static void SetErrorInfo(Control control, RolloutInfo info)
    {
    }
  }
}

namespace Siemens.Automation.UI.Theming
{
  public class ThemeManager
  {
    public static readonly ThemeManager Instance = new ThemeManager();

    public Theme GetTheme() { return new Theme(); }
  }

  public class Theme
  {
    public ThemeColors Color { get { return new ThemeColors(); } }
  }

  public class ThemeColors
  {
    public Color Dialog { get { return SystemColors.Control; } }
  }
}

namespace Siemens.Automation.OnlineHelp
{
  /// <summary>The help system: tooltips register with it; no help topics are installed.</summary>
  public class TipInfoProvider
  {
    public void Register(Siemens.Automation.UI.Controls.ToolTip toolTip)
    {
    }

    public bool Resolve(string uri, object context, out string cascadeText, out Dictionary<string, Stream> imageStreams)
    {
      cascadeText = null;
      imageStreams = null;
      return false;
    }
  }
}
