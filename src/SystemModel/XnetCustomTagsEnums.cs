namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /********************************************************
     * This is the c# file for enumeration types associated with Custom Metadata in XnetCustomTags.cs
     ********* For details, go to XnetCustomTags.cs *********
     ******************************************************** */

    /// <summary>
    /// Transceiver Type
    /// </summary>
    public enum XnetTransceiverTypeEnum
    {
        /// <summary>
        /// High Speed / C Series Module
        /// </summary>
        HighSpeed,

        /// <summary>
        /// Low Speed
        /// </summary>
        LowSpeed,

        /// <summary>
        /// Unused
        /// </summary>
        Unused,

        /// <summary>
        /// Software Selectable
        /// </summary>
        SoftwareSelectable,

        /// <summary>
        /// HS Over LS
        /// </summary>
        HSOverLS
    }

    /// <summary>
    /// Protocol
    /// </summary>
    public enum XnetProtocolEnum
    {
        /// <summary>
        /// CAN
        /// </summary>
        CAN,

        /// <summary>
        /// FlexRay
        /// </summary>
        FlexRay,

        /// <summary>
        /// LIN
        /// </summary>
        LIN,

        /// <summary>
        /// Ethernet
        /// </summary>
        Ethernet
    }

    /// <summary>
    /// Automotive Ethernet Port Modes. This maps to AePortModeEnumValues that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum6_PortMode
    /// </summary>
    public enum XnetEthernetPortModeEnum
    {
        /// <summary>
        /// Single Device Direct Connection. This maps to EthernetPortMode.Direct that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum6_PortMode
        /// </summary>
        Direct,

        /// <summary>
        /// Multiple Device Tap connection. This maps to EthernetPortMode.Tap that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum6_PortMode
        /// </summary>
        Tap
    }

    /// <summary>
    /// Automotive Ethernet PHY Stat. This maps to XnetEthernetPhyStateEnumValues that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum7_PhyState
    /// </summary>
    public enum XnetEthernetPhyStateEnum
    {
        /// <summary>
        /// Slave. This maps to EthernetPhyState.Slave that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum7_PhyState
        /// </summary>
        Slave,

        /// <summary>
        /// Master. This maps to EthernetPhyState.Master that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum7_PhyState
        /// </summary>
        Master
    }

    /// <summary>
    /// Automotive Ethernet Port Link Speed. This maps to AePortLinkSpeedEnumValues that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum3_LinkSpeed
    /// </summary>
    public enum XnetEthernetLinkSpeedEnum
    {
        /// <summary>
        /// Link Down. This maps to AePortLinkSpeedEnum.LinkDown that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum3_LinkSpeed
        /// </summary>
        LinkDown,

        /// <summary>
        /// 100 Mbps. This maps to AePortLinkSpeedEnum.OneHundredMbs that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum3_LinkSpeed
        /// </summary>
        OneHundredMbs,

        /// <summary>
        ///  1 Gbps. This maps to AePortLinkSpeedEnum.OneThousandMbs that represents NiXnet.EthernetPhy.Properties nixnetAutoEthernetProp_Enum3_LinkSpeed
        /// </summary>
        OneThousandMbs
    }
}
