/*
 * Registers display metadata with the designer's catalog for a set of hardware module models,
 * entirely through attributes on empty classes. Each class binds itself to one catalog item type
 * by implementing ICatalogMetadataAddendum<T>. Its attributes supply a palette label key, a parent
 * palette category, a Weight, context-help keys and icon paths, and every entry here points at the
 * same 16x16 icon resource. The first six classes hang under
 * XNETXNETDesktopPalettePaletteCategory, with weights 0.12 to 0.17 rising by 0.01 in declaration
 * order. The remaining ten hang under XNETXNETPXIPalettePaletteCategory, declared below, with
 * weights 0 to 0.09. A new model needs its own class, a catalog item type, and a weight that does
 * not collide with its siblings.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SystemDiagram;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.Core;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Contains the catalog metadata for a USB-8502.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIUSB8502DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIUSB8502DisplayInfo), "NI_USB8502",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.12)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("USB-8502", "Model")]
    public class NIUSB8502DisplayInfo : ICatalogMetadataAddendum<NIUSB8502CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a USB-8502_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIUSB8502_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIUSB8502_2DisplayInfo), "NI_USB8502_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.13)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("USB-85022", "Model")]
    public class NIUSB8502_2DisplayInfo : ICatalogMetadataAddendum<NIUSB8502_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a USB-8506.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIUSB8506DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIUSB8506DisplayInfo), "NI_USB8506",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.14)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("USB-8506", "Model")]
    public class NIUSB8506DisplayInfo : ICatalogMetadataAddendum<NIUSB8506CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a USB-8506_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIUSB8506_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIUSB8506_2DisplayInfo), "NI_USB8506_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.15)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("USB-85062", "Model")]
    public class NIUSB8506_2DisplayInfo : ICatalogMetadataAddendum<NIUSB8506_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PCI-8531.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPCI8531DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPCI8531DisplayInfo), "NIPCI8531_ModelName",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.16)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PCI-8531", "Model")]
    public class NIPCI8531DisplayInfo : ICatalogMetadataAddendum<NIPCI8531CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PCI-8532.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPCI8532DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPCI8532DisplayInfo), "NIPCI8532_ModelName",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETDesktopPalettePaletteCategory),
        Weight = 0.17)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PCI-8532", "Model")]
    public class NIPCI8532DisplayInfo : ICatalogMetadataAddendum<NIPCI8532CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Defines the palette category that the ten PXI and PXIe entries below name through
    /// ParentCategory. It is exported as a palette category and given the label key "XNET" and
    /// weight 0.300. It nests under PxiVehicleCommunicationBusesPaletteCategory, so these entries
    /// sit one level deeper than that category. Because the entries refer to it with typeof,
    /// renaming or removing this class breaks them at compile time. The static Name field builds an
    /// XName from the local name "XNETPXIPalette" plus a namespace, which gives the category an
    /// identity separate from its CLR type name.
    /// </summary>
    [ExportPaletteCategory(typeof(XNETXNETPXIPalettePaletteCategory))]
    [WithPaletteDisplayInfoMetadata(typeof(XNETXNETPXIPalettePaletteCategory),
    "XNET",
    Weight = 0.300,
    PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETMainPalette.xml",
    ParentCategory = typeof(PxiVehicleCommunicationBusesPaletteCategory))]
    public class XNETXNETPXIPalettePaletteCategory : IPaletteCategoryExport
    {
        /// <summary>Identifies the Palette Category.</summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("XNETPXIPalette", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8511.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8511DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8511DisplayInfo), "NI_PXI8511",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-8511", "Model")]
    public class NIPXI8511DisplayInfo : ICatalogMetadataAddendum<NIPXI8511CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8511_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8511_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8511_2DisplayInfo), "NI_PXI8511_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.01)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-85112", "Model")]
    public class NIPXI8511_2DisplayInfo : ICatalogMetadataAddendum<NIPXI8511_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8512.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8512DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8512DisplayInfo), "NI_PXI8512",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.02)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-8512", "Model")]
    public class NIPXI8512DisplayInfo : ICatalogMetadataAddendum<NIPXI8512CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8512_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8512_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8512_2DisplayInfo), "NI_PXI8512_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.03)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-85122", "Model")]
    public class NIPXI8512_2DisplayInfo : ICatalogMetadataAddendum<NIPXI8512_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8513.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8513DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8513DisplayInfo), "NI_PXI8513",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.04)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-8513", "Model")]
    public class NIPXI8513DisplayInfo : ICatalogMetadataAddendum<NIPXI8513CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8513_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8513_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8513_2DisplayInfo), "NI_PXI8513_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.05)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-85132", "Model")]
    public class NIPXI8513_2DisplayInfo : ICatalogMetadataAddendum<NIPXI8513_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8516_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8516_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8516_2DisplayInfo), "NI_PXI8516_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.06)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-8516", "Model")]
    public class NIPXI8516_2DisplayInfo : ICatalogMetadataAddendum<NIPXI8516_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXI-8517_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXI8517_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXI8517_2DisplayInfo), "NI_PXI8517_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.07)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXI-85172", "Model")]
    public class NIPXI8517_2DisplayInfo : ICatalogMetadataAddendum<NIPXI8517_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXIe-8510_2.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe8510_2DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXIe8510_2DisplayInfo), "NI_PXIe8510_2",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.08)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXIe-8510", "Model")]
    public class NIPXIe8510_2DisplayInfo : ICatalogMetadataAddendum<NIPXIe8510_2CatalogItem>, ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Contains the catalog metadata for a PXIe-8510_6.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe8510_6DisplayInfo))]
    [WithPaletteDisplayInfoMetadataAttribute(typeof(NIPXIe8510_6DisplayInfo), "NI_PXIe8510_6",
        SmallIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        ParentCategory = typeof(XNETXNETPXIPalettePaletteCategory),
        Weight = 0.09)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETModule_16x16.xml")]
    [WithContextHelpMetadata("PXIe-8510", "Model")]
    public class NIPXIe8510_6DisplayInfo : ICatalogMetadataAddendum<NIPXIe8510_6CatalogItem>, ICatalogMetadataAddendum
    {
    }
}
