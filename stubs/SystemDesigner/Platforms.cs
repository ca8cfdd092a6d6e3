// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.SystemModel.Compatibility;

namespace NationalInstruments.Desktop.SystemModel
{
    /// <summary>Kind of desktop (PCI, PCIe) modules.</summary>
    public class DesktopModuleKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("DesktopModule", "http://www.ni.com/Desktop/SystemModel");
    }

    /// <summary>A module plugs into a desktop PCI or PCIe slot.</summary>
    public class DesktopSlotConnectorInfo : SlotConnectorInfo
    {
    }
}

namespace NationalInstruments.Pxi.SystemModel
{
    /// <summary>Kind of PXI modules.</summary>
    public class PxiModuleKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("PxiModule", "http://www.ni.com/Pxi/SystemModel");
    }

    /// <summary>The PXI hybrid slot connector (PXI-1 modules).</summary>
    public class PxiHybridConnectorCatalogItem
    {
    }

    /// <summary>The PXI Express peripheral slot connector.</summary>
    public class PxiePeripheralConnectorCatalogItem
    {
    }

    /// <summary>Builds PXI modules.</summary>
    public static class PxiCatalogItemBuilderExtensions
    {
        /// <summary>Creates the root of a PXI-1 module.</summary>
        public static IProcess BuildPxi1Module(this ICatalogItemBuilder builder, KindName kindName, string displayName, string name)
            => builder.GetHighLevelHelper<IModuleHighLevelHelper>().CreateRoot(kindName, displayName, name);

        /// <summary>Creates the root of a PXI Express module.</summary>
        public static IProcess BuildPxieModule(this ICatalogItemBuilder builder, KindName kindName, string displayName, string name)
            => builder.GetHighLevelHelper<IModuleHighLevelHelper>().CreateRoot(kindName, displayName, name);
    }
}

namespace NationalInstruments.DAQmx.SystemDesign.SystemModel
{
    /// <summary>Kind of C Series modules.</summary>
    public class CompactDAQModuleKind : Kind
    {
        /// <summary>The kind's name.</summary>
        public new static readonly KindName Name = KindName.Get("CompactDAQModule", "http://www.ni.com/DAQmx/SystemModel");
    }

    /// <summary>A module plugs into a C Series slot.</summary>
    public class CSeriesSlotConnectorInfo : SlotConnectorInfo
    {
    }

    /// <summary>The C Series slot connector.</summary>
    public class CompactDaqConnectorCatalogItem
    {
    }
}
