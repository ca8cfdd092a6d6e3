// Stand-in for the host framework, written from the XNET plug-in's calls: not the real SystemDesigner.
using System;

namespace Foundation
{
    /// <summary>Marks a type whose members must be kept by a linker.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        /// <summary>Whether all members are kept.</summary>
        public bool AllMembers { get; set; }
    }
}

namespace System.Windows.Media
{
    /// <summary>Placeholder for WPF's ImageSource: WPF does not run here.</summary>
    public class ImageSource
    {
        /// <summary>Name of the embedded resource the image came from.</summary>
        public string ResourceName { get; init; }
    }
}
