namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    using NationalInstruments.Desktop.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    /// <summary>
    /// Catalog item to add XnetUSBDevice to System Design Catalog.
    /// </summary>
    [ExportKind(typeof(XnetUsbDeviceKind))]
    public class XnetUsbDeviceKind : DeviceKind
    {
        /// <summary>
        /// The name of the XnetUsbDeviceKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETUSBDevice", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
