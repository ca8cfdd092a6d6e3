namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    /// <summary>
    /// Catalog item to add SubD9Port to System Design Catalog.
    /// </summary>
    [ExportKind(typeof(SubD9ConnectorPortKind), IsAbstract = true)]
    public class SubD9ConnectorPortKind : ConnectorPortKind
    {
        /// <summary>
        /// The name of the SubD9ConnectorPortKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.SubD9Port", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
