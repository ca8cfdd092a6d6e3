using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides display information for NI-USB-8501-2
    /// </summary>
    [AddMetadataToCatalog(typeof(NIUSB8501_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIUSB8501_2DisplayInfo), "NI_USB8501_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.11)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml"
    )]
    [WithContextHelpMetadata("USB-8501", "Model")]
    public class NIUSB8501_2DisplayInfo : ICatalogMetadataAddendum<NIUSB8501_2CatalogItem>
    {
    }
}
