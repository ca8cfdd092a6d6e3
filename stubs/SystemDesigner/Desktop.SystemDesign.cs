// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using NationalInstruments.SourceModel;

namespace NationalInstruments.Desktop.SystemDesign
{
    /// <summary>Marks port content of a kind as selectable on the diagram.</summary>
    public sealed class SelectablePortContentService
    {
    }

    /// <summary>Registers selectable ports.</summary>
    public static class SelectablePortExtensions
    {
        /// <summary>Makes ports of the kind selectable on the diagram.</summary>
        public static void RegisterSelectablePortContentServices<TKind>(this IKindServiceBuilderHelper helper) where TKind : Kind
            => helper.RegisterService<SelectablePortContentService, TKind>(new SelectablePortContentService());
    }
}
