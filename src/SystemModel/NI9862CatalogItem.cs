/*
 * Catalog entry for a C Series XNET module kind with one port labeled CANHSPort. Build follows the
 * same order as the other C Series items: create the root, write the diagnostic values, and add
 * the C Series slot connector. It then creates the port from XnetPortCatalogItem and attaches it
 * with AddExportableConnectors, so the port is marked exportable.
 */
using NationalInstruments.DAQmx.SystemDesign.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(NI9862CatalogItem))]
    [WithHardwareIdentifierMetadata(9, VendorId, ProductId)]
    [WithModuleMetadata(typeof(CompactDaqConnectorCatalogItem), 1, 0)]
    public class NI9862CatalogItem : ICatalogItemExport<XnetCSeriesModuleKind>
    {
        /// <summary>
        /// ProductId is the only hardware identifier that separates this entry from the NI9861 and
        /// NI9866 items.
        /// </summary>
        internal const int ProductId = 29821;
        internal const int VendorId = 4243;

        public static readonly XName Name = XName.Get("NI9862", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var helper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var nimsModule = helper.CreateRoot(XnetCSeriesModuleKind.Name, LocalizedStrings.NI9862, "NI9862");
            // With the default supportsReset, this writes 0 reset modes and 1 self-test mode.
            builder.AddDiagnosticSupport(nimsModule);

            helper.AddModuleConnector(nimsModule, new CSeriesSlotConnectorInfo());
            // XnetPortCatalogItem's Build creates an XnetSubD9 connector root, so this port has
            // that connector kind.
            var port = builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANHSPort, "CANHSPort");
            builder.AddExportableConnectors(nimsModule, port);
        }
    }
}
