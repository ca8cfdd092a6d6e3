/*
 * Declares the persistence namespace schema for the XNET system diagram. It ties the namespace
 * string and version used when parsing files to this assembly, and supplies a localized
 * feature-set name. MEF shares one instance of it.
 */
using System.ComponentModel.Composition;
using System.Reflection;
using System.Runtime.CompilerServices;
using NationalInstruments.DynamicProperties;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.Xnet.SystemDesign.Resources;


namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    ///     .nsdiag version 5.1.0 for XNET System Diagram Namespace
    /// </summary>
    [Foundation.Preserve(AllMembers = true)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ParsableNamespaceSchema(ParsableNamespaceName, CurrentVersion)]
    public sealed class XnetSystemDiagramNamespaceSchema : NamespaceSchema
    {
        /// <summary>
        ///     The namespace of the XnetSystemDiagramNamespaceSchema.
        /// </summary>
        public const string ParsableNamespaceName = "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemDiagram";
        
        /// <summary>
        /// Passed both to the ParsableNamespaceSchema attribute and to the constructor, so the
        /// declared version and the runtime version stay the same.
        /// </summary>
        private const string CurrentVersion = "5.1.0f0";

        /// <summary>
        ///     Constructs a new file namespace instance.
        /// </summary>
        public XnetSystemDiagramNamespaceSchema() : base(Assembly.GetExecutingAssembly())
        {
            // Both versions are parsed from the same constant, so the oldest compatible version
            // always equals the current one. Raising CurrentVersion raises both together.
            Version = CurrentVersion.Parse();
            OldestCompatibleVersion = CurrentVersion.Parse();
        }

        ///<inheritdoc/>
        public override string FeatureSetName => LocalizedStrings.XNETSystemDesignerPluginSystemDiagramFeatureName;
        
        ///<inheritdoc/>
        public override string NamespaceName => ParsableNamespaceName;
    }
}
