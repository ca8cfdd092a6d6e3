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
    /// The kind of the Xnet PXI module.
    /// </summary>
    [ExportKind(typeof(XnetPxiModuleKind))]
    public class XnetPxiModuleKind : PxiModuleKind
    {
        /// <summary>
        /// The name of the XnetPxiModuleKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETPXIModule", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
