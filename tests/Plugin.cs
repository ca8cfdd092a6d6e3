/*
 * Shared helpers for the tests. They compose a host from the plug-in assembly, expose its
 * localized strings, and build property bags from tag id and value pairs for fake back-end
 * resources. Tests feed these bags to SystemApiBackEnd to drive discovery and read raw values back
 * with Value.
 */
using System.Linq;
using System.Reflection;
using System.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemDesigner;

namespace XnetPlugin.Tests
{
    /// <summary>The plug-in, composed in a host the way SystemDesigner starts it.</summary>
    internal static class Plugin
    {
        /// <summary>
        /// A static field, so the assembly is loaded once on first use and shared by all tests.
        /// </summary>
        public static readonly Assembly Assembly = Assembly.Load("NationalInstruments.Xnet.SystemDesign.Plugin");

        /// <summary>
        /// Assertions take their expected text from this manager, so they follow the plug-in's
        /// resources rather than fixed strings.
        /// </summary>
        public static readonly ResourceManager Strings =
            new ResourceManager("NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings", Assembly);

        /// <summary>A new host with the plug-in composed and its builders run.</summary>
        public static SystemDesignerHost Compose() => new SystemDesignerHost(Assembly);

        // The plug-in's XnetCustomTags ids (the dongle id shares the transceiver cable type's).
        internal const int Dongle = 167813120, InterfaceList = 167804928, PortNumber = 16822272, TransceiverType = 167792641,
            Protocol = 167796737, PortMode = 167833600, PhyState = 167837696, Mac = 167841792, Ip = 167854080, AdapterName = 167858176,
            AdapterDescription = 167862272, LinkSpeedConfigured = 167866368, LinkSpeed = 167874560, Blink = 167817216,
            Moderation = 167878656, Jumbo = 167903232, SleepConfigured = 167907328, Sleep = 167911424, PhyPower = 167915520;

        /// <summary>
        /// Each pair becomes a SysProperty under an AttributeTag with that id.
        /// </summary>
        internal static PropertyBag Bag(params (int Id, object Value)[] values)
        {
            var bag = new PropertyBag();
            foreach (var (id, value) in values)
            {
                bag[new AttributeTag(id)] = new SysProperty(value);
            }
            return bag;
        }

        internal static PropertyBag Identified(int bus, int product)
            => Bag((AttributeTag.BusType.Id, bus), (AttributeTag.VendorId.Id, 4243), (AttributeTag.ProductId.Id, product));

        /// <summary>
        /// Appends the dongle tag with 13u and the slot number after the caller's values.
        /// </summary>
        internal static PropertyBag StaticPort(int slot, params (int, object)[] values)
            => Bag(values.Append((Dongle, 13u)).Append((AttributeTag.SlotNumber.Id, slot)).ToArray());

        /// <summary>
        /// Returns null when the tag is absent, so a missing value can be compared in an assertion
        /// without throwing.
        /// </summary>
        internal static object Value(SystemApiResource resource, int id) => resource.Bag.GetPropertyOrDefault(new AttributeTag(id), null)?.Value;

        /// <summary>Builds the catalog item with the given local name.</summary>
        public static ModelContent Build(this SystemDesignerHost host, string localName) => host.BuildCatalogItem(host.FindCatalogItemName(localName));
    }
}
