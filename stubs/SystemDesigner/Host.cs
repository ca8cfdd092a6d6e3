// Stand-in for SystemDesigner itself, written from the XNET plug-in's calls: it loads the plug-in and does the host's part.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NationalInstruments.Composition;
using NationalInstruments.Pxi.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>
    /// The host: composes a plug-in assembly with MEF, runs its process service builders, knows its kinds,
    /// builds its catalog items and keeps the services it registers.
    /// </summary>
    public partial class SystemDesignerHost : ICompositionHost, IContentCurator, IDiscoveryCatalog, IDiscoveredHardwareCollection
    {
        private readonly Dictionary<KindName, Type> _kinds = new Dictionary<KindName, Type>();
        private readonly Dictionary<XName, Type> _catalogItems = new Dictionary<XName, Type>();
        private readonly Dictionary<Type, List<Attribute>> _metadata = new Dictionary<Type, List<Attribute>>();
        private readonly ServiceRegistry _services = new ServiceRegistry();

        /// <summary>Composes the plug-in assembly and runs its builders.</summary>
        public SystemDesignerHost(Assembly pluginAssembly)
        {
            PluginAssembly = pluginAssembly;
            foreach (var type in typeof(Kind).Assembly.GetTypes().Concat(pluginAssembly.GetTypes()).OrderBy(t => t.FullName, StringComparer.Ordinal))
            {
                if (typeof(Kind).IsAssignableFrom(type) && !type.IsAbstract
                    && (type.Assembly != pluginAssembly || type.GetCustomAttribute<ExportKindAttribute>() != null))
                {
                    _kinds.TryAdd(Kind.NameOf(type), type);
                }
                if (type.GetCustomAttribute<ExportItemToCatalogAttribute>() is { } export)
                {
                    var name = (XName)export.CatalogItemType.GetField("Name", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                    _catalogItems.Add(name, export.CatalogItemType);
                    MetadataOf(export.CatalogItemType).AddRange(export.CatalogItemType.GetCustomAttributes());
                }
            }
            foreach (var addendum in pluginAssembly.GetTypes().Where(t => t.GetCustomAttribute<AddMetadataToCatalogAttribute>() != null))
            {
                foreach (var itemType in CatalogItemTypesOf(addendum))
                {
                    MetadataOf(itemType).AddRange(addendum.GetCustomAttributes());
                }
            }

            foreach (var item in _catalogItems.OrderBy(i => i.Value.FullName, StringComparer.Ordinal))
            {
                if (item.Value.GetCustomAttribute<WithHardwareIdentifierMetadataAttribute>() is { } identifier)
                {
                    HardwareIdentifierMap.Add(identifier.HardwareIdentifier, item.Key);
                }
            }

            Container = new CompositionContainer(new AssemblyCatalog(pluginAssembly));
            Container.ComposeExportedValue(HardwareIdentifierMap);
            Container.ComposeExportedValue<IDiscoveryCatalog>(this);
            _services.Kinds = this;
            foreach (var builder in Container.GetExportedValues<IProcessServiceBuilder>().OrderBy(b => b.GetType().FullName, StringComparer.Ordinal))
            {
                builder.Build(_services);
            }
        }

        /// <summary>The plug-in assembly.</summary>
        public Assembly PluginAssembly { get; }

        /// <summary>The MEF container of the plug-in's parts.</summary>
        public CompositionContainer Container { get; }

        /// <summary>The catalog items by hardware identifier, handed to the plug-in.</summary>
        public HardwareIdentifierToCatalogItemMap HardwareIdentifierMap { get; } = new HardwareIdentifierToCatalogItemMap();

        /// <summary>The names of all catalog items.</summary>
        public IEnumerable<XName> CatalogItemNames => _catalogItems.Keys;

        /// <inheritdoc />
        ICompositionHost IContentCurator.Host => this;

        /// <inheritdoc />
        public T GetSharedExportedValue<T>() => Container.GetExportedValue<T>();

        /// <summary>The kind with the given name.</summary>
        public Kind GetKind(KindName name)
            => _kinds.TryGetValue(name, out var type)
                ? (Kind)Activator.CreateInstance(type)
                : throw new InvalidOperationException($"No kind is named {name.XName}.");

        /// <summary>The catalog item class with the given name, or null.</summary>
        public Type FindCatalogItem(XName name) => _catalogItems.GetValueOrDefault(name);

        /// <summary>The catalog item with the given local name, or null.</summary>
        public XName FindCatalogItemName(string localName) => _catalogItems.Keys.FirstOrDefault(n => n.LocalName == localName);

        /// <summary>The metadata of a catalog item: its own attributes and its addenda's.</summary>
        public IElementMetadata GetCatalogItemMetadata(XName name) => new CatalogItemMetadata(MetadataOf(_catalogItems[name]));

        /// <summary>Builds the named catalog item's model and returns its root.</summary>
        public ModelContent BuildCatalogItem(XName name)
        {
            var itemType = FindCatalogItem(name) ?? throw new InvalidOperationException($"No catalog item is named {name}.");
            var builder = new CatalogItemBuilder(this, name, GetCatalogItemMetadata(name));
            var item = Activator.CreateInstance(itemType);
            itemType.GetMethod("Build", new[] { typeof(ICatalogItemBuilder) }).Invoke(item, new object[] { builder });
            var root = builder.Root ?? throw new InvalidOperationException($"Catalog item {name} built no root.");
            root.CatalogItemName = name;
            return root;
        }

        /// <summary>The service of type <typeparamref name="TService"/> registered for the kind or its nearest base, or null.</summary>
        public TService GetService<TService>(Kind kind) where TService : class => _services.Find<TService>(kind);

        /// <summary>The service of type <typeparamref name="TService"/> registered for the content's kind or its nearest base, or null.</summary>
        public TService GetService<TService>(ISystemModelContent content) where TService : class => _services.Find<TService>(content.Kind);

        private List<Attribute> MetadataOf(Type catalogItemType)
        {
            if (!_metadata.TryGetValue(catalogItemType, out var list))
            {
                _metadata[catalogItemType] = list = new List<Attribute>();
            }
            return list;
        }

        private static IEnumerable<Type> CatalogItemTypesOf(Type addendum)
            => addendum.GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICatalogMetadataAddendum<>))
                .Select(i => i.GetGenericArguments()[0]);

        private sealed class CatalogItemMetadata : IElementMetadata
        {
            private readonly IReadOnlyList<Attribute> _attributes;

            public CatalogItemMetadata(IReadOnlyList<Attribute> attributes) => _attributes = attributes;

            public T Get<T>() where T : Attribute => _attributes.OfType<T>().FirstOrDefault();
        }

        private sealed class ServiceRegistry : IProcessServiceBuilderHelper
        {
            private readonly Dictionary<(Type, KindName), object> _services = new Dictionary<(Type, KindName), object>();

            public SystemDesignerHost Kinds { get; set; }

            public void RegisterService<TService, TKind>(object service) where TService : class where TKind : Kind
                => _services[(typeof(TService), Kind.NameOf(typeof(TKind)))] = (TService)service;

            public TKind GetKind<TKind>() where TKind : Kind => (TKind)Activator.CreateInstance(typeof(TKind));

            public TService Find<TService>(Kind kind) where TService : class
                => kind.SelfAndBaseNames.Select(n => _services.GetValueOrDefault((typeof(TService), n))).FirstOrDefault(s => s != null) as TService;
        }
    }
}
