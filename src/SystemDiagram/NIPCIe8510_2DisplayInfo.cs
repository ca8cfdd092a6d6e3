using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides display information for NI-PCIe-8510-2
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPCIe8510_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPCIe8510_2DisplayInfo), "NI_PCIe8510_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.08)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml"
    )]
    [WithContextHelpMetadata("PCIe-8510", "Model")]
    public class NIPCIe8510_2DisplayInfo : ICatalogMetadataAddendum<NIPCIe8510_2CatalogItem>
    {
    }
}
