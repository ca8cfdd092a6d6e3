using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.Resources;
using System.Collections.Generic;
using System.Xml.Linq;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    // This defines some SystemModel properties that are defined in the XNET SystemDesigner plugin.
    [ExportSymbols(XnetSystemModelNamespaceSchema.ParsableNamespaceName)]
    public sealed class XnetSymbols : SymbolsExport
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the symbols, or
        /// they would be built with a null namespace. It uses the same string as the ExportSymbols
        /// attribute. All symbols here are non-persistent except BlinkPort, which has a Boolean
        /// serializer and is marked transient for deployment.
        /// </summary>
        private static readonly XNamespace _xmlNamespace = XnetSystemModelNamespaceSchema.ParsableNamespaceName;

        /// <summary>
        /// Symbol for providing the XNET_interfaceList to use for the CANDeploymentMap object
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> InterfaceList
        = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("XNET_interfaceList", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol for providing the XNET_TransceiverType to the CANRuntimePort object
        /// </summary>
        public static readonly DynamicPropertySymbol<PortTransceiverType> PortTransceiverType
        = DynamicPropertySymbol.CreateBuilder<PortTransceiverType>("XNET_TransceiverType", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol for providing the XNET_TransceiverCableType to the CANRuntimePort object
        /// </summary>
        public static readonly DynamicPropertySymbol<PortTransceiverCableType> PortTransceiverCableType
        = DynamicPropertySymbol.CreateBuilder<PortTransceiverCableType>("XNET_TransceiverCableType", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol for providing the XNET_PortNumber to the CANRuntimePort object
        /// </summary>
        public static readonly DynamicPropertySymbol<int> PortNumber
        = DynamicPropertySymbol.CreateBuilder<int>("XNET_PortNumber", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol for providing the XNET_Protocol to the CANRuntimePort object
        /// </summary>
        public static readonly DynamicPropertySymbol<CommunicationsProtocol> Protocol
        = DynamicPropertySymbol.CreateBuilder<CommunicationsProtocol>("XNET_Protocol", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol for providing the XNET_SupportsTransceiverType to the CANRuntimePort object
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsTransceiverType
        = DynamicPropertySymbol.CreateBuilder<bool>("XNET_SupportsTransceiverType", _xmlNamespace).AsNonPersistent().ToSymbol();

        /// <summary>
        /// Symbol that defines whether the provided XNET device supports identification via LED blinking
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> BlinkPort
        = DynamicPropertySymbol.CreateBuilder<bool>("XNET_BlinkPort", _xmlNamespace).WithSerializer(PropertySerializers.BooleanSerializer).AsTransientForDeployment().ToSymbol();
    }
}
