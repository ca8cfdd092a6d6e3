namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add IndustrialSubD9Port to System Design Catalog.
    /// </summary>
    [ExportKind(typeof(IndustrialSubD9ConnectorPortKind))]
    public class IndustrialSubD9ConnectorPortKind : SubD9ConnectorPortKind
    {
        /// <summary>
        /// The name of the IndustrialSubD9ConnectorPortKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.IndustrialSubD9Port", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
