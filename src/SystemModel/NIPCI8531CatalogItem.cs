/*
 * Catalog entry for the IndustrialCanOpenPciModuleKind, limited to Windows by its platform
 * attribute. Build creates the root, adds a desktop slot connector, and then adds one
 * IndustrialSubD9 port instance named "CANOpen port". Unlike the C Series items, it writes no
 * diagnostic values. It also attaches the port with AddConnector directly, so the port never gets
 * SupportsExport set.
 */
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(NIPCI8531CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29632)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPCI8531CatalogItem : ICatalogItemExport<IndustrialCanOpenPciModuleKind>
    {
        public static readonly XName Name = XName.Get("NIPCI8531", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            IModuleHighLevelHelper moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            IProcess root = moduleHelper.CreateRoot(
                IndustrialCanOpenPciModuleKind.Name,
                LocalizedStrings.NIPCI8531,
                "NIPCI8531");
            moduleHelper.AddModuleConnector(root, new DesktopSlotConnectorInfo());
            // The port comes from IndustrialSubD9PortCatalogItem, not XnetPortCatalogItem, so it
            // gets the industrial SubD9 connector kind.
            IProcess port = builder
                .GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateInstance(IndustrialSubD9PortCatalogItem.Name, LocalizedStrings.CANOpen, "CANOpen port");
            moduleHelper.AddConnector(root, port);
        }
    }
}
