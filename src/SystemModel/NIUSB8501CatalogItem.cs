/*
 * Two USB device catalog entries, limited to Windows: a one-port variant and a two-port variant.
 * Each Build creates the device with BuildUsbDevice and sets the reset mode, self-test mode and
 * transceiver-type values on it. It then creates CANLSPort connectors from XnetPortCatalogItem,
 * attaches each one through the device helper and marks it exportable. The two variants use
 * identical device values and differ only in identifiers and port count.
 */
using NationalInstruments.SourceModel; // ICatalogItemBuilder
using NationalInstruments.SystemManagement; // DiscoverySymbols, PlatformSupportType
using NationalInstruments.SystemModel; // IDeviceHighLevelHelper, IConnectorHighLevelHelper
using NationalInstruments.Xnet.SystemDesign.Resources;
using System.Xml.Linq; // XName

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Hardware

    [ExportItemToCatalog(typeof(NIUSB8501CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 0x3923, 0x79F5)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIUSB8501CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        #region Name

        public static readonly XName Name = XName.Get("NIUSB8501", XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion

        public void Build(ICatalogItemBuilder builder)
        {
            IProcess device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8501, "NIUSB8501");
            // These integers are passed straight through as given. The two-port variant uses the
            // same reset and self-test values.
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);
            builder.SetValue(device, XnetSymbols.SupportsTransceiverType, true);

            var helper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            IProcess connector = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort, "CANLSPort");
            // The connector is attached to the device first. The exportable flag is then set on
            // the connector itself, not on the device.
            helper.AddConnector(device, connector);
            builder.SetValue(connector, DiscoverySymbols.SupportsExport, true);
        }
    }

    [ExportItemToCatalog(typeof(NIUSB8501_2CatalogItem))]
    [WithHardwareIdentifierMetadata(2, 0x3923, 0x79F3)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIUSB8501_2CatalogItem : ICatalogItemExport<XnetUsbDeviceKind>
    {
        #region Name

        public static readonly XName Name = XName.Get("NIUSB8501_2", XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion

        public void Build(ICatalogItemBuilder builder)
        {
            IProcess device = builder.BuildUsbDevice(XnetUsbDeviceKind.Name, LocalizedStrings.NIUSB8501_2, "NIUSB8501_2");
            builder.SetValue(device, DiscoverySymbols.SupportedResetModes, 0);
            builder.SetValue(device, DiscoverySymbols.SupportedSelfTestModes, 1);
            builder.SetValue(device, XnetSymbols.SupportsTransceiverType, true);

            // Two helpers are used: the connector helper creates port instances and the device
            // helper attaches them to the device.
            var helper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // Each port goes through the same three steps: create, attach, mark exportable. The
            // two ports differ only in display name and identifier.
            IProcess connectorA = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort1, "CANLSPort1");
            helper.AddConnector(device, connectorA);
            builder.SetValue(connectorA, DiscoverySymbols.SupportsExport, true);

            IProcess connectorB = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort2, "CANLSPort2");
            helper.AddConnector(device, connectorB);
            builder.SetValue(connectorB, DiscoverySymbols.SupportsExport, true);
        }
    }
    #endregion
}
