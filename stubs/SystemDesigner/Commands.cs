// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;

namespace NationalInstruments.SystemDiagram.Design
{
    /// <summary>A command built by one of the command builders: it keeps what it was given.</summary>
    public class BuiltCommand : ICommandEx
    {
        /// <summary>The label.</summary>
        public string LabelTitle { get; internal set; }

        /// <summary>The command's id (book and topic).</summary>
        public string UniqueId { get; internal set; }

        /// <summary>The command's order.</summary>
        public double Weight { get; internal set; }

        /// <summary>Whether the command needs discovered content.</summary>
        public bool DiscoveryContentRequired { get; internal set; }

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
        /// <summary>The symbol shown.</summary>
        public DynamicPropertySymbol Symbol { get; internal set; }

        /// <summary>Formats the symbol's value.</summary>
        public Func<object, string> Formatter { get; internal set; }
    }

    /// <summary>Builds a text command.</summary>
    public class TextCommandBuilder : CommandBuilderBase<TextCommandBuilder, TextCommand>
    {
        /// <summary>The symbol shown, with its formatter (ToString where none).</summary>
        public TextCommandBuilder WithReadOnlySymbol<T>(DynamicPropertySymbol<T> symbol, Func<T, string> toDisplayString = null)
        {
            Command.Symbol = symbol;
            Command.Formatter = toDisplayString == null ? v => v?.ToString() : v => toDisplayString((T)v);
            return this;
        }
    }

    /// <summary>A command that offers a choice of a symbol's values.</summary>
    public class ChoiceCommand : BuiltCommand
    {
        /// <summary>The symbol chosen.</summary>
        public DynamicPropertySymbol Symbol { get; internal set; }

        /// <summary>The fixed choices, if any.</summary>
        public IReadOnlyList<object> Choices { get; internal set; }

        /// <summary>The symbol whose value lists the choices, if any.</summary>
        public DynamicPropertySymbol ChoicesSymbol { get; internal set; }

        /// <summary>Formats a choice.</summary>
        public Func<object, string> Formatter { get; internal set; } = v => v?.ToString();

        /// <summary>Validators of a chosen value for content.</summary>
        public List<Func<ISystemModelContent, object, bool>> Validators { get; } = new List<Func<ISystemModelContent, object, bool>>();

        /// <summary>Whether the command is disabled where the content has no value.</summary>
        public bool DisabledWhenValueNotFound { get; internal set; }
    }

    /// <summary>Builds a choice command.</summary>
    public class ChoiceCommandBuilder<T> : CommandBuilderBase<ChoiceCommandBuilder<T>, ChoiceCommand>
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
            Command.Formatter = v => toDisplayString((T)v);
            Command.Choices = choices.Cast<object>().ToList();
            return this;
        }

        /// <summary>The choices are the content's value of a list symbol.</summary>
        public ChoiceCommandBuilder<T> WithChoicesFromSymbol(DynamicPropertySymbol<IReadOnlyList<T>> symbol)
        {
            Command.ChoicesSymbol = symbol;
            return this;
        }

        /// <summary>A validator of the chosen value for content.</summary>
        public ChoiceCommandBuilder<T> WithContentValueValidator<TValue>(Func<ISystemModelContent, TValue, bool> validator)
        {
            Command.Validators.Add((content, value) => validator(content, (TValue)value));
            return this;
        }

        /// <summary>Disabled where the content has no value.</summary>
        public ChoiceCommandBuilder<T> AsDisabledWhenValueNotFound()
        {
            Command.DisabledWhenValueNotFound = true;
            return this;
        }
    }

    /// <summary>A command that launches a tool.</summary>
    public class UtilityLauncherCommand : BuiltCommand
    {
        /// <summary>The registry key of the tool on Windows.</summary>
        public string RegistryPath { get; internal set; }

        /// <summary>The tool's path on Linux.</summary>
        public string LinuxExecutablePath { get; internal set; }

        /// <summary>The help id reported where the tool is not installed.</summary>
        public string NotInstalledHelpId { get; internal set; }

        /// <summary>The keywords the OS must have.</summary>
        public IReadOnlyList<string> RequiredKeywords { get; internal set; } = Array.Empty<string>();

        /// <summary>Gives the tool's arguments for content.</summary>
        public Func<ISystemModelContent, string> ArgumentSelector { get; internal set; }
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

    /// <summary>Configuration pane helpers.</summary>
    public static class CommandPresentationContextExtensions
    {
        /// <summary>Opens the configuration pane's content; disposing closes it.</summary>
        public static IDisposable AddConfigurationPaneContent(this ICommandPresentationContext context)
            => context.AddGroup(null);
    }

    /// <summary>Selection and edit helpers of the system diagram.</summary>
    public static class SystemDiagramCommandHelpers
    {
        /// <summary>The discovered contents among the selection.</summary>
        public static IEnumerable<ISystemModelContent> FindSelectedDiscoveryContents(this IEnumerable<IViewModel> selection)
            => selection.Select(v => v.Model).Where(c => c is ModelContent content && content.IsDiscovered).ToList();

        /// <summary>Sets a value on content; on discovered content the edit goes to its resource.</summary>
        public static Task SetValueOnContentAsync<T>(this ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value, DocumentEditSite site)
        {
            ((SystemDesignerHost)content.Curator).EditValue((ModelContent)content, symbol, value);
            return Task.CompletedTask;
        }
    }
}
