/*
 * Defines the catalog entry for a single-port PCI module. Build creates a root of
 * XnetPciModuleKind, adds diagnostic support, sets the transceiver type flag to true and adds a
 * desktop slot connector. It then creates one port from XnetPortCatalogItem and attaches it as an
 * exportable connector. Each later call needs the module made by CreateRoot, so that call comes
 * first.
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
    /// Catalog item to add NIPCI8513 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8513CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 29626)]
    public class NIPCI8513CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCI8513CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI8513", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8513, "NIPCI8513");
            builder.AddDiagnosticSupport(module);
            // The flag is set here just as in the 8511 and 8512 items.
            builder.SetValue(module, XnetSymbols.SupportsTransceiverType, true);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // The port's label and plain name are the only values that set it apart from the ports
            // of the other single-port items.
            var canPort = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANXSPort, "CANXSPort");

            builder.AddExportableConnectors(module, canPort);
        }
    }
}
