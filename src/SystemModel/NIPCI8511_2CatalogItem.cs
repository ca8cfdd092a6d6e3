/*
 * Defines the catalog entry for a two-port PCI module. Build creates a root of XnetPciModuleKind,
 * adds diagnostic support and sets the transceiver type flag. It then adds a desktop slot
 * connector, makes two ports from the shared XnetPortCatalogItem and attaches both in one call as
 * exportable connectors. The helpers and the builder all work on the module object returned by
 * CreateRoot, so the root must exist before anything is added to it.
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
    /// Catalog item to add NIPCI8511_2 to Os Catalog.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8511_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 0x1093, 29623)]
    public class NIPCI8511_2CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// The name of the NIPCI8511_2CatalogItem.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI8511_2", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <summary>
        /// Builds the catalog item.
        /// </summary>
        /// <param name="builder">The catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            var module = moduleHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8511_2, "NIPCI8511_2");
            builder.AddDiagnosticSupport(module);
            builder.SetValue(module, XnetSymbols.SupportsTransceiverType, true);

            moduleHelper.AddModuleConnector(module, new DesktopSlotConnectorInfo());

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // Device has two ports
            var port1 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort1, "CANLSPort1");
            // The two ports share the same catalog item and differ only in label and plain name. A
            // third port would need another CreateInstance call here and an extra argument to
            // AddExportableConnectors below.
            var port2 = connectorHelper.CreateInstance(XnetPortCatalogItem.Name, LocalizedStrings.CANLSPort2, "CANLSPort2");

            builder.AddExportableConnectors(module, port1, port2);
        }
    }
}
