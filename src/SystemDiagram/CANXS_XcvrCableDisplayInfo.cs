/*
 * Attaches palette, search and diagram-view metadata to the CANXS transceiver cable catalog item
 * through ICatalogMetadataAddendum<CANXS_XcvrCableCatalogItem>. The class has no members; the
 * attributes carry everything. The display label comes from the LocalizedStrings key
 * CANXS_XcvrCable, taken by nameof so that renaming the resource breaks the build instead of
 * failing silently. The same icon resource is used for the small, palette, search, parts-view and
 * icon-view images.
 */
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Registers this class as the metadata source, filed only under NotInPaletteCategory with a
    /// Weight of 1. The example identifier below is the same one the CANHS display info uses.
    /// </summary>
    [AddMetadataToCatalog(typeof(CANXS_XcvrCableDisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(CANXS_XcvrCableDisplayInfo), nameof(LocalizedStrings.CANXS_XcvrCable),
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        Weight = 1, 
        ParentCategories = new[] { typeof(NotInPaletteCategory)})]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml", 
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithExampleIdentifierMetadata(@"{0c4a2d70-fce1-428f-8fdc-514d77d98ee9}")]
    public class CANXS_XcvrCableDisplayInfo :ICatalogMetadataAddendum<CANXS_XcvrCableCatalogItem>
    {
    }
}
