namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// The kind of the Xnet dongle.
    /// </summary>
    [ExportKind(typeof(XnetDongleKind))]
    public class XnetDongleKind : AccessoryKind
    {
        /// <summary>
        /// The name of the XnetDongleKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETDongle", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
