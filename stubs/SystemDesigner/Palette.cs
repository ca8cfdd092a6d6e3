// Stand-in for SystemDesigner's palette, written from the XNET plug-in's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>A category or item of the palette.</summary>
    public sealed class PaletteEntry
    {
        /// <summary>The category class, or the display info class of an item.</summary>
        public Type Type { get; init; }

        /// <summary>The display name, resolved through the declaring assembly's resources.</summary>
        public string DisplayName { get; init; }

        /// <summary>The order among siblings.</summary>
        public double Weight { get; init; }

        /// <summary>The palette icon.</summary>
        public string PaletteIconPath { get; init; }

        /// <summary>The small icon.</summary>
        public string SmallIconPath { get; init; }

        /// <summary>The context help id, where the item has one.</summary>
        public string HelpId { get; init; }

        /// <summary>The catalog item an item creates; null for a category.</summary>
        public XName CatalogItemName { get; init; }

        /// <summary>The entries under a category, by weight.</summary>
        public List<PaletteEntry> Children { get; } = new List<PaletteEntry>();
    }

    /// <summary>The palette side of the host.</summary>
    public partial class SystemDesignerHost
    {
        /// <summary>
        /// Builds the palette: the plug-in's categories and display infos under their parent categories, by weight,
        /// with the items under <see cref="NotInPaletteCategory"/> left out. Returns the root categories.
        /// </summary>
        public IReadOnlyList<PaletteEntry> BuildPalette()
        {
            var types = typeof(NotInPaletteCategory).Assembly.GetTypes().Concat(PluginAssembly.GetTypes())
                .Where(t => t.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>() != null
                    && (t.Assembly != PluginAssembly || t.IsDefined(typeof(ExportPaletteCategoryAttribute)) || t.IsDefined(typeof(AddMetadataToCatalogAttribute))));
            var entries = new Dictionary<Type, (PaletteEntry Entry, Type[] Parents)>();
            foreach (var type in types)
            {
                var info = type.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>();
                var parents = info.ParentCategories ?? (info.ParentCategory == null ? Array.Empty<Type>() : new[] { info.ParentCategory });
                if (parents.Contains(typeof(NotInPaletteCategory)))
                {
                    continue;
                }
                var entry = new PaletteEntry
                {
                    Type = type,
                    DisplayName = ResolveDisplayName(type.Assembly, info.DisplayNameKey),
                    Weight = info.Weight,
                    PaletteIconPath = info.PaletteIconPath,
                    SmallIconPath = info.SmallIconPath,
                    HelpId = type.GetCustomAttribute<WithContextHelpMetadataAttribute>()?.HelpId,
                    CatalogItemName = CatalogItemTypesOf(type).Select(t => _catalogItems.FirstOrDefault(i => i.Value == t).Key).FirstOrDefault(),
                };
                entries[type] = (entry, parents);
            }
            var roots = new List<PaletteEntry>();
            foreach (var (entry, parents) in entries.Values)
            {
                var placed = parents.Where(entries.ContainsKey).ToList();
                placed.ForEach(p => entries[p].Entry.Children.Add(entry));
                if (placed.Count == 0)
                {
                    roots.Add(entry);
                }
            }
            foreach (var (entry, _) in entries.Values)
            {
                entry.Children.Sort((a, b) => a.Weight.CompareTo(b.Weight));
            }
            return roots.OrderBy(r => r.Weight).ThenBy(r => r.DisplayName, StringComparer.Ordinal).ToList();
        }

        /// <summary>The text of a key in the assembly's resources; the key itself where the assembly has no resources.</summary>
        public static string ResolveDisplayName(Assembly assembly, string key)
        {
            var baseNames = assembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources", StringComparison.Ordinal)).ToList();
            if (baseNames.Count == 0)
            {
                return key;
            }
            return baseNames.Select(n => new ResourceManager(n[..^".resources".Length], assembly).GetString(key)).FirstOrDefault(s => s != null);
        }
    }
}
