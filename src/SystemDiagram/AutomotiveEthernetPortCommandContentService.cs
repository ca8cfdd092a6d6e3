/*
 * Builds the configuration pane for an automotive Ethernet port. The identity group holds the port
 * name, read-only adapter details, and the port settings. Settings become editable combo boxes
 * only when matching discovery content exists for the port. Further entries are shown only when
 * the parent device reports the matching capability. The group ends with the blink commands, and
 * an advanced group follows. The base class adds its own content after both groups are closed.
 */
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Desktop.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.Design;
using NationalInstruments.Shell;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    internal sealed class AutomotiveEthernetPortCommandContentService : XnetPortBaseCommandContentService
    {
        protected override void CreateConfigurationPaneCommandContentCore(
            ICommandPresentationContext context,
            ISystemModelContent content)
        {
            // When the port has no matching discovery content, every setting below that would
            // otherwise be a combo box falls back to static text.
            var useComboBox = content.FindMatchingDiscoveryContent() is not null;

            using (context.AddConfigurationPaneContent())
            {
                using (context.AddGroup(IdentityCommands.Group))
                {
                    XnetCommands.AddPortNameCommandToCurrentGroup(context);
                    context.Add(XnetCommands.AdapterName, StaticTextFactory.ForConfigurationPane);
                    context.Add(XnetCommands.AdapterDescription, StaticTextFactory.ForConfigurationPane);
                    context.Add(XnetCommands.MacAddress, StaticTextFactory.ForConfigurationPane);
                    context.Add(XnetCommands.IPAddress, StaticTextFactory.ForConfigurationPane);
                    context.Add(XnetCommands.LinkSpeed, StaticTextFactory.ForConfigurationPane);
                    AddWithComboBoxOrStaticText(context, XnetCommands.PortMode, useComboBox);
                    var device = content.Parent;

                    // The parent device's capability symbols decide which optional entries appear;
                    // when a capability is reported, PHY power mode is shown read-only even if
                    // discovery content exists.
                    if (device!.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsPhyPowerMode))
                    {
                        // If the port presents as if it supports PHY power mode, we should only present read-only text,
                        // rather than writable combo box.
                        context.Add(XnetCommands.PhyPowerMode, StaticTextFactory.ForConfigurationPane);
                    }

                    if (device.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsPhyState))
                    {
                        // Unlike PHY power mode, PHY state follows the discovery-based choice, so
                        // it can be edited when the port is discovered.
                        AddWithComboBoxOrStaticText(context, XnetCommands.PhyState, useComboBox);
                    }

                    var propertySupportsMultipleLinkSpeeds = PortSupportsMultipleLinkSpeeds(content);
                    // Both conditions must hold for an editable link speed: for example, a
                    // discovered port whose device lacks multiple link speeds still gets static
                    // text.
                    AddWithComboBoxOrStaticText(context, XnetCommands.LinkSpeedConfigured, useComboBox && propertySupportsMultipleLinkSpeeds);

                    AddWithComboBoxOrStaticText(context, XnetCommands.InterruptModeration, useComboBox);

                    if (device.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsJumboFrames))
                    {
                        // Jumbo frames and preferred sleep capability use the context's default
                        // visual, while the current sleep capability is always read-only text.
                        context.Add(XnetCommands.JumboFrames);
                    }

                    if (device.GetValueOrProvidedSymbolDefault(XnetEthernetSymbols.SupportsSleepCapability))
                    {
                        context.Add(XnetCommands.PreferredSleepCapability);
                        context.Add(XnetCommands.CurrentSleepCapability, StaticTextFactory.ForConfigurationPane);
                    }
                    
                    // The blink buttons are nested as their own sub-group inside the identity
                    // group.
                    BlinkPortCommands.AddBlinkPortCommands(context);
                }

                using (context.AddGroup(AdvancedCommands.Group))
                {
                    context.Add(AdvancedCommands.FindInLiveSystem);
                    context.Add(XnetCommands.LaunchStackInformation);
                }
            }

            // This runs after both using blocks have disposed, so the base content is added after
            // the groups built here.
            base.CreateConfigurationPaneCommandContentCore(context, content);
        }

        private static bool PortSupportsMultipleLinkSpeeds(ISystemModelContent ethernetPort)
        {
            var device = ethernetPort.Parent;
            // A null parent, a missing symbol or a false value all yield false here; unlike the
            // capability checks above, this test does not fall back to a symbol default.
            return device is not null && device.TryGetValue<bool>(XnetEthernetSymbols.SupportsMultipleLinkSpeeds, out var supported) && supported;
        }

        private static void AddWithComboBoxOrStaticText(ICommandPresentationContext context, ICommandEx command, bool useComboBox)
        {
            // Shared by every setting whose editability depends on discovery, so the combo box or
            // static text choice is made in one place.
            var visualFactory = useComboBox ? ChoiceComboBoxFactory.ForConfigurationPane : StaticTextFactory.ForConfigurationPane;
            context.Add(command, visualFactory);
        }
    }
}
