using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>Provides display information for Industrial SubD9 ports</summary>
    [AddMetadataToCatalog(typeof(IndustrialSubD9PortDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(IndustrialSubD9PortDisplayInfo), "SubD9",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        ParentCategory = typeof(NotInPaletteCategory),
        Weight = 0)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml"
    )]
    public class IndustrialSubD9PortDisplayInfo : ICatalogMetadataAddendum<IndustrialSubD9PortCatalogItem>
    {
    }
}
