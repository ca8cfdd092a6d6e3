// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.SystemDiagram.Design
{
    /// <summary>The host's palette category of desktop vehicle communication buses.</summary>
    [WithPaletteDisplayInfoMetadata(typeof(DesktopVehicleCommunicationBusesPaletteCategory), "Desktop Vehicle Communication Buses")]
    public class DesktopVehicleCommunicationBusesPaletteCategory
    {
    }

    /// <summary>The host's palette category of PXI vehicle communication buses.</summary>
    [WithPaletteDisplayInfoMetadata(typeof(PxiVehicleCommunicationBusesPaletteCategory), "PXI Vehicle Communication Buses")]
    public class PxiVehicleCommunicationBusesPaletteCategory
    {
    }

    /// <summary>The host's palette category of C Series vehicle communication buses.</summary>
    [WithPaletteDisplayInfoMetadata(typeof(CSeriesVehicleCommunicationBusesPaletteCategory), "C Series Vehicle Communication Buses")]
    public class CSeriesVehicleCommunicationBusesPaletteCategory
    {
    }

    /// <summary>Shows a command as static text in the configuration pane.</summary>
    public static class StaticTextFactory
    {
        /// <summary>Static text in the configuration pane.</summary>
        public static ICommandVisualFactory ForConfigurationPane { get; } = new NamedVisualFactory("StaticText");
    }

    /// <summary>Shows a command as a combo box in the configuration pane.</summary>
    public static class ChoiceComboBoxFactory
    {
        /// <summary>A combo box in the configuration pane.</summary>
        public static ICommandVisualFactory ForConfigurationPane { get; } = new NamedVisualFactory("ChoiceComboBox");
    }

    /// <summary>Builds the configuration pane for content of a kind.</summary>
    public abstract class CommandContentService
    {
        /// <summary>Creates the service.</summary>
        protected CommandContentService()
        {
        }

        /// <summary>Puts the content's commands into the pane.</summary>
        public void CreateConfigurationPaneCommandContent(ICommandPresentationContext context, ISystemModelContent content)
            => CreateConfigurationPaneCommandContentCore(context, content);

        /// <summary>Puts the content's commands into the pane.</summary>
        protected virtual void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
        }
    }

    /// <summary>The label shown for the hardware alias of content.</summary>
    public class HardwareAliasDisplayService
    {
        /// <summary>The host's label of a hardware alias.</summary>
        public const string DefaultLabel = "Hardware Alias";

        /// <summary>The label for the content's alias.</summary>
        public string GetHardwareAliasLabel(ISystemModelContent content) => GetHardwareAliasLabelCore(content);

        /// <summary>The label for the content's alias.</summary>
        protected virtual string GetHardwareAliasLabelCore(ISystemModelContent content) => DefaultLabel;
    }
}

namespace NationalInstruments.SystemDiagram.SourceModel
{
    /// <summary>Exports a palette category class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportPaletteCategoryAttribute : Attribute
    {
        /// <summary>Exports the category class.</summary>
        public ExportPaletteCategoryAttribute(Type categoryType) => CategoryType = categoryType;

        /// <summary>The category class.</summary>
        public Type CategoryType { get; }
    }

    /// <summary>A palette category.</summary>
    public interface IPaletteCategoryExport
    {
    }

    /// <summary>The category of items kept out of the palette.</summary>
    public class NotInPaletteCategory
    {
    }

    /// <summary>How an item or category shows in the palette.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WithPaletteDisplayInfoMetadataAttribute : Attribute
    {
        /// <summary>Gives the target and the resource key of its display name.</summary>
        public WithPaletteDisplayInfoMetadataAttribute(Type targetType, string displayNameKey)
        {
            TargetType = targetType;
            DisplayNameKey = displayNameKey;
        }

        /// <summary>The item or category class.</summary>
        public Type TargetType { get; }

        /// <summary>The resource key of the display name.</summary>
        public string DisplayNameKey { get; }

        /// <summary>The parent category.</summary>
        public Type ParentCategory { get; set; }

        /// <summary>The parent categories.</summary>
        public Type[] ParentCategories { get; set; }

        /// <summary>The order among siblings.</summary>
        public double Weight { get; set; }

        /// <summary>The small icon.</summary>
        public string SmallIconPath { get; set; }

        /// <summary>The palette icon.</summary>
        public string PaletteIconPath { get; set; }
    }

    /// <summary>The icons of an item on the diagram.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithDiagramIconsMetadataAttribute : Attribute
    {
        /// <summary>Search icon.</summary>
        public string SearchIconPath { get; set; }

        /// <summary>Parts view icon.</summary>
        public string PartsViewIconPath { get; set; }

        /// <summary>Icon view icon.</summary>
        public string IconViewIconPath { get; set; }
    }

    /// <summary>The example an item opens.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithExampleIdentifierMetadataAttribute : Attribute
    {
        /// <summary>Gives the example id.</summary>
        public WithExampleIdentifierMetadataAttribute(string exampleId) => ExampleId = exampleId;

        /// <summary>The example id.</summary>
        public string ExampleId { get; }
    }

    /// <summary>Validates hardware aliases.</summary>
    public class HardwareAliasService
    {
        /// <summary>Whether the alias is valid for the content; any alias passes here.</summary>
        public virtual bool ValidateHardwareAlias(string hardwareAlias, ISystemModelContent content, out string message)
        {
            message = string.Empty;
            return true;
        }
    }
}

namespace NationalInstruments.MetaDiagram.SourceModel
{
    /// <summary>The context help of an item.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithContextHelpMetadataAttribute : Attribute
    {
        /// <summary>Gives the help id and its category.</summary>
        public WithContextHelpMetadataAttribute(string helpId, string helpCategory)
        {
            HelpId = helpId;
            HelpCategory = helpCategory;
        }

        /// <summary>The help id.</summary>
        public string HelpId { get; }

        /// <summary>The help category.</summary>
        public string HelpCategory { get; }
    }
}

namespace NationalInstruments.MetaDiagram.Design
{
    /// <summary>Tells the host hardware of a kind has firmware it tracks.</summary>
    public class FirmwareSupportService
    {
        /// <summary>Creates the service.</summary>
        public FirmwareSupportService(object firmwareUpdater, bool supportsFirmwareUpdate, bool requiresReboot, bool supportsSelfUpdate)
        {
            FirmwareUpdater = firmwareUpdater;
            SupportsFirmwareUpdate = supportsFirmwareUpdate;
            RequiresReboot = requiresReboot;
            SupportsSelfUpdate = supportsSelfUpdate;
        }

        /// <summary>What updates the firmware, if anything.</summary>
        public object FirmwareUpdater { get; }

        /// <summary>First flag given.</summary>
        public bool SupportsFirmwareUpdate { get; }

        /// <summary>Second flag given.</summary>
        public bool RequiresReboot { get; }

        /// <summary>Third flag given.</summary>
        public bool SupportsSelfUpdate { get; }
    }
}
