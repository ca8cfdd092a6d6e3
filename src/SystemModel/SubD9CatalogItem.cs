/*
 * Four connector catalog items, each exported with internal access and tied by attribute to a
 * connector port kind. Every Build makes one call: CreateRoot on the connector helper, passing the
 * connector kind, the matching port kind, CableKind and a name string. The C Series module items
 * create their ports from XnetPortCatalogItem.Name. The PCI module items use
 * IndustrialSubD9PortCatalogItem.Name.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using XnetResources = NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    [ExportItemToCatalog(typeof(SubD9CatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithConnectorMetadata(typeof(SubD9ConnectorPortKind))]
    public class SubD9CatalogItem : ICatalogItemExport<SubD9ConnectorKind>
    {
        /// <summary>
        /// Every XName here shares the module items' namespace, so the local name alone tells these
        /// entries apart.
        /// </summary>
        public static readonly XName Name = XName.Get("SubD9", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateRoot(SubD9ConnectorKind.Name, SubD9ConnectorPortKind.Name, CableKind.Name, "SubD9");
        }
    }

    /// <summary>
    /// This follows the same pattern for the automotive Ethernet connector kind, with
    /// AutomotiveEthernetConnectorPortKind as its port kind.
    /// </summary>
    [ExportItemToCatalog(typeof(AEPortCatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithConnectorMetadata(typeof(AutomotiveEthernetConnectorPortKind))]
    public class AEPortCatalogItem : ICatalogItemExport<AutomotiveEthernetConnectorKind>
    {
        public static readonly XName Name = XName.Get("AEPort", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        public void Build(ICatalogItemBuilder builder)
        {
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateRoot(AutomotiveEthernetConnectorKind.Name, AutomotiveEthernetConnectorPortKind.Name, CableKind.Name, "AEPort");
        }
    }

    /// <summary>
    /// The NI9861, NI9862 and NI9866 items pass this Name to CreateInstance to get their single
    /// port.
    /// </summary>
    [ExportItemToCatalog(typeof(XnetPortCatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithConnectorMetadata(typeof(XnetSubD9ConnectorPortKind))]
    public class XnetPortCatalogItem : ICatalogItemExport<XnetSubD9ConnectorKind>
    {
        public static readonly XName Name = XName.Get("XnetPort", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // All three XNET module items that create a port from this item get an XnetSubD9
            // connector with CableKind cabling.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateRoot(XnetSubD9ConnectorKind.Name, XnetSubD9ConnectorPortKind.Name, CableKind.Name, "XnetPort");
        }
    }

    /// <summary>
    /// The NIPCI8531 and NIPCI8532 items pass this Name to CreateInstance for their CANOpen and
    /// DeviceNet ports.
    /// </summary>
    [ExportItemToCatalog(typeof(IndustrialSubD9PortCatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithConnectorMetadata(typeof(IndustrialSubD9ConnectorPortKind))]
    public class IndustrialSubD9PortCatalogItem : ICatalogItemExport<IndustrialSubD9ConnectorKind>
    {
        public static readonly XName Name = XName.Get("IndustrialSubD9Port", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The string "IndustrialSubD9Port" matches this item's XName local name, as in the
            // other three items.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>()
                .CreateRoot(IndustrialSubD9ConnectorKind.Name, IndustrialSubD9ConnectorPortKind.Name, CableKind.Name, "IndustrialSubD9Port");
        }
    }
}
