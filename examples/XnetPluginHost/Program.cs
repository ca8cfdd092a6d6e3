// Does SystemDesigner's part for the XNET plug-in: composes it through the host stand-in, runs its builders,
// and prints what the designer would show.
//   no argument:          the XNET palette
//   a catalog item name:  that item's model (e.g. NIPXIe8523), then each port's configuration pane
using System;
using System.Linq;
using System.Reflection;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;
using NationalInstruments.SystemDiagram.Design;

// Loads the plug-in assembly into a host and then takes one of two paths. With no arguments it
// prints the palette tree. With an argument it resolves the name to a catalog item, prints that
// item's model tree, and prints a configuration pane for each content that has a command service.
// It returns 0 on success and 1 when no item matches.
var host = new SystemDesignerHost(Assembly.Load("NationalInstruments.Xnet.SystemDesign.Plugin"));

if (args.Length == 0)
{
    // Roots with no children are skipped, so empty top-level categories print nothing.
    foreach (var root in host.BuildPalette().Where(r => r.Children.Count > 0))
    {
        PrintPalette(root, 0);
    }
    return 0;
}

var itemName = host.FindCatalogItemName(args[0]);
if (itemName == null)
{
    Console.Error.WriteLine($"No catalog item is named {args[0]}.");
    return 1;
}
var model = host.BuildCatalogItem(itemName);
PrintModel(model, 0);
// A port is any content in the model, the model itself included, for which the host returns a
// CommandContentService.
foreach (var port in model.SelfAndDescendantContent.Where(c => host.GetService<CommandContentService>(c) != null))
{
    Console.WriteLine($"configuration pane of {port.Name}:");
    PrintPane(host, host.BuildConfigurationPane(port), port, 1);
}
return 0;

static void PrintPane(SystemDesignerHost host, PaneEntry group, ISystemModelContent port, int depth)
{
    foreach (var entry in group.Entries)
    {
        var state = host.GetCommandState(entry.Command, port);
        var choices = state.Choices == null ? null : $"[{string.Join(" | ", state.Choices.Select(c => c.Text))}]";
        // An entry with sub-entries is a group, so only its label prints here and its children
        // print one level deeper in the recursive call.
        var shown = entry.Entries.Count > 0 ? new string[0] : new[] { state.Text, choices, state.IsEnabled ? null : "(disabled)" };
        // Falls back to UniqueId when LabelTitle is null or empty.
        var label = entry.Command.LabelTitle is { Length: > 0 } title ? title : entry.Command.UniqueId;
        // Null pieces, such as choices when there are none or the disabled mark on an enabled
        // command, are dropped here.
        Console.WriteLine($"{new string(' ', depth * 2)}{string.Join(" ", shown.Prepend(label + ":").Where(s => !string.IsNullOrEmpty(s)))}");
        PrintPane(host, entry, port, depth + 1);
    }
}

static void PrintPalette(PaletteEntry entry, int depth)
{
    var what = entry.CatalogItemName == null ? "category" : $"item {entry.CatalogItemName.LocalName}";
    Console.WriteLine($"{new string(' ', depth * 2)}{entry.DisplayName}  ({what}, weight {entry.Weight})");
    entry.Children.ForEach(child => PrintPalette(child, depth + 1));
}

static void PrintModel(ModelContent content, int depth)
{
    var indent = new string(' ', depth * 2);
    Console.WriteLine($"{indent}{content.Kind.KindName.XName.LocalName} {content.Name} \"{content.DisplayName}\"");
    // Values print in order of their symbols' local names.
    foreach (var (symbol, value) in content.Values.OrderBy(v => v.Key.LocalName))
    {
        Console.WriteLine($"{indent}  = {symbol.LocalName}: {value}");
    }
    foreach (var slot in content.AccessorySlots)
    {
        Console.WriteLine($"{indent}  slot {slot.SlotNumber} {slot.Name} accepts {string.Join(", ", slot.SupportedAccessoryTypes)}");
    }
    if (content.ModuleConnector != null)
    {
        Console.WriteLine($"{indent}  plugs in with {content.ModuleConnector.GetType().Name}");
    }
    foreach (var child in content.Children)
    {
        PrintModel(child, depth + 1);
    }
}
