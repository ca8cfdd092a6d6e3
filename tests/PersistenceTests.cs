/*
 * Checks the two namespace schemas the plug-in exports, and round-trips symbol values through the
 * host's save and load. Saving returns an XML element whose child elements hold persisted symbol
 * values as text, with the content name in a Name attribute. Loading that element into freshly
 * built content of the same catalog item restores those values. A symbol without a serializer,
 * such as the IPv4 address, is not written and so does not come back.
 */
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using Xunit;

namespace XnetPlugin.Tests
{
    /// <summary>Namespace schemas and the save and load of persistent symbols.</summary>
    public class PersistenceTests
    {
        [Fact]
        public void SchemasReportVersionNamespaceAndFeatureSet()
        {
            // Sorting by namespace name fixes the order, so the paired compare that follows is
            // stable.
            var schemas = Plugin.Compose().Container.GetExportedValues<NamespaceSchema>().OrderBy(s => s.NamespaceName).ToList();
            Assert.Equal(new[]
            {
                ("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemDiagram", Plugin.Strings.GetString("XNETSystemDesignerPluginSystemDiagramFeatureName")),
                ("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel", Plugin.Strings.GetString("XNETSystemDesignerPluginSystemModelFeatureName")),
            }, schemas.Select(s => (s.NamespaceName, s.FeatureSetName)));
            // Every schema reports "5.1.0f0" both as its version and as its oldest compatible
            // version. The first is compared as text and the second as the parsed string.
            Assert.All(schemas, s => Assert.Equal(("5.1.0f0", "5.1.0f0".Parse()), (s.Version.ToString(), s.OldestCompatibleVersion)));
        }

        [Fact]
        public void EthernetPortSavesPersistentSymbolsAndLoadsThemBack()
        {
            var host = Plugin.Compose();
            var port = host.Build("NIPXIe8523")["AEPort1"];
            port.SetValue(XnetEthernetSymbols.PortMode, EthernetPortMode.Tap);
            port.SetValue(XnetEthernetSymbols.LinkSpeedConfigured, EthernetLinkSpeed.OneHundredMegabitsPerSecond);
            port.SetValue(XnetEthernetSymbols.InterruptModeration, EthernetInterruptModerationType.High);
            port.SetValue(XnetEthernetSymbols.JumboFrames, EthernetJumboFrameState.Disabled);
            port.SetValue(XnetEthernetSymbols.SleepCapabilityConfigured, EthernetSleepCapability.Enabled);
            port.SetValue(XnetEthernetSymbols.IpV4Address, "10.0.0.2");

            var saved = host.SaveContent(port);
            // Port mode, link speed, moderation and jumbo values save in XML forms such as "tap"
            // and "100 Mb/s", while the sleep value saves as "Enabled". The IPv4 address adds no
            // element.
            Assert.Equal(new[] { "tap", "100 Mb/s", "high", "disabled", "Enabled" }, saved.Elements().Select(e => e.Value));
            Assert.Equal("AEPort1", (string)saved.Attribute("Name"));

            var loaded = host.Build("NIPXIe8523")["AEPort1"];
            host.LoadContent(loaded, saved);
            Assert.Equal(EthernetPortMode.Tap, loaded.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.PortMode));
            Assert.Equal(EthernetLinkSpeed.OneHundredMegabitsPerSecond, loaded.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.LinkSpeedConfigured));
            Assert.Equal(EthernetInterruptModerationType.High, loaded.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.InterruptModeration));
            Assert.Equal(EthernetJumboFrameState.Disabled, loaded.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.JumboFrames));
            Assert.Equal(EthernetSleepCapability.Enabled, loaded.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SleepCapabilityConfigured));
            // IpV4Address was set before saving but has no element, so the loaded content has no
            // value for it at all.
            Assert.False(loaded.TryGetValue(XnetEthernetSymbols.IpV4Address, out _));
        }

        [Fact]
        public void ModuleSavesBooleansAndOnlyPersistentSymbolsWithSerializers()
        {
            var host = Plugin.Compose();
            var saved = host.SaveContent(host.Build("NIPXIe8623"));
            // Only persistent symbols with serializers appear, and a boolean saves as lowercase
            // "false". Ordering by local name keeps the compare independent of save order.
            Assert.Equal(new[] { ("XNET_EnetLinkSpeedConfigured", "1000 Mb/s"), ("XNET_SupportsPhyState", "false") },
                saved.Elements().Select(e => (e.Name.LocalName, e.Value)).OrderBy(e => e.LocalName));

            var module = host.Build("NIPXIe8523");
            // This item defaults SupportsPhyState to true, so reading false after the load shows
            // that the value saved from the other item was applied.
            Assert.True(module.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsPhyState));
            host.LoadContent(module, saved);
            Assert.False(module.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsPhyState));
        }

        [Fact]
        public void EnumMembersWithoutXmlValueSaveByName()
        {
            // Enum members without an XML value serialize to their member name and parse back from
            // it.
            var serializer = PropertySerializers.CreateEnumSerializer<XnetEthernetPortModeEnum>();
            Assert.Equal("Tap", serializer.Serialize(XnetEthernetPortModeEnum.Tap));
            Assert.Equal(XnetEthernetPortModeEnum.Tap, serializer.Deserialize("Tap"));
        }
    }
}
