/*
 * Registers physical-connection services for two sub-D9 connector port kinds. Build looks up each
 * kind through the helper and wraps it in a CanPhysicallyConnectService. It then registers that
 * service under the same kind, so each kind gets its own service instance.
 */
using System.ComponentModel.Composition; // PartCreationPolicy
using NationalInstruments.SourceModel; // IProcessServiceBuilder...
using NationalInstruments.SourceModel.Persistence; // IParseContext
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// A service builder to define current connections between processes in the SystemModel
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ProcessServiceBuilder(XnetSystemModelNamespaceSchema.ParsableNamespaceName)]
    public class XnetSystemModelServiceBuilder : IProcessServiceBuilder
    {
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // The kind list given to this service holds only the kind it is registered under
            // below. The false argument is passed through as given.
            var subD9Connections = new CanPhysicallyConnectService(new[] { helper.GetKind<XnetSubD9ConnectorPortKind>() }, false);
            helper.RegisterService<ICanPhysicallyConnectService, XnetSubD9ConnectorPortKind>(subD9Connections);

            // Industrial sub-D9 ports get a separate service whose list names only their own kind,
            // so the standard and industrial kinds never share a list.
            var industrialSubD9Connections = new CanPhysicallyConnectService(new[] { helper.GetKind<IndustrialSubD9ConnectorPortKind>() }, false);
            helper.RegisterService<ICanPhysicallyConnectService, IndustrialSubD9ConnectorPortKind>(industrialSubD9Connections);
        }
    }
}
