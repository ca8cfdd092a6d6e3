namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
	/// <summary>Descriptions of the XNET port enumeration members, as shown in property editors.</summary>
	internal static class Descriptions
	{
		/// <summary>Description of <see cref="PortTransceiverType.HighSpeed"/>.</summary>
		public const string PortTransceiverTypeDesc_HighSpeed = "High-speed";

		/// <summary>Description of <see cref="PortTransceiverType.LowSpeed"/>.</summary>
		public const string PortTransceiverTypeDesc_LowSpeed = "Low-speed";

		/// <summary>Description of <see cref="PortTransceiverType.SoftwareSelectable"/>.</summary>
		public const string PortTransceiverType_SoftwareSelectable = "In general, you can select the transceiver mode for both CAN high-speed and CAN low speed using software. However, this particular transceiver does not feature a low-speed mode, so NI-XNET will not support port configuration for built-in low speed, poor-mans high-speed, or a failover mechanism.";

		/// <summary>Description of <see cref="PortTransceiverCableType.LowSpeedCAN"/>.</summary>
		public const string PortTransceiverCableTypeDesc_LowSpeedCAN = "Low-speed CAN";

		/// <summary>Description of <see cref="PortTransceiverCableType.HighSpeedCAN"/>.</summary>
		public const string PortTransceiverCableTypeDesc_HighSpeedCAN = "High-speed CAN";

		/// <summary>Description of <see cref="PortTransceiverCableType.SoftwareSelectableCAN"/>.</summary>
		public const string PortTransceiverCableTypeDesc_SoftwareSelectableCAN = "Software-selectable CAN";

		/// <summary>Description of <see cref="PortTransceiverCableType.LIN"/>.</summary>
		public const string PortTransceiverCableTypeDesc_LIN_BusPower = "LIN";

		/// <summary>Description of <see cref="PortTransceiverCableType.Unplugged"/>.</summary>
		public const string PortTransceiverCableTypeDesc_Unplugged = "No cable is plugged in.";

		/// <summary>Description of <see cref="PortTransceiverCableType.Unknown"/>.</summary>
		public const string PortTransceiverCableTypeDesc_Unkown = "NI-XNET is unable to determine the cable type.";
	}
}
