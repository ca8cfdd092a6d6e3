// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Xml.Linq;
using NationalInstruments.SourceModel.Persistence;

namespace NationalInstruments.SourceModel
{
    /// <summary>A named, typed property that content can hold a value for.</summary>
    public abstract class DynamicPropertySymbol
    {
        /// <summary>Creates a symbol.</summary>
        protected DynamicPropertySymbol(XName name) => Name = name;

        /// <summary>The symbol's name.</summary>
        public XName Name { get; }

        /// <summary>Whether the value is saved with the content.</summary>
        public bool IsPersistent { get; internal set; } = true;

        /// <summary>Whether the value is left out of deployment.</summary>
        public bool IsTransientForDeployment { get; internal set; }

        /// <summary>The serializer the value is saved with, if any.</summary>
        public IPropertySerializer Serializer { get; internal set; }

        /// <summary>Starts building a symbol.</summary>
        public static DynamicPropertySymbolBuilder<T> CreateBuilder<T>(string name, XNamespace xmlNamespace)
            => new DynamicPropertySymbolBuilder<T>(new DynamicPropertySymbol<T>(xmlNamespace + name));

        /// <inheritdoc />
        public override string ToString() => Name.LocalName;
    }

    /// <summary>A symbol whose values are of type <typeparamref name="T"/>.</summary>
    public sealed class DynamicPropertySymbol<T> : DynamicPropertySymbol
    {
        internal DynamicPropertySymbol(XName name) : base(name)
        {
        }

        /// <summary>The value content has when none is set.</summary>
        public T DefaultValue { get; internal set; }
    }

    /// <summary>Fluent builder of a symbol.</summary>
    public sealed class DynamicPropertySymbolBuilder<T>
    {
        private readonly DynamicPropertySymbol<T> _symbol;

        internal DynamicPropertySymbolBuilder(DynamicPropertySymbol<T> symbol) => _symbol = symbol;

        /// <summary>The value is not saved.</summary>
        public DynamicPropertySymbolBuilder<T> AsNonPersistent()
        {
            _symbol.IsPersistent = false;
            return this;
        }

        /// <summary>The value is not deployed.</summary>
        public DynamicPropertySymbolBuilder<T> AsTransientForDeployment()
        {
            _symbol.IsTransientForDeployment = true;
            return this;
        }

        /// <summary>The value content has when none is set.</summary>
        public DynamicPropertySymbolBuilder<T> WithDefaultValue(T value)
        {
            _symbol.DefaultValue = value;
            return this;
        }

        /// <summary>The serializer the value is saved with.</summary>
        public DynamicPropertySymbolBuilder<T> WithSerializer(IPropertySerializer serializer)
        {
            _symbol.Serializer = serializer;
            return this;
        }

        /// <summary>The symbol built.</summary>
        public DynamicPropertySymbol<T> ToSymbol() => _symbol;
    }

    /// <summary>Base of classes that hold a plug-in's symbols as static fields.</summary>
    public abstract class SymbolsExport
    {
        /// <summary>Creates the export.</summary>
        protected SymbolsExport()
        {
        }
    }

    /// <summary>Exports a <see cref="SymbolsExport"/> class for a namespace.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportSymbolsAttribute : Attribute
    {
        /// <summary>Exports the symbols of a namespace.</summary>
        public ExportSymbolsAttribute(string namespaceName) => NamespaceName = namespaceName;

        /// <summary>The namespace.</summary>
        public string NamespaceName { get; }
    }
}
