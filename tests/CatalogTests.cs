/*
 * Checks the hardware catalog the composed host exposes. Every exported item is built and its root
 * compared with the kind named by its export interface. Single items are then built by name, and
 * their kinds, connectors, accessory slots, symbol values and class-level metadata attributes are
 * inspected. Kind checks go by kind names: IsKind matches a kind's own name or any base kind's
 * name, as the connector assertions show.
 */
using System.Linq;
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using Xunit;

namespace XnetPlugin.Tests
{
    /// <summary>The hardware catalog.</summary>
    public class CatalogTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test builds items on
        /// its own freshly composed host.
        /// </summary>
        private readonly NationalInstruments.SystemDesigner.SystemDesignerHost _host = Plugin.Compose();

        [Fact]
        public void EveryExportedItemBuildsARootOfItsKindWithADisplayName()
        {
            // Only a lower bound is checked: more items still pass, while fewer than 46 exported
            // names fail.
            Assert.True(_host.CatalogItemNames.Count() >= 46);
            foreach (var name in _host.CatalogItemNames)
            {
                var itemType = _host.FindCatalogItem(name);
                // The expected kind is T of the item's ICatalogItemExport<T> interface. Single
                // fails the test if the item implements no closed form of that interface, or more
                // than one.
                var kindType = itemType.GetInterfaces().Single(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICatalogItemExport<>)).GetGenericArguments()[0];
                var root = _host.BuildCatalogItem(name);
                // The check passes if the root is T's kind or a kind derived from it, since IsKind
                // also matches base names.
                Assert.True(root.IsKind(Kind.NameOf(kindType)), $"{name} builds a {root.Kind}");
                Assert.False(string.IsNullOrEmpty(root.DisplayName), $"{name} has no display name");
            }
        }

        [Fact]
        public void PciModuleHasItsSlotConnectorAndTwoExportedXnetPorts()
        {
            var module = _host.Build("NIPCI8512_2");

            Assert.True(module.IsKind(XnetPciModuleKind.Name));
            Assert.IsType<DesktopSlotConnectorInfo>(module.ModuleConnector);
            Assert.True(module.GetValueOrProvidedSymbolDefault(XnetSymbols.SupportsTransceiverType));
            // Sequences are compared element by element, so the connectors must be added in the
            // order port 1, then port 2.
            Assert.Equal(new[] { "CANHSPort1", "CANHSPort2" }, module.Children.Select(c => c.Name));
            Assert.Equal("CAN HS Port 2", module["CANHSPort2"].DisplayName);
            foreach (var connector in module.Children)
            {
                Assert.True(connector.IsKind<XnetSubD9ConnectorKind>());
                Assert.True(connector.IsKind<SubD9ConnectorKind>());
                Assert.True(connector.GetValueOrProvidedSymbolDefault(DiscoverySymbols.SupportsExport));
                // Each connector must hold exactly one child, its port; Assert.Single returns that
                // child for the kind check.
                Assert.True(Assert.Single(connector.Children).IsKind<XnetSubD9ConnectorPortKind>());
            }
        }

        [Fact]
        public void LegacyPxieModuleHasSixSlotsForTransceiverCables()
        {
            var module = _host.Build("NIPXIe8510_6");

            // This module has no connectors of its own. Its ports come only through accessory
            // slots numbered 1 through 6, and each slot accepts just the transceiver cable type.
            Assert.Empty(module.Children);
            Assert.Equal(Enumerable.Range(1, 6), module.AccessorySlots.Select(s => s.SlotNumber));
            Assert.All(module.AccessorySlots, s => Assert.Equal(new[] { "XNET Transceiver Cable" }, s.SupportedAccessoryTypes));
        }

        [Fact]
        public void EthernetModulesCarryTheirCapabilities()
        {
            var pxie8623 = _host.Build("NIPXIe8623");
            var pxie8523 = _host.Build("NIPXIe8523");

            Assert.False(pxie8623.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsPhyState));
            Assert.Equal(4, pxie8623.Children.Count(c => c.IsKind<AutomotiveEthernetConnectorKind>()));
            Assert.True(pxie8523.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsMultipleLinkSpeeds));
            // CheckValue applies the predicate to the stored value, so the 8523 build must set the
            // configured link speed to 1000 Mb/s.
            Assert.True(pxie8523.CheckValue(XnetEthernetSymbols.LinkSpeedConfigured, s => s == EthernetLinkSpeed.OneThousandMegabitsPerSecond));
            // TryGetValue sees only values actually set on the content, unlike the default-aware
            // getter, so the 8523 build must never store SupportsPhyState.
            Assert.False(pxie8523.TryGetValue(XnetEthernetSymbols.SupportsPhyState, out _));
        }

        [Fact]
        public void OldTransceiverCableBuildsADongleWithOneSubD9Port()
        {
            // The cable root must answer both as XnetDongleKind and as AccessoryKind. Its single
            // connector must hold a port whose kind matches SubD9PortKind by name.
            var cable = _host.Build("CANHS_XcvrCable");

            Assert.True(cable.IsKind<XnetDongleKind>());
            Assert.True(cable.IsKind<AccessoryKind>());
            var connector = Assert.Single(cable.Children);
            Assert.Equal("CANHSPort", connector.Name);
            Assert.True(connector.IsKind<SubD9ConnectorKind>());
            Assert.True(Assert.Single(connector.Children).IsKind<SubD9PortKind>());
        }

        [Fact]
        public void ItemMetadataIsReadable()
        {
            // GetMetadata exposes the item class's metadata attributes, so Get<T> reads back the
            // arguments those attributes were given.
            var usb = _host.Build("NIUSB8502").GetMetadata();
            var cable = _host.Build("CANXS_TRC8543_TransceiverCable").GetMetadata();
            var pxie = _host.Build("NIPXIe8523").GetMetadata();

            Assert.Equal(PlatformSupportType.WindowsFamily, usb.Get<WithPlatformSupportMetadataAttribute>().Platforms);
            Assert.Equal("XNET Transceiver Cable", cable.Get<WithAccessoryMetadataAttribute>().AccessoryType);
            Assert.Equal(HardwareDetection.None, cable.Get<WithHardwareDetectionMetadataAttribute>().Detection);
            Assert.Equal(4, cable.Get<WithHardwareIdentifierMetadataAttribute>().HardwareIdentifier.ProductId);
            Assert.Equal(typeof(PxiePeripheralConnectorCatalogItem), pxie.Get<WithModuleMetadataAttribute>().ConnectorCatalogItemType);
            Assert.Equal(typeof(XnetSubD9ConnectorPortKind), _host.Build("XnetPort").GetMetadata().Get<WithConnectorMetadataAttribute>().PortKindType);
        }

        [Fact]
        public void KindsAreTheirNamesAndTheirBasesComeFromTheClasses()
        {
            // The two classes differ, so this passes only through Kind's own equality, which must
            // match them by kind name.
            Assert.Equal<Kind>(new SubD9PortKind(), new SubD9ConnectorPortKind());
            // SelfAndBaseNames lists the kind's own name first, then each base class's name in
            // turn, ending with Kind.
            Assert.Equal(
                new[] { XnetSubD9ConnectorKind.Name, SubD9ConnectorKind.Name, ConnectorKind.Name, Kind.Name },
                new XnetSubD9ConnectorKind().SelfAndBaseNames);
            // A connector kind's chain holds no port kind name, so IsKind must reject it.
            Assert.False(new XnetSubD9ConnectorKind().IsKind(ConnectorPortKind.Name));
        }
    }
}
