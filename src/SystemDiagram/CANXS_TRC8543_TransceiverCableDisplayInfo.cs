using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using MetaDiagramSourceModel = NationalInstruments.MetaDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Catalog metadata for CAN Transceiver Cable
    /// </summary>
    [AddMetadataToCatalog(typeof(CANXS_TRC8543_TransceiverCableDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(CANXS_TRC8543_TransceiverCableDisplayInfo), "CANXS_TransceiverCable", ParentCategories = new[] { typeof(NotInPaletteCategory) },
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        Weight = 1.0)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [MetaDiagramSourceModel.WithContextHelpMetadata("TRC-8543", "Model")]
    public class CANXS_TRC8543_TransceiverCableDisplayInfo : ICatalogMetadataAddendum<CANXS_TRC8543_TransceiverCableCatalogItem>
    {
    }
}
