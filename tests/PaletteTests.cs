/*
 * Checks the palette the composed host builds: the XNET category under each vehicle bus category,
 * item counts, order by weight, icons and help ids. The last two tests reflect over the plug-in
 * assembly, so they also reach types the palette never shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using Xunit;

namespace XnetPlugin.Tests
{
    /// <summary>The palette.</summary>
    public class PaletteTests
    {
        private readonly IReadOnlyList<PaletteEntry> _palette = Plugin.Compose().BuildPalette();

        /// <summary>
        /// Requires exactly one root entry of type TParent, and exactly one child under it, which
        /// is returned as the XNET category.
        /// </summary>
        private PaletteEntry XnetCategoryUnder<TParent>()
        {
            var parent = Assert.Single(_palette, r => r.Type == typeof(TParent));
            return Assert.Single(parent.Children);
        }

        [Fact]
        public void XnetCategoriesHoldTheirItemsByWeight()
        {
            var pxi = XnetCategoryUnder<PxiVehicleCommunicationBusesPaletteCategory>();
            var desktop = XnetCategoryUnder<DesktopVehicleCommunicationBusesPaletteCategory>();
            var cSeries = XnetCategoryUnder<CSeriesVehicleCommunicationBusesPaletteCategory>();

            Assert.All(new[] { pxi, desktop, cSeries }, c => Assert.Equal("XNET", c.DisplayName));
            Assert.Equal(new[] { "NI 9860", "NI 9861", "NI 9862", "NI 9866" }, cSeries.Children.Select(i => i.DisplayName));
            Assert.Equal(18, desktop.Children.Count);
            Assert.Equal(14, pxi.Children.Count);
            Assert.Equal("NIPXIe8523", pxi.Children.Single(i => i.DisplayName == "NI PXIe-8523").CatalogItemName.LocalName);
            // OrderBy is stable, so this passes only if the children already appear in weight
            // order, with ties kept in their current order.
            Assert.Equal(pxi.Children.OrderBy(i => i.Weight), pxi.Children);
        }

        [Fact]
        public void ItemsKeepTheirIconsAndContextHelp()
        {
            var item = XnetCategoryUnder<PxiVehicleCommunicationBusesPaletteCategory>().Children.Single(i => i.CatalogItemName.LocalName == "NIPXIe8521");

            Assert.Equal("PXIe-8521", item.HelpId);
            Assert.Equal(0.1, item.Weight);
            Assert.EndsWith("Resources/NineGridImages/XNETModule_16x16.xml", item.PaletteIconPath);
            Assert.Equal(item.PaletteIconPath, item.SmallIconPath);
        }

        [Fact]
        public void ItemsNotInThePaletteStayOut()
        {
            var shown = _palette.SelectMany(Flatten).Select(e => e.Type).ToHashSet();
            // A type counts as hidden if NotInPaletteCategory is its single parent category or
            // appears in its ParentCategories list, which may be null.
            var hidden = Plugin.Assembly.GetTypes().Where(t => t.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>() is { } info
                && (info.ParentCategory == typeof(NotInPaletteCategory) || info.ParentCategories?.Contains(typeof(NotInPaletteCategory)) == true)).ToList();

            Assert.Equal(10, hidden.Count);
            Assert.DoesNotContain(hidden, shown.Contains);
        }

        [Fact]
        public void EveryDisplayKeyAndStringResolvesThroughLocalizedStrings()
        {
            var keys = Plugin.Assembly.GetTypes().Select(t => t.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>()?.DisplayNameKey).Where(k => k != null);
            // LocalizedStrings is found by name because its string properties are static and
            // non-public; each one is read with a null instance.
            var strings = Plugin.Assembly.GetType("NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings")
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string));

            Assert.All(keys, k => Assert.False(string.IsNullOrEmpty(Plugin.Strings.GetString(k)), k));
            Assert.All(strings, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        }

        /// <summary>
        /// Pre-order walk: the entry itself first, then each child's subtree in turn.
        /// </summary>
        private static IEnumerable<PaletteEntry> Flatten(PaletteEntry entry) => new[] { entry }.Concat(entry.Children.SelectMany(Flatten));
    }
}
