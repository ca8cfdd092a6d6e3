/*
 * Registers catalog entries for CAN, LIN, FlexRay and other port modules, and gives display
 * strings for two port-transceiver enums. Each catalog item's Build method uses the builder it is
 * given to make a root process for the module, adds diagnostic support to that root, and then
 * attaches its ports. Ports are attached either as exportable connectors made from a port catalog
 * item, or as numbered accessory slots. The root must exist before any later step, because every
 * later call takes it as an argument. The items share no state beyond the builder passed into each
 * call.
 */
using System.Xml.Linq;
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    #region PCI Module

    #region NI-PCI-8517

    /// <summary>
    /// Catalog item for NI-PCI-8517.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI8517_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29631)]
    public class NIPCI8517_2CatalogItem : ICatalogItemExport<XnetPciModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPCI8517_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            //Model Root Process
            var moduleHighLevelHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            // The first argument is the kind's name, matching the XnetPciModuleKind in the
            // interface, and the last string repeats the local part of this class's Name. Keep
            // both in step when copying this item for another module, so the model and its XML
            // element agree.
            var moduleRootProcess = moduleHighLevelHelper.CreateRoot(XnetPciModuleKind.Name, LocalizedStrings.NIPCI8517_2, "NIPCI8517_2");
            // Every item in this file passes false here except the NI-PXIe-8521 item, which passes
            // true.
            builder.AddDiagnosticSupport(moduleRootProcess, false);

            // Unlike the PXI and PXIe items, this class has no WithModuleMetadata attribute, so it
            // adds its own desktop slot connector to the root. That connector is what lets the
            // module sit in a desktop slot.
            moduleHighLevelHelper.AddModuleConnector(moduleRootProcess,
                new DesktopSlotConnectorInfo());

            //Ports
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // CreateInstance only makes a connector from the port catalog item, with a localized
            // display name and a fixed identifier string. The port is handed to the root by the
            // AddExportableConnectors call at the end of Build.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.FlexRayPort1, "FlexRayPort1");
            // Two FlexRay ports, the same pair the NI-PXI-8517 item creates.
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.FlexRayPort2, "FlexRayPort2");

            // Ports are passed in creation order, and only ports listed here reach the root.
            builder.AddExportableConnectors(moduleRootProcess,
                port1,
                port2
            );
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// Maps two transceiver enums to user-facing text taken from LocalizedStrings. Unlisted values
    /// are handled differently by each method, so check the default branch when adding enum
    /// members.
    /// </summary>
    public static class XnetPortEnumerationExtensions
    {
        /// <summary>
        /// Three named transceiver types get localized text; any other value falls through to the
        /// default branch.
        /// </summary>
        public static string ToLocalizedString(this PortTransceiverType type)
        {
            switch (type)
            {
                case PortTransceiverType.HighSpeed:
                    return LocalizedStrings.TransceiverHighSpeed;

                case PortTransceiverType.LowSpeed:
                    return LocalizedStrings.TransceiverLowSpeed;

                case PortTransceiverType.SoftwareSelectable:
                    return LocalizedStrings.TransceiverSoftwareSelectable;

                default:
                    // Falls back to the enum's own name, which is not localized; an undefined
                    // numeric value prints as its number. For example, a new member named Dual
                    // would show as "Dual" until a case is added.
                    return type.ToString();
            }
        }

        /// <summary>
        /// Five cable types get their own localized text. Any other value, including an undefined
        /// cast, gets the single unknown-cable string rather than the enum name.
        /// </summary>
        public static string ToLocalizedString(this PortTransceiverCableType type)
        {
            switch (type)
            {
                case PortTransceiverCableType.LowSpeedCAN:
                    return LocalizedStrings.TransceiverCableLowSpeedCAN;

                case PortTransceiverCableType.HighSpeedCAN:
                    return LocalizedStrings.TransceiverCableHighSpeedCAN;

                case PortTransceiverCableType.SoftwareSelectableCAN:
                    return LocalizedStrings.TransceiverCableSoftwareSelectableCAN;

                case PortTransceiverCableType.LIN:
                    return LocalizedStrings.TransceiverCableLIN;

                case PortTransceiverCableType.Unplugged:
                    return LocalizedStrings.TransceiverCableUnplugged;

                default:
                    // Unlike the transceiver-type method, nothing here reveals the raw value, so a
                    // new cable member reads as unknown until it gets a case.
                    return LocalizedStrings.TransceiverCableUnknown;
            }
        }
    }

    #region PXIe Module

    #region NI-PXIe-8510

    /// <summary>
    /// Catalog item for NI-PXIe-8510-6.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8510_6CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 30799)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    public class NIPXIe8510_6CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXIe8510_6");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            //Create process instance
            var moduleHighLevelHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            // PXIe items build their root through BuildPxieModule rather than CreateRoot, and
            // their WithModuleMetadata attribute names the PXIe peripheral connector. The name
            // string again repeats the local part of Name.
            var moduleRootProcess = builder.BuildPxieModule(XnetPxiModuleKind.Name, LocalizedStrings.NIPXIe8510_6, "NIPXIe8510_6");
            // The root is set up before any slots are added, because each slot call needs it.
            builder.AddDiagnosticSupport(moduleRootProcess, false);

            //Add legacy accesories connectors
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port1", 1, new[] { "XNET Transceiver Cable" }, "Port1");
            // Each slot call passes a name, a number equal to that name's suffix, the one
            // accessory type it accepts, and the name again. This item makes six slots, numbered 1
            // to 6.
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port2", 2, new[] { "XNET Transceiver Cable" }, "Port2");
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port3", 3, new[] { "XNET Transceiver Cable" }, "Port3");
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port4", 4, new[] { "XNET Transceiver Cable" }, "Port4");
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port5", 5, new[] { "XNET Transceiver Cable" }, "Port5");
            // No exportable connectors are added, so the ports of this module exist only as these
            // accessory slots.
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port6", 6, new[] { "XNET Transceiver Cable" }, "Port6");
        }
    }
    #endregion
    #region NI-PXIe-8510

    /// <summary>
    /// Catalog item for NI-PXIe-8510-2.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8510_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 30800)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    public class NIPXIe8510_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXIe8510_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            //Create process instance
            var moduleHighLevelHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            // Same construction as the six-port NI-PXIe-8510 item, with its own display string and
            // identifier.
            var moduleRootProcess = builder.BuildPxieModule(XnetPxiModuleKind.Name, LocalizedStrings.NIPXIe8510_2, "NIPXIe8510_2");
            builder.AddDiagnosticSupport(moduleRootProcess, false);

            //Add legacy accesories connectors
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port1", 1, new[] { "XNET Transceiver Cable" }, "Port1");
            // Only two slots here, numbered 1 and 2; the number and both name strings must change
            // together.
            moduleHighLevelHelper.AddAccessorySlot(moduleRootProcess, "Port2", 2, new[] { "XNET Transceiver Cable" }, "Port2");
        }
    }
    #endregion
    #endregion

    #region PXI HS Module

    #region NI-PXI-8511

    /// <summary>
    /// Catalog item for NI-PXI-8511.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8511CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29608)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8511CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8511");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8511, "NIPXI8511");
            // PXI items build their root through BuildPxi1Module, paired by attribute with the PXI
            // hybrid connector.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Sets SupportsTransceiverType on the root. In this file only the 8511, 8512 and 8513
            // items and their two-port forms set this flag; the 8516, 8517, 8510, 8521 and PCI
            // items leave it unset.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var port1 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANLSPort, "CANLSPort");
            // Single-port module, so one connector is exported.
            builder.AddExportableConnectors(moduleRoot, port1);
        }
    }
    #endregion

    #region NI-PXI-8511-2

    /// <summary>
    /// Catalog item for NI-PXI-8511-2.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8511_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29609)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8511_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8511_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8511_2, "NIPXI8511_2");
            // Diagnostic setup matches the one-port NI-PXI-8511 item.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Same transceiver flag as the one-port item; both variants must keep it.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Port identifiers carry numbered suffixes here, while the one-port item uses an
            // unnumbered identifier.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANLSPort1, "CANLSPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANLSPort2, "CANLSPort2");

            // Both ports are exported together in one call.
            builder.AddExportableConnectors(moduleRoot,
               port1,
               port2
           );
        }
    }
    #endregion

    #region NI-PXI-8512

    /// <summary>
    /// Catalog item for NI-PXI-8512.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8512CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29610)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8512CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8512");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8512, "NIPXI8512");
            // Same root setup as the low-speed items above, with this module's strings.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Keeps the transceiver flag consistent with the other CAN PXI items.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var port1 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANHSPort, "CANHSPort");
            // One high-speed CAN port exported.
            builder.AddExportableConnectors(moduleRoot, port1);
        }
    }
    #endregion

    #region NI-PXI-8512-2

    /// <summary>
    /// Catalog item for NI-PXI-8512-2.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8512_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29611)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8512_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8512_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8512_2, "NIPXI8512_2");
            // Diagnostic setup matches the one-port NI-PXI-8512 item.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Transceiver flag set, as on the one-port form.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // First of two numbered high-speed CAN ports.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANHSPort1, "CANHSPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANHSPort2, "CANHSPort2");

            // Exports both numbered ports on the root.
            builder.AddExportableConnectors(moduleRoot,
               port1,
               port2
           );
        }
    }
    #endregion

    #region NI-PXI-8513

    /// <summary>
    /// Catalog item for NI-PXI-8513.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8513CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29612)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8513CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8513");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8513, "NIPXI8513");
            // Same root setup pattern as the other single-port CAN items.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Transceiver flag set, matching the other 8511 and 8512 items.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var port1 = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANXSPort, "CANXSPort");
            // One port exported for this single-port module.
            builder.AddExportableConnectors(moduleRoot, port1);
        }
    }
    #endregion

    #region NI-PXI-8513-2

    /// <summary>
    /// Catalog item for NI-PXI-8513-2.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8513_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29613)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8513_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8513_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8513_2, "NIPXI8513_2");
            // Diagnostic setup matches the one-port NI-PXI-8513 item.
            builder.AddDiagnosticSupport(moduleRoot, false);
            // Flag set, as on the one-port form.
            builder.SetValue(moduleRoot, XnetSymbols.SupportsTransceiverType, true);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Numbered identifiers distinguish the two ports of this variant.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANXSPort1, "CANXSPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.CANXSPort2, "CANXSPort2");

            // Both ports are attached in one call.
            builder.AddExportableConnectors(moduleRoot,
               port1,
               port2
           );
        }
    }
    #endregion

    #region NI-PXI-8516

    /// <summary>
    /// Catalog item for NI-PXI-8516.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8516_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29615)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8516_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8516_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8516_2, "NIPXI8516_2");
            // No SupportsTransceiverType value is set for this LIN item, unlike the CAN PXI items.
            builder.AddDiagnosticSupport(moduleRoot, false);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Two LIN ports, built from the same port catalog item as the CAN and FlexRay ports.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.LINPort1, "LINPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.LINPort2, "LINPort2");

            // Exports both LIN ports on the root.
            builder.AddExportableConnectors(moduleRoot,
               port1,
               port2
           );
        }
    }
    #endregion

    #region NI-PXI-8517

    /// <summary>
    /// Catalog item for NI-PXI-8517.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI8517_2CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 29617)]
    [WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0)]
    public class NIPXI8517_2CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXI8517_2");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxi1Module(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXI8517_2, "NIPXI8517_2");
            // The transceiver flag is not set on this FlexRay item.
            builder.AddDiagnosticSupport(moduleRoot, false);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Same FlexRay port pair as the PCI 8517 item, attached to a PXI root instead.
            var port1 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.FlexRayPort1, "FlexRayPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(XnetPortCatalogItem.Name,
                LocalizedStrings.FlexRayPort2, "FlexRayPort2");

            // Both FlexRay ports exported together.
            builder.AddExportableConnectors(moduleRoot,
               port1,
               port2
           );
        }
    }
    #endregion

    #region NI-PXIe-8521

    /// <summary>
    /// Catalog item for NI-PXIe-8521.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe8521CatalogItem))]
    [WithHardwareIdentifierMetadata(1, 4243, 31261)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    public class NIPXIe8521CatalogItem : ICatalogItemExport<XnetPxiModuleKind>
    {
        /// <summary>
        /// XML element name for the model.
        /// </summary>
        public static readonly XName Name = XNamespace.Get("http://www.ni.com/XNET.SystemDesigner.Plugin/SystemModel").GetName("NIPXIe8521");

        /// <summary>
        /// Build catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Create Process.
            var moduleRoot = builder.BuildPxieModule(XnetPxiModuleKind.Name,
                LocalizedStrings.NIPXIe8521, "NIPXIe8521");
            // This is the only item in the file that passes true for the diagnostic-support
            // argument.
            builder.AddDiagnosticSupport(moduleRoot, true);

            // Export Ports.
            var connectorHighLevelHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // Ports here come from AEPortCatalogItem rather than XnetPortCatalogItem, so they are
            // a different connector type from every other module's ports in this file.
            var port1 = connectorHighLevelHelper.CreateInstance(AEPortCatalogItem.Name,
                LocalizedStrings.AEPort1, "AEPort1");
            var port2 = connectorHighLevelHelper.CreateInstance(AEPortCatalogItem.Name,
                LocalizedStrings.AEPort2, "AEPort2");
            var port3 = connectorHighLevelHelper.CreateInstance(AEPortCatalogItem.Name,
                LocalizedStrings.AEPort3, "AEPort3");
            var port4 = connectorHighLevelHelper.CreateInstance(AEPortCatalogItem.Name,
                LocalizedStrings.AEPort4, "AEPort4");

            // Four ports, passed in numeric order, which is the most any item in this file exports
            // as connectors.
            builder.AddExportableConnectors(moduleRoot,
                port1,
                port2,
                port3,
                port4
           );
        }
    }
    #endregion
    #endregion
}
