namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.Desktop.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.Pxi.SystemModel;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// The kind of the Xnet PCI module.
    /// </summary>
    [ExportKind(typeof(XnetPciModuleKind))]
    public class XnetPciModuleKind : DesktopModuleKind
    {
        /// <summary>
        /// The name of the XnetPciModuleKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETPCIModule", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
