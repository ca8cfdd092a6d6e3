namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// Constants of the XNET plugin SystemModel.
    /// </summary>
    public static class XnetSystemModelConstants
    {
        /// <summary>
        /// The XNET plugin SystemModel namespace.
        /// </summary>
        public const string Namespace = XnetSystemModelNamespaceSchema.ParsableNamespaceName;
    }
}
