using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;

namespace Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs
{
  public class OnlineDialog : DialogWindow
  {
    private const int c_ButtonHeight = 20;
    private const int c_ButtonWidth = 80;
    private const int c_DefaultSpace = 6;
    private const int c_ButtonYLocation = 11;
    private const int c_FirstLbTop = 108;
    private const int c_HeadLnToLb = 12;
    private const int c_BlockToHead = 24;
    private const int c_LbToLb = 6;
    private const int c_ServerToTs = 90;
    private const int c_BigLbLeft = 258;
    private const int c_LbClm1Left = 264;
    private const int c_TbxWidth = 270;
    private const int c_BtnWidth = 90;
    private const int c_LbClm1Width = 180;
    private const int c_BigLbWidth = 540;
    private const int c_TbxClm1Left = 450;

    Siemens.Automation.UI.Controls.RolloutTip m_RolloutTip;

    private readonly Label m_LbCpSel;
    private readonly Label m_LbCpName;
    private readonly Label m_LbTcs;
    private readonly Label m_LbTcsIntIp;
    private readonly Label m_LbTcsPort;
    private readonly Label m_LbTs;
    private readonly Label m_LbTsUser;
    private readonly Label m_LbTsPw;
    private readonly Label m_LbState;
    private readonly Label m_LbStateText;

    private readonly ComboBox m_CmbCpSel;
    private readonly ComboBox m_CmbTcsSel;
    
    private readonly RadioButton m_RbOnPc;
    private readonly RadioButton m_RbExtern;
    private readonly TextBox m_TbxTcsPort;
    private readonly TextBox m_TbxTcsPw;
    private readonly TextBox m_TbxTsUser;
    private readonly TextBox m_TbxTsPw;
    private readonly Button m_BtnConnect;
    private readonly Button m_BtnCancel;
     
    private readonly CheckBox m_CkbPw;

    private readonly System.Windows.Forms.PictureBox m_PbTsConnect;
    private readonly System.Windows.Forms.PictureBox m_PbTcm;

    System.Resources.ResourceManager m_Rm = null;
    DialogUtilities m_ProjectData = null;
    TsStatusDelegate m_TsStatusDelegate;

    Siemens.Automation.CommonServices.SettingsService.ISettingsService m_SettingsService;
    private int m_SettingIndex;
    TsSettings m_Settings;


    Siemens.Automation.OnlineHelp.TipInfoProvider m_TipInfoProvider;
    Siemens.Automation.UI.Controls.ToolTip m_Tooltip;

    private class OnlDlgToolTipInfo
    {
      public OnlDlgToolTipInfo(string toolTipText, string helpId)
      {
        ToolTipText = toolTipText;
        HelpId = helpId;
      }

      public string ToolTipText;
      public string HelpId;
    }

    private bool m_ControlsDisabled = false;
    private TsConStat m_OldConStat = TsConStat.Undefined;
    Siemens.Simatic.HwConfiguration.Basics.Basics.IConfigObject m_Target;
    string m_OldPortText = null;
    bool m_FirstPortError = false;
    bool m_FirstTsPwError = false;
    bool m_DialogAlive = false;    
    bool m_ConnectionError = false;
    string m_LastSmsNr = string.Empty;

    /// <summary>
    /// The type names and field names of TsSettings and TsSettingData form the stored binary
    /// format. Renaming either makes GetSetting return null. SaveSettings then starts a new list,
    /// and the earlier entries are written over.
    /// </summary>
    [System.Serializable]
    class TsSettings
    {
      public string Version;
      public System.Collections.Generic.List<TsSettingData> Data;
    }

    [System.Serializable]
    class TsSettingData 
    {
      public string ProjectName;
      public string CpuId;
      public int ModeIndex;
      public int CpIndex;
      public string TsUserName;
      public string TcsIntIp;
      public string TcsPort;
      public bool TcsPwChecked;
      public string TcsPw;
      public System.DateTime LastSaveTime;
    }

    /// <summary>
    /// Only TsSettings, TsSettingData, its array and List&lt;TsSettingData&gt; are resolved. Any
    /// other type name in the stored bytes throws SerializationException, which GetSetting turns
    /// into null.
    /// </summary>
    private sealed class TsSettingsBinder : System.Runtime.Serialization.SerializationBinder
    {
      public override System.Type BindToType(string assemblyName, string typeName)
      {
        if (typeName == typeof(TsSettings).FullName)
        {
          return typeof(TsSettings);
        }
        if (typeName == typeof(TsSettingData).FullName)
        {
          return typeof(TsSettingData);
        }
        if (typeName == typeof(TsSettingData[]).FullName)
        {
          return typeof(TsSettingData[]);
        }
        // A generic List's full type name embeds the assembly-qualified name of its element type.
        // The match therefore covers only the prefix up to the comma after the element type name.
        if (typeName != null && typeName.StartsWith("System.Collections.Generic.List`1[[" + typeof(TsSettingData).FullName + ",", System.StringComparison.Ordinal))
        {
          return typeof(System.Collections.Generic.List<TsSettingData>);
        }
        throw new System.Runtime.Serialization.SerializationException("Unexpected type in stored settings: " + typeName);
      }
    }

    enum CnBtnState
    {
      connected,
      disconnected
    };
    CnBtnState m_cnBtnState;

    /// <summary>
    /// These values cross the P/Invoke boundary as the enum's underlying int, so their order and
    /// numbering must match what s7ogprs.dll reports. OnTsConnectStatusChanged also treats every
    /// value from TcmNotCon onward as an error, so any new error state belongs after TcmNotCon.
    /// </summary>
    enum TsConStat
    {
      Undefined,
      NotConnected,
      ConToTcm,
      WaitForStat,
      TsLogin,
      Connected,
      TcmNotCon,
      WrongTcmLogin,
      NoStation,
      WrongTsLogin,
      NoFreeUser,
      InternalError,
      DstStationUnknown,
      NoResource,
      SmsFailed
    };
    delegate void TsStatusDelegate(TsConStat status);

    #region TCS-Funktionen
    [System.Runtime.InteropServices.DllImport("s7ogprs.dll", EntryPoint = "TsConnectLocal")]
    static extern void TsConnectLocal(
      string tcsIp, 
      System.UInt16 tcsPort,
      System.UInt32 cpAdr,
      string tsUser, 
      string tsPw,
      string PhoneNo);

    [System.Runtime.InteropServices.DllImport("s7ogprs.dll", EntryPoint = "GetTsConnectStatus")]
    static extern TsConStat GetTsConnectStatus();

    [System.Runtime.InteropServices.DllImport("s7ogprs.dll", EntryPoint = "TsConnectAbort")]
    static extern void TsConnectAbort();

    [System.Runtime.InteropServices.DllImport("s7ogprs.dll", EntryPoint = "TsConnect")]
    static extern void TsConnect(
        byte mode, 
        string tcmIp, 
        System.UInt16 tcmPort, 
        string tcmPw, 
        System.UInt32 cpAdr, 
        string cpPw, 
        string tsUser, 
        string tsPw,
        byte tsPwLen,
        string phoneNo,
        System.UInt32 cpuId);

    [System.Runtime.InteropServices.DllImport("s7ogprs.dll", EntryPoint = "SetTsConnectStatusCallback")]
    static extern void SetTsConnectStatusCallback(TsStatusDelegate callback);

    #endregion

    #region Konstruktor

    /// <summary>
    /// Konstruktor des Dialogfensters. Hier werden alle UI-Elemente erzeugt und 
    /// existierende Projekt- und Hardwaredaten eingelesen.
    /// </summary>
    /// <param name="target">
    /// Zeiger auf das aktuelle CP-GPRS-Modul für das der Dialog erzeugt wird. 
    /// </param>
    /// <param name="gprsCps">
    /// Liste aller CP-GPRS Module im Projekt 
    /// </param>
    public OnlineDialog(Siemens.Simatic.HwConfiguration.Basics.Basics.IConfigObject target, System.Collections.Generic.IList<Siemens.Simatic.HwConfiguration.Basics.Basics.IConfigObject> gprsCps, Siemens.Automation.CommonServices.SettingsService.ISettingsService settingsService)
      :base()
    {
      m_SettingsService = settingsService;
      m_Target = target;
      m_ConnectionError = false;
      m_LastSmsNr = string.Empty;

      m_TipInfoProvider = new Siemens.Automation.OnlineHelp.TipInfoProvider();
      m_Tooltip = new Siemens.Automation.UI.Controls.ToolTip();
      m_RolloutTip = new RolloutTip();
      m_Tooltip.AutoConnect(this, true);
      m_Tooltip.AccessibleName = "GprsEditUserControlTooltip";
      m_Tooltip.ToolTipInfoRequest += new System.EventHandler<ToolTipInfoEventArgs>(OnToolTipInfoRequested);

      //regiser tooltip to help provider
      m_TipInfoProvider.Register(m_Tooltip);

      Text = GetString("DlgTitle");

      //Gefahr der Endlosschleife durch asyn. if Control.Size corresponds to Form.Default*-Properties, OnLoad() then OnResize()
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

      //Zentrale Controls erzeugen
      m_LbCpSel = new Label();
      m_LbCpName = new Label();
      m_LbTcs = new Label();
      m_LbTcsIntIp = new Label();
      m_LbTcsPort = new Label();
      m_LbTs = new Label();
      m_LbTsUser = new Label();
      m_LbTsPw = new Label();
      m_LbState = new Label();
      m_LbStateText = new Label();

      m_CmbCpSel = new ComboBox();
      m_CmbTcsSel = new ComboBox();

      m_TbxTcsPort = new TextBox();
      m_TbxTcsPw = new TextBox();
      m_TbxTsUser = new TextBox();
      m_TbxTsPw = new TextBox();

      m_BtnConnect = new Button();
      m_BtnCancel = new Button();
      m_RbOnPc = new RadioButton();
      m_RbExtern = new RadioButton();
      m_CkbPw = new CheckBox();

      m_PbTcm = new System.Windows.Forms.PictureBox();
      m_PbTsConnect = new System.Windows.Forms.PictureBox();
      m_Rm = new System.Resources.ResourceManager("Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.ResourceTsGprsDlg", this.GetType().Assembly);

      m_ProjectData = new Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.DialogUtilities();
      m_ProjectData.Init(target, gprsCps);

      //Controls in Liste eintragen zwecks für anschließends Laden der Strings
      this.Controls.Add(m_LbTcs);
      this.Controls.Add(m_RbOnPc);
      this.Controls.Add(m_RbExtern);
      this.Controls.Add(m_LbTcsIntIp);
      this.Controls.Add(m_CmbTcsSel);
      this.Controls.Add(m_LbTcsPort);
      this.Controls.Add(m_TbxTcsPort);
      this.Controls.Add(m_CkbPw);
      this.Controls.Add(m_TbxTcsPw);
      this.Controls.Add(m_LbTs);
      this.Controls.Add(m_LbTsUser);
      this.Controls.Add(m_TbxTsUser);
      this.Controls.Add(m_LbTsPw);
      this.Controls.Add(m_TbxTsPw);
      this.Controls.Add(m_LbCpSel);
      this.Controls.Add(m_LbCpName); 
      this.Controls.Add(m_CmbCpSel);
      this.Controls.Add(m_LbState);
      this.Controls.Add(m_LbStateText);
      this.Controls.Add(m_BtnConnect);
      this.Controls.Add(m_BtnCancel);
      
      this.Controls.Add(m_PbTcm);
      this.Controls.Add(m_PbTsConnect);

      this.SuspendLayout();


      this.Height = 550;
      this.Width = 800;

      // Equal minimum and maximum sizes fix the window at 800 by 550.
      this.MaximumSize = this.Size;
      this.MinimumSize = this.Size;

      this.BackColor = ThemeManager.Instance.GetTheme().Color.Dialog;

      m_RbOnPc.AutoSize = true;
      m_RbExtern.AutoSize = true;

      m_TbxTcsPw.Width = c_TbxWidth;
      m_TbxTsUser.Width = c_TbxWidth;
      m_TbxTsPw.Width = c_TbxWidth;
      m_TbxTcsPort.Width = c_TbxWidth;
      m_CmbCpSel.Width = c_TbxWidth;
      m_CmbTcsSel.Width = c_TbxWidth;

      m_CkbPw.Width = c_LbClm1Width;


      // TabIndex follows the order in which controls were added to Controls above. Every plain
      // Label gets the column width and right alignment first, and the header labels are widened
      // and left-aligned afterwards.
      for (int i = 0; i < this.Controls.Count; ++i)
      {
        if (this.Controls[i] != null)
        {
          this.Controls[i].TabIndex = i;
          //linke Spalten einheitlich breit machen
          if (this.Controls[i].GetType() == typeof(Label))
          {
            (this.Controls[i] as Label).Width = c_LbClm1Width;
            (this.Controls[i] as Label).TextAlign = System.Drawing.ContentAlignment.BottomRight;
          }
        }
      }

      m_LbTcs.Width = c_BigLbWidth;
      m_LbCpSel.Width = c_BigLbWidth;
      m_LbTs.Width = c_BigLbWidth;
      this.m_LbCpSel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.m_LbTcs.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.m_LbState.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.m_LbStateText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      m_LbState.Width = 90;
      this.m_LbTs.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      m_LbTsUser.Width = c_LbClm1Width;
      m_LbTsPw.Width = c_LbClm1Width;

      m_BtnCancel.Width = c_BtnWidth;
      m_BtnConnect.Width = c_BtnWidth;


      m_LbTcs.Location = new System.Drawing.Point(c_BigLbLeft, c_FirstLbTop);
      // Each row is placed from the Bottom of the row above, so changing a label height moves
      // every row below it.
      this.m_RbOnPc.Location = new System.Drawing.Point(c_LbClm1Left, m_LbTcs.Bottom + c_HeadLnToLb);
      this.m_RbExtern.Location = new System.Drawing.Point(c_LbClm1Left, m_RbOnPc.Bottom + c_LbToLb);
      m_LbTcsIntIp.Location = new System.Drawing.Point(c_LbClm1Left, m_RbExtern.Bottom + c_LbToLb);
      m_LbTcsPort.Location = new System.Drawing.Point(c_LbClm1Left, m_LbTcsIntIp.Bottom + c_LbToLb);
      m_CkbPw.Location = new System.Drawing.Point(c_LbClm1Left, m_LbTcsPort.Bottom + c_LbToLb);
      
      // The TS header is placed relative to the IP row, which leaves room for the port and
      // password rows in between.
      m_LbTs.Location = new System.Drawing.Point(c_BigLbLeft, m_LbTcsIntIp.Bottom + c_ServerToTs);
      m_LbTsUser.Location = new System.Drawing.Point(c_LbClm1Left, m_LbTs.Bottom + c_HeadLnToLb);
      m_LbTsPw.Location = new System.Drawing.Point(c_LbClm1Left, m_LbTsUser.Bottom + c_LbToLb);
      
      m_LbCpSel.Location = new System.Drawing.Point(c_BigLbLeft, m_LbTsPw.Bottom + c_BlockToHead);
      m_LbCpName.Location = new System.Drawing.Point(c_LbClm1Left, m_LbCpSel.Bottom + c_HeadLnToLb);

      m_LbState.Location = new System.Drawing.Point(c_DefaultSpace, 488);
      m_LbStateText.Location = new System.Drawing.Point(m_LbState.Right + c_DefaultSpace, m_LbState.Bottom - m_LbStateText.Height);
      m_LbStateText.Width = 490;

      // The input column lines up with the Top of its label.
      m_CmbCpSel.Location = new System.Drawing.Point(c_TbxClm1Left, m_LbCpName.Top);
      m_CmbTcsSel.Location = new System.Drawing.Point(c_TbxClm1Left, m_LbTcsIntIp.Top);
      m_TbxTcsPort.Location = new System.Drawing.Point(c_TbxClm1Left, m_LbTcsPort.Top);
      m_TbxTcsPw.Location = new System.Drawing.Point(c_TbxClm1Left, m_CkbPw.Top); 
      m_TbxTsUser.Location = new System.Drawing.Point(c_TbxClm1Left, m_LbTsUser.Top);
      m_TbxTsPw.Location = new System.Drawing.Point(c_TbxClm1Left, m_LbTsPw.Top);

      m_PbTsConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize; 
      m_PbTcm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

      m_PbTcm.Image = GetImage("TCSB");
      m_PbTsConnect.Image = GetImage("ICO_PE_TS_ConnectDialogTCSb");
      m_PbTsConnect.BackColor = System.Drawing.Color.Transparent;
      m_PbTsConnect.Location = new System.Drawing.Point(6 + m_PbTcm.Size.Width + c_DefaultSpace, c_DefaultSpace);

      m_BtnCancel.Location = new System.Drawing.Point(this.Right - 12 - m_BtnCancel.Width, this.Bottom - 12 - m_BtnCancel.Height);
      m_BtnConnect.Location = new System.Drawing.Point(m_BtnCancel.Left - c_DefaultSpace - m_BtnConnect.Width, m_BtnCancel.Top);
      m_BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      m_BtnConnect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      
      m_LbCpSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      m_LbTcs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      m_LbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      m_LbTs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      
      m_CmbCpSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      // The CP list only allows choosing an entry, while the server field also accepts a typed
      // address.
      m_CmbTcsSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown; 
      
      // The TS user and TS password are limited to 20 characters, and the TCS password to 30.
      m_TbxTcsPw.MaxLength = 30;
      m_TbxTsUser.MaxLength = 20;
      m_TbxTsPw.PasswordChar = '*';
      m_TbxTsPw.MaxLength = 20;
      m_TbxTcsPw.PasswordChar = '*';

      m_TbxTcsPort.InputMode = Siemens.Automation.UI.Controls.InputMode.Positive;
      m_TbxTcsPort.Maximum = ulong.MaxValue;
      m_TbxTcsPort.Minimum = 0m;
      m_TbxTcsPort.NumericOnly = true;
      m_TbxTcsPort.DecimalPlaces = 0;
      m_TbxTcsPort.ShouldValidateValue = true;

      m_TbxTcsPort.Leave += new System.EventHandler(this.m_TbxTcsPort_Leave);
      m_TbxTcsPort.Enter += new System.EventHandler(this.m_TbxTcsPort_Enter);
      m_TbxTsPw.Leave += new System.EventHandler(m_TbxTsPw_Leave);
      //Event-Handler für OnLoad und OnClosing
      this.Load += new System.EventHandler(this.OnlineDialog_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineDialog_FormClosing);

      m_cnBtnState = Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.OnlineDialog.CnBtnState.disconnected;

      //Event-Handler für die Aktions-Buttons 
      m_BtnConnect.Click += new System.EventHandler(this.m_BtnConnect_Click);
      m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);

      m_CkbPw.CheckedChanged += new System.EventHandler(m_CkbPw_CheckedChanged);

      //Eventhandler für Auswahl eines Servers in der Serverauswahl 
      m_CmbTcsSel.SelectedIndexChanged += new System.EventHandler(this.m_CmbTcsSel_SelectedIndexChanged);
      m_CmbCpSel.SelectedIndexChanged += new System.EventHandler(this.m_CmbCpSel_SelectedIndexChanged);

      // Eventhandler : Hier geht nur CheckedChanged, da CheckChanged beim programmatischen 
      // Setzen des Haupthäkchens nicht gefeuert wird
      m_RbOnPc.CheckedChanged += new System.EventHandler(m_RbOnPc_CheckedChanged);

      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #region Dialog_EventHandler

    private void OnlineDialog_Load(object sender, System.EventArgs e)
    {
      m_LbCpSel.Text = GetString("LbCpSel");
      m_LbCpName.Text = GetString("LbCpName") + ":";
      m_LbTcs.Text = GetString("LbTcs");
      m_LbTcsIntIp.Text = GetString("LbTcsIntIp")+ ":";
      m_LbTcsPort.Text = GetString("LbTcsPort") + ":";
      m_LbState.Text = GetString("LbState");
      m_LbStateText.Text = GetString("LbStateText");
      m_LbTs.Text = GetString("LbTs");
      m_LbTsUser.Text = GetString("LbTsUser") + ":";
      m_LbTsPw.Text = GetString("LbTsPw") + ":";

      m_BtnConnect.Text = GetString("BtnConnect");
      m_BtnCancel.Text = GetString("BtnCancel");

      m_RbOnPc.Text = GetString("RbOnPc");
      m_RbExtern.Text = GetString("RbExtern");

      m_CkbPw.Text = GetString("CkbPw") + ":";

      m_RbOnPc.Tag = new OnlDlgToolTipInfo(GetString("RbOnPc"), "15154"); // help-id
      // The second argument is the help id resolved in OnToolTipInfoRequested.
      m_RbExtern.Tag = new OnlDlgToolTipInfo(GetString("RbExtern"), "15155"); // help-id
      m_CmbTcsSel.Tag = new OnlDlgToolTipInfo(GetString("LbTcsIntIp"), "15151");
      m_TbxTcsPort.Tag = new OnlDlgToolTipInfo(GetString("LbTcsPort"), "15152"); // help-id
      m_TbxTcsPw.Tag = new OnlDlgToolTipInfo(GetString("CkbPw"), "15153"); // help-id
      m_TbxTsUser.Tag = new OnlDlgToolTipInfo(GetString("LbTsUser"), "15156"); // help-id
      m_TbxTsPw.Tag = new OnlDlgToolTipInfo(GetString("LbTsPw"), "15157"); // help-id
      m_CmbCpSel.Tag = new OnlDlgToolTipInfo(GetString("LbCpName"), "15150"); // help-id
      m_BtnConnect.Tag = new OnlDlgToolTipInfo(GetString("BtnConnect"), "15159"); // help-id
      

      m_CmbCpSel.Items.AddRange(m_ProjectData.GetCpNames());
      if (m_CmbCpSel.Items.Count > 0)
      {
        m_CmbCpSel.SelectedIndex = 0;
        if (m_CmbCpSel.Items.Count == 1)
        {
          m_CmbCpSel.Enabled = false;
          m_LbCpSel.Enabled = false;
          m_LbCpName.Enabled = false;
        }
      }
      m_Settings = GetSetting();
      m_SettingIndex = -1;
      string project = GetProjectName();
      string cpu = GetCpuName();
      // Only version "V1.0" is read. Any other content resets m_Settings to null, so the next save
      // replaces the whole stored list with a fresh one.
      if (m_Settings != null && m_Settings.Version == "V1.0" && m_Settings.Data != null)
      {
        // The loop does not stop at the first hit. If several entries match the project and CPU
        // name, the last one supplies the values and m_SettingIndex.
        for (int i = 0; i < m_Settings.Data.Count; i++)
        { //only if project name and CPU-ID is the same as last time
          if (m_Settings.Data[i].ProjectName == project && m_Settings.Data[i].CpuId == cpu)
          {
            // The CP list must already be filled so CpIndex can be range-checked. A stored index
            // is ignored when the combo box holds only one CP and is disabled. Setting
            // SelectedIndex triggers m_CmbCpSel_SelectedIndexChanged, which refills the server
            // list before the stored server address is applied below.
            if (m_CmbCpSel.Enabled && m_Settings.Data[i].CpIndex >= 0 && m_Settings.Data[i].CpIndex < m_CmbCpSel.Items.Count)
            {
              m_CmbCpSel.SelectedIndex = m_Settings.Data[i].CpIndex;
            }
            m_TbxTsUser.Text = m_Settings.Data[i].TsUserName;
            if (m_Settings.Data[i].TcsIntIp != null)
            {
              // The stored address and port are applied after the server list was refilled, so
              // they override the port the selection handler may have written.
              m_CmbTcsSel.Text = m_Settings.Data[i].TcsIntIp;
              m_TbxTcsPort.Text = m_Settings.Data[i].TcsPort;
            }
            else
            {
              if (m_CmbTcsSel.Items.Count > 0)
              {
                m_CmbTcsSel.SelectedIndex = 0;
              }
            }
            if (m_Settings.Data[i].ModeIndex == 0)
            {
              m_RbOnPc.Checked = true;
            }
            else
            {
              m_RbExtern.Checked = true;
            }
            m_CkbPw.Checked = m_Settings.Data[i].TcsPwChecked;
            m_TbxTcsPw.Text = UnprotectPassword(m_Settings.Data[i].TcsPw);

            m_SettingIndex = i;
          }
        }
      }
      else
      {
        m_Settings = null;
      }

      // An empty or zero port falls back to 55097, the same default used when the registry value
      // cannot be read.
      if (m_TbxTcsPort.Text == string.Empty || m_TbxTcsPort.Text == "0")
      {
        m_TbxTcsPort.Text = "55097";
      }

      m_ControlsDisabled = false;
      m_DialogAlive = true;

      // The delegate is kept in a field because the native side holds only an unmanaged pointer to
      // it. A delegate referenced from nowhere else could be garbage-collected while s7ogprs.dll
      // still calls it.
      m_TsStatusDelegate = InvokeOnTsConnectStatusChanged;
      // The callback is registered only after m_DialogAlive is set, because
      // InvokeOnTsConnectStatusChanged drops calls while it is false. The current status is then
      // read once so the label is correct before any callback arrives.
      SetTsConnectStatusCallback(m_TsStatusDelegate);
      OnTsConnectStatusChanged(GetTsConnectStatus());
      // Both handlers are called directly to bring the enabled state in line with the restored
      // checkbox and radio button values.
      m_CkbPw_CheckedChanged(null, null);
      m_RbOnPc_CheckedChanged(null, null);
    }

    void OnlineDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      m_DialogAlive = false;
      // Unregistering here keeps the native library from calling into a form that is closing.
      SetTsConnectStatusCallback(null);
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (disposing)
      {
        foreach (System.ComponentModel.Component control in Controls)
        {
          if (control != null)
          {
            control.Dispose();
          }
        }
      }
    }
    /// <summary>
    /// Returns null when there is no service, no stored value, empty bytes, a null value
    /// (ArgumentNullException from MemoryStream) or a failed deserialization. Callers treat null as
    /// "no history".
    /// </summary>
    private TsSettings GetSetting()
    {
      if (m_SettingsService == null) { return null; }
      if (m_SettingsService.SettingExists("Hwcn/BusinessLogicNcm/TsGprs/TsValues"))
      {
        try
        {
          System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
          // The binder affects only reading. SetSetting serializes without it.
          serializer.Binder = new TsSettingsBinder();
          System.IO.MemoryStream memStream = new System.IO.MemoryStream(m_SettingsService.GetValue<byte[]>("Hwcn/BusinessLogicNcm/TsGprs/TsValues"));
          if (memStream != null && memStream.Length > 0)
          {
            return (TsSettings)serializer.Deserialize(memStream);
          }
          else 
          {
            return null;
          }
        }
        catch (System.Runtime.Serialization.SerializationException)
        {
          return null;
        }
        catch (System.ArgumentNullException)
        {
          return null;
        }
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// DataProtectionScope.CurrentUser means only the same Windows user can decrypt the value. Null
    /// or empty input is returned unchanged. If encryption fails, an empty string is stored, so no
    /// password is kept.
    /// </summary>
    private static string ProtectPassword(string password)
    {
      if (string.IsNullOrEmpty(password)) { return password; }
      try
      {
        byte[] data = System.Text.Encoding.UTF8.GetBytes(password);
        byte[] encrypted = System.Security.Cryptography.ProtectedData.Protect(data, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
        return System.Convert.ToBase64String(encrypted);
      }
      catch (System.Security.Cryptography.CryptographicException)
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Text that is not Base64, or cannot be decrypted for the current user, is returned exactly as
    /// stored rather than raising an error.
    /// </summary>
    private static string UnprotectPassword(string stored)
    {
      if (string.IsNullOrEmpty(stored)) { return stored; }
      try
      {
        byte[] encrypted = System.Convert.FromBase64String(stored);
        byte[] data = System.Security.Cryptography.ProtectedData.Unprotect(encrypted, null, System.Security.Cryptography.DataProtectionScope.CurrentUser);
        return System.Text.Encoding.UTF8.GetString(data);
      }
      catch (System.FormatException)
      {
        return stored;
      }
      catch (System.Security.Cryptography.CryptographicException)
      {
        return stored;
      }
    }

    private bool SetSetting(TsSettings settings)
    {
      if (m_SettingsService == null) { return false; }
      try
      { 
        System.IO.MemoryStream memStream = new System.IO.MemoryStream();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        serializer.Serialize(memStream, settings);
        m_SettingsService.SetValue("Hwcn/BusinessLogicNcm/TsGprs/TsValues", memStream.ToArray());
        return true; 
      }
      catch (Siemens.Automation.CommonServices.SettingsService.SettingsServiceException)
      {
        return false;
      }
    }

    private void SaveSettings()
    {
      //Beim Zuschlagen des Dialogs Daten merken 
      if (m_Settings == null)
      {
        m_Settings = new TsSettings();
        m_Settings.Version = "V1.0";
        m_Settings.Data = new System.Collections.Generic.List<TsSettingData>();
      }
      TsSettingData setting = new TsSettingData();
      setting.ProjectName = GetProjectName();
      setting.CpuId = GetCpuName();
      setting.CpIndex = m_CmbCpSel.SelectedIndex;
      setting.TsUserName = m_TbxTsUser.Text;
      if (m_RbOnPc.Checked)
      {
        setting.ModeIndex = 0;
      }
      else
      {
        setting.ModeIndex = 1;
      }
      setting.TcsIntIp = m_CmbTcsSel.Text;
      setting.TcsPort = m_TbxTcsPort.Text;
      setting.TcsPw = ProtectPassword(m_TbxTcsPw.Text);
      setting.TcsPwChecked = m_CkbPw.Checked;
      setting.LastSaveTime = System.DateTime.Now;
      //Das Setting dranhängen wenn es noch nicht existiert
      if (m_SettingIndex < 0 || m_SettingIndex >= m_Settings.Data.Count)
      { //Zunächst das älteste Setting löschen damit der Eintrag nicht beliebig groß wird
        while (m_Settings.Data.Count >= GprsTsConstants.MaxSettingItems)
        {
          int index = 0;
          System.DateTime oldestTimestamp = m_Settings.Data[0].LastSaveTime;
          for (int i = 0; i < m_Settings.Data.Count; i++)
          {
            if (System.DateTime.Compare(oldestTimestamp, m_Settings.Data[i].LastSaveTime) > 0)
            { index = i; oldestTimestamp = m_Settings.Data[i].LastSaveTime; }
          }
          m_Settings.Data.RemoveAt(index);
        }
        m_Settings.Data.Add(setting);
      }
      else
      {
        m_Settings.Data[m_SettingIndex] = setting;
      }
      // The result of SetSetting is not checked, so a failed write leaves only the in-memory list
      // updated.
      SetSetting(m_Settings);
    }

    private void m_BtnConnect_Click(object sender, System.EventArgs e)
    {
      if (m_ProjectData != null)
      {
        if (m_cnBtnState == CnBtnState.disconnected)
        {
          m_ConnectionError = false;
          //Input- und Rolloutinfos
          string tcmPw;
          if (m_CkbPw.Checked && m_TbxTcsPw.Text != "")
          {
            tcmPw = m_TbxTcsPw.Text;
          }
          else
          {
            // The value is derived from the top 11 bits of CpAddr.
            uint start = (m_ProjectData.CpAddr & 0xffe00000) >> 21;
            tcmPw = "Secret" + start.ToString();
          }
          string tcmIp;
          byte mode;
          ushort port;
          bool portErr = true;
          bool tsPwErr;
          // The TS password needs at least 8 characters, the same rule m_TbxTsPw_Leave applies.
          if (m_TbxTsPw.Text.Length >= 8)
          {
            tsPwErr = false;
          }
          else
          {
            tsPwErr = true;
          }
          if (m_RbOnPc.Checked)
          {
            tcmIp = "127.0.0.1";
            mode = 0;
            try
            {
              // Each OpenSubKey returns null when a key is missing. The next call then throws
              // NullReferenceException, which is caught below and gives port 55097.
              using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Siemens").OpenSubKey("TCS Basic").OpenSubKey("TCM"))
              {
                port = System.Convert.ToUInt16(key.GetValue("IptListenPort", 55097));
              }
            }
            catch (System.ObjectDisposedException)
            {
              port = 55097;
            }
            catch (System.IO.IOException)
            {
              port = 55097;
            }
            catch (System.UnauthorizedAccessException)
            {
              port = 55097;
            }
            catch (System.Security.SecurityException)
            {
              port = 55097;
            }
            catch (System.NullReferenceException)
            {
              port = 55097;
            }
            portErr = false;
          }
          else
          {
            tcmIp = m_CmbTcsSel.Text;
            mode = 1;
            // In external mode the port must parse as a ushort, in the range 0 to 65535. The text
            // box's own maximum is wider, so this check is what enforces the range.
            if (ushort.TryParse(m_TbxTcsPort.Text, out port))
            {
              portErr = false;
            }
          }

          if (!portErr)
          {
            if (!tsPwErr)
            {
              m_LastSmsNr = m_ProjectData.WakeUpPhoneNo;
              // The CPU id passed is CpAddr with the low byte cleared. For example, 0x0A0B0C0D
              // becomes 0x0A0B0C00. The TS password length fits in a byte because the box is
              // limited to 20 characters. m_LastSmsNr holds the phone number of this attempt so an
              // SmsFailed status can name it.
              TsConnect(mode, tcmIp, port, tcmPw, m_ProjectData.CpAddr, m_ProjectData.CpTcmPw, m_TbxTsUser.Text, m_TbxTsPw.Text, (byte)m_TbxTsPw.Text.Length, m_ProjectData.WakeUpPhoneNo, m_ProjectData.CpAddr & 0xffffff00);
              DisableControls();
            }
            else
            {
              Siemens.Automation.UI.Controls.RolloutInfo ri = null;
              m_TbxTsPw.BackColor = System.Drawing.Color.LightPink;
              m_TbxTsPw.Focus();
              Siemens.Automation.UI.Controls.ErrorProvider.SetErrorInfo(m_TbxTsPw, ri);
              if (m_RolloutTip != null)
              {
                m_RolloutTip.SetRolloutTip(m_TbxTsPw, ri);
                m_RolloutTip.Show(m_TbxTsPw, ri);
              }
            }
          }
          else
          {
            // portErr can only still be true in external mode, so this branch marks the port box.
            if (mode == 1)
            {
              Siemens.Automation.UI.Controls.RolloutInfo ri = null;
              m_TbxTcsPort.BackColor = System.Drawing.Color.LightPink;
              m_TbxTcsPort.Focus();
              Siemens.Automation.UI.Controls.ErrorProvider.SetErrorInfo(m_TbxTcsPort, ri);
              if (m_RolloutTip != null)
              {
                m_RolloutTip.SetRolloutTip(m_TbxTcsPort, ri);
                m_RolloutTip.Show(m_TbxTcsPort, ri);
              }
            }
          }
        }
        else
        {
          // Controls are unlocked before the abort is sent.
          EnableControls();
          TsConnectAbort();
        }
      }
    }

    private void m_BtnCancel_Click(object sender, System.EventArgs e)
    {
      // Der Dialog wird als schlichtes WindowsForm aktiviert. Die normale .NET -
      // close()-Mechanismen funktionieren nur wenn der Dialog als Dialog aktiviert wird.
      Close();
    }

    private void m_TbxTcsPort_Enter(object sender, System.EventArgs e)
    {
      if (m_RolloutTip != null && !m_RolloutTip.IsDisplayed)
      {
        Siemens.Automation.UI.Controls.RolloutInfo ri = new Siemens.Automation.UI.Controls.RolloutInfo(GetString("ValueRangeUshort"), Siemens.Automation.Basics.DataBinding.ErrorState.Information);
        m_RolloutTip.SetRolloutTip(m_TbxTcsPort, ri);
        m_RolloutTip.Show(m_TbxTcsPort, ri);
        ushort temp;
        // The current text is remembered as the fallback only if it parses as a port.
        if (ushort.TryParse(m_TbxTcsPort.Text, out temp))
        {
          m_OldPortText = m_TbxTcsPort.Text;
          m_FirstPortError = false;
        }
      }
    }


    /// <summary>
    /// The port box uses two steps. The first invalid exit shows a warning and keeps the text. A
    /// second invalid exit in a row restores the last valid text captured on Enter, clears the
    /// marking and puts the focus back.
    /// </summary>
    private void m_TbxTcsPort_Leave(object sender, System.EventArgs e)
    {
      Siemens.Automation.UI.Controls.RolloutInfo rollOutInfo = null;
      ushort temp;
      if (ushort.TryParse(m_TbxTcsPort.Text, out temp))
      {
        rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(string.Empty, Siemens.Automation.Basics.DataBinding.ErrorState.None);
        m_TbxTcsPort.BackColor = System.Drawing.Color.Empty;
        m_FirstPortError = false;
      }
      else
      {
        m_TbxTcsPort.BackColor = System.Drawing.Color.LightPink;
        Siemens.Automation.UI.Controls.ErrorProvider.SetErrorInfo(m_TbxTcsPort, rollOutInfo);
        if (!m_FirstPortError)
        {
          m_FirstPortError = true;
          rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(GetString("ConversionError"), Siemens.Automation.Basics.DataBinding.ErrorState.Warning);
        }
        else
        {
          m_TbxTcsPort.Text = m_OldPortText;
          m_FirstPortError = false;
          rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(string.Empty, Siemens.Automation.Basics.DataBinding.ErrorState.None);
          m_TbxTcsPort.BackColor = System.Drawing.Color.Empty;
          m_TbxTcsPort.Focus();
        }
      }
      if (m_RolloutTip != null)
      {
        m_RolloutTip.SetRolloutTip(m_TbxTcsPort, rollOutInfo);
        m_RolloutTip.Show(m_TbxTcsPort, rollOutInfo);
      }
    }


    /// <summary>
    /// This follows the same two-step pattern as the port box, but the short password text is never
    /// replaced. The second exit only clears the marking and refocuses.
    /// </summary>
    private void m_TbxTsPw_Leave(object sender, System.EventArgs e)
    {
      Siemens.Automation.UI.Controls.RolloutInfo rollOutInfo = null;
      if (m_TbxTsPw.Text.Length >= 8)
      {
        rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(string.Empty, Siemens.Automation.Basics.DataBinding.ErrorState.None);
        m_TbxTsPw.BackColor = System.Drawing.Color.Empty;
        m_FirstTsPwError = false;
      }
      else
      {
        m_TbxTsPw.BackColor = System.Drawing.Color.LightPink;
        Siemens.Automation.UI.Controls.ErrorProvider.SetErrorInfo(m_TbxTsPw, rollOutInfo);
        if (!m_FirstTsPwError)
        {
          m_FirstTsPwError = true;
          rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(GetString("TextLenToShort"), Siemens.Automation.Basics.DataBinding.ErrorState.Warning);
        }
        else
        {
          m_FirstTsPwError = false;
          rollOutInfo = new Siemens.Automation.UI.Controls.RolloutInfo(string.Empty, Siemens.Automation.Basics.DataBinding.ErrorState.None);
          m_TbxTsPw.BackColor = System.Drawing.Color.Empty;
          m_TbxTsPw.Focus();
        }
      }
      if (m_RolloutTip != null)
      {
        m_RolloutTip.SetRolloutTip(m_TbxTsPw, rollOutInfo);
        m_RolloutTip.Show(m_TbxTsPw, rollOutInfo);
      }
    }

    private void m_CmbTcsSel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_ProjectData != null &&
          m_ProjectData.TcsInfos != null &&
          m_CmbTcsSel.SelectedIndex >= 0 &&
          m_CmbTcsSel.SelectedIndex < m_ProjectData.TcsInfos.Count)
      {
        // The combo box index equals the TcsInfos index only because
        // m_CmbCpSel_SelectedIndexChanged fills the list from TcsInfos in the same order.
        m_TbxTcsPort.Text = m_ProjectData.TcsInfos[m_CmbTcsSel.SelectedIndex].Port.ToString();
      }
    }


    private void m_CmbCpSel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (m_ProjectData != null)
      {
        // SetCurCp must run before TcsInfos is read, so the server list belongs to the newly
        // selected CP.
        m_ProjectData.SetCurCp(m_CmbCpSel.SelectedIndex);

        m_CmbTcsSel.Items.Clear();
        if (m_ProjectData.TcsInfos != null)
        {
          m_CmbTcsSel.Items.AddRange(m_ProjectData.TcsInfos.ToArray());
        }
      }
    }

    private void m_CkbPw_CheckedChanged(object sender, System.EventArgs e)
    {
      // While a connection is in progress the password box stays disabled, whatever the checkbox
      // state.
      if (m_ControlsDisabled)
      {
        m_TbxTcsPw.Enabled = false;
        return;
      }
      m_TbxTcsPw.Enabled = m_CkbPw.Checked;
    }


    /// <summary>
    /// Only m_RbOnPc raises this handler. It also fires when m_RbExtern becomes checked, because
    /// the radio buttons share a container. When neither is checked, as on first load, the local
    /// mode is forced.
    /// </summary>
    private void m_RbOnPc_CheckedChanged(object sender, System.EventArgs e)
    {
      if (m_RbExtern.Checked)
      {
        if (m_ControlsDisabled)
        {
          m_CmbTcsSel.Enabled = false;
          m_LbTcsIntIp.Enabled = false;
          m_LbTcsPort.Enabled = false;
          m_TbxTcsPort.Enabled = false;
        }
        else
        {
          m_CmbTcsSel.Enabled = true;
          m_LbTcsIntIp.Enabled = true;
          m_LbTcsPort.Enabled = true;
          m_TbxTcsPort.Enabled = true;
        }
        m_PbTcm.Location = new System.Drawing.Point(m_PbTsConnect.Location.X + 22 - m_PbTcm.Width, m_PbTsConnect.Location.Y + 200 + (40 - m_PbTcm.Height) / 2);
      }
      else
      {
        // This keeps exactly one mode selected.
        m_RbOnPc.Checked = true;

        m_CmbTcsSel.Enabled = false;
        m_LbTcsIntIp.Enabled = false;
        m_LbTcsPort.Enabled = false;
        m_TbxTcsPort.Enabled = false;

        m_PbTcm.Location = new System.Drawing.Point(m_PbTsConnect.Location.X + 48 - m_PbTcm.Width, m_PbTsConnect.Location.Y + 16 + (64 - m_PbTcm.Height) / 2);
      }
    }


    /// <summary>
    /// Does nothing unless the controls are currently locked.
    /// </summary>
    private void EnableControls()
    {
      if (m_ControlsDisabled)
      {
        m_CmbTcsSel.Enabled = true;
        m_TbxTcsPw.Enabled = m_CkbPw.Checked;
        m_TbxTsUser.Enabled = true;
        m_TbxTsPw.Enabled = true;
        m_CkbPw.Enabled = true;
        m_RbOnPc.Enabled = true;
        m_RbExtern.Enabled = true;

        // A single CP stays disabled, matching the state set in OnlineDialog_Load.
        if (m_CmbCpSel.Items.Count != 1)
        {
          m_CmbCpSel.Enabled = true;
        }

        m_BtnConnect.Text = GetString("btnConnectCon");
        m_cnBtnState = CnBtnState.disconnected;
        m_ControlsDisabled = false;
        // This runs after m_ControlsDisabled has been cleared. The mode-dependent server controls,
        // including the port box, are enabled only through this handler.
        m_RbOnPc_CheckedChanged(null, null);
      }
    }

    private void DisableControls()
    {
      // Status callbacks call this repeatedly, so the guard makes repeat calls do nothing.
      if (!m_ControlsDisabled)
      {
        m_CmbCpSel.Enabled = false;
        m_CmbTcsSel.Enabled = false;
        m_TbxTcsPort.Enabled = false;
        m_TbxTcsPw.Enabled = false;
        m_TbxTsUser.Enabled = false;
        m_TbxTsPw.Enabled = false;
        m_RbOnPc.Enabled = false;
        m_RbExtern.Enabled = false;
        m_CkbPw.Enabled = false;

        m_BtnConnect.Text = GetString("btnConnectDiscon");
        m_cnBtnState = CnBtnState.connected;
        m_ControlsDisabled = true;
      }
    }

    /// <summary>
    /// The native library calls back through this delegate, so BeginInvoke moves the status update
    /// onto the dialog's UI thread. m_DialogAlive stops further posts once FormClosing has run.
    /// </summary>
    private void InvokeOnTsConnectStatusChanged(TsConStat status)
    {
        if (m_DialogAlive) { BeginInvoke(new TsStatusDelegate(OnTsConnectStatusChanged), status); }
    }

    /// <summary>
    /// Runs on the UI thread, either posted from the native callback or called directly during
    /// load.
    /// </summary>
    private void OnTsConnectStatusChanged(TsConStat status)
    {
      if (m_DialogAlive)
      {
        // Any status at or beyond TcmNotCon counts as a failure. The error text is shown, and
        // m_ConnectionError is latched so later progress statuses do not overwrite it. The latch
        // is cleared only by the next Connect click.
        if (status >= TsConStat.TcmNotCon)
        {
          m_LbStateText.Text = GetStatusText(status);
          m_ConnectionError = true;
          EnableControls();
          TsConnectAbort();
        }
        if (!m_ConnectionError)
        {
          m_LbStateText.Text = GetStatusText(status);
        }
        // The dialog saves and closes only on a transition into Connected from TsLogin or
        // WaitForStat. m_OldConStat still holds the previous status here because it is updated
        // last.
        if (m_OldConStat == TsConStat.TsLogin || m_OldConStat == TsConStat.WaitForStat)
        {
          if (status == TsConStat.Connected)
          {
            SaveSettings();
            Close();
          }
        }
        if (status == TsConStat.NotConnected)
        {
          EnableControls();
        }
        else
        {
          DisableControls();
        }
        // This must stay the final step, so that the transition check above compares against the
        // previous status.
        m_OldConStat = status;
      }
    }

    /// <summary>
    /// The same transform is applied when saving and when loading, so stored project names still
    /// compare equal. For example, "A/B" becomes "A(057)B".
    /// </summary>
    private static string RemoveIllegalCharacters(string name)
    {
      string newName = name.Replace("/", "(057)");
      newName = newName.Replace("\\", "(134)");
      return newName;
    }

    private void OnToolTipInfoRequested(object sender, System.EventArgs e)
    {
      System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
      Siemens.Automation.UI.Controls.ToolTipInfoEventArgs tipInfo = e as Siemens.Automation.UI.Controls.ToolTipInfoEventArgs;
      // Only controls whose Tag is exactly OnlDlgToolTipInfo get custom text. Help text is
      // attached only when the help id resolves.
      if (control == null || tipInfo == null || control.Tag == null || control.Tag.GetType() != typeof(OnlDlgToolTipInfo))
      {
        return;
      }
      OnlDlgToolTipInfo helpInfo = control.Tag as OnlDlgToolTipInfo;
      if (!string.IsNullOrEmpty(helpInfo.ToolTipText))
      {
        tipInfo.ToolTipText = helpInfo.ToolTipText;
        System.Collections.Generic.Dictionary<string, System.IO.Stream> imageStreams;
        string cascadeText;
        // The help id is appended to a fixed topic prefix before it is resolved.
        if (!string.IsNullOrEmpty(helpInfo.HelpId) && m_TipInfoProvider.Resolve("oh-hlp:CTHSP003001/" + helpInfo.HelpId, null, out cascadeText, out imageStreams))
        {
          tipInfo.CascadeText = cascadeText;
        }
      }
    }

    /// <summary>
    /// Gets the entered project name if project is available. Name is stripped from characters 
    /// that are not allowed in KeyNames in registry.
    /// </summary>
    /// <returns>
    /// project name as string
    /// </returns>
    private string GetProjectName()
    {
      string projectName = string.Empty;
      if (m_Target != null)
      {
        Siemens.Automation.ObjectFrame.ICoreObject coreObj = Siemens.Simatic.HwConfiguration.Basics.Utilities.NavigationUtilities.GetProject(m_Target).CoreObject;
        if (coreObj != null)
        {
          Siemens.Automation.ObjectFrame.ICoreAttributes coreAttrib = coreObj.GetAttributeSet(typeof(Siemens.Automation.ObjectFrame.ICoreAttributes)) as Siemens.Automation.ObjectFrame.ICoreAttributes;
          projectName = RemoveIllegalCharacters(coreAttrib.Name);
        }
      }
      return projectName;
    }

    /// <summary>
    /// Together with the project name, this name forms the key that decides which stored entry
    /// belongs to this dialog.
    /// </summary>
    private string GetCpuName()
    {
      string cpuName = string.Empty;
      if (m_Target != null)
      {
        cpuName = Siemens.Simatic.HwConfiguration.Basics.Utilities.AttributeUtilities.GetName(m_Target);
      }
      return cpuName;
    }

    private string GetStatusText(TsConStat status)
    {
      switch(status)
      {
        case TsConStat.NotConnected:
          return GetString("TsConStatNotConnected");
        case TsConStat.ConToTcm:
          return GetString("TsConStatConToTcm");
        case TsConStat.WaitForStat:
          return GetString("TsConStatWaitForStat");
        case TsConStat.TsLogin:
          return GetString("TsConStatTsLogin");
        case TsConStat.Connected:
          return GetString("TsConStatConnected");
        case TsConStat.TcmNotCon:
          return GetString("TsConStatTcmNotCon");
        case TsConStat.WrongTcmLogin:
          return GetString("TsConStatWrongTcmLogin");
        case TsConStat.NoStation:
          return GetString("TsConStatNoStation");
        case TsConStat.WrongTsLogin:
          return GetString("TsConStatWrongTsLogin");
        case TsConStat.NoFreeUser:
          return GetString("TsConStatNoFreeUser");
        case TsConStat.InternalError:
          return GetString("TsConStatInternalError");
        case TsConStat.DstStationUnknown:
          return GetString("TsConStatDstStationUnknown");
        case TsConStat.NoResource:
          return GetString("TsConStatNoResource");
        case TsConStat.SmsFailed:
          // SmsFailed is formatted with the phone number of the last connect attempt. Unknown
          // values fall back to the internal-error text.
          return GetString("TsConStatSmsFailed", m_LastSmsNr);
        default:
          return GetString("TsConStatInternalError");
      }
    }

    System.Drawing.Image GetImage(string resText)
    {
      if (m_Rm != null)
      {
        return (System.Drawing.Image)(m_Rm.GetObject(resText));
      }
      return null;
    }


    string GetString(string resText)
    {
      return new MultiLanguageString(resText, typeof(ResourceTsGprsDlg)).ToString();
    }

    /// <summary>
    /// The parameters are passed to the resource string for formatting.
    /// </summary>
    string GetString(string resText, params object[] param)
    {
      return new MultiLanguageString(resText, typeof(ResourceTsGprsDlg), param).ToString();
    }
    #endregion
  }
}
