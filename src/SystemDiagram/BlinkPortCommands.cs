/*
 * Defines a command group and two buttons that switch the blink indicator of a selected discovered
 * port on or off. Both buttons share one enable check. Each writes the BlinkPort symbol, true or
 * false, to every selected discovery content and does not wait for the writes to finish. The
 * buttons accept only a single selection, and the On weight of 0.1 is lower than the Off weight of
 * 0.11. AddBlinkPortCommands places the buttons in a wrap-panel group without an expander.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NationalInstruments.Composition;
using NationalInstruments.Controls.Shell;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Encapsulates the Blink Port commands
    /// </summary>
    public static class BlinkPortCommands
    {
        /// <summary>
        /// The weight of the blink port group
        /// </summary>
        public const double BlinkPortGroupWeight = 0.5;

        /// <summary>
        /// The weight of the blink port on command
        /// </summary>
        public const double BlinkPortOnWeight = 0.1;

        /// <summary>
        /// The weight of the blink port off command
        /// </summary>
        public const double BlinkPortOffWeight = 0.11;

        /// <summary>
        /// The Blink Port command group
        /// </summary>
        public static readonly ICommandEx BlinkPortGroup = new ShellRelayCommand
        {
            LabelTitle = string.Empty,
            UniqueId = ContextHelpHelper.CreateCommandHelpId("XNETCommands", "XNET_BlinkPortGroup"),
            UIType = "group",
            Weight = BlinkPortGroupWeight
        };

        /// <summary>
        /// The Blink Port On command
        /// </summary>
        public static readonly ICommandEx BlinkPortOn = new ShellSelectionRelayCommand(
            ExecuteBlinkPortOn,
            CanExecuteBlinkPort)
        {
            LabelTitle = LocalizedStrings.BlinkPortOn,
            UniqueId = ContextHelpHelper.CreateCommandHelpId("XNETCommands", "XNET_BlinkPortOn"),
            LargeImageSource = ResourceHelpers.LoadImage(typeof(XnetCommands), "Resources/BlinkPortOn_32x32.png") as ImageSource,
            UIType = "button",
            MultipleSelectionBehavior = MultipleSelectionSupport.SingleSelectionOnly,
            Weight = BlinkPortOnWeight
        };

        /// <summary>
        /// The Blink Port Off command
        /// </summary>
        public static readonly ICommandEx BlinkPortOff = new ShellSelectionRelayCommand(
            ExecuteBlinkPortOff,
            CanExecuteBlinkPort)
        {
            LabelTitle = LocalizedStrings.BlinkPortOff,
            UniqueId = ContextHelpHelper.CreateCommandHelpId("XNETCommands", "XNET_BlinkPortOff"),
            LargeImageSource = ResourceHelpers.LoadImage(typeof(XnetCommands), "Resources/BlinkPortOff_32x32.png") as ImageSource,
            UIType = "button",
            MultipleSelectionBehavior = MultipleSelectionSupport.SingleSelectionOnly,
            Weight = BlinkPortOffWeight
        };

        #region Command Enabled Executors

        /// <summary>
        /// The Any check matters because All returns true for an empty sequence, so a selection
        /// with no discovery content disables both buttons. Otherwise every found content must
        /// allow a deployment operation.
        /// </summary>
        private static bool CanExecuteBlinkPort(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var contents = selection.FindSelectedDiscoveryContents();

            return contents.Any() && contents.All(x => x.CanPerformDeploymentOperationForContent());
        }

        /// <summary>
        /// The loop covers each found content, although the command itself is limited to a single
        /// selection. Each asynchronous write is started and left running, so this method returns
        /// before the device has changed.
        /// </summary>
        private static void ExecuteBlinkPortOn(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            foreach (var content in selection.FindSelectedDiscoveryContents())
            {
                content.SetValueOnContentAsync(XnetSymbols.BlinkPort, true, site)
                    .IgnoreAwait();
            }
        }

        /// <summary>
        /// This mirrors ExecuteBlinkPortOn but writes false, and it also returns without waiting
        /// for the writes.
        /// </summary>
        private static void ExecuteBlinkPortOff(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            foreach (var content in selection.FindSelectedDiscoveryContents())
            {
                content.SetValueOnContentAsync(XnetSymbols.BlinkPort, false, site)
                    .IgnoreAwait();
            }
        }

        #endregion

        /// <summary>
        /// Callers invoke this inside an already open group, such as the identity group of the
        /// Ethernet port pane. The using block closes the blink group right after both buttons are
        /// added.
        /// </summary>
        internal static void AddBlinkPortCommands(ICommandPresentationContext context)
        {
            using (context.AddGroup(BlinkPortGroup, WrapPanelLayoutFactory.ForConfigurationPaneWithoutExpander))
            {
                context.Add(BlinkPortOn);
                context.Add(BlinkPortOff);
            }
        }

    }
}
