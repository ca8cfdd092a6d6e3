/*
 * Adds a catalog entry for a second transceiver cable accessory, also marked as not found by
 * hardware detection. Build asks the builder for the accessory helper and creates a root item of
 * XnetDongleKind. That item uses the localized cable name and LocalName as its identifier.
 */
using NationalInstruments.SourceModel; // ICatalogItemBuilder
using NationalInstruments.SystemManagement; // HardwareDetection
using NationalInstruments.SystemModel; // IAccessoryHighLevelHelper
using NationalInstruments.Xnet.SystemDesign.Resources;
using System.Xml.Linq; // XName

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Hardware

    [ExportItemToCatalog(typeof(CANXS_TRC8543_TransceiverCableCatalogItem))]
    [WithHardwareIdentifierMetadata(0, 0, 4)]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithAccessoryMetadata("XNET Transceiver Cable")]

    public class CANXS_TRC8543_TransceiverCableCatalogItem : ICatalogItemExport<XnetDongleKind>
    {
        /// <summary>
        /// The same string becomes the XName below and the identifier handed to CreateRoot in
        /// Build, so the two always agree.
        /// </summary>
        private const string LocalName = "CANXS_TRC8543_TransceiverCable";

        #region Name

        public static readonly XName Name = XName.Get(LocalName, XnetSystemModelNamespaceSchema.ParsableNamespaceName);

        #endregion
        public void Build(ICatalogItemBuilder builder)
        {
            builder.GetHighLevelHelper<IAccessoryHighLevelHelper>().CreateRoot(XnetDongleKind.Name, LocalizedStrings.CANXS_TransceiverCable, LocalName, null);
        }
    }
    #endregion
}
