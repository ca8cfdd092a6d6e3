// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

namespace NationalInstruments.SourceModel
{
    /// <summary>The name of a kind: a local name in an XML namespace.</summary>
    public sealed class KindName : IEquatable<KindName>
    {
        private KindName(XName name) => XName = name;

        /// <summary>The name as an XName.</summary>
        public XName XName { get; }

        /// <summary>Gets the kind name for a local name in a namespace.</summary>
        public static KindName Get(string localName, string namespaceName) => new KindName(XName.Get(localName, namespaceName));

        /// <inheritdoc />
        public bool Equals(KindName other) => other is not null && other.XName == XName;

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as KindName);

        /// <inheritdoc />
        public override int GetHashCode() => XName.GetHashCode();

        /// <inheritdoc />
        public override string ToString() => XName.LocalName;

        /// <summary>Equality of kind names.</summary>
        public static bool operator ==(KindName a, KindName b) => a is null ? b is null : a.Equals(b);

        /// <summary>Inequality of kind names.</summary>
        public static bool operator !=(KindName a, KindName b) => !(a == b);
    }

    /// <summary>
    /// A kind is its KindName (the static <c>Name</c> of its class); its base kind is the KindName of the class's C# base.
    /// </summary>
    public abstract class Kind
    {
        /// <summary>The name of the root kind.</summary>
        public static readonly KindName Name = KindName.Get("Kind", "http://www.ni.com/SourceModel");

        /// <summary>This kind's name.</summary>
        public KindName KindName => NameOf(GetType());

        /// <summary>This kind's name, then its bases' names, up to the root kind.</summary>
        public IEnumerable<KindName> SelfAndBaseNames
        {
            get
            {
                for (var type = GetType(); typeof(Kind).IsAssignableFrom(type); type = type.BaseType)
                {
                    yield return NameOf(type);
                }
            }
        }

        /// <summary>Whether this kind is the named kind or derives from it.</summary>
        public bool IsKind(KindName kindName)
        {
            foreach (var name in SelfAndBaseNames)
            {
                if (name == kindName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The KindName declared by a kind class (its own or its nearest base's static Name).</summary>
        public static KindName NameOf(Type kindType)
        {
            for (var type = kindType; type != null; type = type.BaseType)
            {
                var field = type.GetField("Name", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (field?.GetValue(null) is KindName name)
                {
                    return name;
                }
            }
            return Name;
        }

        /// <summary>Kinds are equal on their KindName.</summary>
        public override bool Equals(object obj) => obj is Kind other && other.KindName == KindName;

        /// <inheritdoc />
        public override int GetHashCode() => KindName.GetHashCode();

        /// <inheritdoc />
        public override string ToString() => KindName.ToString();
    }

    /// <summary>Exports a kind class to the host.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportKindAttribute : Attribute
    {
        /// <summary>Exports the given kind class.</summary>
        public ExportKindAttribute(Type kindType) => KindType = kindType;

        /// <summary>The kind class.</summary>
        public Type KindType { get; }

        /// <summary>Whether no content is made of this kind itself.</summary>
        public bool IsAbstract { get; set; }
    }
}
