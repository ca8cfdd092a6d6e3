/*
 * Builds the configuration pane for dongle content in two steps. The base class first fills the
 * identity group. This method then edits that same group: it removes device name, serial number
 * and transceiver type, adds a read-only transceiver cable type row, and puts the port name back.
 */
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.Design.CommandDefinitions;
using SystemDiagramDesign = NationalInstruments.SystemDiagram.Design;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    internal sealed class XnetDongleCommandContentService : XnetPortBaseCommandContentService
    {
        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
            // This call must come first, because the removals below can only take out items
            // already placed. Example: a dongle with product id 2 or 4 has a transceiver type row
            // added by the base, and that row is then replaced here.
            base.CreateConfigurationPaneCommandContentCore(context, content);

            // Remove device name and serial number since they are not applicable
            using (context.AddConfigurationPaneContent())
            {
                using (context.AddGroup(IdentityCommands.Group))
                {
                    context.Remove(IdentityCommands.DeviceName);
                    context.Remove(IdentityCommands.SerialNumber);

                    context.Remove(XnetCommands.TransceiverType); // Dongles don't have Transceiver Type prop like CAN ports do
                    context.Add(XnetCommands.TransceiverCableType, StaticTextFactory.ForConfigurationPane);

                    //Restore "Port Name" item.
                    XnetCommands.AddPortNameCommandToCurrentGroup(context);
                }
            }
        }
    }
}
