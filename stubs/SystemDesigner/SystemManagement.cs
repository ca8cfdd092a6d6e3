// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemManagement
{
    /// <summary>Whether and how hardware of a kind is detected.</summary>
    public enum HardwareDetection
    {
        /// <summary>Not detected.</summary>
        None,

        /// <summary>Detected by the System API.</summary>
        Detected,
    }

    /// <summary>Platforms a package or item supports.</summary>
    [Flags]
    public enum PlatformSupportType
    {
        /// <summary>Windows.</summary>
        Windows = 1,

        /// <summary>Windows and its relatives.</summary>
        WindowsFamily = Windows | 2,

        /// <summary>NI Linux Real-Time.</summary>
        RealTimeLinux = 4,

        /// <summary>Desktop Linux.</summary>
        DesktopLinux = 8,
    }

    /// <summary>The platforms a catalog item supports.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithPlatformSupportMetadataAttribute : Attribute
    {
        /// <summary>Gives the platforms.</summary>
        public WithPlatformSupportMetadataAttribute(PlatformSupportType platforms) => Platforms = platforms;

        /// <summary>The platforms.</summary>
        public PlatformSupportType Platforms { get; }
    }

    /// <summary>How a catalog item's hardware is detected.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareDetectionMetadataAttribute : Attribute
    {
        /// <summary>Gives the detection.</summary>
        public WithHardwareDetectionMetadataAttribute(HardwareDetection detection) => Detection = detection;

        /// <summary>The detection.</summary>
        public HardwareDetection Detection { get; }
    }

    /// <summary>Symbols the host keeps on discovered content.</summary>
    public static class DiscoverySymbols
    {
        private static readonly XNamespace Namespace = "http://www.ni.com/SystemManagement";

        /// <summary>The host name of a target.</summary>
        public static readonly DynamicPropertySymbol<string> ConnectionHostname =
            DynamicPropertySymbol.CreateBuilder<string>("ConnectionHostname", Namespace).ToSymbol();

        /// <summary>The alias of hardware.</summary>
        public static readonly DynamicPropertySymbol<string> HardwareAlias =
            DynamicPropertySymbol.CreateBuilder<string>("HardwareAlias", Namespace).ToSymbol();

        /// <summary>The reset modes hardware supports.</summary>
        public static readonly DynamicPropertySymbol<int> SupportedResetModes =
            DynamicPropertySymbol.CreateBuilder<int>("SupportedResetModes", Namespace).ToSymbol();

        /// <summary>The self-test modes hardware supports.</summary>
        public static readonly DynamicPropertySymbol<int> SupportedSelfTestModes =
            DynamicPropertySymbol.CreateBuilder<int>("SupportedSelfTestModes", Namespace).ToSymbol();

        /// <summary>Whether a connector is exported by its parent.</summary>
        public static readonly DynamicPropertySymbol<bool> SupportsExport =
            DynamicPropertySymbol.CreateBuilder<bool>("SupportsExport", Namespace).ToSymbol();
    }

    /// <summary>A package of driver software.</summary>
    public class HardwareDriverPackageInfo
    {
        /// <summary>The package's name.</summary>
        public string PackageName { get; private set; }

        /// <summary>The name shown for the package.</summary>
        public string DisplayName { get; private set; }

        /// <summary>Whether the package is required.</summary>
        public bool IsRequired { get; private set; }

        /// <summary>The lowest version that serves.</summary>
        public string MinimumRequiredVersion { get; private set; }

        /// <summary>The platforms the package serves.</summary>
        public PlatformSupportType SupportedPlatforms { get; private set; }

        /// <summary>Starts building a package.</summary>
        public static HardwareDriverPackageInfoBuilder CreateBuilder(string packageName, string displayName)
            => new HardwareDriverPackageInfoBuilder(new HardwareDriverPackageInfo { PackageName = packageName, DisplayName = displayName });

        /// <summary>Fluent builder of a package.</summary>
        public sealed class HardwareDriverPackageInfoBuilder
        {
            private readonly HardwareDriverPackageInfo _info;

            internal HardwareDriverPackageInfoBuilder(HardwareDriverPackageInfo info) => _info = info;

            /// <summary>Whether the package is required.</summary>
            public HardwareDriverPackageInfoBuilder AsRequired(bool required)
            {
                _info.IsRequired = required;
                return this;
            }

            /// <summary>The lowest version that serves.</summary>
            public HardwareDriverPackageInfoBuilder WithMinimumRequiredVersion(string version)
            {
                _info.MinimumRequiredVersion = version;
                return this;
            }

            /// <summary>The platforms the package serves.</summary>
            public HardwareDriverPackageInfoBuilder WithSupportedPlatforms(PlatformSupportType platforms)
            {
                _info.SupportedPlatforms = platforms;
                return this;
            }

            /// <summary>The package built.</summary>
            public HardwareDriverPackageInfo Build() => _info;
        }
    }

    /// <summary>The software hardware of a kind requires.</summary>
    public abstract class RequiredSoftwareService
    {
        /// <summary>The packages required.</summary>
        public abstract IReadOnlyList<HardwareDriverPackageInfo> Packages { get; }
    }

    /// <summary>Requires a fixed list of packages.</summary>
    public class SimpleRequiredSoftwareService : RequiredSoftwareService
    {
        /// <summary>Requires the packages.</summary>
        public SimpleRequiredSoftwareService(params HardwareDriverPackageInfo[] packages) => Packages = packages;

        /// <inheritdoc />
        public override IReadOnlyList<HardwareDriverPackageInfo> Packages { get; }
    }

    /// <summary>How hardware of a kind is deployed.</summary>
    public class DeploymentOptions
    {
        /// <summary>Creates the options.</summary>
        public DeploymentOptions(bool trackPreExistingHardware, HardwareDetection hardwareDetection)
        {
            TrackPreExistingHardware = trackPreExistingHardware;
            HardwareDetection = hardwareDetection;
        }

        /// <summary>Whether hardware already on the target is tracked.</summary>
        public bool TrackPreExistingHardware { get; }

        /// <summary>How the hardware is detected.</summary>
        public HardwareDetection HardwareDetection { get; }
    }

    /// <summary>Whether simulated hardware of a kind can be created.</summary>
    public abstract class SimulatedCreationSupportService
    {
        /// <summary>Whether simulated hardware can be created.</summary>
        public abstract bool SupportsSimulatedCreation { get; }
    }

    /// <summary>Refuses simulated creation.</summary>
    public class UnsupportedSimulatedCreationService : SimulatedCreationSupportService
    {
        /// <inheritdoc />
        public override bool SupportsSimulatedCreation => false;
    }

    /// <summary>A resource the System API reports.</summary>
    public interface IDiscoveryResource
    {
    }

    /// <summary>The context a discovery creation service creates content in.</summary>
    public interface IDiscoveryCreationContext
    {
        /// <summary>Builds the named catalog item as discovered content for the resource.</summary>
        void CreateContentForResource(IDiscoveryResource resource, XName catalogItemName, string uniqueName);

        /// <summary>The content associated with a resource, or null.</summary>
        ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource);

        /// <summary>Associates a resource with content that already exists.</summary>
        void AssociateResourceWithExistingContent(IDiscoveryResource resource, ISystemModelContent content, string uniqueName);
    }

    /// <summary>Creates content for discovered resources of a back end.</summary>
    public interface IDiscoveryCreationService<TBackEnd>
    {
        /// <summary>The expert tags of the resources served.</summary>
        IEnumerable<string> SupportedTags { get; }

        /// <summary>The service's weight: the higher is asked first.</summary>
        double GetWeight<T>();

        /// <summary>Creates or associates content for the resource.</summary>
        void CreateContentForResource(TBackEnd backEnd, IDiscoveryResource resource, IDiscoveryCreationContext context);
    }

    /// <summary>The context content is updated from a bag in.</summary>
    public interface IDiscoveryModificationContext
    {
    }

    /// <summary>The context a change is applied to a bag in.</summary>
    public interface IResourceChangeContext
    {
    }

    /// <summary>Why a change goes to the hardware.</summary>
    public enum ResourceChangeMode
    {
        /// <summary>A value was edited on discovered content.</summary>
        EditMode,

        /// <summary>The configuration is deployed.</summary>
        DeploymentMode,
    }

    /// <summary>A change of content to send to its resource.</summary>
    public class ResourceChangeDescriptor
    {
        /// <summary>Describes a change.</summary>
        public ResourceChangeDescriptor(ISystemModelContent content, ResourceChangeMode mode, IReadOnlyDictionary<DynamicPropertySymbol, object> changes)
        {
            Content = content;
            Mode = mode;
            Changes = changes;
        }

        /// <summary>The content changed.</summary>
        public ISystemModelContent Content { get; }

        /// <summary>Why the change is sent.</summary>
        public ResourceChangeMode Mode { get; }

        /// <summary>The symbols changed, with their new values.</summary>
        public IReadOnlyDictionary<DynamicPropertySymbol, object> Changes { get; }
    }

    /// <summary>Tells whether a service claims a resource.</summary>
    public abstract class ResourceStatusService<TBackEnd>
    {
        /// <summary>Whether the service claims the resource.</summary>
        public abstract bool IsRelevant(TBackEnd backEnd, IDiscoveryResource resource);
    }

    /// <summary>The catalog of discovered hardware.</summary>
    public interface IDiscoveryCatalog
    {
    }

    /// <summary>The discovered hardware.</summary>
    public interface IDiscoveredHardwareCollection
    {
    }
}
