// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SourceModel
{
    /// <summary>The live-system side of content.</summary>
    public partial class ModelContent
    {
        /// <summary>The System API resource the content stands for, where it was discovered.</summary>
        public IDiscoveryResource Resource { get; set; }

        /// <summary>Whether the content was discovered in a live system.</summary>
        public bool IsDiscovered { get; set; }

        /// <summary>Whether the content is a remote target system.</summary>
        public bool IsRemoteSystem { get; set; }
    }
}

namespace NationalInstruments.SystemManagement
{
    /// <summary>Where discovered content sits.</summary>
    public static class DiscoveryUtilities
    {
        /// <summary>Whether the content sits in a remote target system.</summary>
        public static bool IsContentInRemoteSystem(ISystemModelContent content)
            => DiscoveredHardwareCollection.GetControllerOfSystem(null, content) is ModelContent { IsRemoteSystem: true };
    }

    /// <summary>Look-ups over discovered hardware.</summary>
    public static class DiscoveredHardwareCollection
    {
        /// <summary>The controller of the system the content sits in: the system's root content.</summary>
        public static ISystemModelContent GetControllerOfSystem(IDiscoveredHardwareCollection collection, ISystemModelContent content)
        {
            var root = content;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }
    }

    /// <summary>Discovery look-ups on content.</summary>
    public static class DiscoveryContentExtensions
    {
        /// <summary>Whether a deployment operation can run for the content: it is discovered.</summary>
        public static bool CanPerformDeploymentOperationForContent(this ISystemModelContent content)
            => content is ModelContent { IsDiscovered: true };
    }
}

namespace NationalInstruments.Desktop.SystemDesign.SystemModel
{
    /// <summary>Matches content with discovered content.</summary>
    public static class DiscoveryMatchExtensions
    {
        /// <summary>The discovered content matching the content, or null.</summary>
        public static ISystemModelContent FindMatchingDiscoveryContent(this ISystemModelContent content)
            => content is ModelContent { IsDiscovered: true } ? content : null;
    }
}

namespace NationalInstruments.Pxi.Design
{
    /// <summary>Maps hardware identifiers to the catalog items that carry them.</summary>
    public class HardwareIdentifierToCatalogItemMap
    {
        private readonly Dictionary<HardwareIdentifier, XName> _map = new Dictionary<HardwareIdentifier, XName>();

        /// <summary>Adds an item; the first item with an identifier keeps it.</summary>
        public void Add(HardwareIdentifier identifier, XName catalogItemName) => _map.TryAdd(identifier, catalogItemName);

        /// <summary>Gets the catalog item of an identifier.</summary>
        public bool TryGetCatalogItemName(HardwareIdentifier identifier, out XName catalogItemName)
            => _map.TryGetValue(identifier, out catalogItemName);
    }
}

namespace NationalInstruments.DAQmx.SystemDesign.SystemManagement
{
    /// <summary>Claims the C Series network modules its test accepts.</summary>
    public abstract class CSeriesNetworkModuleResourceStatusService : ResourceStatusService<ISystemApiBackEnd>
    {
        /// <inheritdoc />
        public override bool IsRelevant(ISystemApiBackEnd backEnd, IDiscoveryResource resource)
            => IsRelevantCSeriesModule(backEnd.GetBagForResource(resource));

        /// <summary>Whether the module's bag is one the service claims.</summary>
        protected abstract bool IsRelevantCSeriesModule(IReadOnlyPropertyBag bag);
    }

    /// <summary>Claims the C Series ports its test accepts.</summary>
    public abstract class CSeriesPortResourceStatusService : ResourceStatusService<ISystemApiBackEnd>
    {
        /// <inheritdoc />
        public override bool IsRelevant(ISystemApiBackEnd backEnd, IDiscoveryResource resource)
            => IsRelevantCSeriesPort(backEnd.GetBagForResource(resource));

        /// <summary>Whether the port's bag is one the service claims.</summary>
        protected abstract bool IsRelevantCSeriesPort(IReadOnlyPropertyBag bag);
    }
}

namespace NationalInstruments.SystemApi.SystemManagement
{
    /// <summary>Keeps content of a kind in step with its resource's bag.</summary>
    public abstract class SystemApiResourceChangeService
    {
        /// <summary>Updates the content from the bag.</summary>
        public void UpdateContent(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context)
            => UpdateContentFromBag(backEnd, content, bag, context);

        /// <summary>Applies a change to the bag where the service supports the change's mode; false where it doesn't.</summary>
        public bool ApplyChange(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context)
        {
            if (!SupportsChangeModeForDeployment(changeDescriptor.Mode))
            {
                return false;
            }
            ApplyChangeToBag(backEnd, changeDescriptor, bag, context);
            return true;
        }

        /// <summary>Updates the content from the bag.</summary>
        protected abstract void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context);

        /// <summary>Whether changes of the mode are applied.</summary>
        protected virtual bool SupportsChangeModeForDeployment(ResourceChangeMode mode) => mode == ResourceChangeMode.EditMode;

        /// <summary>Writes the change into the bag.</summary>
        protected virtual void ApplyChangeToBag(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context)
        {
        }
    }

    /// <summary>System API helpers.</summary>
    public static class SystemApiExtensions
    {
        /// <summary>The hardware identifier the bag holds, or null.</summary>
        public static HardwareIdentifier GetHardwareIdentifier(this IReadOnlyPropertyBag bag)
        {
            if (!bag.ContainsProperty(AttributeTag.BusType) || !bag.ContainsProperty(AttributeTag.ProductId))
            {
                return null;
            }
            return new HardwareIdentifier(
                (string)bag.GetPropertyOrDefault(AttributeTag.VendorName, string.Empty),
                (string)bag.GetPropertyOrDefault(AttributeTag.ModelName, string.Empty),
                (int)bag.GetPropertyOrDefault(AttributeTag.BusType, 0),
                (int)bag.GetPropertyOrDefault(AttributeTag.VendorId, 0),
                (int)bag.GetPropertyOrDefault(AttributeTag.ProductId, 0));
        }

        /// <summary>The unique name of the bag's discovery address.</summary>
        public static string GetDiscoveryAddressItemUniqueName(this IReadOnlyPropertyBag bag)
            => (string)bag.GetPropertyOrDefault(AttributeTag.DiscoveryAddressItemUniqueName, string.Empty);

        /// <summary>Registers the change service of a kind.</summary>
        public static void RegisterSystemApiResourceChangeService<TKind>(this IProcessServiceBuilderHelper helper, SystemApiResourceChangeService service)
            where TKind : Kind
            => helper.RegisterService<SystemApiResourceChangeService, TKind>(service);

        /// <summary>Sets the symbol on the content where the bag holds the tag.</summary>
        public static void UpdateSymbolFromBag<T>(this IDiscoveryModificationContext context, IReadOnlyPropertyBag bag, AttributeTag tag,
            DynamicPropertySymbol<T> symbol, ISystemModelContent content, Func<SysProperty, T> convert)
        {
            if (bag.ContainsProperty(tag))
            {
                ((ModelContent)content).SetValue(symbol, convert(bag.GetPropertyOrDefault(tag, null)));
            }
        }

        /// <summary>Writes the symbol's changed value into the bag; with <paramref name="writeUnchanged"/> also its unchanged current value.</summary>
        public static void UpdateBagFromChangeDescriptor<T>(this PropertyBag bag, AttributeTag tag, DynamicPropertySymbol<T> symbol,
            ResourceChangeDescriptor changeDescriptor, Func<T, SysProperty> convert, bool writeUnchanged = false)
        {
            if (changeDescriptor.Changes.TryGetValue(symbol, out var changed))
            {
                bag[tag] = convert((T)changed);
            }
            else if (writeUnchanged && changeDescriptor.Content.TryGetValue(symbol, out var current))
            {
                bag[tag] = convert(current);
            }
        }
    }
}
