namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add IndustrialSubD9Connector to system Design Catalog.
    /// </summary>
    [ExportKind(typeof(IndustrialSubD9ConnectorKind))]
    public class IndustrialSubD9ConnectorKind : SubD9ConnectorKind
    {
        /// <summary>
        /// The name of the IndustrialSubD9ConnectorKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.IndustrialSubD9Connector", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
