// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Design;

namespace NationalInstruments.Design
{
    /// <summary>A selected item of the editor: it shows one content.</summary>
    public interface IViewModel
    {
        /// <summary>The content shown.</summary>
        NationalInstruments.SourceModel.ISystemModelContent Model { get; }
    }

    /// <summary>The host's view of a selected content.</summary>
    public sealed record ContentViewModel(NationalInstruments.SourceModel.ISystemModelContent Model) : IViewModel;
}

namespace NationalInstruments.Controls.Shell
{
    /// <summary>Lays a group's commands out in a wrap panel.</summary>
    public static class WrapPanelLayoutFactory
    {
        /// <summary>A wrap panel in the configuration pane, with no expander.</summary>
        public static ICommandVisualFactory ForConfigurationPaneWithoutExpander { get; } =
            new NationalInstruments.Shell.NamedVisualFactory("WrapPanelWithoutExpander");
    }
}

namespace NationalInstruments.Shell
{
    /// <summary>A visual factory known by its name.</summary>
    public sealed record NamedVisualFactory(string Name) : ICommandVisualFactory;

    /// <summary>Where edits of a document are made.</summary>
    public class DocumentEditSite
    {
    }

    /// <summary>A parameter that shows text.</summary>
    public interface ITextCommandParameter : ICommandParameter
    {
        /// <summary>The text shown.</summary>
        string Text { get; set; }
    }

    /// <summary>A parameter that offers a choice.</summary>
    public interface IChoiceCommandParameter
    {
        /// <summary>The chosen value.</summary>
        object Chosen { get; set; }

        /// <summary>The values offered, each with its text.</summary>
        IReadOnlyList<(object Value, string Text)> Choices { get; set; }
    }

    /// <summary>The host's parameter of a command in the configuration pane: its text, choices, chosen value, enabled state.</summary>
    public sealed class CommandParameter : ITextCommandParameter, IChoiceCommandParameter
    {
        /// <inheritdoc />
        public string Text { get; set; }

        /// <inheritdoc />
        public object Chosen { get; set; }

        /// <inheritdoc />
        public IReadOnlyList<(object Value, string Text)> Choices { get; set; }

        /// <summary>Whether the command is enabled.</summary>
        public bool IsEnabled { get; set; }

        /// <inheritdoc />
        public object Outcome { get; set; }
    }

    /// <summary>Sets the text of text parameters.</summary>
    public static class TextCommandParameter
    {
        /// <summary>Sets the text, where the parameter shows text.</summary>
        public static void SetText(ICommandParameter parameter, string text)
        {
            if (parameter is ITextCommandParameter textParameter)
            {
                textParameter.Text = text;
            }
        }
    }

    /// <summary>Sets the chosen value of choice parameters.</summary>
    public static class ChoiceCommandParameter
    {
        /// <summary>Sets the chosen value.</summary>
        public static void SetChosen(IChoiceCommandParameter parameter, object chosen) => parameter.Chosen = chosen;
    }

    /// <summary>How a command treats several selected items.</summary>
    public enum MultipleSelectionSupport
    {
        /// <summary>Only one item may be selected.</summary>
        SingleSelectionOnly,

        /// <summary>Several items may be selected.</summary>
        MultipleSelection,
    }

    /// <summary>Help ids of commands.</summary>
    public static class ContextHelpHelper
    {
        /// <summary>The help id of a topic in a book.</summary>
        public static string CreateCommandHelpId(string bookName, string topicName) => $"{bookName}:{topicName}";
    }

    /// <summary>Loads images embedded in an assembly.</summary>
    public static class ResourceHelpers
    {
        /// <summary>The image embedded under the relative path in the type's assembly, or null where there is none.</summary>
        public static object LoadImage(Type typeInAssembly, string relativePath)
        {
            var suffix = "." + relativePath.Replace('/', '.').Replace('\\', '.');
            var name = typeInAssembly.Assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : new ImageSource { ResourceName = name };
        }
    }

    /// <summary>A command that calls its delegates.</summary>
    public class ShellRelayCommand : ICommandEx
    {
        /// <summary>The label.</summary>
        public string LabelTitle { get; set; }

        /// <summary>The large image.</summary>
        public ImageSource LargeImageSource { get; set; }

        /// <summary>How several selected items are treated.</summary>
        public MultipleSelectionSupport MultipleSelectionBehavior { get; set; }

        /// <summary>How the command is shown ("group", "button").</summary>
        public string UIType { get; set; }

        /// <summary>The command's id.</summary>
        public string UniqueId { get; set; }

        /// <summary>The command's order.</summary>
        public double Weight { get; set; }

        /// <inheritdoc />
        public virtual void UpdateState(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
        }

        /// <inheritdoc />
        public virtual bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site) => false;

        /// <inheritdoc />
        public virtual void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
        }
    }

    /// <summary>A command over the selection that calls its delegates.</summary>
    public class ShellSelectionRelayCommand : ShellRelayCommand
    {
        private readonly Action<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite> _execute;
        private readonly Func<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite, bool> _canExecute;

        /// <summary>Creates the command.</summary>
        public ShellSelectionRelayCommand(
            Action<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite> execute,
            Func<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <inheritdoc />
        public override bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => _canExecute(parameter, selection, host, site);

        /// <inheritdoc />
        public override void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => _execute(parameter, selection, host, site);
    }
}
