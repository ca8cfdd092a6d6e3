namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add XnetSubD9Connector to system Design Catalog.
    /// </summary>
    [ExportKind(typeof(XnetSubD9ConnectorKind))]
    public class XnetSubD9ConnectorKind : SubD9ConnectorKind
    {
        /// <summary>
        /// The name of the XnetSubD9ConnectorKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XnetConnector", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
