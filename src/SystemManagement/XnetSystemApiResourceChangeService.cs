/*
 * Keeps XNET hardware resources and their system API property bags in sync, converting values in
 * both directions. UpdateContentFromBag reads each tagged bag value and stores it in the matching
 * model symbol, turning raw numbers into enums or strings. ApplyChangeToBag does the reverse for
 * changed symbols, turning them back into system properties. For a connector whose bag has no port
 * number, it also derives one from the connector's position among its siblings. Only edit and
 * deployment modes are accepted for changes.
 */
using System.Collections.Generic;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemManagement
{
    /// <summary>
    /// Handles Xnet PropertyBag Updates and Changes.
    /// </summary>
    public class XnetSystemApiResourceChangeService : SystemApiResourceChangeService
    {
        /// <inheritdoc/>
        protected override void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context)
        {
            // Framework
            context.UpdateSymbolFromBag<IReadOnlyList<string>>(bag, XnetCustomTags.InterfaceList, XnetSymbols.InterfaceList, content, x => ((string)x).Split(','));

            // Port Connector
            context.UpdateSymbolFromBag(bag, XnetCustomTags.Protocol, XnetSymbols.Protocol, content, x => (CommunicationsProtocol)(uint)x.Value);
            // Enum-valued tags are read as uint first and then turned into the enum type, so the
            // bag holds the raw number rather than the enum itself.
            context.UpdateSymbolFromBag(bag, XnetCustomTags.TransceiverType, XnetSymbols.PortTransceiverType, content, x => (PortTransceiverType)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.TransceiverCableType, XnetSymbols.PortTransceiverCableType, content, x => (PortTransceiverCableType)(uint)x.Value);
            // Unlike the enum tags, the port number is read straight as an int, and is the same
            // value ApplyChangeToBag may have filled in.
            context.UpdateSymbolFromBag(bag, XnetCustomTags.PortNumber, XnetSymbols.PortNumber, content, x => (int)x.Value);

            // Mux Subprocess
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetPortMode, XnetEthernetSymbols.PortMode, content, x => (EthernetPortMode)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetPhyState, XnetEthernetSymbols.PhyState, content, x => (EthernetPhyState)(uint)x.Value);
            // The address, MAC and adapter texts are copied into the model unchanged as strings.
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetIpV4Address, XnetEthernetSymbols.IpV4Address, content, x => (string)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetMacAddress, XnetEthernetSymbols.MacAddress, content, x => (string)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetOsAdapterName, XnetEthernetSymbols.AdapterName, content, x => (string)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetOsAdapterDescription, XnetEthernetSymbols.AdapterDescription, content, x => (string)x.Value);
            // Configured and reported link speed share one enum type but go to separate symbols,
            // so a requested speed and the one actually negotiated can differ.
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetLinkSpeedConfigured, XnetEthernetSymbols.LinkSpeedConfigured, content, x => (EthernetLinkSpeed)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetLinkSpeed, XnetEthernetSymbols.LinkSpeed, content, x => (EthernetLinkSpeed)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetInterruptModeration, XnetEthernetSymbols.InterruptModeration, content, x => (EthernetInterruptModerationType)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetPhyPowerMode, XnetEthernetSymbols.PhyPowerMode, content, x => (EthernetPhyPowerMode)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetJumboFrames, XnetEthernetSymbols.JumboFrames, content, x => (EthernetJumboFrameState)(uint)x.Value);
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetSleepCapabilityConfigured, XnetEthernetSymbols.SleepCapabilityConfigured, content, x => (EthernetSleepCapability)(uint)x.Value);
            // Sleep capability has the same configured and reported pair as link speed.
            context.UpdateSymbolFromBag(bag, XnetCustomTags.EnetSleepCapability, XnetEthernetSymbols.SleepCapability, content, x => (EthernetSleepCapability)(uint)x.Value);
        }

        /// <inheritdoc/>
        protected override bool SupportsChangeModeForDeployment(ResourceChangeMode mode)
        {
            // Any other change mode is rejected, so this service takes part only in edits and
            // deployments.
            return mode == ResourceChangeMode.EditMode || mode == ResourceChangeMode.DeploymentMode;
        }

        /// <inheritdoc/>
        protected override void ApplyChangeToBag(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context)
        {
            // Framework
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.BlinkPort, XnetSymbols.BlinkPort, changeDescriptor, x => (SysProperty)(x ? (uint)1 : 0));

            // MuxSubprocess
            bool deploying = changeDescriptor.Mode == ResourceChangeMode.DeploymentMode;
            // Only the six settable Ethernet settings are written back. IP and MAC address,
            // adapter name and description, reported link speed, PHY power mode and reported sleep
            // capability are read into the model but never written to the bag. Each value is
            // unboxed to uint and wrapped as a system property, with the deploying flag passed
            // along.
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetPortMode, XnetEthernetSymbols.PortMode, changeDescriptor, x => (SysProperty)(uint)x, deploying);
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetPhyState, XnetEthernetSymbols.PhyState, changeDescriptor, x => (SysProperty)(uint)x, deploying);
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetLinkSpeedConfigured, XnetEthernetSymbols.LinkSpeedConfigured, changeDescriptor, x => (SysProperty)(uint)x, deploying);
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetInterruptModeration, XnetEthernetSymbols.InterruptModeration, changeDescriptor, x => (SysProperty)(uint)x, deploying);
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetJumboFrames, XnetEthernetSymbols.JumboFrames, changeDescriptor, x => (SysProperty)(uint)x, deploying);
            bag.UpdateBagFromChangeDescriptor(XnetCustomTags.EnetSleepCapabilityConfigured, XnetEthernetSymbols.SleepCapabilityConfigured, changeDescriptor, x => (SysProperty)(uint)x, deploying);

            // PortConnector
            ISystemModelContent content = changeDescriptor.Content;

            // The port number is filled in only for connectors whose bag has none yet, so a value
            // already present is never overwritten.
            if (content.IsKind<ConnectorKind>() &&
                !bag.ContainsProperty(XnetCustomTags.PortNumber))
            {
                // The index counts only siblings of the same kind under the same parent, so
                // connectors of other kinds do not shift the numbering.
                var portNumber = content.Parent.Subprocesses.OfKind(content.Kind).IndexOf(content);
                // Stored one-based. For example, the third connector of its kind has index 2 and
                // gets port number 3.
                bag[XnetCustomTags.PortNumber] = portNumber + 1;
            }
        }
    }
}
