namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region Using Directives

    using NationalInstruments.DAQmx.SystemDesign.SystemModel;
    using NationalInstruments.SourceModel;
    using NationalInstruments.SourceModel.Persistence;
    using NationalInstruments.SystemModel;

    #endregion Using Directives

    /// <summary>
    /// The kind of the Xnet cSeries module.
    /// </summary>
    [ExportKind(typeof(XnetCSeriesModuleKind))]
    public class XnetCSeriesModuleKind : CompactDAQModuleKind
    {
        /// <summary>
        /// The name of the XNETcSeriesModule kind.
        /// </summary>
        public new static readonly KindName Name = KindName.Get("XNET.XNETcSeriesModule", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
