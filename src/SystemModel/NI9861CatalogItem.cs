/*
 * Catalog entry for a C Series XNET module kind with one fixed port. Build creates the root, adds
 * the diagnostic values and a C Series slot connector, and then creates a connector instance from
 * XnetPortCatalogItem labeled CANLSPort. It attaches that port through AddExportableConnectors,
 * which also flags it exportable.
 */
using NationalInstruments.DAQmx.SystemDesign.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(NI9861CatalogItem))]
    [WithHardwareIdentifierMetadata(9, VendorId, ProductId)]
    [WithModuleMetadata(typeof(CompactDaqConnectorCatalogItem), 1, 0)]
    public class NI9861CatalogItem : ICatalogItemExport<XnetCSeriesModuleKind>
    {
        /// <summary>
        /// These are read by the hardware identifier attribute above; the NI9862 and NI9866 items
        /// share this VendorId and differ only in ProductId.
        /// </summary>
        internal const int ProductId = 29820;
        internal const int VendorId = 4243;

        public static readonly XName Name = XName.Get("NI9861", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var helper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var nimsModule = helper.CreateRoot(XnetCSeriesModuleKind.Name, LocalizedStrings.NI9861, "NI9861");
            // No reset flag is passed, so this module advertises 0 reset modes.
            builder.AddDiagnosticSupport(nimsModule);

            helper.AddModuleConnector(nimsModule, new CSeriesSlotConnectorInfo());
            // The port must exist before AddExportableConnectors runs, because that call both
            // attaches it and sets SupportsExport on it.
            var port = builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort, "CANLSPort");
            builder.AddExportableConnectors(nimsModule, port);
        }
    }
}
