using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemManagement
{
    /// <summary>
    /// Service builder for registering plugin services.
    /// </summary>
    [ProcessServiceBuilder(XnetSystemModelConstants.Namespace)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class XnetSystemManagementServiceBuilder : IProcessServiceBuilder
    {
        /// <inheritdoc/>
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // This one instance, built from the Windows, Linux RT and Linux desktop driver
            // packages, is shared by all four module and device kinds registered below.
            SimpleRequiredSoftwareService requiredSoftwareService = new SimpleRequiredSoftwareService(
                XnetPackageData.WindowsDriverPackage,
                XnetPackageData.LinuxRTDriverPackage,
                XnetPackageData.LinuxDesktopDriverPackage);

            // PCI/PXI/USB
            helper.RegisterService<RequiredSoftwareService, XnetPciModuleKind>(requiredSoftwareService);
            helper.RegisterService<RequiredSoftwareService, XnetPxiModuleKind>(requiredSoftwareService);
            helper.RegisterService<RequiredSoftwareService, XnetUsbDeviceKind>(requiredSoftwareService);
            // The C Series kind also gets a simulated creation service at the end of this method.
            helper.RegisterService<RequiredSoftwareService, XnetCSeriesModuleKind>(requiredSoftwareService);

            // SystemApi Backed Properties
            XnetSystemApiResourceChangeService xnetSystemApiResourceChangeService = new XnetSystemApiResourceChangeService();
            // One change-service instance serves the dongle kind and both connector kinds, so
            // every SystemApi-backed property change on them goes through the same object.
            helper.RegisterSystemApiResourceChangeService<XnetDongleKind>(xnetSystemApiResourceChangeService);
            helper.RegisterSystemApiResourceChangeService<SubD9ConnectorKind>(xnetSystemApiResourceChangeService);
            helper.RegisterSystemApiResourceChangeService<AutomotiveEthernetConnectorKind>(xnetSystemApiResourceChangeService);

            // Dongles deploy without tracking pre-existing hardware and with hardware detection
            // off; in this builder only the dongle kind gets these deployment options.
            helper.RegisterService<DeploymentOptions, XnetDongleKind>(
                new DeploymentOptions(trackPreExistingHardware: false, hardwareDetection: HardwareDetection.None));

            // CSeries modules are now on the target and can be simulated,
            // but the CSeries Emulator was never enabled on LabVIEW and it will not work.
            // Since the drivers don't explicitly disable simulated device creation if the emulator is not enabled,
            // RIO Hardware Configuration will create a device, and then the configuration utility will mark it as not present, and then
            // the external resource service will wipe out the simulated device, telling the user to deploy the editor changes.
            // However, reads will always return zeros for CSeries modules.
            helper.RegisterService<SimulatedCreationSupportService, XnetCSeriesModuleKind>(new UnsupportedSimulatedCreationService());
        }
    }
}
