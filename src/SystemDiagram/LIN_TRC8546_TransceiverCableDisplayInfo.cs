using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using MetaDiagramSourceModel = NationalInstruments.MetaDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Catalog metadata for LIN Transceiver Cable
    /// </summary>
    [AddMetadataToCatalog(typeof(LIN_TRC8546_TransceiverCableDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(LIN_TRC8546_TransceiverCableDisplayInfo), "LIN_TransceiverCable", ParentCategories = new[] { typeof(NotInPaletteCategory) },
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        Weight = 1.0)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [MetaDiagramSourceModel.WithContextHelpMetadata("TRC-8546", "Model")]
    public class LIN_TRC8546_TransceiverCableDisplayInfo : ICatalogMetadataAddendum<LIN_TRC8546_TransceiverCableCatalogItem>
    {
    }
}
