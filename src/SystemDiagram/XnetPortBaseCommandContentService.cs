/*
 * Supplies the shared identity group for XNET port configuration panes. Port number and protocol
 * are always shown. Transceiver type is added when the parent device reports support for it, or
 * when the content is a dongle whose product id marks a CAN transceiver cable. The dongle and port
 * services call this method and then edit the same group.
 */
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.Design.CommandDefinitions;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    internal class XnetPortBaseCommandContentService : CommandContentService
    {
        /// <summary>
        /// Product ids of the two dongles treated as CAN transceiver cables. A dongle with any
        /// other product id gets no transceiver type row.
        /// </summary>
        private const int HighSpeedCANTransceiverCableProductId = 2;
        private const int SoftwareSelectableCANTransceiverCableProductId = 4;

        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
            using (context.AddConfigurationPaneContent())
            {
                // "General"
                using (context.AddGroup(IdentityCommands.Group))
                {
                    context.Add(XnetCommands.PortNumber, StaticTextFactory.ForConfigurationPane);
                    context.Add(XnetCommands.Protocol, StaticTextFactory.ForConfigurationPane);
                    if (ShouldShowTransceiverType(content))
                    {
                        context.Add(XnetCommands.TransceiverType, StaticTextFactory.ForConfigurationPane);
                    }
                }
            }
        }

        private static bool ShouldShowTransceiverType(ISystemModelContent content)
        {
            // The two checks are independent. Either one being true is enough, so a port on a
            // supporting device shows the row even when it is not a dongle.
            return IsCANDevicePort(content) || IsCANTransceiverCable(content);
        }

        private static bool IsCANDevicePort(ISystemModelContent content)
        {
            // Content with no parent cannot have the flag read from it, so it counts as
            // unsupported.
            if (content.Parent == null)
            {
                return false;
            }
            bool supportsTransceiverType;
            // The flag is read from the parent device, not from the port itself. A parent without
            // the value gives false, the same as an explicit false.
            if (content.Parent.TryGetValue(XnetSymbols.SupportsTransceiverType, out supportsTransceiverType))
            {
                return supportsTransceiverType;
            }
            return false;
        }

        private static bool IsCANTransceiverCable(ISystemModelContent content)
        {
            if (content.IsKind(XnetDongleKind.Name))
            {
                // Example: a dongle with product id 4 gives true, and one with id 3 gives false.
                // Content that is not a dongle never reaches this lookup.
                var productId = HardwareIdentifierMetadata.GetFrom(content.GetMetadata()).HardwareIdentifier.ProductId;
                return productId == HighSpeedCANTransceiverCableProductId || productId == SoftwareSelectableCANTransceiverCableProductId;
            }

            return false;
        }
    }
}
