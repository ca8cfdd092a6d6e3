using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using MetaDiagramSourceModel = NationalInstruments.MetaDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Catalog metadata for NI-PXIe-8522.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe8522DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe8522DisplayInfo), "NIPXIe8522_ModelName", ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", Weight = 0.11)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [MetaDiagramSourceModel.WithContextHelpMetadata("PXIe-8522", "Model")]
    public class NIPXIe8522DisplayInfo : ICatalogMetadataAddendum<NIPXIe8522CatalogItem>
    {
    }
}
