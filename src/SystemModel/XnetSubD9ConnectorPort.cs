namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add XnetSubD9Port to System Design Catalog.
    /// </summary>
    [ExportKind(typeof(XnetSubD9ConnectorPortKind))]
    public class XnetSubD9ConnectorPortKind : SubD9ConnectorPortKind
    {
        /// <summary>
        /// The name of the XnetSubD9ConnectorPortKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XnetPort", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
