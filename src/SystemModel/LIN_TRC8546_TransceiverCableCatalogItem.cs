/*
 * Adds a catalog entry for a LIN transceiver cable accessory that hardware detection does not
 * find. Build creates a single root item of XnetDongleKind through the accessory helper, using the
 * localized LIN cable name and LocalName as the identifier.
 */
using NationalInstruments.SourceModel; // ICatalogItemBuilder
using NationalInstruments.SystemManagement; // HardwareDetection
using NationalInstruments.SystemModel; // IAccessoryHighLevelHelper
using NationalInstruments.Xnet.SystemDesign.Resources;
using System.Xml.Linq; // XName

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Hardware

    [ExportItemToCatalog(typeof(LIN_TRC8546_TransceiverCableCatalogItem))]
    [WithHardwareIdentifierMetadata(0, 0, 6)]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithAccessoryMetadata("XNET Transceiver Cable")]

    public class LIN_TRC8546_TransceiverCableCatalogItem : ICatalogItemExport<XnetDongleKind>
    {
        /// <summary>
        /// Keep this string as it is, since it is both the catalog XName's local part and the
        /// identifier passed to CreateRoot.
        /// </summary>
        private const string LocalName = "LIN_TRC8546_TransceiverCable";

        #region Name

        public static readonly XName Name = XName.Get(LocalName, XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion
        public void Build(ICatalogItemBuilder builder)
        {
            builder.GetHighLevelHelper<IAccessoryHighLevelHelper>().CreateRoot(XnetDongleKind.Name, LocalizedStrings.LIN_TransceiverCable, LocalName, null);
        }
    }
    #endregion
}
