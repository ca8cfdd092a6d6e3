// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NationalInstruments.DynamicProperties;
using NationalInstruments.SystemsEditor.Model;

namespace NationalInstruments.DynamicProperties
{
    /// <summary>A schema version such as 5.1.0f0: major, minor, fix, phase letter and build.</summary>
    public sealed record SchemaVersion(int Major, int Minor, int Fix, char Phase, int Build)
    {
        /// <inheritdoc />
        public override string ToString() => $"{Major}.{Minor}.{Fix}{Phase}{Build}";
    }

    /// <summary>Parses schema versions.</summary>
    public static class VersionParsingExtensions
    {
        /// <summary>Parses a version written as major.minor.fix, a phase letter and a build number.</summary>
        public static SchemaVersion Parse(this string version)
        {
            var match = Regex.Match(version ?? string.Empty, @"^(\d+)\.(\d+)\.(\d+)([a-z])(\d+)$");
            if (!match.Success)
            {
                throw new FormatException($"'{version}' is not a schema version.");
            }
            int Part(int i) => int.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture);
            return new SchemaVersion(Part(1), Part(2), Part(3), match.Groups[4].Value[0], Part(5));
        }
    }
}

namespace NationalInstruments.SourceModel.Persistence
{
    /// <summary>The schema of a namespace in saved files.</summary>
    public abstract class NamespaceSchema
    {
        /// <summary>Creates the schema of an assembly.</summary>
        protected NamespaceSchema(Assembly assembly) => Assembly = assembly;

        /// <summary>The assembly that declares the schema.</summary>
        public Assembly Assembly { get; }

        /// <summary>The feature set the schema belongs to.</summary>
        public abstract string FeatureSetName { get; }

        /// <summary>The namespace.</summary>
        public abstract string NamespaceName { get; }

        /// <summary>The current version.</summary>
        public SchemaVersion Version { get; protected set; }

        /// <summary>The oldest version still read.</summary>
        public SchemaVersion OldestCompatibleVersion { get; protected set; }
    }

    /// <summary>Exports a namespace schema.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ParsableNamespaceSchemaAttribute : ExportAttribute
    {
        /// <summary>Exports a schema for a namespace and version.</summary>
        public ParsableNamespaceSchemaAttribute(string namespaceName, string version) : base(typeof(NamespaceSchema))
        {
            NamespaceName = namespaceName;
            Version = version;
        }

        /// <summary>The namespace.</summary>
        public string NamespaceName { get; }

        /// <summary>The version.</summary>
        public string Version { get; }
    }

    /// <summary>Writes a value as text and reads it back.</summary>
    public interface IPropertySerializer
    {
        /// <summary>Writes the value.</summary>
        string Serialize(object value);

        /// <summary>Reads the value.</summary>
        object Deserialize(string text);
    }

    /// <summary>The host's serializers.</summary>
    public static class PropertySerializers
    {
        /// <summary>Writes true or false.</summary>
        public static IPropertySerializer BooleanSerializer { get; } = new BooleanPropertySerializer();

        /// <summary>Writes an enum member's XmlValue, or its name where it has none.</summary>
        public static IPropertySerializer CreateEnumSerializer<TEnum>() => new EnumPropertySerializer(typeof(TEnum));

        private sealed class BooleanPropertySerializer : IPropertySerializer
        {
            public string Serialize(object value) => (bool)value ? "true" : "false";

            public object Deserialize(string text) => bool.Parse(text);
        }

        private sealed class EnumPropertySerializer : IPropertySerializer
        {
            private readonly Type _enumType;

            public EnumPropertySerializer(Type enumType) => _enumType = enumType;

            public string Serialize(object value) => XmlValueOf(Enum.GetName(_enumType, value));

            public object Deserialize(string text)
            {
                var name = Enum.GetNames(_enumType).FirstOrDefault(n => XmlValueOf(n) == text)
                    ?? throw new FormatException($"'{text}' is not a value of {_enumType.Name}.");
                return Enum.Parse(_enumType, name);
            }

            private string XmlValueOf(string memberName)
                => _enumType.GetField(memberName).GetCustomAttribute<XmlValueAttribute>()?.XmlValue ?? memberName;
        }
    }
}

namespace NationalInstruments.SystemsEditor.Model
{
    /// <summary>The name an enum member is known by whatever the language.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class InvariantNameAttribute : Attribute
    {
        /// <summary>Gives the invariant name.</summary>
        public InvariantNameAttribute(string invariantName) => InvariantName = invariantName;

        /// <summary>The invariant name.</summary>
        public string InvariantName { get; }
    }

    /// <summary>The text an enum member is saved as.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class XmlValueAttribute : Attribute
    {
        /// <summary>Gives the saved text.</summary>
        public XmlValueAttribute(string xmlValue) => XmlValue = xmlValue;

        /// <summary>The saved text.</summary>
        public string XmlValue { get; }
    }
}

namespace NationalInstruments.SystemsEditor.PropertyModel
{
    /// <summary>Property categories.</summary>
    public static class PropertyCategories
    {
        /// <summary>The configuration category.</summary>
        public const string Configuration = "Configuration";
    }

    /// <summary>The resource that holds an enum member's display name.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PropertyManagerNameAttribute : Attribute
    {
        /// <summary>Gives the resource key and the resource class.</summary>
        public PropertyManagerNameAttribute(string resourceKey, Type resourceType)
        {
            ResourceKey = resourceKey;
            ResourceType = resourceType;
        }

        /// <summary>The resource key, or the literal name where there is no resource class.</summary>
        public string ResourceKey { get; }

        /// <summary>The resource class, or null.</summary>
        public Type ResourceType { get; }
    }
}
