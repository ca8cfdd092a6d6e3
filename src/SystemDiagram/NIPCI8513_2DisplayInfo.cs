using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides display information for NI-PCI-8513-2
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPCI8513_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI8513_2DisplayInfo), "NI_PCI8513_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.05)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml"
    )]
    [WithContextHelpMetadata("PCI-85132", "Model")]
    public class NIPCI8513_2DisplayInfo : ICatalogMetadataAddendum<NIPCI8513_2CatalogItem>
    {
    }
}
