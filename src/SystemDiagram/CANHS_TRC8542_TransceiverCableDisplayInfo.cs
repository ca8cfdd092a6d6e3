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
    [AddMetadataToCatalog(typeof(CANHS_TRC8542_TransceiverCableDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(CANHS_TRC8542_TransceiverCableDisplayInfo), "CANHS_TransceiverCable", ParentCategories = new[] { typeof(NotInPaletteCategory) },
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        Weight = 1.0)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [MetaDiagramSourceModel.WithContextHelpMetadata("TRC-8542", "Model")]
    public class CANHS_TRC8542_TransceiverCableDisplayInfo : ICatalogMetadataAddendum<CANHS_TRC8542_TransceiverCableCatalogItem>
    {
    }
}
