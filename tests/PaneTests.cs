using System;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.SystemDiagram;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using Xunit;

namespace XnetPlugin.Tests
{
    public class PaneTests
    {
        private readonly SystemDesignerHost _host = Plugin.Compose();

        private static ModelContent Discovered(ModelContent root)
        {
            foreach (ModelContent content in root.SelfAndDescendantContent)
            {
                content.IsDiscovered = true;
            }
            return root;
        }

        private static ICommandEx[] Commands(PaneEntry group) => group.Entries.Select(e => e.Command).ToArray();

        private ModelContent CanPort(string alias = "CAN1")
        {
            var port = Discovered(_host.Build("NIPCI8512_2"))["CANHSPort1"];
            port.SetValue(DiscoverySymbols.HardwareAlias, alias);
            port.SetValue<System.Collections.Generic.IReadOnlyList<string>>(XnetSymbols.InterfaceList, new[] { "CAN1", "CAN2" });
            port.SetValue(XnetSymbols.Protocol, CommunicationsProtocol.CAN);
            return port;
        }

        private ModelContent AePort(string item = "NIPXIe8523", bool discovered = true)
        {
            var device = _host.Build(item);
            return (discovered ? Discovered(device) : device)["AEPort1"];
        }

        [Fact]
        public void J7_XnetPortPane_HoldsIdentityBlinkAndAdvancedCommandsWithDiscoveredValues()
        {
            var port = CanPort();
            var pane = _host.BuildConfigurationPane(port);

            Assert.Equal(new[] { IdentityCommands.Group, AdvancedCommands.Group }, Commands(pane));
            Assert.Equal(new[] { XnetCommands.PortName, IdentityCommands.ModelName, BlinkPortCommands.BlinkPortGroup, XnetCommands.PortNumber, XnetCommands.Protocol, XnetCommands.TransceiverType },
                Commands(pane[IdentityCommands.Group]));
            Assert.Equal(new[] { AdvancedCommands.FindInLiveSystem, XnetCommands.LaunchBusMonitor }, Commands(pane[AdvancedCommands.Group]));
            var portName = _host.GetCommandState(XnetCommands.PortName, port);
            Assert.Equal("CAN1", portName.Text);
            Assert.Equal(new object[] { "CAN1", "CAN2" }, portName.Choices.Select(c => c.Value));
            Assert.Equal("CAN", _host.GetCommandState(XnetCommands.Protocol, port).Text);
        }

        [Fact]
        public void Pane_HostIdentityCommandsOnlyForHardware_TransceiverTypeOnlyWhereSupported()
        {
            var module = _host.Build("NIPCI8512_2");
            Assert.Equal(new[] { IdentityCommands.DeviceName, IdentityCommands.SerialNumber }, Commands(_host.BuildConfigurationPane(module)[IdentityCommands.Group]));
            Assert.Null(_host.BuildConfigurationPane(module["CANHSPort1"])[IdentityCommands.DeviceName]);
            Assert.Null(_host.BuildConfigurationPane(_host.Build("NIPCI8516_2")["LINPort1"])[XnetCommands.TransceiverType]);
        }

        [Fact]
        public void DonglePane_DropsDeviceCommandsAndShowsCableType()
        {
            var cable = Discovered(_host.Build("CANHS_TRC8542_TransceiverCable"));
            cable.SetValue(XnetSymbols.PortTransceiverCableType, PortTransceiverCableType.HighSpeedCAN);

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
            Assert.Same(ChoiceComboBoxFactory.ForConfigurationPane, pane[XnetCommands.LinkSpeedConfigured].VisualFactory);
            Assert.Null(_host.BuildConfigurationPane(AePort("NIPXIe8623"))[XnetCommands.PhyState]);
            Assert.Same(StaticTextFactory.ForConfigurationPane, _host.BuildConfigurationPane(AePort(discovered: false))[XnetCommands.PortMode].VisualFactory);
        }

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
            if (hasValues)
            {
                port.SetValue(XnetEthernetSymbols.JumboFrames, EthernetJumboFrameState.Disabled);
                port.SetValue(XnetEthernetSymbols.SleepCapabilityConfigured, EthernetSleepCapability.Disabled);
            }

            Assert.Equal((jumbo, sleep), (_host.GetCommandState(XnetCommands.JumboFrames, port).IsEnabled, _host.GetCommandState(XnetCommands.PreferredSleepCapability, port).IsEnabled));
        }

        [Fact]
        public void ChoosingPortMode_EditsTheSymbol_OnlyOnDiscoveredContent()
        {
            var port = AePort();
            Assert.True(_host.ExecuteCommand(XnetCommands.PortMode, port, new CommandParameter { Chosen = EthernetPortMode.Tap }));
            Assert.Equal("Tap", _host.GetCommandState(XnetCommands.PortMode, port).Text);
            Assert.False(_host.ExecuteCommand(XnetCommands.PortMode, AePort(discovered: false), new CommandParameter { Chosen = EthernetPortMode.Tap }));
        }

        [Fact]
        public void J8_BlinkPortOnThenOff_SetsBlinkPort_NotWithoutDeployableSelection()
        {
            var port = CanPort();
            Assert.True(_host.ExecuteCommand(BlinkPortCommands.BlinkPortOn, port, new CommandParameter()));
            Assert.True(port.TryGetValue(XnetSymbols.BlinkPort, out var on) && on);
            Assert.True(_host.ExecuteCommand(BlinkPortCommands.BlinkPortOff, port, new CommandParameter()));
            Assert.True(port.TryGetValue(XnetSymbols.BlinkPort, out var off) && !off);

            foreach (var command in new[] { BlinkPortCommands.BlinkPortOn, BlinkPortCommands.BlinkPortOff })
            {
                Assert.False(_host.GetCommandState(command, null).IsEnabled);
                Assert.False(_host.GetCommandState(command, _host.Build("NIPCI8512_2")["CANHSPort1"]).IsEnabled);
                Assert.EndsWith(command.UniqueId.Split('_')[1] + "_32x32.png", ((ShellRelayCommand)command).LargeImageSource.ResourceName);
            }
        }

        [Theory]
        [InlineData(false, null, "CAN1", "TCP_DATA_RT=localhost CAN1")]
        [InlineData(true, "RT1", "CAN1", "TCP_DATA_RT=RT1 CAN1")]
        [InlineData(true, null, "CAN1", "TCP_DATA_RT=rt.local CAN1")]
        [InlineData(false, null, null, "")]
        public void J9_LaunchBusMonitor_GetsTargetAndAlias_ReportsNotInstalled(bool remote, string targetAlias, string portAlias, string arguments)
        {
            var port = CanPort(portAlias);
            if (portAlias == null)
            {
                port.ClearValue(DiscoverySymbols.HardwareAlias);
            }
            if (remote)
            {
                var target = new ModelContent(new DeviceKind(), "rt", "RT", null, _host) { IsRemoteSystem = true };
                target.SetValue(DiscoverySymbols.ConnectionHostname, "rt.local");
                if (targetAlias != null)
                {
                    target.SetValue(DiscoverySymbols.HardwareAlias, targetAlias);
                }
                target.AddChild(port.ParentContent);
            }
            var parameter = new CommandParameter();

            Assert.True(_host.ExecuteCommand(XnetCommands.LaunchBusMonitor, port, parameter));
            Assert.Equal(new LaunchResult(arguments, null, "XNETCommands:XNET_BusMonitorNotInstalled"), parameter.Outcome);
        }

        [Fact]
        public void LaunchIpStackInformation_NeedsWindows_TakesTheTarget()
        {
            var port = CanPort();
            Assert.Equal(OperatingSystem.IsWindows(), _host.GetCommandState(XnetCommands.LaunchStackInformation, port).IsEnabled);
            Assert.Equal(new LaunchResult("localhost", null, "XNETCommands:XNET_IpStackInfoNotInstalled"), ((UtilityLauncherCommand)XnetCommands.LaunchStackInformation).Launch(port));
        }
    }
}
