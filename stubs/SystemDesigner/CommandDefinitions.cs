// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemDiagram.Design.CommandDefinitions
{
    /// <summary>Reads the hardware identifier from a catalog item's metadata.</summary>
    public class HardwareIdentifierMetadata
    {
        private HardwareIdentifierMetadata(HardwareIdentifier identifier) => HardwareIdentifier = identifier;

        /// <summary>The identifier.</summary>
        public HardwareIdentifier HardwareIdentifier { get; }

        /// <summary>Gets the hardware identifier metadata, or null where the item has none.</summary>
        public static HardwareIdentifierMetadata GetFrom(IElementMetadata metadata)
        {
            var attribute = metadata?.Get<WithHardwareIdentifierMetadataAttribute>();
            return attribute == null ? null : new HardwareIdentifierMetadata(attribute.HardwareIdentifier);
        }
    }
}
