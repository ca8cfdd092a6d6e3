using System.ComponentModel;
using NationalInstruments.SystemsEditor;
using NationalInstruments.SystemsEditor.Model;
using NationalInstruments.SystemsEditor.PropertyModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
	using Resources = NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings;

	#region PortTransceiverType

	/// <summary>Represents a specific transceiver type.</summary>
	public enum PortTransceiverType
	{
		/// <summary> High-speed </summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverTypeDesc_HighSpeed)]
		[InvariantName("High-Speed")]
		[PropertyManagerName(nameof(Resources.TransceiverHighSpeed), typeof(Resources))]
		[XmlValue("highSpeed")]
		HighSpeed,

		/// <summary> Low-speed </summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverTypeDesc_LowSpeed)]
		[InvariantName("Low-Speed")]
		[PropertyManagerName(nameof(Resources.TransceiverLowSpeed), typeof(Resources))]
		[XmlValue("lowSpeed")]
		LowSpeed,

		/// <summary> Unused </summary>
		[Category(PropertyCategories.Configuration)]
		[InvariantName("Unused")]
		[PropertyManagerName("Internal", null)]
		[XmlValue("unused")]
		Unused,

		/// <summary>In general, you can select the transceiver mode for both CAN high-speed and CAN low speed using software. However, this particular transceiver does not feature a low-speed mode, so NI-XNET will not support port configuration for built-in low speed, poor-mans high-speed, or a failover mechanism.</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverType_SoftwareSelectable)]
		[InvariantName("Software-Selectable")]
		[PropertyManagerName(nameof(Resources.TransceiverSoftwareSelectable), typeof(Resources))]
		[XmlValue("softwareSelectable")]
		SoftwareSelectable,

		/// <summary>Transceiver that can operate as high-speed transceiver initially but that can be changed to low speed.</summary>
		[InvariantName("HS over LS")]
		[PropertyManagerName("HSoverLS", null)]
		[XmlValue("hsoverls")]
		HSOverLS,
	};

	#endregion

	#region PortTransceiverCableType

	/// <summary>Represents a specific transceiver cable type.</summary>
	public enum PortTransceiverCableType
	{
		/// <summary>Low-speed CAN</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_LowSpeedCAN)]
		[InvariantName("Low-Speed CAN")]
		[PropertyManagerName(nameof(Resources.TransceiverCableLowSpeedCAN), typeof(Resources))]
		[XmlValue("can_low_speed")]
		LowSpeedCAN = 1,

		/// <summary>High-speed CAN</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_HighSpeedCAN)]
		[InvariantName("High-Speed CAN")]
		[PropertyManagerName(nameof(Resources.TransceiverCableHighSpeedCAN), typeof(Resources))]
		[XmlValue("can_high_speed")]
		HighSpeedCAN = 2,

		/// <summary>Software-selectable CAN</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_SoftwareSelectableCAN)]
		[InvariantName("Software-Selectable CAN")]
		[PropertyManagerName(nameof(Resources.TransceiverCableSoftwareSelectableCAN), typeof(Resources))]
		[XmlValue("can_software_selectable")]
		SoftwareSelectableCAN = 4,

		/// <summary>LIN</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_LIN_BusPower)]
		[InvariantName("LIN")]
		[PropertyManagerName(nameof(Resources.TransceiverCableLIN), typeof(Resources))]
		[XmlValue("lin_bus_power")]
		LIN = 6,

		/// <summary>No cable is plugged in.</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_Unplugged)]
		[InvariantName("Unplugged")]
		[PropertyManagerName(nameof(Resources.TransceiverCableUnplugged), typeof(Resources))]
		[XmlValue("unplugged")]
		Unplugged = 13,

		/// <summary>NI-XNET is unable to determine the cable type.</summary>
		[Category(PropertyCategories.Configuration)]
		[Description(Descriptions.PortTransceiverCableTypeDesc_Unkown)]
		[InvariantName("Unknown")]
		[PropertyManagerName(nameof(Resources.TransceiverCableUnknown), typeof(Resources))]
		[XmlValue("unknown")]
		Unknown = 14,
	}

	#endregion

    #region           CommunicationsProtocol

    /// <summary >
    /// Specifies the communications protocol.
    /// </summary>
    public enum CommunicationsProtocol
    {
        /// <summary >
        /// CAN
        /// </summary>
        [Description("")]
        [InvariantName("CAN")]
        [PropertyManagerName("CAN", null)]
        [XmlValue("CAN")]
        CAN,

        /// <summary >
        /// FlexRay
        /// </summary>
        [Description("")]
        [InvariantName("FlexRay")]
        [PropertyManagerName("FlexRay", null)]
        [XmlValue("FlexRay")]
        FlexRay,

        /// <summary >
        /// LIN
        /// </summary>
        [Description("")]
        [InvariantName("LIN")]
        [PropertyManagerName("LIN", null)]
        [XmlValue("LIN")]
        LIN,

        /// <summary >
        /// Ethernet
        /// </summary>
        [Description("")]
        [InvariantName("Ethernet")]
        [PropertyManagerName("Ethernet", null)]
        [XmlValue("Ethernet")]
        Ethernet,
    }

    #endregion


    #region           EthernetInterruptModerationType
    /// <summary>		
    /// The system generates an interrupt when an Ethernet packet is transmitted or received by the port. This is the interrupt rate the driver uses.		
    /// 		
    /// This option affects performance. A higher interrupt moderation rate will reduce CPU load but increase latency. Lower interrupt moderation rates will result in higher CPU load.		
    /// </summary>
    public enum EthernetInterruptModerationType
    {
        /// <summary >
        /// Off
        /// </summary>
        [Description("")]
        [InvariantName("Off")]
        [PropertyManagerName(nameof(Resources.InterruptModerationOff), typeof(Resources))]
        [XmlValue("none")]
        Off,

        /// <summary >
        /// Low
        /// </summary>
        [Description("")]
        [InvariantName("Low")]
        [PropertyManagerName(nameof(Resources.InterruptModerationLow), typeof(Resources))]
        [XmlValue("low")]
        Low,

        /// <summary >
        /// Medium
        /// </summary>
        [Description("")]
        [InvariantName("Medium")]
        [PropertyManagerName(nameof(Resources.InterruptModerationMedium), typeof(Resources))]
        [XmlValue("medium")]
        Medium,

        /// <summary >
        /// High
        /// </summary>
        [Description("")]
        [InvariantName("High")]
        [PropertyManagerName(nameof(Resources.InterruptModerationHigh), typeof(Resources))]
        [XmlValue("high")]
        High
    }

    #endregion

    #region EthernetJumboFrameState

    /// <summary>
    /// Enables or disables jumbo frames.
    /// </summary>
    public enum EthernetJumboFrameState
    {
        /// <summary>
        /// Disabled
        /// </summary>
        [Description("")]
        [InvariantName("Disabled")]
        [PropertyManagerName(nameof(Resources.JumboFramesDisabled), typeof(Resources))]
        [XmlValue("disabled")]
        Disabled,

        /// <summary>
        /// The Ethernet Jumbo Frames state.
        /// </summary>
        [Description("")]
        [InvariantName("Jumbo Frames 9018 bytes")]
        [PropertyManagerName(nameof(Resources.JumboFrames9018Bytes), typeof(Resources))]
        [XmlValue("9018b")]
        Bytes9018,
    }
    #endregion

    #region           EthernetLinkSpeed
    /// <summary>		
    /// Specifies the link speed.		
    /// 		
    /// NI-XNET user interface shows the Link Speed when the Link State is Up: 100BaseT or 1000BaseT. Otherwise, it is set to Link Down.		
    /// </summary>
    public enum EthernetLinkSpeed
    {
        /// <summary >
        /// LinkDown
        /// </summary>
        [Description("")]
        [InvariantName("Link Down")]
        [PropertyManagerName(nameof(Resources.LinkDown), typeof(Resources))]
        [XmlValue("LinkDown")]
        LinkDown,

        /// <summary >
        /// 100 Mb/s
        /// </summary>
        [Description("")]
        [InvariantName("100 Mb/s")]
        [PropertyManagerName(nameof(Resources.OneHundredBaseT), typeof(Resources))]
        [XmlValue("100 Mb/s")]
        OneHundredMegabitsPerSecond,

        /// <summary >
        /// 1000 Mb/s
        /// </summary>
        [Description("")]
        [InvariantName("1000 Mb/s")]
        [PropertyManagerName(nameof(Resources.OneThousandBaseT), typeof(Resources))]
        [XmlValue("1000 Mb/s")]
        OneThousandMegabitsPerSecond,
    }
    #endregion

    #region           EthernetPhyPowerMode
    /// <summary >
    /// Enables or disables low-power sleep mode.
    /// </summary>
    public enum EthernetPhyPowerMode
    {
        /// <summary >
        /// Normal
        /// </summary>
        [Description("")]
        [InvariantName("Normal")]
        [PropertyManagerName(nameof(Resources.PhyPowerModeNormal), typeof(Resources))]
        [XmlValue("normal")]
        Normal,

        /// <summary >
        /// Sleep
        /// </summary>
        [Description("")]
        [InvariantName("Sleep")]
        [PropertyManagerName(nameof(Resources.PhyPowerModeSleep), typeof(Resources))]
        [XmlValue("sleep")]
        Sleep
    }
    #endregion

    #region           EthernetPhyState
    /// <summary >
    /// The master/slave state of the port.
    /// </summary>
    public enum EthernetPhyState
    {
        /// <summary >
        /// Slave
        /// </summary>
        [Description("")]
        [InvariantName("Slave")]
        [PropertyManagerName(nameof(Resources.Slave), typeof(Resources))]
        [XmlValue("slave")]
        Slave,

        /// <summary >
        /// Master
        /// </summary>
        [Description("")]
        [InvariantName("Master")]
        [PropertyManagerName(nameof(Resources.Master), typeof(Resources))]
        [XmlValue("master")]
        Master,
    }
    #endregion

    #region EthernetPortMode

    /// <summary>
    /// Specifies the XNET port mode for Ethernet devices.
    /// </summary>
    public enum EthernetPortMode
    {
        /// <summary>
        /// Direct
        /// </summary>
        [Description("The port operates normally and blocks non-destination packets immediately below the MAC layer.")]
        [InvariantName("Direct")]
        [PropertyManagerName(nameof(Resources.Direct), typeof(Resources))]
        [XmlValue("direct")]
        Direct,

        /// <summary>
        /// The port operates normally but also repeats all Rx packets onto the other port of the pair. A port configured for Tap mode cannot transmit its own packets.
        /// </summary>
        [Description("The port operates normally but also repeats all Rx packets onto the other port of the pair. A port configured for Tap mode cannot transmit its own packets.")]
        [InvariantName("Tap")]
        [PropertyManagerName(nameof(Resources.Tap), typeof(Resources))]
        [XmlValue("tap")]
        Tap,
    }
    #endregion

    #region           EthernetSleepCapability
    /// <summary >
    /// Reflects the value of Power Save Self Negotiating Bit in the control register.		
    /// 		
    /// Because Power Save Self Negotiating Bit is writable by the software, the observed Current Sleep Capability value may not always be the same as the driver's Auto-Negotiate Advertising setting. The driver is the sole source of the intended value of the bit and will keep the device synchronized to it.		
    /// 		
    /// In the NI-XNET user interface, Current Sleep Capability represents the Phy negotiated sleep capability; this represents the one's connected peer capability.
    /// </summary>
    public enum EthernetSleepCapability
    {
        /// <summary >
        /// Disabled
        /// </summary>
        [Description("")]
        [InvariantName("Disabled")]
        [PropertyManagerName(nameof(Resources.SleepCapabilityDisabled), typeof(Resources))]
        [XmlValue("Disabled")]
        Disabled,

        /// <summary >
        /// Enabled
        /// </summary>
        [Description("")]
        [InvariantName("Enabled")]
        [PropertyManagerName(nameof(Resources.SleepCapabilityEnabled), typeof(Resources))]
        [XmlValue("Enabled")]
        Enabled
    }

    #endregion
}
