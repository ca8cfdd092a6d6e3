/*
 * Connects discovered hardware resources to system-model content for the plugin, and reports
 * resource status for its modules and ports. The service tagged with CrioParentExpertName reads a
 * hardware identifier from the resource's property bag. If its bus type is 7, it looks up the same
 * identifier with bus type 9 in an injected identifier-to-catalog map. The service tagged "xnet"
 * reads a dongle attribute and either creates content from a fixed dongle table or, for dongle ID
 * 13, attaches the resource to an existing port connector on its link parent's content. Two status
 * services narrow inherited behavior with bus-type and device checks, and two static classes hold
 * attribute tags and driver package requirements.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments;
using NationalInstruments.Core;
using NationalInstruments.DAQmx.SystemDesign.SystemManagement;
using NationalInstruments.Pxi.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using PropertyType = NationalInstruments.SystemApi.PropertyType;

namespace NationalInstruments.Xnet.SystemDesign.SystemManagement
{
    /// <summary>
    /// Xnet C series NetBlock discovery association service
    /// </summary>
    [Export(typeof(IDiscoveryCreationService<ISystemApiBackEnd>))]
    [ExportMetadata("SupportedTags", new[] { CrioParentExpertName })]
    [PartCreationPolicy(CreationPolicy.Shared)]
    internal sealed class XnetCSeriesDiscoveryCreationService : IDiscoveryCreationService<ISystemApiBackEnd>
    {
        // Injected through the importing constructor and only read afterwards; it resolves a
        // hardware identifier to a catalog item name.
        private readonly HardwareIdentifierToCatalogItemMap _identifierToCatalogItemMap;
        // Used in both the export metadata and SupportedTags, so the two tag lists agree.
        internal const string CrioParentExpertName = "crioparent";

        [ImportingConstructor]
        public XnetCSeriesDiscoveryCreationService(HardwareIdentifierToCatalogItemMap identifierToCatalogItemMap)
        {
            _identifierToCatalogItemMap = identifierToCatalogItemMap;
        }

        public IEnumerable<string> SupportedTags
        {
            get
            {
                yield return CrioParentExpertName;
            }
        }

        // Returns the same constant for any T, lower than the 0.6 returned by the dongle service
        // below.
        public double GetWeight<T>()
        {
            return 0.25;
        }

        // Creates content only when three checks pass: the backend has a bag for the resource, the
        // bag's identifier has bus type 7, and the bus-type-9 form of that identifier is in the
        // catalog map. Any other case returns without touching the context.
        public void CreateContentForResource(ISystemApiBackEnd backEnd, IDiscoveryResource resource, IDiscoveryCreationContext context)
        {
            var discoveryResourceBag = backEnd.GetBagForResource(resource);
            if (discoveryResourceBag == null)
            {
                return;
            }

            var hardwareIdentifier = discoveryResourceBag.GetHardwareIdentifier();

            // The null-conditional gives null when there is no identifier, and null compared to 7
            // is false, so a missing identifier skips the lookup.
            if (hardwareIdentifier?.BusType == 7)
            {
                // Copies vendor name, model name, vendor ID and product ID unchanged and swaps
                // only the bus type. For example, an identifier with bus type 7 and product ID P
                // is looked up as bus type 9 with product ID P.
                var maskedHardwareId = new HardwareIdentifier(
                    hardwareIdentifier.VendorName,
                    hardwareIdentifier.ModelName,
                    9,
                    hardwareIdentifier.VendorId,
                    hardwareIdentifier.ProductId);

                //Find the catalog item
                if (_identifierToCatalogItemMap.TryGetCatalogItemName(maskedHardwareId, out var xnetCatalogItemName))
                {
                    // Passes the bag's discovery address unique name along with the catalog item
                    // name found by the lookup.
                    context.CreateContentForResource(resource, xnetCatalogItemName, discoveryResourceBag.GetDiscoveryAddressItemUniqueName());
                }
            }
        }
    }

    /// <summary>
    /// Resource status service for XNET C Series network modules
    /// </summary>
    [Export(typeof(ResourceStatusService<ISystemApiBackEnd>))]
    [Weight(0.5)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [BindsToKeyword("xnet")]
    internal class XnetCSeriesNetworkModuleResourceStatusService : CSeriesNetworkModuleResourceStatusService
    {
        /// <summary>
        /// A module counts as relevant only when ConnectsToBusType is 9; a bag without the property
        /// defaults to 0 and is rejected.
        /// </summary>
        protected override bool IsRelevantCSeriesModule(IReadOnlyPropertyBag bag)
        {
            return (int)bag.GetPropertyOrDefault(AttributeTag.ConnectsToBusType, 0) == 9;
        }
    }

    /// <summary>
    /// Extra XNET properties
    /// </summary>
    internal static class XnetCustomTags
    {
        /// <summary>
        /// Each tag pairs a numeric attribute ID with the type its value is read as; the IDs must
        /// match what the backend reports for these properties.
        /// </summary>
        internal static readonly AttributeTag InterfaceList = new AttributeTag(167804928, PropertyType.String);
        internal static readonly AttributeTag TransceiverCableType = new AttributeTag(167813120, PropertyType.Int32);
        internal static readonly AttributeTag PortNumber = new AttributeTag(16822272, PropertyType.Int16);
        internal static readonly AttributeTag TransceiverType = new AttributeTag(167792641, PropertyType.Int32);
        internal static readonly AttributeTag Protocol = new AttributeTag(167796737, PropertyType.Int32);

        internal static readonly AttributeTag EnetPortMode = new AttributeTag(167833600, PropertyType.Int32);
        internal static readonly AttributeTag EnetPhyState = new AttributeTag(167837696, PropertyType.Int32);
        internal static readonly AttributeTag EnetMacAddress = new AttributeTag(167841792, PropertyType.String);
        internal static readonly AttributeTag EnetIpV4Address = new AttributeTag(167854080, PropertyType.String);
        internal static readonly AttributeTag EnetOsAdapterName = new AttributeTag(167858176, PropertyType.String);

        internal static readonly AttributeTag EnetOsAdapterDescription = new AttributeTag(167862272, PropertyType.String);
        internal static readonly AttributeTag EnetLinkSpeedConfigured = new AttributeTag(167866368, PropertyType.Int32);
        internal static readonly AttributeTag EnetLinkSpeed = new AttributeTag(167874560, PropertyType.Int32);
        internal static readonly AttributeTag BlinkPort = new AttributeTag(167817216, PropertyType.Int32);
        internal static readonly AttributeTag EnetInterruptModeration = new AttributeTag(167878656, PropertyType.Int32);

        internal static readonly AttributeTag EnetJumboFrames = new AttributeTag(167903232, PropertyType.Int32);
        internal static readonly AttributeTag EnetSleepCapabilityConfigured = new AttributeTag(167907328, PropertyType.Int32);
        internal static readonly AttributeTag EnetSleepCapability = new AttributeTag(167911424, PropertyType.Int32);
        internal static readonly AttributeTag EnetPhyPowerMode = new AttributeTag(167915520, PropertyType.Int32);
    }

    /// <summary>
    /// Information about XNET packages
    /// </summary>
    internal static class XnetPackageData
    {
        /// <summary>
        /// Shared by the three driver package descriptors below, which differ only in minimum
        /// version and supported platform.
        /// </summary>
        private const string PackageName = "ni-xnet";

        /// <summary>
        /// Windows driver
        /// </summary>
        public static readonly HardwareDriverPackageInfo WindowsDriverPackage = HardwareDriverPackageInfo.CreateBuilder(PackageName, LocalizedStrings.XNETDriverPackageDisplayName)
            .AsRequired(true)
            .WithMinimumRequiredVersion("19.1.0")
            .WithSupportedPlatforms(PlatformSupportType.WindowsFamily)
            .Build();

        /// <summary>
        /// Linux RT driver
        /// </summary>
        public static readonly HardwareDriverPackageInfo LinuxRTDriverPackage = HardwareDriverPackageInfo.CreateBuilder(PackageName, LocalizedStrings.XNETDriverPackageDisplayName)
            .AsRequired(true)
            .WithMinimumRequiredVersion("20.0.0")
            .WithSupportedPlatforms(PlatformSupportType.RealTimeLinux)
            .Build();

        /// <summary>
        /// Linux desktop driver
        /// </summary>
        public static readonly HardwareDriverPackageInfo LinuxDesktopDriverPackage = HardwareDriverPackageInfo.CreateBuilder(PackageName, LocalizedStrings.XNETDriverPackageDisplayName)
            .AsRequired(true)
            .WithMinimumRequiredVersion("21.5.0")
            .WithSupportedPlatforms(PlatformSupportType.DesktopLinux)
            .Build();
    }

    /// <summary>
    /// XNET dongle discovery creation service
    /// </summary>
    [Export(typeof(IDiscoveryCreationService<ISystemApiBackEnd>))]
    [ExportMetadata("SupportedTags", new[] { SystemApiExpert })]
    [PartCreationPolicy(CreationPolicy.Shared)]
    internal sealed class XnetDongleDiscoveryCreationService : IDiscoveryCreationService<ISystemApiBackEnd>
    {
        // Serves as both the export metadata tag and the single value returned by SupportedTags.
        internal const string SystemApiExpert = "xnet";
        // Declared without a property type, and it carries the same numeric ID as
        // XnetCustomTags.TransceiverCableType; its value is cast to int when read.
        internal static readonly AttributeTag DongleAttributeId = new AttributeTag(167813120);
        // Dongle ID that has no table entry; instead it triggers matching against an existing port
        // connector on the parent.
        internal const int StaticPortDongleID = 13;

        // Maps dongle IDs to transceiver cable catalog item names; IDs missing here, other than
        // StaticPortDongleID, produce no content.
        private static readonly Dictionary<int, XName> _dongleDictionary = new Dictionary<int, XName>
        {
            {2, CANHS_TRC8542_TransceiverCableCatalogItem.Name},
            {4, CANXS_TRC8543_TransceiverCableCatalogItem.Name},
            {6, LIN_TRC8546_TransceiverCableCatalogItem.Name},
        };

        public IEnumerable<string> SupportedTags
        {
            get
            {
                return new[] { SystemApiExpert };
            }
        }

        public double GetWeight<T>()
        {
            return 0.6;
        }

        // Returns early when there is no bag or the bag lacks the dongle attribute, so the default
        // of 0 below is only reached for bags that have the property.
        public void CreateContentForResource(ISystemApiBackEnd backEnd, IDiscoveryResource resource, IDiscoveryCreationContext context)
        {
            var bag = backEnd.GetBagForResource(resource);
            if(bag == null || !bag.ContainsProperty(DongleAttributeId))
            {
                return;
            }

            var dongleId = (int)bag.GetPropertyOrDefault(DongleAttributeId, 0);
            // For example, dongle ID 4 creates content from the CANXS TRC8543 cable item, ID 13
            // falls through to connector matching, and ID 5 does nothing.
            if (_dongleDictionary.TryGetValue(dongleId, out var catalogItem))
            {
                // found the dongle
                context.CreateContentForResource(resource, catalogItem, bag.GetDiscoveryAddressItemUniqueName());
            }
            //if using a static port, we want to match it to the correct position
            else if (dongleId == StaticPortDongleID)
            {
                //get the parent of the resource
                var parentResource = backEnd.GetLinkParentForResource(resource);
                
                // The parent must already have associated content; if it has none, the resource is
                // left unassociated.
                var parentContent = context.GetAssociatedContentForResource(parentResource);
                
                if (parentContent is null)
                {
                    return;
                }
                
                //find the corresponding subD9 connector on the parent
                if (TryAssociateConnectorWithParent<XnetSubD9ConnectorKind>(bag, parentContent, resource, context))
                {
                    return;
                }

                TryAssociateConnectorWithParent<AutomotiveEthernetConnectorKind>(bag, parentContent, resource, context);
            }
        }

        // Searches the parent content and all its descendants for connectors of the given kind. It
        // associates the resource with the first connector whose name contains the search string
        // and reports whether one was found.
        private bool TryAssociateConnectorWithParent<TConnectorKind>(IReadOnlyPropertyBag bag, ISystemModelContent parentContent, IDiscoveryResource resource, IDiscoveryCreationContext context)
            where TConnectorKind : Kind
        {
            var connectorList = parentContent.SelfAndDescendantContent.OfKind<TConnectorKind>();
            var portNumber = (int)bag.GetPropertyOrDefault(AttributeTag.SlotNumber, 0);
            // With exactly one connector, any name containing "Port" matches and the slot number
            // is ignored. Otherwise the slot number picks the name: slot 2 gives "Port2", and a
            // missing slot number defaults to 0, giving "Port0".
            var searchString = connectorList.HasExactly(1) ? "Port" : $"Port{portNumber}";
            // Contains matches substrings, and FirstOrDefault takes the first match in the
            // enumeration order of the descendant content.
            var content = connectorList.FirstOrDefault(x => x.Name.Contains(searchString));

            if (content is not null)
            {
                // Associates the resource with existing content instead of creating new content,
                // unlike the table branch in CreateContentForResource.
                context.AssociateResourceWithExistingContent(resource, content, bag.GetDiscoveryAddressItemUniqueName());
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Resource status service for XNET C Series ports
    /// </summary>
    [Export(typeof(ResourceStatusService<ISystemApiBackEnd>))]
    [Weight(0.5)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [BindsToKeyword("xnet")]
    internal class XnetPortResourceStatusService : CSeriesPortResourceStatusService
    {
        /// <summary>
        /// A null bag is rejected before any property is read.
        /// </summary>
        protected override bool IsRelevantCSeriesPort(IReadOnlyPropertyBag bag)
        {
            if (bag == null)
            {
                return false;
            }
            // A missing ItemIsDevice property counts as a device, so the bag passes only if it
            // explicitly reports false.
            bool isDevice = (bool)bag.GetPropertyOrDefault(AttributeTag.ItemIsDevice, true);
            // Relevant only when ConnectsToBusType is 0 and the item is not a device; a missing
            // bus type defaults to 9 and is rejected.
            return (int)bag.GetPropertyOrDefault(AttributeTag.ConnectsToBusType, 9) == 0 && !isDevice;
        }
    }
}
