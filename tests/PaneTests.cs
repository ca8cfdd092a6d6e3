/*
 * Tests that the configuration pane built for a piece of content lists the expected command groups
 * and commands in order, that command states reflect discovered values and validators, and that
 * the port mode, blink and launcher commands write back to the model and to the backing resource.
 * Each test works on the host held in _host. DiscoverPort registers a fake back-end resource, runs
 * discovery and returns the model content the host mapped to it. Build creates undiscovered
 * catalog content, which serves as the contrast case.
 */
using System;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemDesigner;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemDiagram;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using Xunit;
using static XnetPlugin.Tests.Plugin;

namespace XnetPlugin.Tests
{
    /// <summary>The configuration pane, Blink Port and the tool launchers, on discovered XNET hardware.</summary>
    public class PaneTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own composed
        /// host and discovered content does not carry over between tests.
        /// </summary>
        private readonly SystemDesignerHost _host = Plugin.Compose();

        /// <summary>
        /// Projects a pane group's entries to their commands in display order, so Assert.Equal on
        /// the result checks both membership and order.
        /// </summary>
        private static ICommandEx[] Commands(PaneEntry group) => group.Entries.Select(e => e.Command).ToArray();

        /// <summary>Discovers a PXI/PCI module by its product id with a static port resource in the given slot.</summary>
        private (ModelContent Content, SystemApiResource Resource) DiscoverPort(int product, ModelContent system = null, params (int, object)[] values)
        {
            var api = new SystemApiBackEnd();
            // The identified module resource, with bus 1, the fixed vendor id and the given
            // product id, is created first because its result is an argument when adding the port
            // resource. The port's bag holds the caller's values plus the slot and dongle tags
            // from StaticPort.
            var port = api.AddResource("xnet", StaticPort(1, values), api.AddResource("xnet", Identified(1, product)));
            // A null system leaves the choice of target to Discover. The launcher theory passes a
            // remote system from CreateRemoteSystem instead.
            _host.Discover(api, system);
            // The pair lets tests check both the model-side symbol and the raw value written back
            // to the resource bag through Value.
            return (_host.GetContentForResource(port), port);
        }

        private ModelContent CanPort(string alias = "CAN1", ModelContent system = null)
        {
            // The port reports the interface list "CAN1,CAN2" and protocol 0u. From these values
            // the pane test expects the protocol text "CAN" and the port name choices CAN1 and
            // CAN2.
            var port = DiscoverPort(29625, system, (InterfaceList, "CAN1,CAN2"), (Protocol, 0u)).Content;
            // A null alias leaves the hardware alias unset, which the launcher theory uses to get
            // empty launch arguments.
            if (alias != null)
            {
                port.SetValue(DiscoverySymbols.HardwareAlias, alias);
            }
            return port;
        }

        /// <summary>
        /// With the default product 0x7A58 the port's pane includes PhyState.
        /// EthernetPane_ShowsWhatTheDeviceSupports expects it to be missing for 0x7AC6.
        /// </summary>
        private ModelContent AePort(int product = 0x7A58) => DiscoverPort(product).Content;

        [Fact]
        public void J7_XnetPortPane_HoldsIdentityBlinkAndAdvancedCommandsWithDiscoveredValues()
        {
            var port = CanPort();
            var pane = _host.BuildConfigurationPane(port);

            // The top level holds just two groups: identity first, then advanced.
            Assert.Equal(new[] { IdentityCommands.Group, AdvancedCommands.Group }, Commands(pane));
            Assert.Equal(new[] { XnetCommands.PortName, IdentityCommands.ModelName, BlinkPortCommands.BlinkPortGroup, XnetCommands.PortNumber, XnetCommands.Protocol, XnetCommands.TransceiverType },
                Commands(pane[IdentityCommands.Group]));
            Assert.Equal(new[] { AdvancedCommands.FindInLiveSystem, XnetCommands.LaunchBusMonitor }, Commands(pane[AdvancedCommands.Group]));
            // The port name text comes from the alias that CanPort set, and its choices come from
            // the discovered interface list split at the comma.
            var portName = _host.GetCommandState(XnetCommands.PortName, port);
            Assert.Equal("CAN1", portName.Text);
            Assert.Equal(new object[] { "CAN1", "CAN2" }, portName.Choices.Select(c => c.Value));
            Assert.Equal("CAN", _host.GetCommandState(XnetCommands.Protocol, port).Text);
        }

        [Fact]
        public void Pane_HostIdentityCommandsOnlyForHardware_TransceiverTypeOnlyWhereSupported()
        {
            // Catalog-built content is not discovered hardware. The module shows only device name
            // and serial number, and its port's pane has no device name entry.
            var module = _host.Build("NIPCI8512_2");
            Assert.Equal(new[] { IdentityCommands.DeviceName, IdentityCommands.SerialNumber }, Commands(_host.BuildConfigurationPane(module)[IdentityCommands.Group]));
            Assert.Null(_host.BuildConfigurationPane(module["CANHSPort1"])[IdentityCommands.DeviceName]);
            // Indexing a pane by a command it lacks returns null, so this checks that the LIN port
            // omits transceiver type.
            Assert.Null(_host.BuildConfigurationPane(_host.Build("NIPCI8516_2")["LINPort1"])[XnetCommands.TransceiverType]);
        }

        [Fact]
        public void DonglePane_DropsDeviceCommandsAndShowsCableType()
        {
            var api = new SystemApiBackEnd();
            // The resource carries only the dongle tag with value 2u and has no identified module.
            // Its pane drops the model name and device commands and shows the cable type, whose
            // text for 2u is "High-Speed CAN".
            var resource = api.AddResource("xnet", Bag((Dongle, 2u)));
            _host.Discover(api);
            var cable = _host.GetContentForResource(resource);

            Assert.Equal(new[] { XnetCommands.PortNumber, XnetCommands.Protocol, XnetCommands.TransceiverCableType, XnetCommands.PortName },
                Commands(_host.BuildConfigurationPane(cable)[IdentityCommands.Group]));
            Assert.Equal("High-Speed CAN", _host.GetCommandState(XnetCommands.TransceiverCableType, cable).Text);
        }

        [Fact]
        public void EthernetPane_ShowsWhatTheDeviceSupports()
        {
            var pane = _host.BuildConfigurationPane(AePort());
            foreach (var command in new[] { XnetCommands.PhyPowerMode, XnetCommands.JumboFrames, XnetCommands.PreferredSleepCapability, XnetCommands.CurrentSleepCapability, XnetCommands.PhyState })
            {
                Assert.NotNull(pane[command]);
            }
            // Configured link speed on discovered hardware uses the editable combo box factory.
            // Port mode on the catalog-built port uses static text instead.
            Assert.Same(ChoiceComboBoxFactory.ForConfigurationPane, pane[XnetCommands.LinkSpeedConfigured].VisualFactory);
            Assert.Null(_host.BuildConfigurationPane(AePort(0x7AC6))[XnetCommands.PhyState]);
            Assert.Same(StaticTextFactory.ForConfigurationPane, _host.BuildConfigurationPane(_host.Build("NIPXIe8523")["AEPort1"])[XnetCommands.PortMode].VisualFactory);
        }

        /// <summary>
        /// Each row gives the link speed, the port mode, whether jumbo and sleep values are set,
        /// and the expected enabled states. Jumbo frames need 1000 Mb/s and set values, and sleep
        /// capability also needs Direct mode. So Tap at 1000 Mb/s enables only jumbo, and 100 Mb/s
        /// disables both.
        /// </summary>
        [Theory]
        [InlineData(EthernetLinkSpeed.OneThousandMegabitsPerSecond, EthernetPortMode.Direct, true, true, true)]
        [InlineData(EthernetLinkSpeed.OneThousandMegabitsPerSecond, EthernetPortMode.Tap, true, true, false)]
        [InlineData(EthernetLinkSpeed.OneHundredMegabitsPerSecond, EthernetPortMode.Direct, true, false, false)]
        [InlineData(EthernetLinkSpeed.OneThousandMegabitsPerSecond, EthernetPortMode.Direct, false, false, false)]
        public void JumboFramesAndSleepCapability_EnabledAsTheirValidatorsSay(EthernetLinkSpeed speed, EthernetPortMode mode, bool hasValues, bool jumbo, bool sleep)
        {
            var port = AePort();
            port.SetValue(XnetEthernetSymbols.LinkSpeedConfigured, speed);
            port.SetValue(XnetEthernetSymbols.PortMode, mode);
            // Without explicit values on the port, both commands stay disabled even at 1000 Mb/s
            // in Direct mode, as the last row shows.
            if (hasValues)
            {
                port.SetValue(XnetEthernetSymbols.JumboFrames, EthernetJumboFrameState.Disabled);
                port.SetValue(XnetEthernetSymbols.SleepCapabilityConfigured, EthernetSleepCapability.Disabled);
            }

            // Comparing a tuple checks both enabled states in one assertion, so a failure shows
            // both.
            Assert.Equal((jumbo, sleep), (_host.GetCommandState(XnetCommands.JumboFrames, port).IsEnabled, _host.GetCommandState(XnetCommands.PreferredSleepCapability, port).IsEnabled));
        }

        [Fact]
        public void ChoosingPortMode_EditsTheSymbol_OnlyOnDiscoveredContent()
        {
            var (port, resource) = DiscoverPort(0x7A58);
            // ExecuteCommand returns true when the command applies. The chosen Tap reads back as
            // the text "Tap" and is mirrored to the resource bag as 1u.
            Assert.True(_host.ExecuteCommand(XnetCommands.PortMode, port, new CommandParameter { Chosen = EthernetPortMode.Tap }));
            Assert.Equal("Tap", _host.GetCommandState(XnetCommands.PortMode, port).Text);
            Assert.Equal(1u, Value(resource, PortMode));
            // The same command on catalog-built content returns false.
            Assert.False(_host.ExecuteCommand(XnetCommands.PortMode, _host.Build("NIPXIe8523")["AEPort1"], new CommandParameter { Chosen = EthernetPortMode.Tap }));
        }

        [Fact]
        public void J8_BlinkPortOnThenOff_SetsBlinkPort_NotWithoutDeployableSelection()
        {
            var (port, resource) = DiscoverPort(29625);
            // On and off each set the BlinkPort symbol and mirror it to the resource as 1u and
            // then 0u. After off, the symbol must hold false rather than be removed.
            Assert.True(_host.ExecuteCommand(BlinkPortCommands.BlinkPortOn, port, new CommandParameter()));
            Assert.True(port.TryGetValue(XnetSymbols.BlinkPort, out var on) && on);
            Assert.Equal(1u, Value(resource, Blink));
            Assert.True(_host.ExecuteCommand(BlinkPortCommands.BlinkPortOff, port, new CommandParameter()));
            Assert.True(port.TryGetValue(XnetSymbols.BlinkPort, out var off) && !off);
            Assert.Equal(0u, Value(resource, Blink));

            foreach (var command in new[] { BlinkPortCommands.BlinkPortOn, BlinkPortCommands.BlinkPortOff })
            {
                // Neither command is enabled with a null selection or with undiscovered catalog
                // content.
                Assert.False(_host.GetCommandState(command, null).IsEnabled);
                Assert.False(_host.GetCommandState(command, _host.Build("NIPCI8512_2")["CANHSPort1"]).IsEnabled);
                // The large image resource name must end with the part of UniqueId after the first
                // underscore plus "_32x32.png". The cast requires each command to be a
                // ShellRelayCommand.
                Assert.EndsWith(command.UniqueId.Split('_')[1] + "_32x32.png", ((ShellRelayCommand)command).LargeImageSource.ResourceName);
            }
        }

        /// <summary>
        /// A local port targets localhost. A remote system uses its alias when one is given, and
        /// otherwise its host name rt.local. A null port alias gives empty arguments. In every row
        /// ExecuteCommand returns true, and the outcome carries the not-installed message key.
        /// </summary>
        [Theory]
        [InlineData(false, null, "CAN1", "TCP_DATA_RT=localhost CAN1")]
        [InlineData(true, "RT1", "CAN1", "TCP_DATA_RT=RT1 CAN1")]
        [InlineData(true, null, "CAN1", "TCP_DATA_RT=rt.local CAN1")]
        [InlineData(false, null, null, "")]
        public void J9_LaunchBusMonitor_GetsTargetAndAlias_ReportsNotInstalled(bool remote, string targetAlias, string portAlias, string arguments)
        {
            var port = CanPort(portAlias, remote ? _host.CreateRemoteSystem("rt.local", targetAlias) : null);
            var parameter = new CommandParameter();

            Assert.True(_host.ExecuteCommand(XnetCommands.LaunchBusMonitor, port, parameter));
            // The expected outcome holds the arguments, a null second field and a resource key in
            // "Resources:Name" form.
            Assert.Equal(new LaunchResult(arguments, null, "XNETCommands:XNET_BusMonitorNotInstalled"), parameter.Outcome);
        }

        [Fact]
        public void LaunchIpStackInformation_NeedsWindows_TakesTheTarget()
        {
            var port = CanPort();
            // The stack information launcher is enabled exactly when the test runs on Windows.
            // Calling Launch directly checks the result on any OS, with "localhost" as the
            // argument for a local port.
            Assert.Equal(OperatingSystem.IsWindows(), _host.GetCommandState(XnetCommands.LaunchStackInformation, port).IsEnabled);
            Assert.Equal(new LaunchResult("localhost", null, "XNETCommands:XNET_IpStackInfoNotInstalled"), ((UtilityLauncherCommand)XnetCommands.LaunchStackInformation).Launch(port));
        }
    }
}
