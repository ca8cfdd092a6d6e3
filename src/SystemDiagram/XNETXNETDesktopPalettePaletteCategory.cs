using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>Provides display information for XNET module and vehicle category metadata</summary>
    [ExportPaletteCategory(typeof(XNETXNETDesktopPalettePaletteCategory))]
    [WithPaletteDisplayInfoMetadata(typeof(XNETXNETDesktopPalettePaletteCategory), "XNET",
        ParentCategory = typeof(DesktopVehicleCommunicationBusesPaletteCategory),
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETMainPalette.xml",
        Weight = 0.2)]
    public class XNETXNETDesktopPalettePaletteCategory : IPaletteCategoryExport
    {
        /// <summary>The XML name for this model object</summary>
        public static readonly XName Name = XName.Get("XNETDesktopPalette", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
