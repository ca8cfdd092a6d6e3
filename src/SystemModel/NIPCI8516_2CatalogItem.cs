/*
 * Defines the catalog entry for a two-port PCI module whose ports use LIN labels. Build creates a
 * module root of XnetPciModuleKind and adds diagnostic support and a desktop slot connector. It
 * then makes two ports from XnetPortCatalogItem and exports them together. Unlike the 8511, 8512
 * and 8513 items, it never sets the transceiver type flag, so that value is never set to true for
 * this module.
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
    /// Catalog item to add NIPCI8516_2 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8516_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 29629)]
    public class NIPCI8516_2CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCI8516_2CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI8516_2", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8516_2, "NIPCI8516_2");
            // The SupportsTransceiverType call that follows this step in the CAN items is left out
            // here.
            builder.AddDiagnosticSupport(module);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // Device has two ports
            var port1 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.LINPort1, "LINPort1");
            // The two port instances share one catalog item and differ only in their numbered
            // labels and names. Both are passed to the single AddExportableConnectors call below.
            var port2 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.LINPort2, "LINPort2");

            builder.AddExportableConnectors(module, port1, port2);
        }
    }
}
