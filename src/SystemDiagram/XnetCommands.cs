/*
 * Defines the static commands that show and edit properties of discovered XNET hardware, each
 * built once through a fluent builder that binds a localized label, a unique id, a sort weight and
 * a discovery symbol that is read or written. Choice commands offer a fixed list of enum values or
 * a list taken from a symbol. Text commands show a read-only symbol, optionally formatted through
 * a lambda. The jumbo-frame and preferred-sleep commands attach validators that read other symbols
 * of the same content, such as configured link speed and port mode, to decide whether their values
 * can be used. The two launcher commands start external utilities found by registry key or Linux
 * executable path, and build their arguments through GetTargetAddress, which resolves a remote
 * system's controller or falls back to localhost.
 */
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.Resources;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using System.Globalization;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Defines a list of commands for working with XNET elements.
    /// </summary>
    public static class XnetCommands
    {
        // Command weights
        private const double PortNameWeight                         = 0.10;
        /// <summary>
        /// Each weight is the previous one plus 0.01, so the values run from 0.10 for PortName to
        /// about 0.27 for PhyPowerMode, give or take floating-point rounding. Declaration order,
        /// not the numbers, fixes the relative position of each entry, and inserting an entry into
        /// the chain shifts every weight after it.
        /// </summary>
        private const double TransceiverTypeWeight                  = PortNameWeight + 0.01;
        private const double TransceiverCableTypeWeight             = TransceiverTypeWeight + 0.01;
        private const double PortNumberWeight                       = TransceiverCableTypeWeight + 0.01;
        private const double ProtocolWeight                         = PortNumberWeight + 0.01;
        private const double AdapterNameWeight                      = ProtocolWeight + 0.01;
        private const double AdapterDescriptionWeight               = AdapterNameWeight + 0.01;
        private const double MacAddressWeight                       = AdapterDescriptionWeight + 0.01;
        private const double IPAddressWeight                        = MacAddressWeight + 0.01;
        private const double PortModeWeight                         = IPAddressWeight + 0.01;
        private const double PhyStateWeight                         = PortModeWeight + 0.01;
        private const double LinkSpeedConfiguredWeight              = PhyStateWeight + 0.01;
        private const double LinkSpeedWeight                        = LinkSpeedConfiguredWeight + 0.01;
        private const double InterruptModerationWeight              = LinkSpeedWeight + 0.01;
        private const double JumboFramesWeight                      = InterruptModerationWeight + 0.01;
        private const double PreferredSleepCapabilityWeight         = JumboFramesWeight + 0.01;
        private const double CurrentSleepCapabilityWeight           = PreferredSleepCapabilityWeight + 0.01;
        private const double PhyPowerModeWeight                     = CurrentSleepCapabilityWeight + 0.01;
        /// <summary>
        /// The launcher weights are literals, separate from the chain above. They keep their values
        /// when chained entries are added, unless the chain grows past 0.71.
        /// </summary>
        private const double LaunchBusMonitorWeight                 = 0.71;
        private const double LaunchIPStackInformationWeight         = 0.72;

        #region Command definitions

        /// <summary>
        /// The selected value is read from and written to the HardwareAlias symbol, while the
        /// choices come from the InterfaceList symbol. The options therefore depend on the
        /// discovered content rather than on a fixed list in code.
        /// </summary>
        public static readonly ICommandEx PortName =
            new ChoiceCommandBuilder<string>()
                .WithLabelTitle(LocalizedStrings.PortName)
                .WithUniqueId("XNETCommands", "XNET_PortName")
                .WithWeight(PortNameWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(DiscoverySymbols.HardwareAlias)
                .WithChoicesFromSymbol(XnetSymbols.InterfaceList)
                .ToCommand();

        /// <summary>
        /// Registers PortName in whatever command group the context currently has open, using the
        /// combo-box presentation meant for the configuration pane.
        /// </summary>
        internal static void AddPortNameCommandToCurrentGroup(ICommandPresentationContext context)
        {
            context.Add(PortName, ChoiceComboBoxFactory.ForConfigurationPane);
        }

        /// <summary>
        /// The port number is formatted with the current UI culture, so digit grouping or native
        /// digits can differ between machines.
        /// </summary>
        public static readonly ICommandEx PortNumber =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.PortNumber)
                .WithUniqueId("XNETCommands", "XNET_PortNumber")
                .WithWeight(PortNumberWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetSymbols.PortNumber, n => n.ToString(CultureInfo.CurrentCulture))
                .ToCommand();

        /// <summary>
        /// Protocol is formatted with the parameterless ToString, which for an enum yields its
        /// member name rather than a localized string.
        /// </summary>
        public static readonly ICommandEx Protocol =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.Protocol)
                .WithUniqueId("XNETCommands", "XNET_Protocol")
                .WithWeight(ProtocolWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetSymbols.Protocol, n => n.ToString())
                .ToCommand();

        // Ethernet commands

        public static readonly ICommandEx AdapterName =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.AdapterName)
                .WithUniqueId("XNETCommands", "XNET_EnetOsAdapterName")
                .WithWeight(AdapterNameWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetEthernetSymbols.AdapterName)
                .ToCommand();

        /// <summary>
        /// Adapter description, MAC address and IPv4 address pass no formatter and are shown as the
        /// stored symbol value.
        /// </summary>
        public static readonly ICommandEx AdapterDescription =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.AdapterDescription)
                .WithUniqueId("XNETCommands", "XNET_EnetOsAdapterDescription")
                .WithWeight(AdapterDescriptionWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetEthernetSymbols.AdapterDescription)
                .ToCommand();

        public static readonly ICommandEx MacAddress =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.MacAddress)
                .WithUniqueId("XNETCommands", "XNET_EnetMacAddress")
                .WithWeight(MacAddressWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetEthernetSymbols.MacAddress)
                .ToCommand();

        public static readonly ICommandEx IPAddress =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.IPAddress)
                .WithUniqueId("XNETCommands", "XNET_EnetIpV4Address")
                .WithWeight(IPAddressWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol(XnetEthernetSymbols.IpV4Address)
                .ToCommand();

        /// <summary>
        /// Only Direct and Tap are offered, in that order. The port mode is also checked by
        /// CanUsePreferredSleepCapabilityValue, so changing it affects whether preferred sleep
        /// values are usable.
        /// </summary>
        public static readonly ICommandEx PortMode =
            new ChoiceCommandBuilder<EthernetPortMode>()
                .WithLabelTitle(LocalizedStrings.PortMode)
                .WithUniqueId("XNETCommands", "XNET_EnetPortMode")
                .WithWeight(PortModeWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.PortMode)
                .WithChoices(v => v.ToLocalizedString(), EthernetPortMode.Direct, EthernetPortMode.Tap)
                .ToCommand();

        /// <summary>
        /// PHY state is editable, and the only values offered are Master and Slave.
        /// </summary>
        public static readonly ICommandEx PhyState =
            new ChoiceCommandBuilder<EthernetPhyState>()
                .WithLabelTitle(LocalizedStrings.PhyState)
                .WithUniqueId("XNETCommands", "XNET_EnetPhyState")
                .WithWeight(PhyStateWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.PhyState)
                .WithChoices(v => v.ToLocalizedString(), EthernetPhyState.Master, EthernetPhyState.Slave)
                .ToCommand();

        /// <summary>
        /// The explicit type argument types the lambda's parameter as EthernetPhyPowerMode, so the
        /// value is shown through its localized string.
        /// </summary>
        public static readonly ICommandEx PhyPowerMode =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.PhyPowerMode)
                .WithUniqueId("XNETCommands", "XNET_EnetPhyPowerMode")
                .WithWeight(PhyPowerModeWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol<EthernetPhyPowerMode>(XnetEthernetSymbols.PhyPowerMode, v => v.ToLocalizedString())
                .ToCommand();

        /// <summary>
        /// This is the editable link speed, limited to 100 or 1000 Mbit/s. Both validators below
        /// read this symbol, so it gates jumbo frames and preferred sleep.
        /// </summary>
        public static readonly ICommandEx LinkSpeedConfigured =
            new ChoiceCommandBuilder<EthernetLinkSpeed>()
                .WithLabelTitle(LocalizedStrings.LinkSpeedConfigured)
                .WithUniqueId("XNETCommands", "XNET_EnetLinkSpeedConfigured")
                .WithWeight(LinkSpeedConfiguredWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.LinkSpeedConfigured)
                .WithChoices(v => v.ToLocalizedString(),
                    EthernetLinkSpeed.OneHundredMegabitsPerSecond, EthernetLinkSpeed.OneThousandMegabitsPerSecond)
                .ToCommand();

        /// <summary>
        /// Unlike LinkSpeedConfigured, this shows the read-only LinkSpeed symbol, which is a
        /// separate value from the configured choice.
        /// </summary>
        public static readonly ICommandEx LinkSpeed =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.LinkSpeed)
                .WithUniqueId("XNETCommands", "XNET_EnetLinkSpeed")
                .WithWeight(LinkSpeedWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol<EthernetLinkSpeed>(XnetEthernetSymbols.LinkSpeed, v => v.ToLocalizedString())
                .ToCommand();

        /// <summary>
        /// The transceiver type and the cable type below are both read-only and shown as localized
        /// enum strings.
        /// </summary>
        public static readonly ICommandEx TransceiverType =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.TransceiverType)
                .WithUniqueId("XNETCommands", "XNET_TransceiverType")
                .WithWeight(TransceiverTypeWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol<PortTransceiverType>(XnetSymbols.PortTransceiverType, v => v.ToLocalizedString())
            .ToCommand();

        public static readonly ICommandEx TransceiverCableType =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.TransceiverCableType)
                .WithUniqueId("XNETCommands", "XNET_TransceiverCableType")
                .WithWeight(TransceiverCableTypeWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol<PortTransceiverCableType>(XnetSymbols.PortTransceiverCableType, v => v.ToLocalizedString())
            .ToCommand();

        /// <summary>
        /// Offers four moderation levels, from Off up to High, in increasing order.
        /// </summary>
        public static readonly ICommandEx InterruptModeration =
            new ChoiceCommandBuilder<EthernetInterruptModerationType>()
                .WithLabelTitle(LocalizedStrings.InterruptModerationLabel)
                .WithUniqueId("XNETCommands", "XNET_EnetInterruptModeration")
                .WithWeight(InterruptModerationWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.InterruptModeration)
                .WithChoices(v => v.ToLocalizedString(), EthernetInterruptModerationType.Off, EthernetInterruptModerationType.Low, EthernetInterruptModerationType.Medium, EthernetInterruptModerationType.High)
                .ToCommand();

        /// <summary>
        /// The validator decides whether a jumbo-frame value can be used, and the command is
        /// disabled when its value cannot be found in the content.
        /// </summary>
        public static readonly ICommandEx JumboFrames =
            new ChoiceCommandBuilder<EthernetJumboFrameState>()
                .WithLabelTitle(LocalizedStrings.JumboFrames)
                .WithUniqueId("XNETCommands", "XNET_EnetJumboFrames")
                .WithWeight(JumboFramesWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.JumboFrames)
                .WithChoices(v => v.ToLocalizedString(), EthernetJumboFrameState.Disabled, EthernetJumboFrameState.Bytes9018)
                .WithContentValueValidator<EthernetJumboFrameState>(CanUseJumboCurrentFramesValue)
                .AsDisabledWhenValueNotFound()
                .ToCommand();

        /// <summary>
        /// The value parameter is not read, so the answer is the same for every choice and depends
        /// only on the configured link speed. For example, at 1000 Mbit/s both Disabled and
        /// Bytes9018 return true, and at 100 Mbit/s both return false.
        /// </summary>
        private static bool CanUseJumboCurrentFramesValue(ISystemModelContent content, EthernetJumboFrameState value)
        {
            return content.CheckValue<EthernetLinkSpeed>(XnetEthernetSymbols.LinkSpeedConfigured,
                x => x == EthernetLinkSpeed.OneThousandMegabitsPerSecond);
        }

        /// <summary>
        /// This writes SleepCapabilityConfigured, while CurrentSleepCapability reads the separate
        /// SleepCapability symbol, so the chosen preference and the reported state can differ.
        /// </summary>
        public static readonly ICommandEx PreferredSleepCapability =
            new ChoiceCommandBuilder<EthernetSleepCapability>()
                .WithLabelTitle(LocalizedStrings.PreferredSleepCapability)
                .WithUniqueId("XNETCommands", "XNET_EnetPreferredSleepCapability")
                .WithWeight(PreferredSleepCapabilityWeight)
                .WithDiscoveryContentRequired()
                .WithReadWriteSymbol(XnetEthernetSymbols.SleepCapabilityConfigured)
                .WithChoices(v => v.ToLocalizedString(), EthernetSleepCapability.Disabled, EthernetSleepCapability.Enabled)
                .WithContentValueValidator<EthernetSleepCapability>(CanUsePreferredSleepCapabilityValue)
                .AsDisabledWhenValueNotFound()
                .ToCommand();

        /// <summary>
        /// Both conditions must hold: a configured speed of 1000 Mbit/s and Direct port mode.
        /// Because &amp;&amp; short-circuits, port mode is read only when the speed check passes.
        /// For example, 1000 Mbit/s with Tap returns false, as does 100 Mbit/s with Direct.
        /// </summary>
        private static bool CanUsePreferredSleepCapabilityValue(ISystemModelContent content, EthernetSleepCapability value)
        {
            return content.CheckValue<EthernetLinkSpeed>(XnetEthernetSymbols.LinkSpeedConfigured,
                       x => x == EthernetLinkSpeed.OneThousandMegabitsPerSecond) &&
                   content.CheckValue<EthernetPortMode>(XnetEthernetSymbols.PortMode,
                       x => x == EthernetPortMode.Direct);
        }

        public static readonly ICommandEx CurrentSleepCapability =
            new TextCommandBuilder()
                .WithLabelTitle(LocalizedStrings.CurrentSleepCapability)
                .WithUniqueId("XNETCommands", "XNET_EnetCurrentSleepCapability")
                .WithWeight(CurrentSleepCapabilityWeight)
                .WithDiscoveryContentRequired()
                .WithReadOnlySymbol<EthernetSleepCapability>(XnetEthernetSymbols.SleepCapability, v => v.ToLocalizedString())
                .ToCommand();

        /// <summary>
        /// Unlike LaunchStackInformation, this command names no required keyword and supplies both
        /// a Linux executable path and a Windows registry path. Its constants are declared below,
        /// which is allowed because const values are fixed at compile time and do not depend on
        /// static initialization order.
        /// </summary>
        public static readonly ICommandEx LaunchBusMonitor = new UtilityLauncherCommandBuilder()
            .WithLabelTitle(LocalizedStrings.LaunchBusMonitorCommandTitle)
            .WithUniqueId("XNETCommands", "XNET_LaunchBusMonitor")
            .WithNotInstalledHelpId("XNETCommands", "XNET_BusMonitorNotInstalled")
            .WithWeight(LaunchBusMonitorWeight)
            .WithLinuxExecutablePath(LinuxBusMonitorExecutablePath)
            .WithRegistryPath(BusMonitorKey)
            .WithArgumentSelector(GetBusMonitorArguments)
            .ToCommand();

        internal const string BusMonitorKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{BBD71431-AA9C-4f3e-892D-1A0290BB103E}";
        internal const string LinuxBusMonitorExecutablePath = @"/usr/lib/x86_64-linux-gnu/ni-xnet-busmonitor/nixnetbm";

        /// <summary>
        /// GetTargetAddress runs first, whether or not an alias exists. When the content has a
        /// HardwareAlias, the result pairs the target with it. For example, local content with
        /// alias Port1 yields "TCP_DATA_RT=localhost Port1". Without an alias, the result stays an
        /// empty string.
        /// </summary>
        private static string GetBusMonitorArguments(ISystemModelContent discoveryContent)
        {
            string arguments = string.Empty;
            string targetAddress = GetTargetAddress(discoveryContent);

            if (discoveryContent.TryGetValue(DiscoverySymbols.HardwareAlias, out string hardwareAlias))
            {
                arguments = $"TCP_DATA_RT={targetAddress} {hardwareAlias}";
            }
            return arguments;
        }

        /// <summary>
        /// This command requires the Windows keyword and has no Linux path. Its whole argument
        /// string is the target address returned by GetTargetAddress.
        /// </summary>
        public static readonly ICommandEx LaunchStackInformation = new UtilityLauncherCommandBuilder()
            .WithLabelTitle(LocalizedStrings.LaunchIPStackInformationCommandTitle)
            .WithUniqueId("XNETCommands", "XNET_LaunchIpStackInfo")
            .WithNotInstalledHelpId("XNETCommands", "XNET_IpStackInfoNotInstalled")
            .WithWeight(LaunchIPStackInformationWeight)
            .WithRequiredKeywords(OSInformation.WindowsKeyword)
            .WithRegistryPath(StackInformationRegistryKeyName)
            .WithArgumentSelector(GetTargetAddress)
            .ToCommand();

        internal const string StackInformationRegistryKeyName = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{522277f5-9219-49a8-b26e-e43ffd9e17cb}";

        /// <summary>
        /// Local content always yields "localhost". For content in a remote system, the discovery
        /// catalog is fetched from the curator's host and cast directly to
        /// IDiscoveredHardwareCollection, so an object of another type throws InvalidCastException.
        /// The controller of that system is then looked up.
        /// </summary>
        private static string GetTargetAddress(ISystemModelContent discoveryContent)
        {
            if (DiscoveryUtilities.IsContentInRemoteSystem(discoveryContent))
            {
                var controllerContent = DiscoveredHardwareCollection.GetControllerOfSystem(
                    (IDiscoveredHardwareCollection)discoveryContent.Curator.Host.GetSharedExportedValue<IDiscoveryCatalog>(), discoveryContent);
                // The controller's HardwareAlias is preferred. When it is absent, the
                // ConnectionHostname value, read through GetValueOrProvidedSymbolDefault, is used
                // instead.
                if (!controllerContent.TryGetValue(DiscoverySymbols.HardwareAlias, out string targetAddress))
                {
                    targetAddress = controllerContent.GetValueOrProvidedSymbolDefault(DiscoverySymbols.ConnectionHostname);
                }

                return targetAddress;
            }

            return "localhost";
        }

        #endregion        
    }
}
