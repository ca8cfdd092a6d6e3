using System;
using System.ComponentModel.Composition;
using NationalInstruments.Desktop.SystemDesign;
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.Xnet.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using SystemDiagramDesign = NationalInstruments.SystemDiagram.Design;
using LocalizedStrings = NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Plugin service builder.
    /// </summary>
    [ProcessServiceBuilder("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel")]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class XnetSystemDiagramServiceBuilder : IProcessServiceBuilder
    {
        #region IProcessServiceBuilder members

        /// <summary>
        /// Builds the process services.
        /// </summary>
        /// <param name="helper">Service builder helper.</param>
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // A single alias service instance is registered for all six XNET device kinds, so any
            // state it holds is shared across them.
            var hardwareAliasService = new XnetDeviceAliasService();
            RegisterServiceToXnetDeviceKinds<HardwareAliasService>(helper, hardwareAliasService);

            // Register reserved port object's capabilities
            helper.RegisterSelectablePortContentServices<SubD9ConnectorPortKind>();
            helper.RegisterSelectablePortContentServices<AutomotiveEthernetConnectorPortKind>();

            // Override the standard CommandContentServices with XNET specific ones
            helper.RegisterService<CommandContentService, XnetDongleKind>(new XnetDongleCommandContentService());
            // SubD9 connectors use the generic XNET port pane. Automotive Ethernet connectors use
            // their own service.
            helper.RegisterService<CommandContentService, XnetSubD9ConnectorKind>(new XnetPortCommandContentService());
            helper.RegisterService<CommandContentService, AutomotiveEthernetConnectorKind>(new AutomotiveEthernetPortCommandContentService());

            helper.RegisterService<HardwareAliasDisplayService, AutomotiveEthernetConnectorKind>(new AutomotiveEthernetPortHardwareAliasDisplayService());
            // SubD9 connectors get the plain HardwareAliasDisplayService. Only automotive Ethernet
            // ports have a derived display service.
            helper.RegisterService<HardwareAliasDisplayService, XnetSubD9ConnectorKind>(new HardwareAliasDisplayService());

            // register firmware services so we'll know when specific cards have been updated
            var firmwareSupport = new FirmwareSupportService(null, false, false, false);
            // One instance is shared by the C Series, PCI and PXI module kinds. USB devices and
            // the industrial PCI kinds get no firmware service here.
            helper.RegisterService<FirmwareSupportService, XnetCSeriesModuleKind>(firmwareSupport);
            helper.RegisterService<FirmwareSupportService, XnetPciModuleKind>(firmwareSupport);
            helper.RegisterService<FirmwareSupportService, XnetPxiModuleKind>(firmwareSupport);
        }

        /// <summary>
        /// Registers the specified service to supported Xnet Device Model Kinds.
        /// </summary>
        /// <typeparam name="TService">Type of service.</typeparam>
        /// <param name="helper">Helper service builder.</param>
        /// <param name="service">Service type. Must be of the same type as allows TService.</param>
        private static void RegisterServiceToXnetDeviceKinds<TService>(
            IKindServiceBuilderHelper helper, object service)
            where TService : class
        {
            // Every kind gets the same instance. Because service is typed as object, the compiler
            // does not check that it actually is a TService.
            helper.RegisterService<TService, XnetPxiModuleKind>(service);
            helper.RegisterService<TService, XnetPciModuleKind>(service);
            helper.RegisterService<TService, XnetUsbDeviceKind>(service);
            helper.RegisterService<TService, XnetCSeriesModuleKind>(service);
            helper.RegisterService<TService, IndustrialCanOpenPciModuleKind>(service);
            helper.RegisterService<TService, IndustrialDeviceNetPciModuleKind>(service);
        }
        #endregion
    }
}
