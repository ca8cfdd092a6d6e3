/*
 * Builds the catalog entry for the LIN transceiver cable as an XnetDongleKind accessory with one
 * SubD9 connector.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// The last hardware-identifier argument is 6 for this cable, against 2 and 4 for the two CAN
    /// cables.
    /// </summary>
    [ExportItemToCatalog(typeof(LIN_XcvrCableCatalogItem), AccessModifier = CatalogAccessModifier.Public)]
    [WithHardwareIdentifierMetadata(0, 0, 6)]
	[WithAccessoryMetadata("XNET Transceiver Cable")]
	public class LIN_XcvrCableCatalogItem : ICatalogItemExport<XnetDongleKind>
	{
		///<inheritdoc/>
		public void Build(ICatalogItemBuilder builder)
		{
			// One accessory helper creates the root and then attaches the connector to it.
			var hlh = builder.GetHighLevelHelper<IAccessoryHighLevelHelper>();
            // The identifier "LIN_XcvrCable" is the same local name used by the static Name field.
            var hardwareConfigurationRoot = hlh.CreateRoot(XnetDongleKind.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.LIN_XcvrCable, "LIN_XcvrCable");
			// A SubD9 connector labelled with the localized LIN port string.
			var port0 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(SubD9CatalogItem.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.LINPort, "LINPort");
            // Runs last because it needs both the root and the port created above.
            hlh.AddConnector(hardwareConfigurationRoot, port0);
		}

		/// <summary>
		/// XNAME.LIN_XcvrCable
		/// </summary>
		public static readonly XName Name = XName.Get("LIN_XcvrCable", @"http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
	}
}
