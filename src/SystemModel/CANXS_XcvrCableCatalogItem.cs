/*
 * Builds the catalog entry for the CANXS transceiver cable as an XnetDongleKind accessory with one
 * SubD9 connector.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// The last hardware-identifier argument, 4, is the only attribute value that sets this item
    /// apart from the other two cable items.
    /// </summary>
    [ExportItemToCatalog(typeof(CANXS_XcvrCableCatalogItem), AccessModifier = CatalogAccessModifier.Public)]
    [WithHardwareIdentifierMetadata(0, 0, 4)]
	[WithAccessoryMetadata("XNET Transceiver Cable")]
	public class CANXS_XcvrCableCatalogItem : ICatalogItemExport<XnetDongleKind>
	{
		///<inheritdoc/>
		public void Build(ICatalogItemBuilder builder)
		{
			// The accessory helper is kept so that the same helper can both create the root and
			// attach the connector.
			var hlh = builder.GetHighLevelHelper<IAccessoryHighLevelHelper>();
            // The identifier "CANXS_XcvrCable" matches the local name used by the static Name
            // field.
            var hardwareConfigurationRoot = hlh.CreateRoot(XnetDongleKind.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.CANXS_XcvrCable, "CANXS_XcvrCable");

			// A connector from SubD9CatalogItem.Name, labelled with the localized CANXS port
			// string.
			var port0 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(SubD9CatalogItem.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.CANXSPort, "CANXSPort");
            // Links the port to the root. Both must already exist, so this call comes last.
            hlh.AddConnector(hardwareConfigurationRoot, port0);
		}

		/// <summary>
		/// XNAME.CANXS_XcvrCable
		/// </summary>
		public static readonly XName Name = XName.Get("CANXS_XcvrCable", @"http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
	}
}
