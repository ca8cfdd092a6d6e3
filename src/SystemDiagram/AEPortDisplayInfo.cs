using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>Provides display information for Ethernet ports</summary>
    [AddMetadataToCatalog(typeof(AEPortDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(AEPortDisplayInfo), "AEPort",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        ParentCategory = typeof(NotInPaletteCategory),
        Weight = 0.1)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETEthernet_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETConnector_16x16.xml"
    )]
    public class AEPortDisplayInfo : ICatalogMetadataAddendum<AEPortCatalogItem>
    {
    }
}
