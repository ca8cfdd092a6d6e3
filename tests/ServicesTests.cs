/*
 * Checks the per-item services the plug-in offers on catalog-built content: hardware alias
 * validation and labels, required driver packages, deployment options, simulation and firmware
 * support, and the rules for physical connections between ports. Each test composes its own host
 * and builds items by catalog local name. It then indexes into child connectors and ports by name.
 */
using System.Linq;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using Xunit;

namespace XnetPlugin.Tests
{
    /// <summary>Alias rules and labels, driver packages, deployment, simulation, firmware, physical connections.</summary>
    public class ServicesTests
    {
        [Fact]
        public void XnetDeviceAliasesAreLettersDigitsAndCommas()
        {
            var host = Plugin.Compose();
            var device = host.Build("NIUSB8502");
            foreach (var alias in new[] { "CAN1", "CAN1,CAN2" })
            {
                // A valid alias returns true with an empty message. The following loop shows that
                // a space, an underscore or an empty string returns false with the localized
                // InvalidXnetDeviceName text.
                Assert.True(host.ValidateHardwareAlias(device, alias, out var message), alias);
                Assert.Equal(string.Empty, message);
            }
            foreach (var alias in new[] { "CAN 1", "CAN_1", "" })
            {
                Assert.False(host.ValidateHardwareAlias(device, alias, out var message), alias);
                Assert.Equal(Plugin.Strings.GetString("InvalidXnetDeviceName"), message);
            }
        }

        [Theory]
        [InlineData("NIPXIe8623", false)]
        [InlineData("NI9862", false)]
        [InlineData("NIPCI8531", false)]
        [InlineData("CANHS_TRC8542_TransceiverCable", true)]
        public void AliasServiceCoversXnetDeviceKindsOnly(string item, bool spaceAllowed)
        {
            var host = Plugin.Compose();
            // "CAN 1" fails the letters, digits and commas rule for the first three items, but the
            // transceiver cable accepts it.
            Assert.Equal(spaceAllowed, host.ValidateHardwareAlias(host.Build(item), "CAN 1", out _));
        }

        [Fact]
        public void AliasLabels()
        {
            var host = Plugin.Compose();
            // Ethernet ports get the InterfaceName label, while CAN ports and whole devices keep
            // the default label.
            Assert.Equal(Plugin.Strings.GetString("InterfaceName"), host.GetHardwareAliasLabel(host.Build("NIPXIe8523")["AEPort1"]));
            Assert.Equal(HardwareAliasDisplayService.DefaultLabel, host.GetHardwareAliasLabel(host.Build("NIUSB8502")["CANHSPort"]));
            Assert.Equal(HardwareAliasDisplayService.DefaultLabel, host.GetHardwareAliasLabel(host.Build("NIUSB8502")));
        }

        [Fact]
        public void XnetHardwareAndPortsRequireNiXnet()
        {
            var host = Plugin.Compose();
            foreach (var item in new[] { "NIPCI8512", "NIPXI8512", "NIUSB8502", "NI9862" })
            {
                var packages = host.GetService<RequiredSoftwareService>(host.Build(item)).Packages;
                Assert.All(packages, p => Assert.True(p.PackageName == "ni-xnet" && p.IsRequired
                    && p.DisplayName == Plugin.Strings.GetString("XNETDriverPackageDisplayName")));
                // Each hardware item lists three package entries, one per platform: 19.1.0 on
                // Windows, 20.0.0 on real-time Linux and 21.5.0 on desktop Linux. HasFlag tests
                // each platform bit separately.
                Assert.Equal(new[] { ("19.1.0", true, false, false), ("20.0.0", false, true, false), ("21.5.0", false, false, true) },
                    packages.Select(p => (p.MinimumRequiredVersion, p.SupportedPlatforms.HasFlag(PlatformSupportType.Windows),
                        p.SupportedPlatforms.HasFlag(PlatformSupportType.RealTimeLinux), p.SupportedPlatforms.HasFlag(PlatformSupportType.DesktopLinux))));
            }
            foreach (var connector in new[] { host.Build("NIUSB8502")["CANHSPort"], host.Build("NIPXIe8523")["AEPort1"] })
            {
                // A connector and its child "Port" each get exactly one package entry with minimum
                // 19.1.0, unlike the three entries on hardware items.
                foreach (var content in new[] { connector, connector["Port"] })
                {
                    var package = Assert.Single(host.GetService<RequiredSoftwareService>(content).Packages);
                    Assert.Equal(("ni-xnet", "19.1.0", true), (package.PackageName, package.MinimumRequiredVersion, package.IsRequired));
                }
            }
        }

        [Fact]
        public void DeploymentSimulationAndFirmwareByKind()
        {
            var host = Plugin.Compose();
            var options = host.GetService<DeploymentOptions>(host.Build("CANHS_TRC8542_TransceiverCable"));
            // The transceiver cable's deployment options use no hardware detection and do not
            // track hardware already present. NI9862 gets no deployment options at all.
            Assert.False(options.TrackPreExistingHardware);
            Assert.Equal(HardwareDetection.None, options.HardwareDetection);
            Assert.Null(host.GetService<DeploymentOptions>(host.Build("NI9862")));

            // NI9862 has a simulation service that reports no support, while NIPCI8512 has no such
            // service.
            Assert.False(host.GetService<SimulatedCreationSupportService>(host.Build("NI9862")).SupportsSimulatedCreation);
            Assert.Null(host.GetService<SimulatedCreationSupportService>(host.Build("NIPCI8512")));

            foreach (var item in new[] { "NIPCI8512", "NIPXIe8523", "NI9862" })
            {
                Assert.NotNull(host.GetService<FirmwareSupportService>(host.Build(item)));
            }
            // The firmware service is present for the PCI, PXIe and NI9862 items but absent for
            // the USB device.
            Assert.Null(host.GetService<FirmwareSupportService>(host.Build("NIUSB8502")));
        }

        [Fact]
        public void PortsConnectOnlyToTheirOwnSubD9Kind()
        {
            var host = Plugin.Compose();
            var xnet = host.Build("NIUSB8502")["CANHSPort"]["Port"];
            var otherXnet = host.Build("NI9862")["CANHSPort"]["Port"];
            var industrial = host.Build("NIPCI8531")["CANOpen port"]["Port"];
            var ethernet = host.Build("NIPXIe8523")["AEPort1"]["Port"];
            // Ports of the same kind connect across different devices but not to the industrial
            // CANOpen port, and both directions of that pairing are asserted. An Ethernet port
            // does not connect even to itself.
            Assert.True(host.CanPhysicallyConnect(xnet, otherXnet));
            Assert.False(host.CanPhysicallyConnect(xnet, industrial));
            Assert.True(host.CanPhysicallyConnect(industrial, host.Build("NIPCI8531")["CANOpen port"]["Port"]));
            Assert.False(host.CanPhysicallyConnect(industrial, xnet));
            Assert.False(host.CanPhysicallyConnect(ethernet, ethernet));
        }
    }
}
