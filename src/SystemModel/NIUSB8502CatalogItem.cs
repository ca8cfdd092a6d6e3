/*
 * Defines four catalog items for USB interface devices, each tied to a hardware identifier and to
 * the Windows platform through its attributes. Each Build call creates a device of
 * XnetUsbDeviceKind and sets its reset and self-test mode values. It then uses the device and
 * connector high-level helpers to create one or two connectors from the XNET port catalog item,
 * attach them to the device and mark them exportable. The 8502 items also set
 * SupportsTransceiverType and the 8506 items do not. Each _2 item differs from its single-port
 * counterpart by a second port and a different third hardware identifier value.
 */
using System.Xml.Linq;
using NationalInstruments;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Pxi.Design;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// Base catalog item for CAN-HS Interface NI USB 8502
    /// </summary>
    [ExportItemToCatalog(typeof(NIUSB8502CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 14627, 30878)]
    [WithPlatformSupportMetadata(PlatformSupportType.WindowsFamily)]
    public class NIUSB8502CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        /// <summary>
        /// This item's name
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIUSB8502");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The second argument is the localized display name; the third is a fixed string
            // matching the local name of Name.
            var device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8502, "NIUSB8502");
            // The four items in this file set the same two values: reset modes 0 and self-test
            // modes 1.
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);
            // Only the 8502 items set this flag; the 8506 builds leave it unset on their devices.
            builder.SetValue(device, XnetSymbols.SupportsTransceiverType, true);

            // Both helpers come from the same builder, so the connector is created and attached
            // within this device's build.
            var deviceHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // The connector is created first, then added to the device, and only then marked
            // exportable.
            var port = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANHSPort, "CANHSPort");
            deviceHelper.AddConnector(device, port);
            // SupportsExport is set on the port connector, not on the device.
            builder.SetValue(port, DiscoverySymbols.SupportsExport, true);
        }
    }

    /// <summary>
    /// Base catalog item for CAN-HS Interface NI USB 8502
    /// </summary>
    [ExportItemToCatalog(typeof(NIUSB8502_2CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 14627, 30361)]
    [WithPlatformSupportMetadata(PlatformSupportType.WindowsFamily)]
    public class NIUSB8502_2CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        /// <summary>
        /// This item's name
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIUSB8502_2");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8502_2, "NIUSB8502_2");
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);
            builder.SetValue(device, XnetSymbols.SupportsTransceiverType, true);

            var deviceHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // On a two-port device, each port gets its own name and localized label, so the two
            // connectors can be told apart by name.
            var port = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANHSPort1, "CANHSPort1");
            deviceHelper.AddConnector(device, port);
            builder.SetValue(port, DiscoverySymbols.SupportsExport, true);

            // Repeats the create, attach and mark-exportable steps for the second port.
            var port2 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANHSPort2, "CANHSPort2");
            deviceHelper.AddConnector(device, port2);
            builder.SetValue(port2, DiscoverySymbols.SupportsExport, true);
        }
    }

    /// <summary>
    /// Base catalog item for LIN Interface NI USB 8506
    /// </summary>
    [ExportItemToCatalog(typeof(NIUSB8506CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 14627, 30879)]
    [WithPlatformSupportMetadata(PlatformSupportType.WindowsFamily)]
    public class NIUSB8506CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        /// <summary>
        /// This item's name
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIUSB8506");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // Follows the same steps as the 8502 build, but with a LIN port and without the
            // transceiver-type flag.
            var device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8506, "NIUSB8506");
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);

            var deviceHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            var port = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.LINPort, "LINPort");
            deviceHelper.AddConnector(device, port);
            builder.SetValue(port, DiscoverySymbols.SupportsExport, true);
        }
    }

    /// <summary>
    /// Base catalog item for LIN Interface NI USB 8506
    /// </summary>
    [ExportItemToCatalog(typeof(NIUSB8506_2CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 14627, 30362)]
    [WithPlatformSupportMetadata(PlatformSupportType.WindowsFamily)]
    public class NIUSB8506_2CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        /// <summary>
        /// This item's name
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIUSB8506_2");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8506_2, "NIUSB8506_2");
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);

            var deviceHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Numbered port names take the place of the single-port name used by
            // NIUSB8506CatalogItem.
            var port = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.LINPort1, "LINPort1");
            deviceHelper.AddConnector(device, port);
            builder.SetValue(port, DiscoverySymbols.SupportsExport, true);

            // The second LIN port repeats the steps of the first, so both ports are attached and
            // exportable.
            var port2 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.LINPort2, "LINPort2");
            deviceHelper.AddConnector(device, port2);
            builder.SetValue(port2, DiscoverySymbols.SupportsExport, true);
        }
    }
}
