// Stand-in for SystemDesigner's use of the plug-in's services and symbols, written from the XNET plug-in's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>The host's steps that go through the services and symbols the plug-in registers and exports.</summary>
    public partial class SystemDesignerHost
    {
        private Dictionary<XName, DynamicPropertySymbol> _symbols;

        /// <summary>The symbols the plug-in's <see cref="ExportSymbolsAttribute"/> classes hold, by name.</summary>
        public IReadOnlyDictionary<XName, DynamicPropertySymbol> Symbols => _symbols ??= PluginAssembly.GetTypes()
            .Where(t => typeof(SymbolsExport).IsAssignableFrom(t) && t.GetCustomAttribute<ExportSymbolsAttribute>() != null)
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
            .Where(f => typeof(DynamicPropertySymbol).IsAssignableFrom(f.FieldType))
            .Select(f => (DynamicPropertySymbol)f.GetValue(null))
            .ToDictionary(s => s.Name);

        /// <summary>Validates an alias for the content through the HardwareAliasService of its kind; where none, any alias passes.</summary>
        public bool ValidateHardwareAlias(ISystemModelContent content, string alias, out string message)
            => (GetService<HardwareAliasService>(content) ?? new HardwareAliasService()).ValidateHardwareAlias(alias, content, out message);

        /// <summary>The label of the content's alias from the HardwareAliasDisplayService of its kind; where none, the host's.</summary>
        public string GetHardwareAliasLabel(ISystemModelContent content)
            => (GetService<HardwareAliasDisplayService>(content) ?? new HardwareAliasDisplayService()).GetHardwareAliasLabel(content);

        /// <summary>Whether a port can be physically connected to another, by the first port's ICanPhysicallyConnectService; where none, it cannot.</summary>
        public bool CanPhysicallyConnect(ISystemModelContent port, ISystemModelContent otherPort)
            => GetService<ICanPhysicallyConnectService>(port)?.CanConnectTo(otherPort.Kind) ?? false;

        /// <summary>Saves the content: its kind and name, and each persistent symbol value that has a serializer, as text.</summary>
        public XElement SaveContent(ModelContent content)
            => new XElement(content.Kind.KindName.XName, new XAttribute("Name", content.Name),
                content.Values.Select(v => (Symbol: Symbols.GetValueOrDefault(v.Key), v.Value))
                    .Where(v => v.Symbol is { IsPersistent: true, Serializer: not null })
                    .Select(v => new XElement(v.Symbol.Name, v.Symbol.Serializer.Serialize(v.Value))));

        /// <summary>Loads saved symbol values into the content through their serializers.</summary>
        public void LoadContent(ModelContent content, XElement saved)
        {
            foreach (var element in saved.Elements())
            {
                var symbol = Symbols.GetValueOrDefault(element.Name) is { Serializer: not null } known
                    ? known
                    : throw new InvalidOperationException($"No persistent symbol is named {element.Name}.");
                content.SetValueObject(symbol, symbol.Serializer.Deserialize(element.Value));
            }
        }
    }
}
