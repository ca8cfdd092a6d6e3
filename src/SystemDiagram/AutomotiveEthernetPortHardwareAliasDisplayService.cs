/*
 * Overrides the base display service's label hook so the hardware alias label is always the
 * localized interface-name string.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
	/// <summary>
	/// A HardwareAliasDisplayService for <see cref="AutomotiveEthernetPortSharedResource"/>.
	/// </summary>
	public class AutomotiveEthernetPortHardwareAliasDisplayService : HardwareAliasDisplayService
	{
		/// <summary>
		/// The content argument is never read, so every content item passed in gets the same label.
		/// </summary>
		protected override string GetHardwareAliasLabelCore(ISystemModelContent content)
		{
			return LocalizedStrings.InterfaceName;
		}
	}
}
