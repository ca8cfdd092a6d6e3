/*
 * Declares that the listed hardware, port and connector kinds need the driver package installed.
 * MEF creates a single shared instance, and the system model calls Build once with a helper. Build
 * makes one package requirement, marked required with a minimum version, wraps it in a
 * SimpleRequiredSoftwareService, and registers that same object for eight kinds: four module or
 * device kinds, plus the port and connector kinds for SubD9 and automotive Ethernet.
 */
using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.Xnet.SystemDesign.SystemModel;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    ///     The XnetHardwareDriverServiceBuilder registers the required XNET driver software service for the XNET hardware and connector kinds.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ProcessServiceBuilder("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel")]
    public class XnetHardwareDriverServiceBuilder : IProcessServiceBuilder
    {
        /// <inheritdoc />
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // The package is built once and the resulting service instance is shared by every
            // registration below. Changing the minimum version here therefore changes it for all
            // eight kinds at once.
            var requiredService = new SimpleRequiredSoftwareService(new[]
            {
                HardwareDriverPackageInfo
                    .CreateBuilder("ni-xnet", "NI-XNET")
                    .AsRequired(true)
                    .WithMinimumRequiredVersion("19.1.0")
                    .Build()
            });
            // Each call keys the service by kind type. A kind left out of this list gets no driver
            // requirement from this builder.
            helper.RegisterService<RequiredSoftwareService, XnetPciModuleKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, XnetPxiModuleKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, XnetUsbDeviceKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, XnetCSeriesModuleKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, SubD9PortKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, SubD9ConnectorKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, AutomotiveEthernetPortKind>(requiredService);
            helper.RegisterService<RequiredSoftwareService, AutomotiveEthernetConnectorKind>(requiredService);
        }
    }
}
