// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Composition;
using NationalInstruments.Design;
using NationalInstruments.Shell;

namespace NationalInstruments.Composition
{
    /// <summary>The host that composed the plug-ins.</summary>
    public interface ICompositionHost
    {
        /// <summary>Gets the shared exported value of a contract.</summary>
        T GetSharedExportedValue<T>();
    }
}

namespace NationalInstruments.Core
{
    /// <summary>Helpers for tasks.</summary>
    public static class AsyncHelpers
    {
        /// <summary>Lets a task run on without awaiting it; its faults are observed.</summary>
        public static void IgnoreAwait(this Task task)
            => task?.ContinueWith(t => _ = t.Exception, TaskContinuationOptions.OnlyOnFaulted);
    }

    /// <summary>Binds a MEF part to a System API keyword.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BindsToKeywordAttribute : Attribute
    {
        /// <summary>Binds the part to the keyword.</summary>
        public BindsToKeywordAttribute(string keyword) => Keyword = keyword;

        /// <summary>The keyword.</summary>
        public string Keyword { get; }
    }

    /// <summary>Orders MEF parts: the higher weight is asked first.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WeightAttribute : Attribute
    {
        /// <summary>Gives the weight.</summary>
        public WeightAttribute(double weight) => Weight = weight;

        /// <summary>The weight.</summary>
        public double Weight { get; }
    }

    /// <summary>Counting helpers.</summary>
    public static class EnumerableExtensions
    {
        /// <summary>Whether the sequence has exactly <paramref name="count"/> elements.</summary>
        public static bool HasExactly<T>(this IEnumerable<T> source, int count) => source.Take(count + 1).Count() == count;
    }

    /// <summary>Names of operating systems, as the host's keywords.</summary>
    public static class OSInformation
    {
        /// <summary>The keyword of Windows.</summary>
        public const string WindowsKeyword = "Windows";
    }

    /// <summary>A command the host shows: it gives its state for the selection and runs on it.</summary>
    public interface ICommandEx
    {
        /// <summary>The label.</summary>
        string LabelTitle { get; }

        /// <summary>The command's id.</summary>
        string UniqueId { get; }

        /// <summary>Puts the command's state for the selection (text, choices, chosen value) into the parameter.</summary>
        void UpdateState(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site);

        /// <summary>Whether the command is enabled for the selection.</summary>
        bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site);

        /// <summary>Runs the command on the selection.</summary>
        void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site);
    }

    /// <summary>What the host passes a command when it runs or shows it.</summary>
    public interface ICommandParameter
    {
        /// <summary>What running the command reported, if anything.</summary>
        object Outcome { get; set; }
    }

    /// <summary>How a command is shown.</summary>
    public interface ICommandVisualFactory
    {
    }

    /// <summary>Records the configuration pane as the plug-in builds it.</summary>
    public interface ICommandPresentationContext
    {
        /// <summary>Opens the configuration pane's content; disposing closes it.</summary>
        IDisposable AddConfigurationPaneContent();

        /// <summary>Adds a command to the current group.</summary>
        void Add(ICommandEx command);

        /// <summary>Adds a command to the current group, shown by a visual factory.</summary>
        void Add(ICommandEx command, ICommandVisualFactory visualFactory);

        /// <summary>Opens a group; disposing closes it.</summary>
        IDisposable AddGroup(ICommandEx group);

        /// <summary>Opens a group laid out by a factory; disposing closes it.</summary>
        IDisposable AddGroup(ICommandEx group, ICommandVisualFactory layoutFactory);

        /// <summary>Takes a command out of the current group.</summary>
        void Remove(ICommandEx command);
    }
}
