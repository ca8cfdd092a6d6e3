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
		public const double TransceiverTypeWeight = PortNameWeight + 0.01;

		/// <summary>
		/// Properties
		///   Transceiver Cable Type
		/// </summary>
		public const double TransceiverCableTypeWeight = TransceiverTypeWeight + 0.01;

		/// <summary>
		/// Properties
		///   Port Number
		/// </summary>
		public const double PortNumberWeight = TransceiverCableTypeWeight + 0.01;

		/// <summary>
		/// Properties
		///   Protocol
		/// </summary>
		public const double ProtocolWeight = PortNumberWeight + 0.01;

		/// <summary>
		/// Properties
		///   Adapter Name
		/// </summary>
		public const double AdapterNameWeight = ProtocolWeight + 0.01;

		/// <summary>
		/// Properties
		///   Adapter Description
		/// </summary>
		public const double AdapterDescriptionWeight = AdapterNameWeight + 0.01;

		/// <summary>
		/// Properties
		///   Mac Address
		/// </summary>
		public const double MacAddressWeight = AdapterDescriptionWeight + 0.01;

		/// <summary>
		/// Properties
		///   IP Address
		/// </summary>
		public const double IPAddressWeight = MacAddressWeight + 0.01;

		/// <summary>
		/// Properties
		///   Port Mode
		/// </summary>
		public const double PortModeWeight = IPAddressWeight + 0.01;

		/// <summary>
		/// Properties
		///   Phy State
		/// </summary>
		public const double PhyStateWeight = PortModeWeight + 0.01;

		/// <summary>
		/// Properties
		///   Link Speed Configured
		/// </summary>
		public const double LinkSpeedConfiguredWeight = PhyStateWeight + 0.01;

		/// <summary>
		/// Properties
		///   Link Speed
		/// </summary>
		public const double LinkSpeedWeight = LinkSpeedConfiguredWeight + 0.01;

		/// <summary>
		/// Properties
		///   Interrupt Moderation
		/// </summary>
		public const double InterruptModerationWeight = LinkSpeedWeight + 0.01;

		/// <summary>
		/// Properties
		///   Jumbo Frames
		/// </summary>
		public const double JumboFramesWeight = InterruptModerationWeight + 0.01;

		/// <summary>
		/// Properties
		///   Preferred Sleep Capability
		/// </summary>
		public const double PreferredSleepCapabilityWeight = JumboFramesWeight + 0.01;

		/// <summary>
		/// Properties
		///   Current Sleep Capability
		/// </summary>
		public const double CurrentSleepCapabilityWeight = PreferredSleepCapabilityWeight + 0.01;

		/// <summary>
		/// Properties
		///   Phy Power Mode
		/// </summary>
		public const double PhyPowerModeWeight = CurrentSleepCapabilityWeight + 0.01;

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
			// Only the first selected discovery content is read, so with several items selected
			// the first one decides the text.
			var selectedContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
			TValue value;
			// The not-available text stays when nothing discovered is selected or the symbol has
			// no value.
			if (selectedContent != null && selectedContent.TryGetValue(symbol, out value))
			{
				commandText = value.ToString();
			}
			TextCommandParameter.SetText(parameter, commandText);
		}

		/// <summary>
		/// Fills an enum command from the symbol when it is a choice command, or with the
		/// not-available text when it is static text.
		/// </summary>
		internal static void UpdateEnumCommandFromSymbol<TValue>(DynamicPropertySymbol<TValue> symbol, ICommandParameter parameter, IEnumerable<IViewModel> selection)
		{
			IChoiceCommandParameter choiceParameter = parameter as IChoiceCommandParameter;
			if (choiceParameter != null)
			{
				var selectedContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
				TValue value;
				if (selectedContent != null && selectedContent.TryGetValue(symbol, out value))
				{
					// If the symbol has no value, the current choice is left unchanged.
					ChoiceCommandParameter.SetChosen(choiceParameter, value);
				}
			}
			else
			{
				ITextCommandParameter textParameter = parameter as ITextCommandParameter;
				if (textParameter != null)
				{
					// Static text is used when the device is not discovered, so the symbol's value
					// is never shown here.
					TextCommandParameter.SetText(textParameter, LocalizedStrings.ValueNotAvailable);
				}
			}
		}

		/// <summary>
		/// Writes the chosen enum value back to the first selected discovery content; static-text
		/// commands are ignored.
		/// </summary>
		internal static void UpdateSymbolFromEnumCommand<TValue>(DynamicPropertySymbol<TValue> symbol, ICommandParameter parameter, IEnumerable<IViewModel> selection, DocumentEditSite site)
		{
			var choiceParameter = parameter as IChoiceCommandParameter;
			if (choiceParameter != null)
			{
				var selectedContent = SystemDiagramCommandHelpers.FindSelectedDiscoveryContents(selection).FirstOrDefault();
				if (selectedContent != null)
				{
					// The write is not awaited, so this method returns before the value is set.
					// The cast throws if Chosen is not a TValue.
					AsyncHelpers.IgnoreAwait(SystemDiagramCommandHelpers.SetValueOnContentAsync(selectedContent, symbol, (TValue)choiceParameter.Chosen, site));
				}
			}
		}

		/// <summary>
		/// Editable combo box when condition is true, read-only static text otherwise.
		/// </summary>
		internal static void AddEnumCommandConditionally(ICommandPresentationContext context, ICommandEx command, bool condition)
		{
			ICommandVisualFactory commandVisualFactory = condition
				? ChoiceComboBoxFactory.ForConfigurationPane : StaticTextFactory.ForConfigurationPane;
			context.Add(command, commandVisualFactory);
		}
	}
}
