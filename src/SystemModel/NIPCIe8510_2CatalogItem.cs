/*
 * Defines the catalog entry for a two-port PCIe module. Build creates a root of XnetPciModuleKind,
 * adds diagnostic support and a desktop slot connector, then declares two numbered accessory
 * slots. No port instances or exportable connectors are created here, so the ports exist only as
 * slots. It never sets the transceiver type flag.
 */
namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using System.Xml.Linq;
    using NationalInstruments.Desktop.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SystemModel;
    using NationalInstruments.Xnet.SystemDesign.Resources;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add NIPCIe8510_2 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCIe8510_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 31006)]
    public class NIPCIe8510_2CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCIe8510_2CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCIe8510_2", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCIe8510_2, "NIPCIe8510_2");
            builder.AddDiagnosticSupport(module);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            // Each slot gets a name, a slot number and a one-entry array naming XNET Transceiver
            // Cable. Slot 1 here matches Port1, and slot 2 below matches Port2.
            moduleHelper.AddAccessorySlot(module, "Port1", 1, new[] { "XNET Transceiver Cable" }, "Port1");
            moduleHelper.AddAccessorySlot(module, "Port2", 2, new[] { "XNET Transceiver Cable" }, "Port2");
        }
    }
}
