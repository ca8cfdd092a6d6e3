// Stand-in for SystemDesigner's live system, written from the XNET plug-in's calls: an in-memory System API and the host's discovery.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>A resource of the in-memory System API: its bag (or none), expert tag and link parent.</summary>
    public sealed class SystemApiResource : IDiscoveryResource
    {
        internal SystemApiResource(SystemApiBackEnd backEnd, string expertTag, PropertyBag bag, IDiscoveryResource linkParent)
        {
            BackEnd = backEnd;
            ExpertTag = expertTag;
            Bag = bag;
            LinkParent = linkParent;
        }

        /// <summary>The back end that reports the resource.</summary>
        public SystemApiBackEnd BackEnd { get; }

        /// <summary>The expert that reports the resource (<c>"xnet"</c>, <c>"crioparent"</c>); also its keyword.</summary>
        public string ExpertTag { get; }

        /// <summary>The resource's attributes, or null.</summary>
        public PropertyBag Bag { get; }

        /// <summary>The resource the resource is linked under, or null.</summary>
        public IDiscoveryResource LinkParent { get; }
    }

    /// <summary>An in-memory System API: the resources of a system, in the order they were added.</summary>
    public sealed class SystemApiBackEnd : ISystemApiBackEnd
    {
        private readonly List<SystemApiResource> _resources = new List<SystemApiResource>();

        /// <summary>The resources.</summary>
        public IReadOnlyList<SystemApiResource> Resources => _resources;

        /// <summary>Adds a resource.</summary>
        public SystemApiResource AddResource(string expertTag, PropertyBag bag, IDiscoveryResource linkParent = null)
        {
            var resource = new SystemApiResource(this, expertTag, bag, linkParent);
            _resources.Add(resource);
            return resource;
        }

        /// <inheritdoc />
        public IReadOnlyPropertyBag GetBagForResource(IDiscoveryResource resource) => ((SystemApiResource)resource).Bag;

        /// <inheritdoc />
        public IDiscoveryResource GetLinkParentForResource(IDiscoveryResource resource) => ((SystemApiResource)resource).LinkParent;
    }

    /// <summary>The kind of a system's root content: the local system or a remote target.</summary>
    public sealed class SystemKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public static new readonly KindName Name = KindName.Get("System", "http://www.ni.com/SystemDesigner");
    }

    /// <summary>The live-system side of the host: systems, discovery, resource status and sync.</summary>
    public partial class SystemDesignerHost : IDiscoveryModificationContext, IResourceChangeContext
    {
        private readonly List<ModelContent> _systems = new List<ModelContent>();
        private ModelContent _localSystem;

        /// <summary>The local system: the root of content discovered on this machine.</summary>
        public ModelContent LocalSystem => _localSystem ??= AddSystem("localhost");

        /// <summary>Creates a remote target system with a host name and, where given, an alias.</summary>
        public ModelContent CreateRemoteSystem(string hostname, string alias = null)
        {
            var system = AddSystem(hostname);
            system.IsRemoteSystem = true;
            system.SetValue(DiscoverySymbols.ConnectionHostname, hostname);
            if (alias != null)
            {
                system.SetValue(DiscoverySymbols.HardwareAlias, alias);
            }
            return system;
        }

        /// <summary>The content created for or associated with a resource, in any system, or null.</summary>
        public ModelContent GetContentForResource(IDiscoveryResource resource)
            => resource == null ? null : _systems.SelectMany(s => s.SelfAndDescendantContent).Cast<ModelContent>().FirstOrDefault(c => c.Resource == resource);

        /// <summary>
        /// Discovers the back end's resources, in order, into a system (the local one by default): each goes to the plug-in's
        /// creation services for its tag, highest weight first, until one creates or associates content, else to the catalog
        /// item with its hardware identifier; then its content is updated from its bag.
        /// </summary>
        public void Discover(SystemApiBackEnd backEnd, ModelContent system = null)
        {
            var context = new CreationContext(this, backEnd, system ?? LocalSystem);
            var services = Container.GetExports<IDiscoveryCreationService<ISystemApiBackEnd>, IDictionary<string, object>>();
            foreach (var resource in backEnd.Resources.Where(r => GetContentForResource(r) == null))
            {
                foreach (var service in services.Where(s => Metadata(s.Metadata, "SupportedTags") is IEnumerable<string> tags && tags.Contains(resource.ExpertTag))
                    .Select(s => s.Value).OrderByDescending(s => s.GetWeight<ISystemApiBackEnd>()))
                {
                    service.CreateContentForResource(backEnd, resource, context);
                    if (GetContentForResource(resource) != null)
                    {
                        break;
                    }
                }
                if (GetContentForResource(resource) == null && resource.Bag?.GetHardwareIdentifier() is { } identifier
                    && HardwareIdentifierMap.TryGetCatalogItemName(identifier, out var itemName))
                {
                    context.CreateContentForResource(resource, itemName, resource.Bag.GetDiscoveryAddressItemUniqueName());
                }
                Update(resource);
            }
        }

        /// <summary>Changes an attribute of a resource, as its hardware reports it, and updates the resource's content.</summary>
        public void SetResourceProperty(SystemApiResource resource, AttributeTag tag, SysProperty value)
        {
            resource.Bag[tag] = value;
            Update(resource);
        }

        /// <summary>The resource status service bound to the resource's keyword whose relevance test accepts it, or null.</summary>
        public ResourceStatusService<ISystemApiBackEnd> FindResourceStatusService(SystemApiResource resource)
            => Container.GetExports<ResourceStatusService<ISystemApiBackEnd>, IDictionary<string, object>>()
                .Where(e => Equals(Metadata(e.Metadata, "Keyword"), resource.ExpertTag))
                .OrderByDescending(e => Metadata(e.Metadata, "Weight") as double? ?? 0)
                .Select(e => e.Value).FirstOrDefault(s => s.IsRelevant(resource.BackEnd, resource));

        /// <summary>Sets a value on content as an edit: on discovered content the edit goes on to its resource's bag.</summary>
        public void EditValue(ModelContent content, DynamicPropertySymbol symbol, object value)
        {
            content.SetValueObject(symbol, value);
            SendChange(content, ResourceChangeMode.EditMode, new Dictionary<DynamicPropertySymbol, object> { [symbol] = value });
        }

        /// <summary>Deploys the content (a system, or any content in one) and all below it: their configured values go to their resources' bags.</summary>
        public void Deploy(ModelContent content)
        {
            foreach (ModelContent part in content.SelfAndDescendantContent)
            {
                SendChange(part, ResourceChangeMode.DeploymentMode, new Dictionary<DynamicPropertySymbol, object>());
            }
        }

        private ModelContent AddSystem(string name)
        {
            var system = new ModelContent(new SystemKind(), name, name, null, this);
            _systems.Add(system);
            return system;
        }

        private void Update(SystemApiResource resource)
        {
            if (GetContentForResource(resource) is { } content && resource.Bag != null)
            {
                GetService<SystemApiResourceChangeService>(content)?.UpdateContent(resource.BackEnd, content, resource.Bag, this);
            }
        }

        private void SendChange(ModelContent content, ResourceChangeMode mode, IReadOnlyDictionary<DynamicPropertySymbol, object> changes)
        {
            if (content.IsDiscovered && content.Resource is SystemApiResource { Bag: { } bag } resource)
            {
                GetService<SystemApiResourceChangeService>(content)?.ApplyChange(resource.BackEnd, new ResourceChangeDescriptor(content, mode, changes), bag, this);
            }
        }

        private static object Metadata(IDictionary<string, object> metadata, string key) => metadata.TryGetValue(key, out var value) ? value : null;

        private sealed class CreationContext : IDiscoveryCreationContext
        {
            private readonly SystemDesignerHost _host;
            private readonly ISystemApiBackEnd _backEnd;
            private readonly ModelContent _system;

            public CreationContext(SystemDesignerHost host, ISystemApiBackEnd backEnd, ModelContent system)
            {
                _host = host;
                _backEnd = backEnd;
                _system = system;
            }

            public void CreateContentForResource(IDiscoveryResource resource, XName catalogItemName, string uniqueName)
            {
                var content = _host.BuildCatalogItem(catalogItemName);
                foreach (ModelContent part in content.SelfAndDescendantContent)
                {
                    part.IsDiscovered = true;
                }
                content.Resource = resource;
                (_host.GetContentForResource(_backEnd.GetLinkParentForResource(resource)) ?? _system).AddChild(content);
            }

            public ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource) => _host.GetContentForResource(resource);

            public void AssociateResourceWithExistingContent(IDiscoveryResource resource, ISystemModelContent content, string uniqueName)
                => ((ModelContent)content).Resource = resource;
        }
    }
}
