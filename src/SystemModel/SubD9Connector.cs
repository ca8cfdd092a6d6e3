namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;
    using NationalInstruments.SystemModel.Compatibility;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add SubD9Connector to system Design Catalog.
    /// </summary>
    [ExportKind(typeof(SubD9ConnectorKind), IsAbstract = true)]
    public class SubD9ConnectorKind : ConnectorKind
    {
        /// <summary>
        /// The name of the SubD9ConnectorKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.SubD9Connector", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
