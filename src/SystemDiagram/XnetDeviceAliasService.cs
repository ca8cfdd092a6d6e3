using System.Text.RegularExpressions;

using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Represents a service class that performs various actions regarding how aliases for xnet device models are created and validated
    /// </summary>
    internal class XnetDeviceAliasService : HardwareAliasService
    {
        #region Class Fields

        /// <summary>
        /// Allows only ASCII letters, digits and commas, and the + rejects an empty alias. For
        /// example, "Dev1" passes, while "Dev 1" and "Dev_1" fail.
        /// </summary>
        private readonly Regex _validNameRegex = new Regex("^[A-Za-z0-9,]+$");

        #endregion

        /// <summary>
        /// Validates an xnet hardware alias
        /// </summary>
        /// <param name="hardwareAlias">the hardware alias to validate</param>
        /// <param name="content">the system model content</param>
        /// <param name="message">the error message returned</param>
        /// <returns>true is the string is valid; false otherwise</returns>
        public override bool ValidateHardwareAlias(string hardwareAlias, ISystemModelContent content, out string message)
        {
            // The character rule runs first, so the base class checks only see aliases that
            // already passed it.
            if (!_validNameRegex.IsMatch(hardwareAlias))
            {
                message = LocalizedStrings.InvalidXnetDeviceName;
                return false;
            }
            return base.ValidateHardwareAlias(hardwareAlias, content, out message);
        }
    }
}
