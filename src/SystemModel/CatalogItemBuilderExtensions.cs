/*
 * Shared steps that the module catalog items' Build methods run after creating a root process.
 * AddDiagnosticSupport writes discovery values onto that root. AddExportableConnectors attaches
 * each given connector to the root and then marks it exportable. If no connectors are passed, it
 * does nothing.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    internal static class CatalogItemBuilderExtensions
    {
        public static void AddDiagnosticSupport(this ICatalogItemBuilder builder, IProcess root, bool supportsReset = false)
        {
            // supportsReset defaults to false, so a call with only root writes 0 for the reset
            // modes and 1 for the self-test modes.
            int resetModes = supportsReset ? 1 : 0;
            int selfTestModes = 1;
            builder.SetValue<int>(root, NationalInstruments.SystemManagement.DiscoverySymbols.SupportedResetModes, resetModes);
            builder.SetValue<int>(root, NationalInstruments.SystemManagement.DiscoverySymbols.SupportedSelfTestModes, selfTestModes);
        }

        public static void AddExportableConnectors(this ICatalogItemBuilder builder, IProcess root, params IProcess[] connectors)
        {
            var helper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            foreach (var connector in connectors)
            {
                helper.AddConnector(root, connector);
                builder.SetValue(connector, NationalInstruments.SystemManagement.DiscoverySymbols.SupportsExport, true);
            }
        }
    }
}
