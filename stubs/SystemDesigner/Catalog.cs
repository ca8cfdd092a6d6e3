// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.ComponentModel.Composition;

namespace NationalInstruments.SourceModel
{
    /// <summary>Who may use a catalog item.</summary>
    public enum CatalogAccessModifier
    {
        /// <summary>Shown to users.</summary>
        Public,

        /// <summary>Only used by other catalog items.</summary>
        Internal,
    }

    /// <summary>Exports a catalog item class; the item is known by its static <c>Name</c>.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportItemToCatalogAttribute : Attribute
    {
        /// <summary>Exports the catalog item class.</summary>
        public ExportItemToCatalogAttribute(Type catalogItemType) => CatalogItemType = catalogItemType;

        /// <summary>The catalog item class.</summary>
        public Type CatalogItemType { get; }

        /// <summary>Who may use the item.</summary>
        public CatalogAccessModifier AccessModifier { get; set; }
    }

    /// <summary>Adds the metadata of an addendum class to the catalog item it names.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddMetadataToCatalogAttribute : Attribute
    {
        /// <summary>Adds the addendum's metadata.</summary>
        public AddMetadataToCatalogAttribute(Type addendumType) => AddendumType = addendumType;

        /// <summary>The addendum class.</summary>
        public Type AddendumType { get; }
    }

    /// <summary>Builds the model of a catalog item.</summary>
    public interface ICatalogItemBuilder
    {
        /// <summary>Gets a helper that creates content.</summary>
        THelper GetHighLevelHelper<THelper>();

        /// <summary>Sets a symbol's value on built content.</summary>
        void SetValue<T>(IProcess process, DynamicPropertySymbol<T> symbol, T value);
    }

    /// <summary>A catalog item whose root is of kind <typeparamref name="TKind"/>.</summary>
    public interface ICatalogItemExport<TKind> where TKind : Kind
    {
        /// <summary>Builds the item's model.</summary>
        void Build(ICatalogItemBuilder builder);
    }

    /// <summary>Metadata added to a catalog item.</summary>
    public interface ICatalogMetadataAddendum
    {
    }

    /// <summary>Metadata added to the catalog item <typeparamref name="TCatalogItem"/>.</summary>
    public interface ICatalogMetadataAddendum<TCatalogItem>
    {
    }

    /// <summary>Registers services for kinds.</summary>
    public interface IKindServiceBuilderHelper
    {
        /// <summary>Registers a service of type <typeparamref name="TService"/> for a kind.</summary>
        void RegisterService<TService, TKind>(object service) where TService : class where TKind : Kind;
    }

    /// <summary>What a process service builder is given.</summary>
    public interface IProcessServiceBuilderHelper : IKindServiceBuilderHelper
    {
        /// <summary>Gets the kind of a kind class.</summary>
        TKind GetKind<TKind>() where TKind : Kind;
    }

    /// <summary>Registers a plug-in's services.</summary>
    public interface IProcessServiceBuilder
    {
        /// <summary>Registers the services.</summary>
        void Build(IProcessServiceBuilderHelper helper);
    }

    /// <summary>Exports a process service builder for a namespace.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProcessServiceBuilderAttribute : ExportAttribute
    {
        /// <summary>Exports a process service builder.</summary>
        public ProcessServiceBuilderAttribute(string namespaceName) : base(typeof(IProcessServiceBuilder)) => NamespaceName = namespaceName;

        /// <summary>The namespace the builder serves.</summary>
        public string NamespaceName { get; }
    }
}
