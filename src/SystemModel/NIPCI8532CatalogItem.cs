/*
 * Catalog entry for the IndustrialDeviceNetPciModuleKind, limited to Windows by its platform
 * attribute. Build creates the root, adds a desktop slot connector, and adds one IndustrialSubD9
 * port named "DeviceNet port". No diagnostic values are written. The port is attached with
 * AddConnector instead of AddExportableConnectors, so it is not flagged exportable.
 */
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(NIPCI8532CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29634)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPCI8532CatalogItem : ICatalogItemExport<IndustrialDeviceNetPciModuleKind>
    {
        public static readonly XName Name = XName.Get("NIPCI8532", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            IModuleHighLevelHelper moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            IProcess root = moduleHelper.CreateRoot(
                IndustrialDeviceNetPciModuleKind.Name,
                LocalizedStrings.NIPCI8532,
                "NIPCI8532");
            moduleHelper.AddModuleConnector(root, new DesktopSlotConnectorInfo());
            // This uses the same connector item as the NIPCI8531 port; only the label and the
            // instance name differ.
            IProcess port = builder
                .GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateInstance(IndustrialSubD9PortCatalogItem.Name, LocalizedStrings.DeviceNet, "DeviceNet port");
            moduleHelper.AddConnector(root, port);
        }
    }
}
