using NationalInstruments.SourceModel.Persistence;
using System.ComponentModel.Composition; // PartCreationPolicy
using NationalInstruments.DynamicProperties;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using Foundation;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// Namespace Schema for XNET plugin SystemModel
    /// </summary>
    /// <term>XNET Plugin SystemModel Namespace Schema</term>
    [Preserve(AllMembers = true)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ParsableNamespaceSchema(ParsableNamespaceName, CurrentVersion)]
    public sealed class XnetSystemModelNamespaceSchema : NamespaceSchema
    {
        /// <summary>
        /// Every catalog item, symbol export and service builder in this plugin keys off this
        /// string, so changing it renames every XName built from it.
        /// </summary>
        public const string ParsableNamespaceName = "http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel";
        const string CurrentVersion = "5.1.0f0";

        /// <summary>
        /// Constructs an XNET plugin SystemModel NamespaceSchema
        /// </summary>
        public XnetSystemModelNamespaceSchema()
            : base(typeof(XnetSystemModelNamespaceSchema).Assembly)
        {
            // Version and OldestCompatibleVersion are both CurrentVersion, so the accepted range
            // is that single version, and raising CurrentVersion moves both.
            Version = CurrentVersion.Parse();
            OldestCompatibleVersion = CurrentVersion.Parse();
        }

        /// <summary>
        /// Gets the name of the feature set this schema represents for association with a project file
        /// </summary>
        /// <value>
        /// The name of the feature set.
        /// </value>
        public override string FeatureSetName
        {
            // The feature name comes from localized resources and is not a fixed string.
            get { return LocalizedStrings.XNETSystemDesignerPluginSystemModelFeatureName; }
        }

        /// <summary>
        /// Override of NamespaceName
        /// </summary>
        /// <value>
        /// The name of the namespace this schema represents.
        /// </value>
        public override string NamespaceName
        {
            get { return ParsableNamespaceName; }
        }
    }
}
