// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Desktop.SystemDesign.SystemModel;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;

namespace NationalInstruments.SystemDiagram.Design
{
    /// <summary>A command built by one of the command builders: it keeps what it was given.</summary>
    public class BuiltCommand : ICommandEx
    {
        /// <inheritdoc />
        public string LabelTitle { get; internal set; }

        /// <inheritdoc />
        public string UniqueId { get; internal set; }

        /// <summary>The command's order.</summary>
        public double Weight { get; internal set; }

        /// <summary>Whether the command needs discovered content.</summary>
        public bool DiscoveryContentRequired { get; internal set; }

        /// <inheritdoc />
        public virtual void UpdateState(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
        }

        /// <inheritdoc />
        public virtual bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => SelectedContent(selection) != null;

        /// <inheritdoc />
        public virtual void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
        }

        /// <summary>The content the command works on: the first discovered one where it needs one, else the first selected.</summary>
        protected virtual ISystemModelContent SelectedContent(IEnumerable<IViewModel> selection)
            => DiscoveryContentRequired ? selection.FindSelectedDiscoveryContents().FirstOrDefault() : selection.FirstOrDefault()?.Model;

        /// <inheritdoc />
        public override string ToString() => LabelTitle;
    }

    /// <summary>Shared fluent members of the command builders.</summary>
    public abstract class CommandBuilderBase<TBuilder, TCommand>
        where TBuilder : CommandBuilderBase<TBuilder, TCommand>
        where TCommand : BuiltCommand, new()
    {
        /// <summary>The command being built.</summary>
        protected TCommand Command { get; } = new TCommand();

        /// <summary>The label.</summary>
        public TBuilder WithLabelTitle(string labelTitle)
        {
            Command.LabelTitle = labelTitle;
            return (TBuilder)this;
        }

        /// <summary>The command's id.</summary>
        public TBuilder WithUniqueId(string bookName, string topicName)
        {
            Command.UniqueId = ContextHelpHelper.CreateCommandHelpId(bookName, topicName);
            return (TBuilder)this;
        }

        /// <summary>The command's order.</summary>
        public TBuilder WithWeight(double weight)
        {
            Command.Weight = weight;
            return (TBuilder)this;
        }

        /// <summary>The command needs discovered content.</summary>
        public TBuilder WithDiscoveryContentRequired()
        {
            Command.DiscoveryContentRequired = true;
            return (TBuilder)this;
        }

        /// <summary>The command built.</summary>
        public ICommandEx ToCommand() => Command;
    }

    /// <summary>A command that shows a symbol's value as text.</summary>
    public class TextCommand : BuiltCommand
    {
        /// <summary>The content's value as text, or null where it has none.</summary>
        internal Func<ISystemModelContent, string> Read { get; set; }

        /// <inheritdoc />
        public override void UpdateState(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => TextCommandParameter.SetText(parameter, SelectedContent(selection) is { } content ? Read(content) : null);
    }

    /// <summary>Builds a text command.</summary>
    public class TextCommandBuilder : CommandBuilderBase<TextCommandBuilder, TextCommand>
    {
        /// <summary>The symbol shown, with its formatter (ToString where none).</summary>
        public TextCommandBuilder WithReadOnlySymbol<T>(DynamicPropertySymbol<T> symbol, Func<T, string> toDisplayString = null)
        {
            Command.Read = content => content.TryGetValue(symbol, out var value) ? (toDisplayString ?? (v => v?.ToString()))(value) : null;
            return this;
        }
    }

    /// <summary>A command that offers a choice of a symbol's values; choosing one edits the content.</summary>
    public class ChoiceCommand<T> : BuiltCommand
    {
        internal DynamicPropertySymbol<T> Symbol { get; set; }

        internal IReadOnlyList<T> Choices { get; set; }

        internal DynamicPropertySymbol<IReadOnlyList<T>> ChoicesSymbol { get; set; }

        internal Func<T, string> Formatter { get; set; } = v => v?.ToString();

        internal List<Func<ISystemModelContent, T, bool>> Validators { get; } = new List<Func<ISystemModelContent, T, bool>>();

        internal bool DisabledWhenValueNotFound { get; set; }

        /// <summary>Gives the choices (fixed, else the content's list), the chosen value and its text.</summary>
        public override void UpdateState(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = SelectedContent(selection);
            var choices = Choices ?? (content != null && content.TryGetValue(ChoicesSymbol, out var listed) ? listed : Array.Empty<T>());
            T value = default;
            var found = content != null && content.TryGetValue(Symbol, out value);
            if (parameter is IChoiceCommandParameter choice)
            {
                choice.Choices = choices.Select(c => ((object)c, Formatter(c))).ToList();
                if (found)
                {
                    ChoiceCommandParameter.SetChosen(choice, value);
                }
            }
            TextCommandParameter.SetText(parameter, found ? Formatter(value) : null);
        }

        /// <summary>Enabled on content whose value, where it must have one, passes the validators.</summary>
        public override bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = SelectedContent(selection);
            T value = default;
            return content != null && (content.TryGetValue(Symbol, out value) || !DisabledWhenValueNotFound)
                && Validators.All(validator => validator(content, value));
        }

        /// <summary>Sets the chosen value on the content.</summary>
        public override void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            if (parameter is IChoiceCommandParameter { Chosen: T chosen } && SelectedContent(selection) is { } content)
            {
                content.SetValueOnContentAsync(Symbol, chosen, site).IgnoreAwait();
            }
        }
    }

    /// <summary>Builds a choice command.</summary>
    public class ChoiceCommandBuilder<T> : CommandBuilderBase<ChoiceCommandBuilder<T>, ChoiceCommand<T>>
    {
        /// <summary>The symbol read and written.</summary>
        public ChoiceCommandBuilder<T> WithReadWriteSymbol(DynamicPropertySymbol<T> symbol)
        {
            Command.Symbol = symbol;
            return this;
        }

        /// <summary>The fixed choices and how they are shown.</summary>
        public ChoiceCommandBuilder<T> WithChoices(Func<T, string> toDisplayString, params T[] choices)
        {
            Command.Formatter = toDisplayString;
            Command.Choices = choices;
            return this;
        }

        /// <summary>The choices are the content's value of a list symbol.</summary>
        public ChoiceCommandBuilder<T> WithChoicesFromSymbol(DynamicPropertySymbol<IReadOnlyList<T>> symbol)
        {
            Command.ChoicesSymbol = symbol;
            return this;
        }

        /// <summary>A validator of the value for content.</summary>
        public ChoiceCommandBuilder<T> WithContentValueValidator<TValue>(Func<ISystemModelContent, TValue, bool> validator)
        {
            Command.Validators.Add((content, value) => validator(content, (TValue)(object)value));
            return this;
        }

        /// <summary>Disabled where the content has no value.</summary>
        public ChoiceCommandBuilder<T> AsDisabledWhenValueNotFound()
        {
            Command.DisabledWhenValueNotFound = true;
            return this;
        }
    }

    /// <summary>What a launcher did: the arguments, and the tool it started or the help id of the tool not installed.</summary>
    public sealed record LaunchResult(string Arguments, string StartedTool, string NotInstalledHelpId);

    /// <summary>A command that launches a tool for the discovered content selected.</summary>
    public class UtilityLauncherCommand : BuiltCommand
    {
        internal string RegistryPath { get; set; }

        internal string LinuxExecutablePath { get; set; }

        internal string NotInstalledHelpId { get; set; }

        internal string[] RequiredKeywords { get; set; } = Array.Empty<string>();

        internal Func<ISystemModelContent, string> ArgumentSelector { get; set; }

        private bool RunsOnThisOS => RequiredKeywords.All(k => RuntimeInformation.IsOSPlatform(OSPlatform.Create(k.ToUpperInvariant())));

        /// <inheritdoc />
        public override bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => RunsOnThisOS && base.CanExecute(parameter, selection, host, site);

        /// <summary>Launches the tool; its outcome, a <see cref="LaunchResult"/>, goes to the parameter.</summary>
        public override void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
            => parameter.Outcome = Launch(SelectedContent(selection));

        /// <summary>Starts the tool (registry path on Windows, Linux path elsewhere) with the content's arguments, where it is installed.</summary>
        public LaunchResult Launch(ISystemModelContent content)
        {
            var arguments = ArgumentSelector?.Invoke(content) ?? string.Empty;
            var tool = !RunsOnThisOS ? null
                : OperatingSystem.IsWindows() ? (RegistryPath == null ? null : Registry.LocalMachine.OpenSubKey(RegistryPath)?.GetValue(null) as string)
                : LinuxExecutablePath;
            if (!File.Exists(tool))
            {
                return new LaunchResult(arguments, null, NotInstalledHelpId);
            }
            Process.Start(new ProcessStartInfo(tool, arguments))?.Dispose();
            return new LaunchResult(arguments, tool, null);
        }

        /// <inheritdoc />
        protected override ISystemModelContent SelectedContent(IEnumerable<IViewModel> selection)
            => selection.FindSelectedDiscoveryContents().FirstOrDefault();
    }

    /// <summary>Builds a launcher command.</summary>
    public class UtilityLauncherCommandBuilder : CommandBuilderBase<UtilityLauncherCommandBuilder, UtilityLauncherCommand>
    {
        /// <summary>Gives the tool's arguments for content.</summary>
        public UtilityLauncherCommandBuilder WithArgumentSelector(Func<ISystemModelContent, string> argumentSelector)
        {
            Command.ArgumentSelector = argumentSelector;
            return this;
        }

        /// <summary>The tool's path on Linux.</summary>
        public UtilityLauncherCommandBuilder WithLinuxExecutablePath(string path)
        {
            Command.LinuxExecutablePath = path;
            return this;
        }

        /// <summary>The help id reported where the tool is not installed.</summary>
        public UtilityLauncherCommandBuilder WithNotInstalledHelpId(string bookName, string topicName)
        {
            Command.NotInstalledHelpId = ContextHelpHelper.CreateCommandHelpId(bookName, topicName);
            return this;
        }

        /// <summary>The registry key of the tool on Windows.</summary>
        public UtilityLauncherCommandBuilder WithRegistryPath(string registryKey)
        {
            Command.RegistryPath = registryKey;
            return this;
        }

        /// <summary>The keywords the OS must have.</summary>
        public UtilityLauncherCommandBuilder WithRequiredKeywords(params string[] keywords)
        {
            Command.RequiredKeywords = keywords;
            return this;
        }
    }

    /// <summary>The host's identity commands.</summary>
    public static class IdentityCommands
    {
        /// <summary>The identity group.</summary>
        public static ICommandEx Group { get; } = new BuiltCommand { LabelTitle = "General", UniqueId = "Identity:Group" };

        /// <summary>The device name.</summary>
        public static ICommandEx DeviceName { get; } = new BuiltCommand { LabelTitle = "Device Name", UniqueId = "Identity:DeviceName" };

        /// <summary>The serial number.</summary>
        public static ICommandEx SerialNumber { get; } = new BuiltCommand { LabelTitle = "Serial Number", UniqueId = "Identity:SerialNumber" };

        /// <summary>The model name.</summary>
        public static ICommandEx ModelName { get; } = new BuiltCommand { LabelTitle = "Model Name", UniqueId = "Identity:ModelName" };
    }

    /// <summary>The host's advanced commands.</summary>
    public static class AdvancedCommands
    {
        /// <summary>The advanced group.</summary>
        public static ICommandEx Group { get; } = new BuiltCommand { LabelTitle = "Advanced", UniqueId = "Advanced:Group" };

        /// <summary>Finds the selected content in the live system.</summary>
        public static ICommandEx FindInLiveSystem { get; } = new BuiltCommand { LabelTitle = "Find in Live System", UniqueId = "Advanced:FindInLiveSystem" };
    }

    /// <summary>Selection and edit helpers of the system diagram.</summary>
    public static class SystemDiagramCommandHelpers
    {
        /// <summary>The discovered contents among the selection.</summary>
        public static IEnumerable<ISystemModelContent> FindSelectedDiscoveryContents(this IEnumerable<IViewModel> selection)
            => selection.Select(v => v.Model.FindMatchingDiscoveryContent()).Where(c => c != null).ToList();

        /// <summary>Sets a value on content; on discovered content the edit goes to its resource.</summary>
        public static Task SetValueOnContentAsync<T>(this ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value, DocumentEditSite site)
        {
            ((SystemDesignerHost)content.Curator).EditValue((ModelContent)content, symbol, value);
            return Task.CompletedTask;
        }
    }
}
