// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel.Compatibility;

namespace NationalInstruments.SystemModel.Compatibility
{
    /// <summary>How a module plugs into its carrier (PCI slot, PXI slot, C Series slot).</summary>
    public abstract class SlotConnectorInfo
    {
    }
}

namespace NationalInstruments.SystemModel
{
    /// <summary>Kind of accessories, such as transceiver cables.</summary>
    public class AccessoryKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("Accessory", "http://www.ni.com/SystemModel");
    }

    /// <summary>Kind of cables.</summary>
    public class CableKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("Cable", "http://www.ni.com/SystemModel");
    }

    /// <summary>Kind of connectors.</summary>
    public class ConnectorKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("Connector", "http://www.ni.com/SystemModel");
    }

    /// <summary>Kind of the port of a connector.</summary>
    public class ConnectorPortKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("ConnectorPort", "http://www.ni.com/SystemModel");
    }

    /// <summary>Kind of devices.</summary>
    public class DeviceKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("Device", "http://www.ni.com/SystemModel");
    }

    /// <summary>A hardware identifier: bus type, vendor and product.</summary>
    public class HardwareIdentifier : IEquatable<HardwareIdentifier>
    {
        /// <summary>Creates an identifier.</summary>
        public HardwareIdentifier(string vendorName, string modelName, int busType, int vendorId, int productId)
        {
            VendorName = vendorName;
            ModelName = modelName;
            BusType = busType;
            VendorId = vendorId;
            ProductId = productId;
        }

        /// <summary>The vendor's name.</summary>
        public string VendorName { get; }

        /// <summary>The model's name.</summary>
        public string ModelName { get; }

        /// <summary>The bus type.</summary>
        public int BusType { get; }

        /// <summary>The vendor id.</summary>
        public int VendorId { get; }

        /// <summary>The product id.</summary>
        public int ProductId { get; }

        /// <summary>Identifiers are equal on bus type, vendor id and product id.</summary>
        public bool Equals(HardwareIdentifier other)
            => other is not null && other.BusType == BusType && other.VendorId == VendorId && other.ProductId == ProductId;

        /// <inheritdoc />
        public override bool Equals(object obj) => Equals(obj as HardwareIdentifier);

        /// <inheritdoc />
        public override int GetHashCode() => HashCode.Combine(BusType, VendorId, ProductId);

        /// <inheritdoc />
        public override string ToString() => $"bus {BusType}, vendor {VendorId}, product {ProductId}";
    }

    /// <summary>A catalog item's hardware identifier.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareIdentifierMetadataAttribute : Attribute
    {
        /// <summary>Gives the item's hardware identifier.</summary>
        public WithHardwareIdentifierMetadataAttribute(int busType, int vendorId, int productId)
            => HardwareIdentifier = new HardwareIdentifier(null, null, busType, vendorId, productId);

        /// <summary>The identifier.</summary>
        public HardwareIdentifier HardwareIdentifier { get; }
    }

    /// <summary>The accessory type a catalog item is.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithAccessoryMetadataAttribute : Attribute
    {
        /// <summary>Gives the accessory type.</summary>
        public WithAccessoryMetadataAttribute(string accessoryType) => AccessoryType = accessoryType;

        /// <summary>The accessory type.</summary>
        public string AccessoryType { get; }
    }

    /// <summary>The port kind of a connector catalog item.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithConnectorMetadataAttribute : Attribute
    {
        /// <summary>Gives the port kind.</summary>
        public WithConnectorMetadataAttribute(Type portKindType) => PortKindType = portKindType;

        /// <summary>The port kind class.</summary>
        public Type PortKindType { get; }
    }

    /// <summary>The connector a module catalog item plugs in with.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithModuleMetadataAttribute : Attribute
    {
        /// <summary>Gives the module's connector.</summary>
        public WithModuleMetadataAttribute(Type connectorCatalogItemType, int slotsWide, int firstSlotOffset)
        {
            ConnectorCatalogItemType = connectorCatalogItemType;
            SlotsWide = slotsWide;
            FirstSlotOffset = firstSlotOffset;
        }

        /// <summary>The connector catalog item class.</summary>
        public Type ConnectorCatalogItemType { get; }

        /// <summary>First number given (1 on every XNET module).</summary>
        public int SlotsWide { get; }

        /// <summary>Second number given (0 on every XNET module).</summary>
        public int FirstSlotOffset { get; }
    }

    /// <summary>Creates accessories.</summary>
    public interface IAccessoryHighLevelHelper
    {
        /// <summary>Creates the accessory root.</summary>
        IProcess CreateRoot(KindName kindName, string displayName, string name, object accessoryInfo = null);

        /// <summary>Adds a connector to the accessory.</summary>
        void AddConnector(IProcess parent, IProcess connector);
    }

    /// <summary>Creates connectors.</summary>
    public interface IConnectorHighLevelHelper
    {
        /// <summary>Builds the named connector catalog item as a part.</summary>
        IProcess CreateInstance(XName catalogItemName, string displayName, string name);

        /// <summary>Creates a connector root with its one port.</summary>
        IProcess CreateRoot(KindName connectorKind, KindName portKind, KindName cableKind, string name);
    }

    /// <summary>Creates devices' parts.</summary>
    public interface IDeviceHighLevelHelper
    {
        /// <summary>Adds a connector to a device.</summary>
        void AddConnector(IProcess device, IProcess connector);
    }

    /// <summary>Creates modules.</summary>
    public interface IModuleHighLevelHelper
    {
        /// <summary>Creates the module root.</summary>
        IProcess CreateRoot(KindName kindName, string displayName, string name);

        /// <summary>Gives the module the connector it plugs in with.</summary>
        void AddModuleConnector(IProcess module, SlotConnectorInfo connectorInfo);

        /// <summary>Adds an accessory slot to the module.</summary>
        void AddAccessorySlot(IProcess module, string name, int slotNumber, string[] supportedAccessoryTypes, string displayName);

        /// <summary>Adds a connector to the module.</summary>
        void AddConnector(IProcess parent, IProcess connector);
    }

    /// <summary>Builds USB devices.</summary>
    public static class UsbCatalogItemBuilderExtensions
    {
        /// <summary>Creates the root of a USB device.</summary>
        public static IProcess BuildUsbDevice(this ICatalogItemBuilder builder, KindName kindName, string displayName, string name)
            => builder.GetHighLevelHelper<IModuleHighLevelHelper>().CreateRoot(kindName, displayName, name);
    }

    /// <summary>Whether a port can be physically connected to another.</summary>
    public interface ICanPhysicallyConnectService
    {
        /// <summary>Whether a port of this kind can connect to a port of the other kind.</summary>
        bool CanConnectTo(Kind otherKind);
    }

    /// <summary>A port connects to a port of one of the given kinds.</summary>
    public class CanPhysicallyConnectService : ICanPhysicallyConnectService
    {
        private readonly IReadOnlyList<Kind> _connectableKinds;

        /// <summary>Creates the service.</summary>
        public CanPhysicallyConnectService(IEnumerable<Kind> connectableKinds, bool allowsMultipleConnections)
        {
            _connectableKinds = connectableKinds.ToList();
            AllowsMultipleConnections = allowsMultipleConnections;
        }

        /// <summary>Whether a port may have more than one connection.</summary>
        public bool AllowsMultipleConnections { get; }

        /// <inheritdoc />
        public bool CanConnectTo(Kind otherKind) => _connectableKinds.Any(k => otherKind.IsKind(k.KindName));
    }
}
