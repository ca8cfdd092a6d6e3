using System.Xml.Linq;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Palette category for XNET C Series devices and ports
    /// </summary>
    [ExportPaletteCategory(typeof(XNETXNETCSeriesPalettePaletteCategory))]
    [WithPaletteDisplayInfoMetadata(typeof(XNETXNETCSeriesPalettePaletteCategory),
        "XNET",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.Xnet.SystemDesign.Plugin;component/Resources/NineGridImages/XNETMainPalette.xml",
        ParentCategory = typeof(CSeriesVehicleCommunicationBusesPaletteCategory),
        Weight = 0.4
        )]
    public class XNETXNETCSeriesPalettePaletteCategory : IPaletteCategoryExport
    {
        /// <summary>
        /// System definition model namespace name (with UNC)
        /// </summary>
        public static readonly XName Name = XName.Get("XNETCSeriesPalette", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
