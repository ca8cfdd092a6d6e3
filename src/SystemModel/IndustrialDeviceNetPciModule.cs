namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.Desktop.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// The kind of the Xnet industrial communication PCI DeviceNet module.
    /// </summary>
    [ExportKind(typeof(IndustrialDeviceNetPciModuleKind))]
    public class IndustrialDeviceNetPciModuleKind : DesktopModuleKind
    {
        /// <summary>
        /// The name of the IndustrialDeviceNetPciModuleKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETIndustrialCommunicationPCIDeviceNetModule", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
