// Stand-in for SystemDesigner's catalog builder, written from the XNET plug-in's calls.
using System;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.SystemModel.Compatibility;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>Builds one catalog item's model: the builder and all its high-level helpers.</summary>
    internal sealed class CatalogItemBuilder : ICatalogItemBuilder, IModuleHighLevelHelper, IConnectorHighLevelHelper, IAccessoryHighLevelHelper, IDeviceHighLevelHelper
    {
        private readonly SystemDesignerHost _host;
        private readonly XName _itemName;
        private readonly IElementMetadata _metadata;

        public CatalogItemBuilder(SystemDesignerHost host, XName itemName, IElementMetadata metadata)
        {
            _host = host;
            _itemName = itemName;
            _metadata = metadata;
        }

        /// <summary>The root the item created.</summary>
        public ModelContent Root { get; private set; }

        public THelper GetHighLevelHelper<THelper>() => (THelper)(object)this;

        public void SetValue<T>(IProcess process, DynamicPropertySymbol<T> symbol, T value) => ((ModelContent)process).SetValue(symbol, value);

        public IProcess CreateRoot(KindName kindName, string displayName, string name)
        {
            if (Root != null)
            {
                throw new InvalidOperationException($"Catalog item {_itemName} created a second root.");
            }
            return Root = new ModelContent(_host.GetKind(kindName), name, displayName, _metadata, _host);
        }

        IProcess IAccessoryHighLevelHelper.CreateRoot(KindName kindName, string displayName, string name, object accessoryInfo)
            => CreateRoot(kindName, displayName, name);

        public IProcess CreateRoot(KindName connectorKind, KindName portKind, KindName cableKind, string name)
        {
            var connector = (ModelContent)CreateRoot(connectorKind, name, name);
            connector.AddChild(new ModelContent(_host.GetKind(portKind), "Port", name, _metadata, _host));
            return connector;
        }

        public IProcess CreateInstance(XName catalogItemName, string displayName, string name)
        {
            var part = _host.BuildCatalogItem(catalogItemName);
            part.Name = name;
            part.DisplayName = displayName;
            return part;
        }

        public void AddConnector(IProcess parent, IProcess connector) => ((ModelContent)parent).AddChild((ModelContent)connector);

        public void AddModuleConnector(IProcess module, SlotConnectorInfo connectorInfo) => ((ModelContent)module).ModuleConnector = connectorInfo;

        public void AddAccessorySlot(IProcess module, string name, int slotNumber, string[] supportedAccessoryTypes, string displayName)
            => ((ModelContent)module).AccessorySlots.Add(new AccessorySlot(name, slotNumber, supportedAccessoryTypes, displayName));
    }
}
