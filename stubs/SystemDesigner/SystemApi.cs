// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Globalization;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.SystemApi
{
    /// <summary>The type of a System API attribute's values.</summary>
    public enum PropertyType
    {
        /// <summary>16-bit integer.</summary>
        Int16,

        /// <summary>32-bit integer.</summary>
        Int32,

        /// <summary>Unsigned 32-bit integer.</summary>
        UInt32,

        /// <summary>Boolean.</summary>
        Bool,

        /// <summary>String.</summary>
        String,

        /// <summary>Array of strings.</summary>
        StringArray,
    }

    /// <summary>A System API attribute, known by its id.</summary>
    public sealed class AttributeTag : IEquatable<AttributeTag>
    {
        /// <summary>The bus type a resource connects to.</summary>
        public static readonly AttributeTag ConnectsToBusType = new AttributeTag(0x00100100, PropertyType.Int32);

        /// <summary>Whether the resource is a device.</summary>
        public static readonly AttributeTag ItemIsDevice = new AttributeTag(0x00100200, PropertyType.Bool);

        /// <summary>The slot the resource sits in.</summary>
        public static readonly AttributeTag SlotNumber = new AttributeTag(0x00100300, PropertyType.Int32);

        /// <summary>The bus type of the hardware identifier.</summary>
        public static readonly AttributeTag BusType = new AttributeTag(0x00100400, PropertyType.Int32);

        /// <summary>The vendor id of the hardware identifier.</summary>
        public static readonly AttributeTag VendorId = new AttributeTag(0x00100500, PropertyType.Int32);

        /// <summary>The product id of the hardware identifier.</summary>
        public static readonly AttributeTag ProductId = new AttributeTag(0x00100600, PropertyType.Int32);

        /// <summary>The vendor's name.</summary>
        public static readonly AttributeTag VendorName = new AttributeTag(0x00100700, PropertyType.String);

        /// <summary>The model's name.</summary>
        public static readonly AttributeTag ModelName = new AttributeTag(0x00100800, PropertyType.String);

        /// <summary>The unique name of the resource's discovery address.</summary>
        public static readonly AttributeTag DiscoveryAddressItemUniqueName = new AttributeTag(0x00100900, PropertyType.String);

        /// <summary>Creates a tag of a given type.</summary>
        public AttributeTag(int id, PropertyType type)
        {
            Id = id;
            Type = type;
        }

        /// <summary>Creates a tag.</summary>
        public AttributeTag(int id) : this(id, PropertyType.Int32)
        {
        }

        /// <summary>The id.</summary>
        public int Id { get; }

        /// <summary>The value type.</summary>
        public PropertyType Type { get; }

        /// <summary>Tags are equal on id.</summary>
        public bool Equals(AttributeTag other) => other is not null && other.Id == Id;

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as AttributeTag);

        /// <inheritdoc />
        public override int GetHashCode() => Id;

        /// <inheritdoc />
        public override string ToString() => Id.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>A System API value.</summary>
    public sealed class SysProperty
    {
        /// <summary>Wraps a value.</summary>
        public SysProperty(object value) => Value = value;

        /// <summary>The value, as stored.</summary>
        public object Value { get; }

        /// <summary>Converts the value to a string.</summary>
        public static explicit operator string(SysProperty property) => Convert.ToString(property.Value, CultureInfo.InvariantCulture);

        /// <summary>Converts the value to an int.</summary>
        public static explicit operator int(SysProperty property) => Convert.ToInt32(property.Value, CultureInfo.InvariantCulture);

        /// <summary>Converts the value to a bool.</summary>
        public static explicit operator bool(SysProperty property) => Convert.ToBoolean(property.Value, CultureInfo.InvariantCulture);

        /// <summary>Wraps an unsigned value.</summary>
        public static implicit operator SysProperty(uint value) => new SysProperty(value);

        /// <summary>Wraps an int.</summary>
        public static implicit operator SysProperty(int value) => new SysProperty(value);

        /// <summary>Wraps a bool.</summary>
        public static implicit operator SysProperty(bool value) => new SysProperty(value);

        /// <summary>Wraps a string.</summary>
        public static implicit operator SysProperty(string value) => new SysProperty(value);

        /// <inheritdoc />
        public override string ToString() => Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    /// <summary>A resource's attributes, read only.</summary>
    public interface IReadOnlyPropertyBag
    {
        /// <summary>Whether the bag holds the attribute.</summary>
        bool ContainsProperty(AttributeTag tag);

        /// <summary>The attribute's value, or the default where the bag doesn't hold it.</summary>
        SysProperty GetPropertyOrDefault(AttributeTag tag, SysProperty defaultValue);
    }

    /// <summary>A resource's attributes.</summary>
    public class PropertyBag : IReadOnlyPropertyBag
    {
        private readonly Dictionary<AttributeTag, SysProperty> _properties = new Dictionary<AttributeTag, SysProperty>();

        /// <summary>The attribute's value; setting it stores it.</summary>
        public SysProperty this[AttributeTag tag]
        {
            get => _properties[tag];
            set => _properties[tag] = value;
        }

        /// <summary>The attributes held.</summary>
        public IEnumerable<KeyValuePair<AttributeTag, SysProperty>> Properties => _properties;

        /// <inheritdoc />
        public bool ContainsProperty(AttributeTag tag) => _properties.ContainsKey(tag);

        /// <inheritdoc />
        public SysProperty GetPropertyOrDefault(AttributeTag tag, SysProperty defaultValue)
            => _properties.TryGetValue(tag, out var value) ? value : defaultValue;
    }

    /// <summary>The System API: resources and their property bags.</summary>
    public interface ISystemApiBackEnd
    {
        /// <summary>The resource's bag, or null where it has none.</summary>
        IReadOnlyPropertyBag GetBagForResource(IDiscoveryResource resource);

        /// <summary>The resource the resource is linked under, or null.</summary>
        IDiscoveryResource GetLinkParentForResource(IDiscoveryResource resource);
    }
}
