using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides display information for NI-PCI-8517-2
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPCI8517_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI8517_2DisplayInfo), "NI_PCI8517_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.07)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml"
    )]
    [WithContextHelpMetadata("PCI-85172", "Model")]
    public class NIPCI8517_2DisplayInfo : ICatalogMetadataAddendum<NIPCI8517_2CatalogItem>
    {
    }
}
