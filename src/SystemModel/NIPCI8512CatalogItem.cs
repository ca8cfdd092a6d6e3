/*
 * Describes a single-port PCI module for the catalog. Build creates the module root, adds
 * diagnostics, sets the transceiver type flag and adds a desktop slot connector. It creates one
 * port from XnetPortCatalogItem and registers it with the module as an exportable connector. The
 * steps match the 8511 item, and only the item name, the hardware identifier and the port labels
 * differ.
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
    /// Catalog item to add NIPCI8512 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8512CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 29624)]
    public class NIPCI8512CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCI8512CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI8512", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8512, "NIPCI8512");
            builder.AddDiagnosticSupport(module);
            // This flag is the one value the module sets directly, and it is set to true before
            // any connector is added.
            builder.SetValue(module, XnetSymbols.SupportsTransceiverType, true);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // The port kind always comes from XnetPortCatalogItem.Name, and only the label and
            // plain name here set this port apart.
            var canPort = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANHSPort, "CANHSPort");

            builder.AddExportableConnectors(module, canPort);
        }
    }
}
