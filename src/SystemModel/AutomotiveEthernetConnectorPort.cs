namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add AutomotiveEthernetPort to System Design Catalog.
    /// </summary>
    [ExportKind(typeof(AutomotiveEthernetConnectorPortKind))]
    public class AutomotiveEthernetConnectorPortKind : ConnectorPortKind
    {
        /// <summary>
        /// The name of the AutomotiveEthernetConnectorPortKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.AutomotiveEthernetPort", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
