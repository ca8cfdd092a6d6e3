/*
 * Builds the configuration pane for connector ports. It adds its own identity items (port name,
 * model name, blink commands) and an advanced group with find-in-live-system and bus-monitor
 * launch. Then it lets the base class add its shared identity items.
 */
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.Design.CommandDefinitions;
using SystemDiagramDesign = NationalInstruments.SystemDiagram.Design;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    internal sealed class XnetPortCommandContentService : XnetPortBaseCommandContentService
    {
        protected override void CreateConfigurationPaneCommandContentCore(NationalInstruments.Core.ICommandPresentationContext context, ISystemModelContent content)
        {
            using (context.AddConfigurationPaneContent())
            {
                using (context.AddGroup(IdentityCommands.Group))
                {
                    XnetCommands.AddPortNameCommandToCurrentGroup(context);
                    context.Add(IdentityCommands.ModelName, StaticTextFactory.ForConfigurationPane);
                    BlinkPortCommands.AddBlinkPortCommands(context);
                }

                using (context.AddGroup(SystemDiagramDesign.AdvancedCommands.Group))
                {
                    context.Add(SystemDiagramDesign.AdvancedCommands.FindInLiveSystem);
                    context.Add(XnetCommands.LaunchBusMonitor);
                }
            }

            // This call comes last, so the base's port number, protocol and optional transceiver
            // type rows are added after this method's identity items. The dongle service calls the
            // base first instead.
            base.CreateConfigurationPaneCommandContentCore(context, content);
        }
    }
}
