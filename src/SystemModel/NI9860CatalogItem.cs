/*
 * Catalog entry for a C Series XNET module kind that offers two accessory slots instead of fixed
 * ports. Build creates the root process, adds the shared diagnostic values and a C Series slot
 * connector, then adds slots Port1 and Port2. Each slot gets the single accessory entry "XNET
 * Transceiver Cable".
 */
using NationalInstruments.DAQmx.SystemDesign.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(NI9860CatalogItem))]
    [WithHardwareIdentifierMetadata(9, VendorId, ProductId)]
    [WithModuleMetadata(typeof(CompactDaqConnectorCatalogItem), 1, 0)]
    public class NI9860CatalogItem : ICatalogItemExport<XnetCSeriesModuleKind>
    {
        /// <summary>
        /// These feed the WithHardwareIdentifierMetadata attribute above, which takes 9 as its
        /// first argument.
        /// </summary>
        internal const int ProductId = 30305;
        internal const int VendorId = 4243;

        public static readonly XName Name = XName.Get("NI9860", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var helper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var root = helper.CreateRoot(XnetCSeriesModuleKind.Name, LocalizedStrings.NI9860, "NI9860");
            // supportsReset is left false, so this root reports 0 reset modes and 1 self-test
            // mode.
            builder.AddDiagnosticSupport(root);

            helper.AddModuleConnector(root, new CSeriesSlotConnectorInfo());

            // Slot numbers 1 and 2 pair with the names Port1 and Port2; the last argument repeats
            // the name.
            helper.AddAccessorySlot(root, "Port1", 1, new[] { "XNET Transceiver Cable" }, "Port1");
            helper.AddAccessorySlot(root, "Port2", 2, new[] { "XNET Transceiver Cable" }, "Port2");
        }
    }
}
