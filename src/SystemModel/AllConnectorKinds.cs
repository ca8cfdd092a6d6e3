using NationalInstruments.SourceModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    ///<summary>
    /// C user defined type that represents a 9 pin D-Sub
    ///</summary>
    [ExportKind(typeof(SubD9PortKind))]
	public class SubD9PortKind : NationalInstruments.SystemModel.ConnectorPortKind
	{
		/// <summary>
		/// SubD9PortKind constructor.
		/// </summary>
		public SubD9PortKind() { }
		    
        /// <summary>
        /// The new modifier hides ConnectorPortKind.Name, so code reaching Name through this type
        /// gets the XNET kind name rather than the base one.
        /// </summary>
        public static new readonly NationalInstruments.SourceModel.KindName Name = NationalInstruments.SourceModel.KindName.Get("XNET.SubD9Port", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
	}
    
    /// <summary>
    /// Automotive Ethernet port Kind
    /// </summary>
    [ExportKind(typeof(AutomotiveEthernetPortKind))]
    public class AutomotiveEthernetPortKind : NationalInstruments.SystemModel.ConnectorPortKind
    {
        ///<summary>
        /// AutomotiveEthernetPortKind Constructor
        ///</summary>
        public AutomotiveEthernetPortKind()
        {
        }

        /// <summary>
        /// Schema name of the Automotive Ethernet Kind
        /// </summary>
        public static new readonly KindName Name = KindName.Get("XNET.AutomotiveEthernetPort", "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel");
    }
}
