// The engineering host's part: loads the plug-ins as the host would and calls each job on input files.
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.Migration.Framework.TreeManager;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.OnlineAccess.OnlineInterface.Custom;
using Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts;
using Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs;
using Siemens.Simatic.HwConfiguration.Itf;
using Siemens.Simatic.Hwcn.Migration;

/// <summary>
/// Command-line driver for the GPRS and migration plug-ins. Each run creates one WorkingContext, so
/// every mode loads its DLCs through that context's single DlcManager. With the DlcManager shown,
/// repeated Load calls for the same name return the same instance within a run.
/// </summary>
public static class Program
{
    /// <summary>
    /// Full type name of the DLC that Points loads to read connection points, addresses and routing
    /// paths.
    /// </summary>
    public const string AddressInfoDlc = "Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.AddressInfoExtension";
    /// <summary>
    /// Full type name of the DLC that DialogExtension loads and asks for the IOnlineDialogExtension
    /// service.
    /// </summary>
    public const string OnlineDialogDlc = "Siemens.Simatic.HwConfiguration.BusinessLogic.Ncm.Ts.Gprs.OnlineDialogExtension";

    /// <summary>
    /// Chooses the mode from args[0] and an exact argument count, returning 0 after a mode runs and
    /// 2 after printing usage. For example, "migrate a.xml b.xml" has three arguments and gets the
    /// usage text. "scan" needs at least one ID because it checks Length &gt; 1.
    /// </summary>
    public static int Main(string[] args)
    {
        IWorkingContext context = new WorkingContext();
        if (args.Length > 1 && args[0] == "scan")
        {
            Scan(context, args.Skip(1));
        }
        else if (args.Length == 3 && args[0] == "points")
        {
            Points(context, StationModel.Load(args[1]).Find(args[2]));
        }
        else if (args.Length == 3 && args[0] == "dialog")
        {
            Dialog(context, StationModel.Load(args[1]).Find(args[2]));
        }
        else if (args.Length == 2 && args[0] == "migrate")
        {
            // An empty indent prints the returned target device as the top of the tree.
            Print(Migrate(args[1]), "");
        }
        else
        {
            Console.WriteLine("usage: Example scan ID... | points STATION.xml NAME | dialog STATION.xml NAME | migrate FILE.xml");
            return 2;
        }
        return 0;
    }

    /// <summary>
    /// Loads the GPRS DLC and gets two providers from it. For each ID it prints every board and
    /// configuration extension found. The found flag lets it report IDs that match neither. It then
    /// prints the DLC's configuration state and the default values of a newly constructed address.
    /// </summary>
    static void Scan(IWorkingContext context, IEnumerable<string> ids)
    {
        // The same loaded object is cast to IServiceProvider here and to ITsGprsExtension further
        // down, so the DLC must implement both or an InvalidCastException is thrown.
        IServiceProvider dlc = (IServiceProvider)context.DlcManager.Load(GprsTsConstants.TsGprsDlc);
        IOamBoardExtensionProvider boards = (IOamBoardExtensionProvider)dlc.GetService(typeof(IOamBoardExtensionProvider));
        IOamConfigurationExtensionProvider configurations = (IOamConfigurationExtensionProvider)dlc.GetService(typeof(IOamConfigurationExtensionProvider));
        foreach (string id in ids)
        {
            bool found = false;
            foreach (IOamBoardExtension board in boards.ScanBoardExtensions(id))
            {
                found = true;
                Console.WriteLine("{0}: board extension Name={1} Number={2} State={3} BoardType={4} SupportedNetTypeNames={5} Attributes={6}",
                    id, board.Name, board.Number, board.State, board.BoardType, string.Join(",", board.SupportedNetTypeNames), board.Attributes.Length);
            }
            // Every configuration returned must also implement IOamConfigurationScpExtension and
            // IOamConfigurationConnectionExtension, because both hard casts below throw otherwise.
            foreach (IOamConfigurationExtension configuration in configurations.ScanConfigurationExtensions(id, null))
            {
                found = true;
                Console.WriteLine("{0}: configuration extension Name={1} ConfigurationType={2} DisplayName={3} State={4} SupportedConnectionTypeNames={5} LogDevice={6} ProtocolTypeName={7}",
                    id, configuration.Name, configuration.ConfigurationType, configuration.DisplayName, configuration.State,
                    string.Join(",", ((IOamConfigurationScpExtension)configuration).SupportedConnectionTypeNames),
                    ((IOamConfigurationConnectionExtension)configuration).LogDevice, configuration.ProtocolTypeName);
            }
            if (!found)
            {
                Console.WriteLine("{0}: no extension found", id);
            }
        }
        Console.WriteLine("configuration state: {0}", ((ITsGprsExtension)dlc).TsGprsConfigurationState);
        // No properties are set, so the line prints what a newly constructed address reports.
        GprsTsOamAddress address = new GprsTsOamAddress();
        Console.WriteLine("GprsTsOamAddress: Family={0} FamilyName={1} Identifier={2} IsValid={3} Source={4} ExtraAddressData={5}",
            address.Family, address.FamilyName, address.Identifier, address.IsValid(), address.Source, string.Join(",", address.ExtraAddressData));
    }

    /// <summary>
    /// Prints the GPRS CPs available to the item, then each "GprsTs" connection point with its
    /// address and address type. It finishes with the address built from custom data and the number
    /// of routing paths. A null CP list is printed as "null", which avoids a NullReferenceException
    /// inside Select.
    /// </summary>
    static void Points(IWorkingContext context, ICoreObject item)
    {
        ITsGprsExtension gprs = (ITsGprsExtension)context.DlcManager.Load(GprsTsConstants.TsGprsDlc);
        IList<ICoreObject> cps = gprs.GetAvailableGprsCps(item);
        // Each CP's name is read from its ICoreAttributes attribute set.
        Console.WriteLine(cps == null ? "GPRS CPs: null" : "GPRS CPs: " + string.Join(", ", cps.Select(cp => ((ICoreAttributes)cp.GetAttributeSet(typeof(ICoreAttributes))).Name)));
        IAddressInfoExtension info = (IAddressInfoExtension)context.DlcManager.Load(AddressInfoDlc);
        foreach (IConnectionPoint point in info.GetConnectionPoints(item, "GprsTs", null))
        {
            // The "as" cast leaves the mask null when the remote address is not an IP address. The
            // hard cast to IOMSAddress still requires every point's Address to be one.
            IOamInternetProtocolAddress ip = ((IOMSAddress)point.Address).RemoteStationAddress as IOamInternetProtocolAddress;
            Console.WriteLine("point: DeviceName={0} DeviceType={1} ActualInterfaceType={2} ActualAdressString={3} ID={4} Address={5} ({6}) mask={7}",
                point.DeviceName, point.DeviceType, point.ActualInterfaceType, point.ActualAdressString, point.ID,
                info.GetAddressString(point.Address), info.GetAddressTypeString(point.Address), ip == null ? null : ip.LocalIpv4SubnetMask);
        }
        Console.WriteLine("address from custom data: {0}", info.GetAddressString(info.CreateAddressFromCustomData(item, "GprsTs", null, null)));
        Console.WriteLine("routing paths: {0}, subnet routing: {1}", info.GetRoutingPaths(item, "GprsTs", null, null).Count, info.SupportsSubnetRouting);
    }

    /// <summary>
    /// Prints the item's connection points first. It then acts like the host's custom property
    /// button: it reads the command ID, checks responsibility, updates the button state and
    /// executes a command that carries the item.
    /// </summary>
    static void Dialog(IWorkingContext context, ICoreObject item)
    {
        Points(context, item);
        IServiceProvider dlc = (IServiceProvider)context.DlcManager.Load(GprsTsConstants.TsGprsDlc);
        IOamConfigurationExtensionProvider configurations = (IOamConfigurationExtensionProvider)dlc.GetService(typeof(IOamConfigurationExtensionProvider));
        // Handlers are attached before Execute runs, so state changes raised during Execute are
        // printed.
        foreach (IOamConfigurationExtension configuration in configurations.ScanConfigurationExtensions(GprsTsConstants.Configuration, null))
        {
            ((IOamConfigurationStateExtension)configuration).StateChanged += (sender, state) => Console.WriteLine("StateChanged: {0}", state);
        }
        IOnlineDialogExtension extension = DialogExtension(context);
        Console.WriteLine("CustomPropertyButtonCommandID={0} ToolTipText={1} HelpURI={2}", extension.CustomPropertyButtonCommandID,
            extension.CustomPropertyButtonToolTipText, extension.CustomPropertyButtonToolTipHelpURI);
        ICommandTarget target = (ICommandTarget)extension;
        // The params array becomes {null, null, item}, so the item is the third command object.
        Command command = new Command(extension.CustomPropertyButtonCommandID, null, null, item);
        CommandUIUpdate update = new CommandUIUpdate();
        // Arguments are evaluated left to right, so UpdateCommandUI fills update before Enabled
        // and Icon are read. The printed values are therefore those set by that call.
        Console.WriteLine("IsResponsible={0} UpdateCommandUI={1} Enabled={2} Icon={3}", target.IsResponsible(command),
            target.UpdateCommandUI(command, update), update.Enabled, update.Icon != null);
        Console.WriteLine("Execute: {0}", target.Execute(command).ReturnCode);
    }

    /// <summary>The online dialog extension, as the host's online dialog asks the DLC for it.</summary>
    public static IOnlineDialogExtension DialogExtension(IWorkingContext context)
    {
        return (IOnlineDialogExtension)((IServiceProvider)context.DlcManager.Load(OnlineDialogDlc)).GetService(typeof(IOnlineDialogExtension));
    }

    /// <summary>Runs the post-processor over every classic object of the file, depth first; returns the target device.</summary>
    public static ITmProxy Migrate(string path)
    {
        // The order matters. The file is loaded, Session.Data is cleared, the device entry is
        // seeded, and then Prepare, the walk and Finish run. Clearing first keeps entries from an
        // earlier migration in the same process out of this one.
        MigrationFile file = MigrationFile.Load(path);
        Session.Data.Clear();
        // The entry pairs the file's device handle with the target device proxy. Seeding it before
        // Prepare means it already exists on the plug-in's first call.
        Session.Data["HwcnIODeviceProxy"] = new KeyValuePair<int, ITmProxy>(file.DeviceHandle, file.TargetDevice);
        IPostprocessorPlugin plugin = new HwcnHsp0021Pm();
        IPmContext context = new PmContext();
        plugin.Prepare(context, file.SourceRoot, file.TargetDevice);
        // The source root is passed as both root and current proxy, so the walk starts at the
        // root. The Boolean results of all plug-in calls are ignored.
        Process(plugin, context, file.SourceRoot, file.SourceRoot, file.TargetDevice);
        plugin.Finish(context, file.SourceRoot, file.TargetDevice);
        // This is the same proxy object the plug-in received as output, so Print shows whatever
        // the plug-in left in it.
        return file.TargetDevice;
    }

    /// <summary>
    /// Depth-first walk over the "Children" relation only. Process runs before an object's children
    /// and ProcessEnd after all of them. For root A with children B and C the calls are: Process A,
    /// Process B, End B, Process C, End C, End A.
    /// </summary>
    static void Process(IPostprocessorPlugin plugin, IPmContext context, ITmProxy root, ITmProxy proxy, ITmProxy output)
    {
        plugin.Process(context, root, proxy, output);
        // On a TmGenericProxy, GetChildren adds a missing relation as an empty list. Checking
        // first keeps the walk from adding "Children" to leaf objects.
        if (proxy.ChildRelationNames.Contains("Children"))
        {
            foreach (ITmProxy child in proxy.GetChildren("Children"))
            {
                Process(plugin, context, root, child, output);
            }
        }
        plugin.ProcessEnd(context, root, proxy, output);
    }

    /// <summary>
    /// Prints the type, each attribute and each relation, then recurses into every child relation
    /// with four more spaces of indent. Relations are printed only as the targets' Name attributes
    /// and are not followed, so a Container link pointing back up the tree cannot loop.
    /// </summary>
    static void Print(ITmProxy proxy, string indent)
    {
        Console.WriteLine("{0}{1}", indent, proxy.Type);
        foreach (KeyValuePair<string, object> attribute in proxy.Attributes)
        {
            Console.WriteLine("{0}  {1} = {2}", indent, attribute.Key, attribute.Value);
        }
        foreach (string relation in proxy.RelationNames)
        {
            // A target with no Name attribute gives null, which Join prints as an empty entry.
            Console.WriteLine("{0}  {1} -> {2}", indent, relation, string.Join(", ", proxy.GetRelations(relation).Select(r => r.Attribute("Name"))));
        }
        foreach (string relation in proxy.ChildRelationNames)
        {
            Console.WriteLine("{0}  [{1}]", indent, relation);
            foreach (ITmProxy child in proxy.GetChildren(relation))
            {
                Print(child, indent + "    ");
            }
        }
    }
}
