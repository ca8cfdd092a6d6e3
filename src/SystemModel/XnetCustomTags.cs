using NationalInstruments.SystemApi;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// This class defines dynamic properties of TagKind
    /// </summary>
    internal static class XnetCustomTags
    {
        /// <summary>
        /// This static readonly field "InterfaceList" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Protocol Details' exported by Property 'ProtocolDetails' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag InterfaceList = new AttributeTag(167804928, PropertyType.StringArray);
        /// <summary>
        /// This static readonly field "TransceiverCableType" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Cable Details' exported by Property 'TransceiverCableDetails' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag TransceiverCableType = new AttributeTag(167813120, PropertyType.String);
        /// <summary>
        /// This static readonly field "PortNumber" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Port Configuration' exported by Property 'Port Configuration' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag PortNumber = new AttributeTag(16822272, PropertyType.UInt32);
        /// <summary>
        /// This static readonly field "TransceiverType" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'TransceiverDetails' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag TransceiverType = new AttributeTag(167792641, PropertyType.String);
        /// <summary>
        /// This static readonly field "Protocol" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Configuration' exported by Property 'PortProtocol' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag Protocol = new AttributeTag(167796737, PropertyType.String);
        /// <summary>
        /// This static readonly field "EnetPortMode" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AePortMode' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetPortMode = new AttributeTag(167833600, PropertyType.String);
        /// <summary>
        /// This static readonly field "EnetPhyState" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AePhyState' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetPhyState = new AttributeTag(167837696, PropertyType.String);
        /// <summary>
        /// This static readonly field "EnetMacAddress" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeMacAddress' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetMacAddress = new AttributeTag(167841792, PropertyType.StringArray);
        /// <summary>
        /// This static readonly field "EnetIpV4Address" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeIpV4Address' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetIpV4Address = new AttributeTag(167854080, PropertyType.StringArray);
        /// <summary>
        /// This static readonly field "EnetOsAdapterName" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeOsAdapterName' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetOsAdapterName = new AttributeTag(167858176, PropertyType.StringArray);
        /// <summary>
        /// This static readonly field "EnetOsAdapterDescription" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeOsAdapterDescription' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetOsAdapterDescription = new AttributeTag(167862272, PropertyType.StringArray);
        /// <summary>
        /// This static readonly field "EnetLinkSpeedConfigured" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeLinkSpeedConfigured' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetLinkSpeedConfigured = new AttributeTag(167866368, PropertyType.String);
        /// <summary>
        /// This static readonly field "EnetLinkSpeed" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Transceiver Details' exported by Property 'AeLinkSpeed' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag EnetLinkSpeed = new AttributeTag(167874560, PropertyType.String);
        /// <summary>
        /// This static readonly field "BlinkPort" defines a dynamic property of TagKind and belongs to XnetCustomTags
        /// The dynamic property is defined in PropertySet 'Port Configuration' exported by Property 'BlinkPort' in XnetHardwareModel.cs
        /// </summary>
        internal static readonly AttributeTag BlinkPort = new AttributeTag(167817216, PropertyType.String);
    }// XnetCustomTags
}// NationalInstruments.Xnet.SystemDesign.SystemModel
