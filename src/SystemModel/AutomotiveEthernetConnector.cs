namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;
    using NationalInstruments.SystemModel.Compatibility;

    #endregion Using Directives

    /// <summary>
    /// Catalog item to add AutomotiveEthernetConnector to system Design Catalog.
    /// </summary>
    [ExportKind(typeof(AutomotiveEthernetConnectorKind))]
    public class AutomotiveEthernetConnectorKind : ConnectorKind
    {
        /// <summary>
        /// The name of the AutomotiveEthernetConnectorKind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.AutomotiveEthernetConnector", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
