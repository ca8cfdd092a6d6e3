namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.Desktop.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// The kind of the Xnet industrial communication PCI CANopen module.
    /// </summary>
    [ExportKind(typeof(IndustrialCanOpenPciModuleKind))]
    public class IndustrialCanOpenPciModuleKind : DesktopModuleKind
    {
        /// <summary>
        /// The name of the IndustrialCanOpenPciModuleKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETIndustrialCommunicationPCICanOpenModule", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
