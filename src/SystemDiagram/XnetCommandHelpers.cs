using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
	/// <summary>
	/// This class contains helper methods used by commands in the SystemExplorer.
	/// </summary>
	public static class XnetCommandHelpers
	{
		#region Command Orders

		/// <summary>
		/// Properties
		///   Port Name
		/// </summary>
		public const double PortNameWeight = 0.1;

		/// <summary>
		/// Properties
		///   Transceiver Type
		/// </summary>
		public const double TransceiverTypeWeight = 0.11;

		/// <summary>
		/// Properties
		///   Transceiver Cable Type
		/// </summary>
		public const double TransceiverCableTypeWeight = 0.12;

		/// <summary>
		/// Properties
		///   Port Number
		/// </summary>
		public const double PortNumberWeight = 0.13;

		/// <summary>
		/// Properties
		///   Protocol
		/// </summary>
		public const double ProtocolWeight = 0.14;

		/// <summary>
		/// Properties
		///   Adapter Name
		/// </summary>
		public const double AdapterNameWeight = 0.15000000000000002;

		/// <summary>
		/// Properties
		///   Adapter Description
		/// </summary>
		public const double AdapterDescriptionWeight = 0.16000000000000003;

		/// <summary>
		/// Properties
		///   Mac Address
		/// </summary>
		public const double MacAddressWeight = 0.17000000000000004;

		/// <summary>
		/// Properties
		///   IP Address
		/// </summary>
		public const double IPAddressWeight = 0.18000000000000005;

		/// <summary>
		/// Properties
		///   Port Mode
		/// </summary>
		public const double PortModeWeight = 0.19000000000000006;

		/// <summary>
		/// Properties
		///   Phy State
		/// </summary>
		public const double PhyStateWeight = 0.20000000000000007;

		/// <summary>
		/// Properties
		///   Link Speed Configured
		/// </summary>
		public const double LinkSpeedConfiguredWeight = 0.21000000000000008;

		/// <summary>
		/// Properties
		///   Link Speed
		/// </summary>
		public const double LinkSpeedWeight = 0.22000000000000008;

		/// <summary>
		/// Properties
		///   Interrupt Moderation
		/// </summary>
		public const double InterruptModerationWeight = 0.2300000000000001;

		/// <summary>
		/// Properties
		///   Jumbo Frames
		/// </summary>
		public const double JumboFramesWeight = 0.2400000000000001;

		/// <summary>
		/// Properties
		///   Preferred Sleep Capability
		/// </summary>
		public const double PreferredSleepCapabilityWeight = 0.2500000000000001;

		/// <summary>
		/// Properties
		///   Current Sleep Capability
		/// </summary>
		public const double CurrentSleepCapabilityWeight = 0.2600000000000001;

		/// <summary>
		/// Properties
		///   Phy Power Mode
		/// </summary>
		public const double PhyPowerModeWeight = 0.27000000000000013;

		/// <summary>
		/// Actions
		///   Launch Bus Monitor
		/// </summary>
		public const double LaunchBusMonitorWeight = 0.71;

		/// <summary>
		/// Actions
		///   Launch IP Stack Information
		/// </summary>
		public const double LaunchIPStackInformationWeight = 0.72;

		#endregion Command Orders

		/// <summary>
		/// Functions that update commands
		/// </summary>
		internal static void UpdateCommandTextWithSymbol<TValue>(DynamicPropertySymbol<TValue> symbol, ICommandParameter parameter, IEnumerable<IViewModel> selection)
		{
			string commandText = LocalizedStrings.ValueNotAvailable;
			var iSystemModelContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
			TValue value;
			if (iSystemModelContent != null && iSystemModelContent.TryGetValue(symbol, out value))
			{
				commandText = value.ToString();
			}
			TextCommandParameter.SetText(parameter, commandText);
		}

		internal static void UpdateEnumCommandFromSymbol<TValue>(DynamicPropertySymbol<TValue> symbol, ICommandParameter parameter, IEnumerable<IViewModel> selection)
		{
			IChoiceCommandParameter choiceParameter = parameter as IChoiceCommandParameter;
			if (choiceParameter != null)
			{
				var iSystemModelContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
				TValue value;
				if (iSystemModelContent != null && iSystemModelContent.TryGetValue(symbol, out value))
				{
					ChoiceCommandParameter.SetChosen(choiceParameter, value);
				}
			}
			else
			{
				ITextCommandParameter textParameter = parameter as ITextCommandParameter;
				if (textParameter != null)
				{
					TextCommandParameter.SetText(textParameter, LocalizedStrings.ValueNotAvailable);
				}
			}
		}

		internal static void UpdateSymbolFromEnumCommand<TValue>(DynamicPropertySymbol<TValue> symbol, ICommandParameter parameter, IEnumerable<IViewModel> selection, DocumentEditSite site)
		{
			var choiceParameter = parameter as IChoiceCommandParameter;
			if (choiceParameter != null)
			{
				var iSystemModelContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
				if (iSystemModelContent != null)
				{
					AsyncHelpers.IgnoreAwait(SystemDiagramCommandHelpers.SetValueOnContentAsync(iSystemModelContent, symbol, (TValue)choiceParameter.Chosen, site));
				}
			}
		}

		internal static void AddEnumCommandConditionally(ICommandPresentationContext context, ICommandEx command, bool condition)
		{
			ICommandVisualFactory commandVisualFactory = condition
				? ChoiceComboBoxFactory.ForConfigurationPane : StaticTextFactory.ForConfigurationPane;
			context.Add(command, commandVisualFactory);
		}
	}
}
