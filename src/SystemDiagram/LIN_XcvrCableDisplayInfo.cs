/*
 * Attaches palette, search and diagram-view metadata to the LIN transceiver cable catalog item
 * through ICatalogMetadataAddendum<LIN_XcvrCableCatalogItem>. The attributes carry all of the data
 * and the class body is empty. The label key LIN_XcvrCable is resolved through nameof against
 * LocalizedStrings. Every icon path names the same resource.
 */
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Lists this class as the metadata source, with NotInPaletteCategory as its only parent
    /// category and a Weight of 1.
    /// </summary>
    [AddMetadataToCatalog(typeof(LIN_XcvrCableDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(LIN_XcvrCableDisplayInfo), nameof(LocalizedStrings.LIN_XcvrCable),
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        Weight = 1, 
        ParentCategories = new[] { typeof(NotInPaletteCategory)})]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithExampleIdentifierMetadata(@"{5d0da8cb-77ef-4046-81c8-63d977f459d3}")]
    public class LIN_XcvrCableDisplayInfo :ICatalogMetadataAddendum<LIN_XcvrCableCatalogItem>
    {
    }
}
