/*
 * Defines the catalog entry for a single-port PCI module. Build creates a module root of
 * XnetPciModuleKind and adds diagnostic support to it. It sets the transceiver type flag and gives
 * the module a desktop slot connector. It then creates one port from the shared
 * XnetPortCatalogItem and attaches it to the module as an exportable connector. Every later call
 * takes the module returned by CreateRoot, so that call has to come first.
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
    /// Catalog item to add NIPCI8511 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8511CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 29622)]
    public class NIPCI8511CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCI8511CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI8511", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            // CreateRoot gets both the localized label and a fixed plain name for the same module.
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8511, "NIPCI8511");
            builder.AddDiagnosticSupport(module);
            // The 8511, 8512 and 8513 items set this flag to true, while the 8516_2 and PCIe 8510
            // items never set it.
            builder.SetValue(module, XnetSymbols.SupportsTransceiverType, true);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            var canPort = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort, "CANLSPort");

            builder.AddExportableConnectors(module, canPort);
        }
    }
}
