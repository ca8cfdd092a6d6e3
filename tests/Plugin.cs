using System.Reflection;
using System.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDesigner;

namespace XnetPlugin.Tests
{
    /// <summary>The plug-in, composed in a host the way SystemDesigner starts it.</summary>
    internal static class Plugin
    {
        public static readonly Assembly Assembly = Assembly.Load("NationalInstruments.Xnet.SystemDesign.Plugin");

        public static readonly ResourceManager Strings =
            new ResourceManager("NationalInstruments.Xnet.SystemDesign.Resources.LocalizedStrings", Assembly);

        /// <summary>A new host with the plug-in composed and its builders run.</summary>
        public static SystemDesignerHost Compose() => new SystemDesignerHost(Assembly);

        /// <summary>Builds the catalog item with the given local name.</summary>
        public static ModelContent Build(this SystemDesignerHost host, string localName) => host.BuildCatalogItem(host.FindCatalogItemName(localName));
    }
}
