using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using MetaDiagramSourceModel = NationalInstruments.MetaDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Catalog metadata for NI-PXIe-8521.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe8521DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe8521DisplayInfo), "NIPXIe8521_ModelName", ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", Weight = 0.1)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [MetaDiagramSourceModel.WithContextHelpMetadata("PXIe-8521", "Model")]
    public class NIPXIe8521DisplayInfo : ICatalogMetadataAddendum<NIPXIe8521CatalogItem>
    {
    }
}
