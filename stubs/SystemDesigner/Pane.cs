// Stand-in for SystemDesigner's configuration pane, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemModel;
using NationalInstruments.SystemDiagram.Design.CommandDefinitions;

namespace NationalInstruments.SystemDesigner
{
    /// <summary>An entry of the configuration pane: a command with its visual factory, or a group with its layout and entries.</summary>
    public class PaneEntry
    {
        /// <summary>Creates an entry.</summary>
        public PaneEntry(ICommandEx command, ICommandVisualFactory visualFactory)
        {
            Command = command;
            VisualFactory = visualFactory;
        }

        /// <summary>The command, or the group's command.</summary>
        public ICommandEx Command { get; }

        /// <summary>How the command is shown, or how the group lays out its entries; null where none was given.</summary>
        public ICommandVisualFactory VisualFactory { get; }

        /// <summary>A group's entries, in the order they were added.</summary>
        public List<PaneEntry> Entries { get; } = new List<PaneEntry>();

        /// <summary>The entry of the command here or in a group below, or null.</summary>
        public PaneEntry this[ICommandEx command]
            => Entries.FirstOrDefault(e => e.Command == command) ?? Entries.Select(e => e[command]).FirstOrDefault(e => e != null);

        /// <inheritdoc />
        public override string ToString() => Command?.LabelTitle;
    }

    /// <summary>Records the configuration pane as a command content service builds it: its entries are the groups.</summary>
    public sealed class ConfigurationPane : PaneEntry, ICommandPresentationContext
    {
        private readonly Stack<PaneEntry> _open = new Stack<PaneEntry>();

        /// <summary>Creates an empty pane.</summary>
        public ConfigurationPane()
            : base(null, null)
        {
        }

        private PaneEntry Current => _open.Count > 0 ? _open.Peek() : throw new InvalidOperationException("Commands go inside the configuration pane's content.");

        /// <inheritdoc />
        public IDisposable AddConfigurationPaneContent() => Open(this);

        /// <inheritdoc />
        public void Add(ICommandEx command) => Add(command, null);

        /// <summary>Adds a command to the current group; a command already there stands once.</summary>
        public void Add(ICommandEx command, ICommandVisualFactory visualFactory) => Find(command, visualFactory);

        /// <inheritdoc />
        public IDisposable AddGroup(ICommandEx group) => AddGroup(group, null);

        /// <summary>Opens a group in the current group, reopening it where it is already there.</summary>
        public IDisposable AddGroup(ICommandEx group, ICommandVisualFactory layoutFactory) => Open(Find(group, layoutFactory));

        /// <inheritdoc />
        public void Remove(ICommandEx command) => Current.Entries.RemoveAll(e => e.Command == command);

        private PaneEntry Find(ICommandEx command, ICommandVisualFactory visualFactory)
        {
            var entry = Current.Entries.FirstOrDefault(e => e.Command == command);
            if (entry == null)
            {
                Current.Entries.Add(entry = new PaneEntry(command, visualFactory));
            }
            return entry;
        }

        private IDisposable Open(PaneEntry entry)
        {
            _open.Push(entry);
            return new Closer(_open);
        }

        private sealed class Closer(Stack<PaneEntry> open) : IDisposable
        {
            public void Dispose() => open.Pop();
        }
    }

    /// <summary>The configuration pane side of the host.</summary>
    public partial class SystemDesignerHost
    {
        /// <summary>
        /// Builds the configuration pane for a selected content: for hardware that is not a connector, Device Name and
        /// Serial Number in the identity group first; then what the CommandContentService registered for its kind adds.
        /// </summary>
        public ConfigurationPane BuildConfigurationPane(ISystemModelContent content)
        {
            var pane = new ConfigurationPane();
            if (HardwareIdentifierMetadata.GetFrom(content.GetMetadata()) != null && !content.IsKind<ConnectorKind>())
            {
                using (pane.AddConfigurationPaneContent())
                using (pane.AddGroup(IdentityCommands.Group))
                {
                    pane.Add(IdentityCommands.DeviceName, StaticTextFactory.ForConfigurationPane);
                    pane.Add(IdentityCommands.SerialNumber, StaticTextFactory.ForConfigurationPane);
                }
            }
            GetService<CommandContentService>(content)?.CreateConfigurationPaneCommandContent(pane, content);
            return pane;
        }

        /// <summary>A command's state with the content selected (none where null): text, choices, chosen value, enabled.</summary>
        public CommandParameter GetCommandState(ICommandEx command, ISystemModelContent content)
        {
            var parameter = new CommandParameter();
            command.UpdateState(parameter, Selection(content), this, new DocumentEditSite());
            parameter.IsEnabled = command.CanExecute(parameter, Selection(content), this, new DocumentEditSite());
            return parameter;
        }

        /// <summary>Runs a command with the content selected (none where null), where it is enabled; false where it is not.</summary>
        public bool ExecuteCommand(ICommandEx command, ISystemModelContent content, ICommandParameter parameter)
        {
            if (!command.CanExecute(parameter, Selection(content), this, new DocumentEditSite()))
            {
                return false;
            }
            command.Execute(parameter, Selection(content), this, new DocumentEditSite());
            return true;
        }

        private static IViewModel[] Selection(ISystemModelContent content)
            => content == null ? Array.Empty<IViewModel>() : new IViewModel[] { new ContentViewModel(content) };
    }
}
