/*
 * Builds the catalog entry for the CANHS transceiver cable as an accessory of XnetDongleKind, with
 * a single SubD9 connector.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// Of the three cable items shown, this one differs only in the last hardware-identifier
    /// argument: 2 here, 4 for CANXS and 6 for LIN.
    /// </summary>
    [ExportItemToCatalog(typeof(CANHS_XcvrCableCatalogItem), AccessModifier = CatalogAccessModifier.Public)]
    [WithHardwareIdentifierMetadata(0, 0, 2)]
	[WithAccessoryMetadata("XNET Transceiver Cable")]
	public class CANHS_XcvrCableCatalogItem : ICatalogItemExport<XnetDongleKind>
	{
		///<inheritdoc/>
		public void Build(ICatalogItemBuilder builder)
		{
			// The accessory helper creates the root, and the same helper attaches the connector to
			// it below.
			var hlh = builder.GetHighLevelHelper<IAccessoryHighLevelHelper>();
            // The third argument, "CANHS_XcvrCable", matches the local name of the static Name
            // field in this class.
            var hardwareConfigurationRoot = hlh.CreateRoot(XnetDongleKind.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.CANHS_XcvrCable, "CANHS_XcvrCable");
			// The connector is created from SubD9CatalogItem.Name and labelled with the localized
			// CANHS port string.
			var port0 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(SubD9CatalogItem.Name, NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings.CANHSPort, "CANHSPort");
            // Must run after both the root and the port exist, since it links the port to that
            // root.
            hlh.AddConnector(hardwareConfigurationRoot, port0);
		}

		/// <summary>
		/// XNAME.CANHS_XcvrCable
		/// </summary>
		public static readonly XName Name = XName.Get("CANHS_XcvrCable", @"http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
	}
}
