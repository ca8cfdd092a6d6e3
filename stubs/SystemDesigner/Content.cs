// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.Composition;

namespace NationalInstruments.SourceModel
{
    /// <summary>A part of the system model, as the catalog builds it.</summary>
    public interface IProcess
    {
    }

    /// <summary>The metadata of the catalog item a content came from.</summary>
    public interface IElementMetadata
    {
        /// <summary>The catalog item's metadata attribute of type <typeparamref name="T"/>, or null.</summary>
        T Get<T>() where T : Attribute;
    }

    /// <summary>Who looks after content: the host.</summary>
    public interface IContentCurator
    {
        /// <summary>The composition host.</summary>
        ICompositionHost Host { get; }
    }

    /// <summary>Content of the system model.</summary>
    public interface ISystemModelContent
    {
        /// <summary>The content's kind.</summary>
        Kind Kind { get; }

        /// <summary>The content's name.</summary>
        string Name { get; }

        /// <summary>The content holding this one, or null.</summary>
        ISystemModelContent Parent { get; }

        /// <summary>The content's children.</summary>
        IEnumerable<ISystemModelContent> Subprocesses { get; }

        /// <summary>This content and all below it.</summary>
        IEnumerable<ISystemModelContent> SelfAndDescendantContent { get; }

        /// <summary>Who looks after the content.</summary>
        IContentCurator Curator { get; }

        /// <summary>The metadata of the catalog item the content came from.</summary>
        IElementMetadata GetMetadata();

        /// <summary>Whether the content is of the named kind or one derived from it.</summary>
        bool IsKind(KindName kindName);

        /// <summary>Whether the content is of the kind or one derived from it.</summary>
        bool IsKind<TKind>() where TKind : Kind;

        /// <summary>Gets the value set for a symbol; false when none is set.</summary>
        bool TryGetValue<T>(DynamicPropertySymbol<T> symbol, out T value);

        /// <summary>Gets the value set for a symbol, else the symbol's default.</summary>
        T GetValueOrProvidedSymbolDefault<T>(DynamicPropertySymbol<T> symbol);

        /// <summary>Whether a value is set for the symbol and passes the predicate.</summary>
        bool CheckValue<T>(DynamicPropertySymbol<T> symbol, Func<T, bool> predicate);
    }

    /// <summary>The host's content: one class serves as both process and system model content.</summary>
    public partial class ModelContent : IProcess, ISystemModelContent
    {
        private readonly List<ModelContent> _children = new List<ModelContent>();
        private readonly Dictionary<XName, object> _values = new Dictionary<XName, object>();

        /// <summary>Creates content of a kind.</summary>
        public ModelContent(Kind kind, string name, string displayName, IElementMetadata metadata, IContentCurator curator)
        {
            Kind = kind;
            Name = name;
            DisplayName = displayName;
            Metadata = metadata;
            Curator = curator;
        }

        /// <inheritdoc />
        public Kind Kind { get; }

        /// <inheritdoc />
        public string Name { get; set; }

        /// <summary>The name shown for the content.</summary>
        public string DisplayName { get; set; }

        /// <summary>The name of the catalog item the content was built from.</summary>
        public XName CatalogItemName { get; set; }

        /// <summary>The metadata of the catalog item the content was built from.</summary>
        public IElementMetadata Metadata { get; }

        /// <inheritdoc />
        public IContentCurator Curator { get; }

        /// <summary>The content holding this one.</summary>
        public ModelContent ParentContent { get; private set; }

        /// <inheritdoc />
        public ISystemModelContent Parent => ParentContent;

        /// <summary>The content's children, in the order they were added.</summary>
        public IReadOnlyList<ModelContent> Children => _children;

        /// <inheritdoc />
        public IEnumerable<ISystemModelContent> Subprocesses => _children;

        /// <inheritdoc />
        public IEnumerable<ISystemModelContent> SelfAndDescendantContent =>
            new[] { this }.Concat(_children.SelectMany(c => c.SelfAndDescendantContent));

        /// <summary>The module connector, where the content is a module.</summary>
        public NationalInstruments.SystemModel.Compatibility.SlotConnectorInfo ModuleConnector { get; set; }

        /// <summary>The accessory slots, where the content is a module.</summary>
        public List<AccessorySlot> AccessorySlots { get; } = new List<AccessorySlot>();

        /// <summary>The symbols that hold a value, with their values.</summary>
        public IEnumerable<KeyValuePair<XName, object>> Values => _values;

        /// <summary>Adds a child.</summary>
        public void AddChild(ModelContent child)
        {
            child.ParentContent?._children.Remove(child);
            child.ParentContent = this;
            _children.Add(child);
        }

        /// <summary>Sets a symbol's value.</summary>
        public void SetValue<T>(DynamicPropertySymbol<T> symbol, T value) => SetValueObject(symbol, value);

        /// <summary>Sets a symbol's value as an object.</summary>
        public void SetValueObject(DynamicPropertySymbol symbol, object value) => _values[symbol.Name] = value;

        /// <inheritdoc />
        public IElementMetadata GetMetadata() => Metadata;

        /// <inheritdoc />
        public bool IsKind(KindName kindName) => Kind.IsKind(kindName);

        /// <inheritdoc />
        public bool IsKind<TKind>() where TKind : Kind => Kind.IsKind(Kind.NameOf(typeof(TKind)));

        /// <inheritdoc />
        public bool TryGetValue<T>(DynamicPropertySymbol<T> symbol, out T value)
        {
            if (_values.TryGetValue(symbol.Name, out var stored) && stored is T typed)
            {
                value = typed;
                return true;
            }
            value = default;
            return false;
        }

        /// <inheritdoc />
        public T GetValueOrProvidedSymbolDefault<T>(DynamicPropertySymbol<T> symbol)
            => TryGetValue(symbol, out var value) ? value : symbol.DefaultValue;

        /// <inheritdoc />
        public bool CheckValue<T>(DynamicPropertySymbol<T> symbol, Func<T, bool> predicate)
            => TryGetValue(symbol, out var value) && predicate(value);

        /// <summary>Finds the child with the given name.</summary>
        public ModelContent this[string name] => _children.FirstOrDefault(c => c.Name == name);

        /// <inheritdoc />
        public override string ToString() => $"{Kind} {Name}";
    }

    /// <summary>An accessory slot of a module.</summary>
    public sealed record AccessorySlot(string Name, int SlotNumber, IReadOnlyList<string> SupportedAccessoryTypes, string DisplayName);

    /// <summary>Kind filters over content.</summary>
    public static class ContentEnumerableExtensions
    {
        /// <summary>The contents of the kind, or of kinds derived from it.</summary>
        public static IList<ISystemModelContent> OfKind(this IEnumerable<ISystemModelContent> contents, Kind kind)
            => contents.Where(c => c.IsKind(kind.KindName)).ToList();

        /// <summary>The contents of the kind, or of kinds derived from it.</summary>
        public static IEnumerable<ISystemModelContent> OfKind<TKind>(this IEnumerable<ISystemModelContent> contents) where TKind : Kind
            => contents.Where(c => c.IsKind<TKind>());
    }
}
