using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// The symbols fall into two groups. Those built WithSerializer are persisted, so their XNET_
    /// names are part of the saved form: PortMode, PhyState, LinkSpeedConfigured,
    /// InterruptModeration, SupportsPhyState, JumboFrames and SleepCapabilityConfigured. Those
    /// marked AsNonPersistent report live port state, such as MacAddress, IpV4Address, LinkSpeed or
    /// SleepCapability, and are not saved. LinkSpeed and SleepCapability each pair a live value
    /// with a persisted Configured value that is applied when necessary. Most Supports flags
    /// default to false and are not saved. SupportsPhyState is the exception: it defaults to true
    /// and is persisted with BooleanSerializer, so a port counts as supporting PhyState unless it
    /// is set otherwise. SupportsMultipleLinkSpeeds and PhyPowerMode set no default value.
    /// </summary>
    [ExportSymbols("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel")]
    public sealed class XnetEthernetSymbols : SymbolsExport
    {
        /// <summary>
        /// This value must stay equal to the ExportSymbols namespace above and to the namespace in
        /// the catalog item Names. Every symbol here is identified by it together with its XNET_
        /// name, so changing either affects persisted values.
        /// </summary>
        private static readonly XNamespace _xmlNamespace = "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel";

        /// <summary>
        /// This PortMode value indicates if the Port is in direct or tap mode.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetPortMode> PortMode =
            DynamicPropertySymbol.CreateBuilder<EthernetPortMode>("XNET_EnetPortMode", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetPortMode>())
                .ToSymbol();

        /// <summary>
        /// This PhyPowerMode value indicates if the Phy is powered normally or is in sleep mode.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetPhyPowerMode> PhyPowerMode =
            DynamicPropertySymbol.CreateBuilder<EthernetPhyPowerMode>("XNET_EnetPhyPowerMode", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This SupportsPhyPowerMode value indicates if the Port supports the PhyPowerMode property.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsPhyPowerMode =
            DynamicPropertySymbol.CreateBuilder<bool>("XNET_SupportsPhyPowerMode", _xmlNamespace)
                .WithDefaultValue(false)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This PhyState value indicates if the Phy is a master or slave for auto uplink purposes.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetPhyState> PhyState =
            DynamicPropertySymbol.CreateBuilder<EthernetPhyState>("XNET_EnetPhyState", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetPhyState>())
                .ToSymbol();

        /// <summary>
        /// This MacAddress value indicates the port's MAC address.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> MacAddress =
            DynamicPropertySymbol.CreateBuilder<string>("XNET_EnetMacAddress", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This IpV4Address value indicates the IPv4 address assigned to this port based on the currently
        /// applied software configuration.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> IpV4Address =
            DynamicPropertySymbol.CreateBuilder<string>("XNET_EnetIpV4Address", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This AdapterName value indicates the port's adapter name.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AdapterName =
            DynamicPropertySymbol.CreateBuilder<string>("XNET_EnetOsAdapterName", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This AdapterDescription value indicates the port's adapter description.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AdapterDescription =
            DynamicPropertySymbol.CreateBuilder<string>("XNET_EnetOsAdapterDescription", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This LinkSpeed value indicates the port's current link speed.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetLinkSpeed> LinkSpeed =
            DynamicPropertySymbol.CreateBuilder<EthernetLinkSpeed>("XNET_EnetLinkSpeed", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This LinkSpeedConfigured value indicates the port's designated link speed to be applied when necessary.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetLinkSpeed> LinkSpeedConfigured =
            DynamicPropertySymbol.CreateBuilder<EthernetLinkSpeed>("XNET_EnetLinkSpeedConfigured", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetLinkSpeed>())
                .ToSymbol();

        /// <summary>
        /// This SupportsMultipleLinkSpeeds value indicates if the Port supports multiple link speed settings.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsMultipleLinkSpeeds =
            DynamicPropertySymbol.CreateBuilder<bool>("XNET_EnetSupportsMultipleLinkSpeeds", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This InterruptModeration value indicates the port's interrupt moderation setting.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetInterruptModerationType> InterruptModeration =
            DynamicPropertySymbol.CreateBuilder<EthernetInterruptModerationType>("XNET_EnetInterruptModeration", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetInterruptModerationType>())
                .ToSymbol();

        /// <summary>
        /// This SupportsPhyState value indicates if the Port supports the PhyState property.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsPhyState =
            DynamicPropertySymbol.CreateBuilder<bool>("XNET_SupportsPhyState", _xmlNamespace)
                .WithSerializer(PropertySerializers.BooleanSerializer)
                .WithDefaultValue(true)
                .ToSymbol();

        /// <summary>
        /// This JumboFrames value indicates the port's jumbo frames configuration.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetJumboFrameState> JumboFrames =
            DynamicPropertySymbol.CreateBuilder<EthernetJumboFrameState>("XNET_EnetJumboFrames", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetJumboFrameState>())
                .ToSymbol();

        /// <summary>
        /// This SupportsJumboFrames indicates if the Port supports the JumboFrames property.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsJumboFrames =
            DynamicPropertySymbol.CreateBuilder<bool>("XNET_EnetSupportsJumboFrames", _xmlNamespace)
                .AsNonPersistent()
                .WithDefaultValue(false)
                .ToSymbol();

        /// <summary>
        /// This SleepCapability value indicates the port's current sleep capability.
        /// Typically, sleep capability is not configured or changed on its own, because other enabling
        /// mechanisms such as WDL include sleep capability functionality. But there are instances where
        /// other mechanisms may be enough to initiate sleep, but not wake up successfully, and so these
        /// properties/symbols are made public.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetSleepCapability> SleepCapability =
            DynamicPropertySymbol.CreateBuilder<EthernetSleepCapability>("XNET_EnetSleepCapability", _xmlNamespace)
                .AsNonPersistent()
                .ToSymbol();

        /// <summary>
        /// This SleepCapabilityConfigured value indicates the port's designated sleep capability to be applied when
        /// necessary.
        /// Typically, sleep capability is not configured or changed on its own, because other enabling
        /// mechanisms such as WDL include sleep capability functionality. But there are instances where
        /// other mechanisms may be enough to initiate sleep, but not wake up successfully, and so these
        /// properties/symbols are made public.
        /// </summary>
        public static readonly DynamicPropertySymbol<EthernetSleepCapability> SleepCapabilityConfigured =
            DynamicPropertySymbol.CreateBuilder<EthernetSleepCapability>("XNET_EnetSleepCapabilityConfigured", _xmlNamespace)
                .WithSerializer(PropertySerializers.CreateEnumSerializer<EthernetSleepCapability>())
                .ToSymbol();

        /// <summary>
        /// This SupportsSleepCapability indicates if the Port supports the SleepCapability property.
        /// Typically, sleep capability is not configured or changed on its own, because other enabling
        /// mechanisms such as WDL include sleep capability functionality. But there are instances where
        /// other mechanisms may be enough to initiate sleep, but not wake up successfully, and so these
        /// properties/symbols are made public.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsSleepCapability =
            DynamicPropertySymbol.CreateBuilder<bool>("XNET_EnetSupportsSleepCapability", _xmlNamespace)
                .AsNonPersistent()
                .WithDefaultValue(false)
                .ToSymbol();
    }
}
