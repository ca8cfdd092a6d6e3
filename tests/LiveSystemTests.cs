/*
 * Drives discovery, resource status lookup, two-way property sync and deploy of XNET hardware
 * through the host's in-memory System API back end. Each test adds resources to the back end, with
 * attribute bags built by the statically imported Plugin helpers. A resource passed as the parent
 * argument sits under that parent in the tree that discovery walks. After host.Discover, a test
 * reads the content the host created for a resource. Changing a resource property checks sync into
 * the content, while editing content and calling Deploy check what reaches the bag.
 */
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemDesigner;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using Xunit;
using static XnetPlugin.Tests.Plugin;

namespace XnetPlugin.Tests
{
    /// <summary>Discovery, resource status and sync of XNET hardware through the host's in-memory System API.</summary>
    public class LiveSystemTests
    {

        /// <summary>A PXIe-8623 (four Automotive Ethernet ports) and a static port resource under it, discovered locally.</summary>
        private static (SystemDesignerHost Host, SystemApiResource Port, ModelContent Content) DiscoverEthernetPort(params (int, object)[] values)
        {
            var host = Plugin.Compose();
            var api = new SystemApiBackEnd();
            // The identified module is added first and passed as the port's parent. StaticPort(2,
            // values) gives the port number 2, which later shows up as the name AEPort2 and as
            // PortNumber 2; the extra values go into the port's bag.
            var port = api.AddResource("xnet", StaticPort(2, values), api.AddResource("xnet", Identified(1, 0x7AC6)));
            host.Discover(api);
            // Returns the content that discovery tied to the port, so callers can read and edit
            // its symbols.
            return (host, port, host.GetContentForResource(port));
        }

        [Fact]
        public void Discover_CreatesCSeriesModulesAndTransceiverCablesInTheirSystem()
        {
            var host = Plugin.Compose();
            var api = new SystemApiBackEnd();
            var module = api.AddResource("crioparent", Identified(7, 30305));
            // Each dongle id must map to its own transceiver cable item. The cables are added
            // under the C Series module, so discovery must place them under its content.
            var cables = new[] { 2, 4, 6 }.Select(id => api.AddResource("xnet", Bag((Dongle, (uint)id)), module)).ToList();
            var target = host.CreateRemoteSystem("crio-1", "MyCRIO");
            // Discovering into target places the module under that remote system instead of the
            // local system.
            host.Discover(api, target);

            var content = host.GetContentForResource(module);
            Assert.Equal("NI9860", content.CatalogItemName.LocalName);
            Assert.Equal(2, content.AccessorySlots.Count);
            Assert.Same(target, content.Parent);
            Assert.True(content.IsDiscovered && DiscoveryUtilities.IsContentInRemoteSystem(content));
            // The projection yields null for any cable whose content is not a child of the module,
            // so this check also proves each cable's parent.
            Assert.Equal(new[] { "CANHS_TRC8542_TransceiverCable", "CANXS_TRC8543_TransceiverCable", "LIN_TRC8546_TransceiverCable" },
                cables.Select(c => host.GetContentForResource(c)).Select(c => c.Parent == content ? c.CatalogItemName.LocalName : null));
        }

        [Fact]
        public void Discover_CreatesNothingForAnUnknownIdOrAMissingBag()
        {
            var host = Plugin.Compose();
            var api = new SystemApiBackEnd();
            // Each of these resources must be rejected: an unknown product id, an unknown dongle
            // id, a static port with no identified parent, and a resource with no bag. Together
            // they must leave the local system empty.
            api.AddResource("crioparent", Identified(7, 12345));
            api.AddResource("xnet", Bag((Dongle, 9u)));
            api.AddResource("xnet", StaticPort(1));
            api.AddResource("xnet", null);
            host.Discover(api);
            Assert.Empty(host.LocalSystem.Children);
        }

        /// <summary>
        /// With the xnet tag, the connector is chosen by port number 2. The crioparent module has
        /// only CANHSPort, which is used even though the port number is 2.
        /// </summary>
        [Theory]
        [InlineData("xnet", 1, 29625, "CANHSPort2")]
        [InlineData("crioparent", 7, 29821, "CANHSPort")]
        public void StaticPort_IsAssociatedWithTheConnectorOfItsPortNumberOrTheOnlyOne(string tag, int bus, int product, string connector)
        {
            var host = Plugin.Compose();
            var api = new SystemApiBackEnd();
            var parent = api.AddResource(tag, Identified(bus, product));
            var port = api.AddResource("xnet", StaticPort(2), parent);
            host.Discover(api);
            Assert.Same(host.GetContentForResource(parent)[connector], host.GetContentForResource(port));
        }

        [Theory]
        [InlineData(9, true, "XnetCSeriesNetworkModuleResourceStatusService")]
        [InlineData(0, false, "XnetPortResourceStatusService")]
        [InlineData(0, true, null)]
        [InlineData(1, false, null)]
        public void ResourceStatus_IsClaimedByTheServiceWhoseTestAcceptsTheBag(int busType, bool isDevice, string service)
        {
            // FindResourceStatusService yields null when no service accepts the bag. By these
            // cases, the C Series module service takes bus type 9 with a device, the port service
            // takes bus type 0 without one, and the other two bags match neither.
            var resource = new SystemApiBackEnd().AddResource("xnet", Bag((AttributeTag.ConnectsToBusType.Id, busType), (AttributeTag.ItemIsDevice.Id, isDevice)));
            Assert.Equal(service, Plugin.Compose().FindResourceStatusService(resource)?.GetType().Name);
        }

        [Fact]
        public void PortBag_SetsTheXnetSymbolsAfterDiscoveryAndOnChange()
        {
            // Bag values carry their stored types: enumerations as uint, the port number as int,
            // and text as strings. These entries feed every symbol asserted below except the cable
            // type.
            var (host, port, content) = DiscoverEthernetPort((InterfaceList, "CAN1,CAN2"), (Protocol, 0u), (TransceiverType, 1u), (PortNumber, 2),
                (PortMode, 1u), (PhyState, 1u), (Ip, "10.0.0.2"), (Mac, "00:80:2F:00:00:01"), (AdapterName, "eth1"), (AdapterDescription, "AE port"),
                (LinkSpeedConfigured, 1u), (LinkSpeed, 2u), (Moderation, 3u), (PhyPower, 1u), (Jumbo, 1u), (SleepConfigured, 1u), (Sleep, 0u));
            Assert.Equal("AEPort2", content.Name);
            // Dongle is changed after discovery, so the sync must carry it onto the content, where
            // 2 is read back as HighSpeedCAN.
            host.SetResourceProperty(port, new AttributeTag(Dongle), 2u);

            // The comma-separated interface list is split into an array of interface names.
            Assert.Equal(new[] { "CAN1", "CAN2" }, content.GetValueOrProvidedSymbolDefault(XnetSymbols.InterfaceList));
            Assert.Equal(CommunicationsProtocol.CAN, content.GetValueOrProvidedSymbolDefault(XnetSymbols.Protocol));
            Assert.Equal(PortTransceiverType.LowSpeed, content.GetValueOrProvidedSymbolDefault(XnetSymbols.PortTransceiverType));
            Assert.Equal(PortTransceiverCableType.HighSpeedCAN, content.GetValueOrProvidedSymbolDefault(XnetSymbols.PortTransceiverCableType));
            Assert.Equal(2, content.GetValueOrProvidedSymbolDefault(XnetSymbols.PortNumber));
            // Each uint maps to an enumeration value: PortMode 1 to Tap, LinkSpeedConfigured 1 to
            // 100 Mb/s, LinkSpeed 2 to 1000 Mb/s, Sleep 0 to Disabled. The two arrays are compared
            // position by position.
            Assert.Equal(
                new object[]
                {
                    EthernetPortMode.Tap, EthernetPhyState.Master, "10.0.0.2", "00:80:2F:00:00:01", "eth1", "AE port",
                    EthernetLinkSpeed.OneHundredMegabitsPerSecond, EthernetLinkSpeed.OneThousandMegabitsPerSecond, EthernetInterruptModerationType.High,
                    EthernetPhyPowerMode.Sleep, EthernetJumboFrameState.Bytes9018, EthernetSleepCapability.Enabled, EthernetSleepCapability.Disabled,
                },
                new object[]
                {
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.PortMode), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.PhyState),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.IpV4Address), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.MacAddress),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.AdapterName), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.AdapterDescription),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.LinkSpeedConfigured), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.LinkSpeed),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.InterruptModeration), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.PhyPowerMode),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.JumboFrames),
                    content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SleepCapabilityConfigured), content.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SleepCapability),
                });
        }

        [Fact]
        public void EditOnDiscoveredPort_WritesOnlyTheEditedSettingAndItsPortNumberToTheBag()
        {
            var (_, port, content) = DiscoverEthernetPort();
            // SetValue changes only the content, so PhyState must stay absent from the bag.
            content.SetValue(XnetEthernetSymbols.PhyState, EthernetPhyState.Master);
            // SetValueOnContentAsync writes through to the bag as PortMode 1 (Tap), together with
            // PortNumber 2. Its task is not awaited, so the assertions rely on the write finishing
            // during the call.
            content.SetValueOnContentAsync(XnetEthernetSymbols.PortMode, EthernetPortMode.Tap, null);
            Assert.Equal(1u, Value(port, PortMode));
            Assert.Null(Value(port, PhyState));
            Assert.Equal(2, Value(port, PortNumber));
        }

        [Fact]
        public void Deploy_WritesTheConfiguredEthernetSettingsButNoBlink()
        {
            var (host, port, content) = DiscoverEthernetPort();
            content.SetValue(XnetEthernetSymbols.PortMode, EthernetPortMode.Tap);
            content.SetValue(XnetEthernetSymbols.PhyState, EthernetPhyState.Master);
            content.SetValue(XnetEthernetSymbols.LinkSpeedConfigured, EthernetLinkSpeed.OneThousandMegabitsPerSecond);
            content.SetValue(XnetEthernetSymbols.InterruptModeration, EthernetInterruptModerationType.Medium);
            content.SetValue(XnetEthernetSymbols.JumboFrames, EthernetJumboFrameState.Bytes9018);
            content.SetValue(XnetEthernetSymbols.SleepCapabilityConfigured, EthernetSleepCapability.Enabled);
            content.SetValue(XnetSymbols.BlinkPort, true);
            host.Deploy(host.LocalSystem);
            // Deploy must write each configured setting as its bag value: Tap 1, Master 1, 1000
            // Mb/s 2, Medium 2, 9018 bytes 1, Enabled 1. BlinkPort true must leave Blink null, and
            // PortNumber stays 2.
            Assert.Equal(new object[] { 1u, 1u, 2u, 2u, 1u, 1u, null, 2 },
                new[] { PortMode, PhyState, LinkSpeedConfigured, Moderation, Jumbo, SleepConfigured, Blink, PortNumber }.Select(id => Value(port, id)));
        }
    }
}
