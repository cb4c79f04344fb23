/*
 * Runs Program.Migrate on small migration XML files and checks the resulting tree of ITmProxy
 * objects through its DeviceItems, Comment and Container relations. An M200D starter on PROFIBUS
 * becomes a non-programmable target with a DP interface and a virtual IO module. One on PROFINET
 * is rebuilt as a generic starter at position zero whose comments survive, even when the PN
 * interface sits directly under the first proxy. Any other device passes through untouched. The
 * last test calls the four phases of the postprocessor plugin directly on a loaded file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Siemens.Automation.Migration.Framework.TreeManager;
using Siemens.Simatic.Hwcn.Migration;
using Xunit;

public class MigrationTests
{
    static ITmProxy Item(ITmProxy parent, string name)
    {
        // Single throws when no child, or more than one, has that name, so each lookup also
        // asserts that the name is unique among the device items.
        return parent.GetChildren("DeviceItems").Single(child => (string)child.Attribute("Name") == name);
    }

    static string Comment(ITmProxy proxy)
    {
        // The comment is a single child in the Comment relation, and its text is that child's Text
        // attribute.
        return (string)proxy.GetChildren("Comment").Single().Attribute("Text");
    }

    [Fact]
    public void ProfibusDevice_GetsNewStarterHoldingInterfaceAndVirtualIo()
    {
        ITmProxy device = Program.Migrate("m200d_dp.xml");

        ITmProxy rack = Item(device, "Rack_0");
        ITmProxy starter = Item(device, "Conveyor_3");
        // The starter is a direct device item of the device while its Container relation points to
        // the rack, so the tree and the container link differ.
        Assert.Equal(new[] { "Rack_0", "Conveyor_3" }, device.GetChildren("DeviceItems").Select(child => child.Attribute("Name")));
        Assert.Equal("Hwcn.NonProgrammableTarget", starter.Type);
        Assert.Equal(@"Sirius\MStarter\M200D\Head\Direktstarter\MDD_3RK1395-6KS41-0AD0_DP_V1.0", starter.Attribute("ConfigObjectTypeName"));
        // Compared as boxed objects, so the attribute must hold an int: 2 here and 1 for the DP
        // interface.
        Assert.Equal(2, starter.Attribute("PositionNumber"));
        Assert.Equal(new[] { rack }, starter.GetRelations("Container"));

        ITmProxy dp = Item(starter, "DP interface");
        Assert.Equal(1, dp.Attribute("PositionNumber"));
        Assert.Equal(new[] { starter }, dp.GetRelations("Container"));
        Assert.Empty(dp.GetChildren("DeviceItems"));
        // The DP interface gets no Comment relation at all, not merely an empty one.
        Assert.False(dp.ChildRelationNames.Contains("Comment"));

        ITmProxy virtualIo = Item(starter, "Virtual IO module");
        Assert.Equal(@"Sirius\MStarter\M200D\Module\MDD_M200D-VirtualEAModule_V1.0", virtualIo.Attribute("ConfigObjectTypeName"));
        Assert.Equal(@"Sirius\MStarter\M200D\Rack\MDD_M200dRack_V1.0", rack.Attribute("ConfigObjectTypeName"));
        Assert.Equal(@"Sirius\MStarter\M200D\Device\MDD_M200dDevice_V1.0", device.Attribute("ConfigObjectTypeName"));

        Assert.Equal("Conveyor belt 3", Comment(starter));
        // The u suffix matters: a boxed uint 1000 is not equal to a boxed int 1000, so the timers
        // must be stored as uint.
        Assert.Equal(1000u, starter.Attribute("Id_MAINTENANCE_Timer1"));
        Assert.Equal(2500u, starter.Attribute("Id_MAINTENANCE_Timer2"));
    }

    [Fact]
    public void ProfinetDevice_StarterIsReplacedByGenericStarterAtPositionZero()
    {
        ITmProxy device = Program.Migrate("m200d_pn.xml");

        ITmProxy starter = Item(device, "Pump_7");
        Assert.Equal("Hwcn.NonProgrammableTarget", starter.Type);
        Assert.Equal(0, starter.Attribute("PositionNumber"));
        Assert.Equal(2367086, starter.Attribute("ClassicObjectType"));
        Assert.Equal(new[] { Item(device, "Rack_0") }, starter.GetRelations("Container"));
        // The rebuilt starter holds exactly these three items, in this order, each contained by
        // the starter.
        Assert.Equal(new[] { "Head", "PN-IO", "Virtual IO" }, starter.GetChildren("DeviceItems").Select(child => child.Attribute("Name")));
        Assert.Equal(new[] { starter }, Item(starter, "Head").GetRelations("Container"));

        ITmProxy pn = Item(starter, "PN-IO");
        Assert.Equal(new[] { starter }, pn.GetRelations("Container"));
        Assert.Equal("PN interface of pump 7", Comment(pn));
        Assert.Equal("Port 1 to the cabinet", Comment(Item(pn, "Port_1")));
        Assert.Equal("Port 2 to pump 8", Comment(Item(pn, "Port_2")));
        Assert.Equal("Pump 7", Comment(starter));
        Assert.Equal(300u, starter.Attribute("Id_MAINTENANCE_Timer1"));
        Assert.Equal(@"Sirius\MStarter\M200D\Rack\MDD_M200dRack_V1.0", Item(device, "Rack_0").Attribute("ConfigObjectTypeName"));
        Assert.Equal(@"Sirius\MStarter\M200D\Device\MDD_M200dDevice_V1.0", device.Attribute("ConfigObjectTypeName"));

        XDocument direct = XDocument.Load("m200d_pn.xml");
        // Moves the proxy with id "pn" out of its place, drops its container element and appends
        // it to the first proxy. The file is then migrated again to check that the comments still
        // follow the interface and its ports.
        XElement interfacePn = direct.Descendants("proxy").Single(proxy => (string)proxy.Attribute("id") == "pn");
        interfacePn.Remove();
        interfacePn.Element("container").Remove();
        direct.Descendants("proxy").First().Add(interfacePn);
        direct.Save("m200d_pn_direct.xml");
        pn = Item(Program.Migrate("m200d_pn_direct.xml"), "PN-IO");
        Assert.Equal("PN interface of pump 7", Comment(pn));
        Assert.Equal("Port 2 to pump 8", Comment(Item(pn, "Port_2")));
    }

    [Fact]
    public void OtherObjects_PassUnchanged()
    {
        ITmProxy device = Program.Migrate("other.xml");
        // The device and the rack keep only their names as attributes; migration adds nothing to
        // them.
        Assert.Equal(new object[] { "ET200_1" }, device.Attributes.Values);
        Assert.Equal(new object[] { "Rack_0" }, Item(device, "Rack_0").Attributes.Values);

        MigrationFile file = MigrationFile.Load("m200d_dp.xml");
        IPostprocessorPlugin plugin = new HwcnHsp0021Pm();
        IPmContext context = new PmContext();
        // The source root is passed as both the source root and the source object. Every phase
        // must return true.
        Assert.True(plugin.Prepare(context, file.SourceRoot, file.TargetDevice));
        Assert.True(plugin.Process(context, file.SourceRoot, file.SourceRoot, file.TargetDevice));
        Assert.True(plugin.ProcessEnd(context, file.SourceRoot, file.SourceRoot, file.TargetDevice));
        Assert.True(plugin.Finish(context, file.SourceRoot, file.TargetDevice));
        // After the phases, the target device lists only the rack and the DP interface as its
        // items, with no starter between them.
        Assert.Equal(new[] { "Rack_0", "DP interface" }, file.TargetDevice.GetChildren("DeviceItems").Select(child => child.Attribute("Name")));
    }
}
