/*
 * Three PXIe module catalog entries share one build pattern. First BuildPxieModule creates the
 * device process and diagnostic support is enabled on it. Then Ethernet capability and link speed
 * values are set, and four AEPort connectors are created and exported from the device. The modules
 * differ only in their hardware identifier, their names and which Ethernet capability flags they
 * set.
 */
using NationalInstruments.SourceModel; // ICatalogItemBuilder
using NationalInstruments.SystemModel; // IConnectorHighLevelHelper
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Pxi.SystemModel;
using System.Xml.Linq; // XName

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Hardware

    /// <summary>
    /// WithModuleMetadata ties this module to the PXIe peripheral connector catalog item. Of the
    /// three hardware identifier triples in this file, only the last value differs.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8522CatalogItem))]
    [WithHardwareIdentifierMetadata(0x1, 0x1093, 0x7A57)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]

    public class NIPXIe8522CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        #region Name

        /// <summary>
        /// The local part equals the identifier string that Build passes to BuildPxieModule.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe8522", XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion

        public void Build(ICatalogItemBuilder builder)
        {
            // The returned device process is the target of every later SetValue and
            // AddExportableConnectors call in this method.
            IProcess device = builder.BuildPxieModule(XnetPxiModuleKind.Name, LocalizedStrings.NIPXIe8522, "NIPXIe8522");
            builder.AddDiagnosticSupport(device, true);
            // The configured and the current link speed are both set to one gigabit per second.
            // This module sets only link speed and jumbo frame support, with none of the other
            // capability flags.
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeedConfigured, EthernetLinkSpeed.OneThousandMegabitsPerSecond);
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeed, EthernetLinkSpeed.OneThousandMegabitsPerSecond);
            builder.SetValue(device, XnetEthernetSymbols.SupportsJumboFrames, true);

            var helper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            // All four ports come from the same AEPort catalog item; only the localized name and
            // the identifier string tell them apart.
            var aeFXP1 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort1, "AEPort1");
            var aeFXP2 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort2, "AEPort2");
            var aeFXP3 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort3, "AEPort3");
            var aeFXP4 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort4, "AEPort4");

            // Add exportable connectors to the NIPXIe-8522.
            builder.AddExportableConnectors(device, aeFXP1, aeFXP2, aeFXP3, aeFXP4);
        }
    }

    /// <summary>
    /// Same layout as the 8522 entry, but this module sets a larger set of Ethernet capability
    /// flags.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8523CatalogItem))]
    [WithHardwareIdentifierMetadata(0x1, 0x1093, 0x7A58)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]

    public class NIPXIe8523CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        #region Name

        public static readonly XName Name = XName.Get("NIPXIe8523", XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion

        public void Build(ICatalogItemBuilder builder)
        {
            IProcess device = builder.BuildPxieModule(XnetPxiModuleKind.Name, LocalizedStrings.NIPXIe8523, "NIPXIe8523");
            builder.AddDiagnosticSupport(device, true);
            // Unlike the 8522, this module declares multiple link speeds, PHY power mode and sleep
            // capability. The flags are set before the link speed values.
            builder.SetValue(device, XnetEthernetSymbols.SupportsMultipleLinkSpeeds, true);
            builder.SetValue(device, XnetEthernetSymbols.SupportsPhyPowerMode, true);
            builder.SetValue(device, XnetEthernetSymbols.SupportsSleepCapability, true);
            builder.SetValue(device, XnetEthernetSymbols.SupportsJumboFrames, true);
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeedConfigured, EthernetLinkSpeed.OneThousandMegabitsPerSecond);
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeed, EthernetLinkSpeed.OneThousandMegabitsPerSecond);

            var helper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            var aeFXP1 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort1, "AEPort1");
            var aeFXP2 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort2, "AEPort2");
            var aeFXP3 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort3, "AEPort3");
            var aeFXP4 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort4, "AEPort4");

            // Add exportable connectors to the NIPXIe-8523.
            builder.AddExportableConnectors(device, aeFXP1, aeFXP2, aeFXP3, aeFXP4);
        }
    }

    /// <summary>
    /// Third variant, with its own hardware identifier and the same connector setup as the other
    /// two modules.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8623CatalogItem))]
    [WithHardwareIdentifierMetadata(0x1, 0x1093, 0x7AC6)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]

    public class NIPXIe8623CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        #region Name

        public static readonly XName Name = XName.Get("NIPXIe8623", XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion

        public void Build(ICatalogItemBuilder builder)
        {
            IProcess device = builder.BuildPxieModule(XnetPxiModuleKind.Name, LocalizedStrings.NIPXIe8623, "NIPXIe8623");
            builder.AddDiagnosticSupport(device, true);
            builder.SetValue(device, XnetEthernetSymbols.SupportsMultipleLinkSpeeds, true);
            // SupportsPhyState is set explicitly to false here. Neither of the other two modules
            // sets this value.
            builder.SetValue(device, XnetEthernetSymbols.SupportsPhyState, false);
            builder.SetValue(device, XnetEthernetSymbols.SupportsJumboFrames, true);
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeedConfigured, EthernetLinkSpeed.OneThousandMegabitsPerSecond);
            builder.SetValue(device, XnetEthernetSymbols.LinkSpeed, EthernetLinkSpeed.OneThousandMegabitsPerSecond);

            var helper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();

            var aeFXP1 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort1, "AEPort1");
            var aeFXP2 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort2, "AEPort2");
            var aeFXP3 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort3, "AEPort3");
            var aeFXP4 = helper.CreateInstance(AEPortCatalogItem.Name, LocalizedStrings.AEPort4, "AEPort4");

            // Add exportable connectors to the NIPXIe-8623.
            builder.AddExportableConnectors(device, aeFXP1, aeFXP2, aeFXP3, aeFXP4);
        }
    }
    #endregion
}
