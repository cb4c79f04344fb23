/*
 * Exercises the GPRS TeleService DLC and the address info DLC against the station.xml model
 * through one shared working context. It also drives the GPRS dialog through its command. The
 * dialog is open while the command's Execute runs, so the helper Execute polls
 * Application.OpenForms with Windows Forms timers, which tick on the message loop of the test
 * thread. It acts on the open dialog and reads the dialog's private controls by reflection. Tests
 * that must not see dialog settings stored by earlier runs load the station under a fresh project
 * name. All tests share static state, and the assembly runs them one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts;
using Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs;
using Xunit;

public class GprsTests
{
    // One host for all tests: the device library is initialised once per process with the
    // state delegate of the first GPRS extension, which must stay alive.
    static readonly IWorkingContext Host = new WorkingContext();
    /// <summary>
    /// Loaded once, relative to the working directory. Tests that need a different tree build their
    /// own model with TempStation, so this one is never changed.
    /// </summary>
    static readonly StationModel Station = StationModel.Load("station.xml");

    static IServiceProvider ServiceDlc
    {
        // The tests cast the loaded object both to IServiceProvider and to ITsGprsExtension. State
        // set through one cast is expected to be seen through objects obtained from the other.
        get { return (IServiceProvider)Host.DlcManager.Load(GprsTsConstants.TsGprsDlc); }
    }

    static IAddressInfoExtension AddressInfo
    {
        get { return (IAddressInfoExtension)Host.DlcManager.Load(Program.AddressInfoDlc); }
    }

    static StationModel TempStation(string xml)
    {
        // Each call writes to a new temp file and loads a separate model, whose ids start again at
        // 1.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, xml);
        return StationModel.Load(path);
    }

    /// <summary>CPU_1 of the sample station in a project of its own, so that no stored dialog settings apply.</summary>
    static ICoreObject CpuOfNewProject()
    {
        // The replacement works on the raw file text, so every occurrence of that word changes,
        // not only the project name. A new GUID per call means two calls give two different
        // projects.
        return TempStation(File.ReadAllText("station.xml").Replace("Waterworks", "Project " + Guid.NewGuid())).Find("CPU_1");
    }

    static string Name(ICoreObject item)
    {
        // In the stub model the object returns itself for ICoreAttributes, so this is the XML name
        // attribute.
        return ((ICoreAttributes)item.GetAttributeSet(typeof(ICoreAttributes))).Name;
    }

    [Fact]
    public void BoardScan_FindsGprsBoardByLastIdPartOnly()
    {
        IOamBoardExtensionProvider provider = (IOamBoardExtensionProvider)ServiceDlc.GetService(typeof(IOamBoardExtensionProvider));

        // The full id and its last dotted part alone must both find the same board instance. Ids
        // whose last part differs find nothing, even "Oam.TeleServiceGprsBoard.Ethernet", which
        // contains the board name in the middle.
        IOamBoardExtension board = provider.ScanBoardExtensions("Oam.Board.TeleServiceGprsBoard").Single();
        Assert.Equal("GPRS TeleService board", board.Name);
        Assert.Equal("TeleServiceGprsBoard", board.BoardType);
        Assert.Same(board, provider.ScanBoardExtensions("TeleServiceGprsBoard").Single());
        Assert.Empty(provider.ScanBoardExtensions("Oam.Board.Ethernet"));
        Assert.Empty(provider.ScanBoardExtensions("Oam.TeleServiceGprsBoard.Ethernet"));
        Assert.Null(ServiceDlc.GetService(typeof(IOamLocalBoard)));
    }

    [Fact]
    public void ConfigurationState_SetThroughExtension_RaisesStateChangedAndReadsBack()
    {
        IOamConfigurationExtensionProvider provider = (IOamConfigurationExtensionProvider)ServiceDlc.GetService(typeof(IOamConfigurationExtensionProvider));
        IOamConfigurationExtension configuration = provider.ScanConfigurationExtensions("Oam.Config.TeleServiceGprsConfiguration", null).Single();
        Assert.Equal("GPRS TeleService", configuration.DisplayName);
        // A board id passed to the configuration scan yields no configuration, so the scan does
        // not match on the shared prefix alone.
        Assert.Empty(provider.ScanConfigurationExtensions("Oam.Config.TeleServiceGprsBoard", null));
        List<OamConfigurationState> changes = new List<OamConfigurationState>();
        ((IOamConfigurationStateExtension)configuration).StateChanged += (sender, state) => changes.Add(state);
        ITsGprsExtension extension = (ITsGprsExtension)ServiceDlc;

        // The state changes twice, by two routes: once through the function and once through the
        // property setter. The expected "Ready,Unknown" shows that each route raises StateChanged
        // on the configuration extension, in call order.
        extension.TsGprsConfigurationStateFunction(OamConfigurationState.Ready);
        Assert.Equal(OamConfigurationState.Ready, extension.TsGprsConfigurationState);
        Assert.Equal(OamConfigurationState.Ready, configuration.State);
        extension.TsGprsConfigurationState = OamConfigurationState.Unknown;

        Assert.Equal("Ready,Unknown", string.Join(",", changes));
    }

    [Fact]
    public void GprsCps_AreCpsWithFeatureBit2_NullOutsideStation()
    {
        ITsGprsExtension extension = (ITsGprsExtension)ServiceDlc;

        // Starting from the CPU or from its station gives the same two CPs, in document order. A
        // subnet node gives null, while a null device gives an empty list, so the two cases
        // differ.
        Assert.Equal(new[] { "CP_GPRS_1", "CP_GPRS_2" }, extension.GetAvailableGprsCps(Station.Find("CPU_1")).Select(Name));
        Assert.Equal(new[] { "CP_GPRS_1", "CP_GPRS_2" }, extension.GetAvailableGprsCps(Station.Find("Station_1")).Select(Name));
        Assert.Null(extension.GetAvailableGprsCps(Station.Find("Node_1")));
        Assert.Empty(extension.GetAvailableGprsCps(null));
    }

    [Fact]
    public void ConnectionPoints_OnePerGprsCpWithCpuAddress_NoneForOtherObjects()
    {
        // Gives one point per GPRS CP, in document order. Each point carries the CP's own address
        // string but an OMS address holding the CPU's IP and subnet mask.
        IList<IConnectionPoint> points = AddressInfo.GetConnectionPoints(Station.Find("CPU_1"), "GprsTs", null);

        Assert.Equal(new[] { "12345678", "ABCDEF01" }, points.Select(point => point.ActualAdressString));
        Assert.All(points, point => Assert.Equal("192.168.10.20", AddressInfo.GetAddressString(point.Address)));
        Assert.Equal("255.255.255.0", ((IOamInternetProtocolAddress)((IOMSAddress)points[0].Address).RemoteStationAddress).LocalIpv4SubnetMask.ToString());
        // DeviceName is the CPU while DeviceType and ID come from the CP, so a point mixes data of
        // both objects.
        Assert.Equal("CPU_1", points[0].DeviceName);
        Assert.Equal("CP 1242-7 GPRS", points[0].DeviceType);
        Assert.Equal(Station.Find("CP_GPRS_1").Id, points[0].ID);
        // The station object itself is not treated as a device here, unlike in
        // GetAvailableGprsCps, where it finds the CPs.
        Assert.Empty(AddressInfo.GetConnectionPoints(Station.Find("Station_1"), "GprsTs", null));
        Assert.Empty(AddressInfo.GetConnectionPoints(null, "GprsTs", null));
    }

    [Fact]
    public void AddressFromCustomData_IsNodeAddress_WithoutIpWhenNoNode()
    {
        // With no custom data and no configuration, the address still resolves to the CPU's IP.
        // The type string "Oms" matches the family name of the session's address.
        IOamAddress address = AddressInfo.CreateAddressFromCustomData(Station.Find("CPU_1"), "GprsTs", null, null);
        Assert.Equal("192.168.10.20", AddressInfo.GetAddressString(address));
        Assert.Equal("Oms", AddressInfo.GetAddressTypeString(address));
        Assert.Empty(AddressInfo.GetRoutingPaths(Station.Find("CPU_1"), "GprsTs", null, null));
        Assert.False(AddressInfo.SupportsSubnetRouting);

        // A CPU with no subnet node below its station gives an address whose string is null rather
        // than empty. A freshly built address behaves the same way.
        StationModel shallow = TempStation("<object type='DeviceData' name='S'><object type='S7ControllerTargetData' name='CPU'/></object>");
        Assert.Null(AddressInfo.GetAddressString(AddressInfo.CreateAddressFromCustomData(shallow.Find("CPU"), "GprsTs", null, null)));
        Assert.Null(AddressInfo.GetAddressString(new GprsTsOamAddress()));
        Assert.Null(AddressInfo.GetAddressTypeString(null));
    }

    static T Field<T>(Form form, string name)
    {
        // GetField returns null for an unknown name, so a misspelt field name fails here with a
        // NullReferenceException. Only fields declared on the dialog's own runtime type are found.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Executes the GPRS command for the item; while the dialog is open, acts on it (or closes it after 10 s).</summary>
    static CommandReturnCodes Execute(ICoreObject item, Action<Form> act)
    {
        ICommandTarget target = (ICommandTarget)Program.DialogExtension(Host);
        Exception failure = null;
        // Polls every 100 ms for a visible OnlineDialog and stops before acting, so act runs at
        // most once per call.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.OfType<OnlineDialog>().FirstOrDefault();
            if (form != null && form.Visible)
            {
                timer.Stop();
                try
                {
                    act(form);
                }
                catch (Exception exception)
                {
                    failure = exception;
                    form.Close();
                }
            }
        };
        timer.Start();
        Timer guard = new Timer { Interval = 10000 };
        // Closes any dialog still open after 10 s, so a failed act or a dialog that never closes
        // cannot hang the run.
        guard.Tick += (sender, e) => { foreach (Form form in Application.OpenForms.OfType<OnlineDialog>().ToList()) { form.Close(); } };
        guard.Start();
        try
        {
            CommandReturnCodes result = target.Execute(new Command(GprsTsConstants.ShowDialogCmdId, null, null, item)).ReturnCode;
            if (failure != null)
            {
                // Rethrown only after the command has returned, wrapping the assertion failure as
                // the inner exception.
                throw new Exception("in the dialog", failure);
            }
            return result;
        }
        finally
        {
            // Disposed in finally so that a timer left over from this call cannot act on a dialog
            // opened by a later test.
            timer.Dispose();
            guard.Dispose();
        }
    }

    [Fact]
    public void GprsCommand_OpensDialogOnlyForCpuWithGprsCp()
    {
        ICommandTarget target = (ICommandTarget)Program.DialogExtension(Host);
        Command command = new Command(GprsTsConstants.ShowDialogCmdId, null, Station.Find("CPU_1"));
        CommandUIUpdate update = new CommandUIUpdate();
        Assert.True(target.IsResponsible(command));
        Assert.False(target.IsResponsible(new Command("Other.Command")));
        Assert.True(target.UpdateCommandUI(command, update));
        Assert.True(update.Enabled);
        Assert.NotNull(update.Icon);
        Assert.Equal("TeleService via GPRS", Program.DialogExtension(Host).CustomPropertyButtonToolTipText);

        // Called without the helper's timers, so this command form is expected to return without
        // leaving a dialog open. The four-argument command built in Execute is the one that opens
        // it and gives SuccessUpdate.
        Assert.Equal(CommandReturnCodes.Success, target.Execute(command).ReturnCode);
        bool opened = false;
        Assert.Equal(CommandReturnCodes.SuccessUpdate, Execute(Station.Find("CPU_1"), form => { opened = true; form.Close(); }));
        Assert.True(opened);
        // A CPU in a project without any GPRS CP returns plain Success.
        StationModel noGprs = TempStation("<object type='P' name='P'><object type='DeviceData' name='S'><object type='S7ControllerTargetData' name='CPU'/></object></object>");
        Assert.Equal(CommandReturnCodes.Success, Execute(noGprs.Find("CPU"), form => form.Close()));
    }

    [Fact]
    public void ConnectDialog_ChecksPassword_ConnectsAndRestoresSettings()
    {
        ICoreObject cpu = CpuOfNewProject();
        List<string> texts = new List<string>();
        bool closedItself = false;
        Execute(cpu, form =>
        {
            Field<TextBox>(form, "m_TbxTsUser").Text = "service";
            // A five-letter password is refused: the password box stays enabled and the state
            // stays "Not connected".
            Field<TextBox>(form, "m_TbxTsPw").Text = "short";
            Field<RadioButton>(form, "m_RbExtern").Checked = true;
            Field<ComboBox>(form, "m_CmbTcsSel").SelectedIndex = 1;
            Field<Button>(form, "m_BtnConnect").PerformClick();
            Assert.True(Field<TextBox>(form, "m_TbxTsPw").Enabled);
            Assert.Equal("Not connected", Field<Label>(form, "m_LbStateText").Text);

            Field<TextBox>(form, "m_TbxTsPw").Text = "secret12";
            Field<Button>(form, "m_BtnConnect").PerformClick();
            Assert.False(Field<TextBox>(form, "m_TbxTsPw").Enabled);
            // Subscribed only after the second click, yet it is expected to record all four state
            // texts. So the connection steps run after PerformClick has returned, and the dialog
            // closes by itself once "Connected" is reached.
            Field<Label>(form, "m_LbStateText").TextChanged += (sender, e) => texts.Add(((Control)sender).Text);
            form.FormClosed += (sender, e) => closedItself = texts.Contains("Connected");
        });
        Assert.True(closedItself);
        Assert.Equal(new[] { "Connecting to the TCM...", "Waiting for the station...", "TeleService login...", "Connected" }, texts);

        // Reopens the dialog for the same CPU. User, extern choice, the server chosen at index 1
        // and its port must be restored from the previous run. With the password not entered
        // again, Connect leaves the password box enabled.
        Execute(cpu, form =>
        {
            Assert.Equal("service", Field<TextBox>(form, "m_TbxTsUser").Text);
            Assert.True(Field<RadioButton>(form, "m_RbExtern").Checked);
            Assert.Equal("tcs-backup.example.net", Field<ComboBox>(form, "m_CmbTcsSel").Text);
            Assert.Equal("55098", Field<TextBox>(form, "m_TbxTcsPort").Text);
            Assert.False(Field<CheckBox>(form, "m_CkbPw").Checked);
            Field<Button>(form, "m_BtnConnect").PerformClick();
            Assert.True(Field<TextBox>(form, "m_TbxTsPw").Enabled);
            form.Close();
        });
    }

    [Fact]
    public void ConnectDialog_EmptyServerShowsTcmNotConnectedAndEnablesControls()
    {
        bool enabledAfterError = false;
        Execute(CpuOfNewProject(), form =>
        {
            Field<RadioButton>(form, "m_RbExtern").Checked = true;
            // An empty server name cannot reach the TCM. The state text then changes to "No
            // connection to the TCM".
            Field<ComboBox>(form, "m_CmbTcsSel").Text = "";
            Field<TextBox>(form, "m_TbxTsPw").Text = "secret12";
            Field<Button>(form, "m_BtnConnect").PerformClick();
            Field<Label>(form, "m_LbStateText").TextChanged += (sender, e) =>
            {
                if (((Control)sender).Text == "No connection to the TCM")
                {
                    // Reads Enabled 500 ms after the error text appears rather than inside the
                    // handler, so the check sees the dialog after whatever steps follow that text
                    // change.
                    Timer later = new Timer { Interval = 500 };
                    later.Tick += (s, a) =>
                    {
                        later.Dispose();
                        enabledAfterError = Field<TextBox>(form, "m_TbxTsPw").Enabled;
                        form.Close();
                    };
                    later.Start();
                }
            };
        });
        Assert.True(enabledAfterError);
    }
}
