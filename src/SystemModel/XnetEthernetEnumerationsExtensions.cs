using System;
using NationalInstruments.Xnet.SystemDesign.Resources;

namespace NationalInstruments.Xnet.SystemDesign.SystemModel
{
    /// <summary>
    /// Each method maps known values to LocalizedStrings and falls back to ToString for anything
    /// else. A new or out-of-range value therefore shows unlocalized text instead of throwing. For
    /// example, (EthernetPortMode)99 yields "99".
    /// </summary>
    public static class XnetEthernetEnumerationsExtensions
    {
        /// <summary>
        /// Converts an instance of the <see cref="EthernetPortMode"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="mode">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetPortMode mode)
        {
            // A mode added to EthernetPortMode needs its own case here, or it is shown by its enum
            // name.
            switch (mode)
            {
                case EthernetPortMode.Direct:
                    return LocalizedStrings.Direct;

                case EthernetPortMode.Tap:
                    return LocalizedStrings.Tap;

                default:
                    return mode.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetPhyState"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="state">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetPhyState state)
        {
            // A new PHY state without a case is shown by its enum name, not by a localized string.
            switch (state)
            {
                case EthernetPhyState.Slave:
                    return LocalizedStrings.Slave;

                case EthernetPhyState.Master:
                    return LocalizedStrings.Master;

                default:
                    return state.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetLinkSpeed"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="linkSpeed">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetLinkSpeed linkSpeed)
        {
            switch (linkSpeed)
            {
                // LinkDown is a member of the speed enum, so a disconnected port still gets a
                // localized label.
                case EthernetLinkSpeed.LinkDown:
                    return LocalizedStrings.LinkDown;

                // The megabit speeds are displayed through the OneHundredBaseT and
                // OneThousandBaseT strings rather than by their enum names.
                case EthernetLinkSpeed.OneHundredMegabitsPerSecond:
                    return LocalizedStrings.OneHundredBaseT;

                case EthernetLinkSpeed.OneThousandMegabitsPerSecond:
                    return LocalizedStrings.OneThousandBaseT;

                default:
                    return linkSpeed.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetInterruptModerationType"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="interruptModeration">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetInterruptModerationType interruptModeration)
        {
            // Each of the four moderation levels has its own string. A level added to the enum
            // needs a case here to be localized.
            switch (interruptModeration)
            {
                case EthernetInterruptModerationType.Off:
                    return LocalizedStrings.InterruptModerationOff;

                case EthernetInterruptModerationType.Low:
                    return LocalizedStrings.InterruptModerationLow;

                case EthernetInterruptModerationType.Medium:
                    return LocalizedStrings.InterruptModerationMedium;

                case EthernetInterruptModerationType.High:
                    return LocalizedStrings.InterruptModerationHigh;

                default:
                    return interruptModeration.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetPhyPowerMode"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="powerMode">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetPhyPowerMode powerMode)
        {
            // Only Normal and Sleep are localized. Any other power mode falls back to its enum
            // name.
            switch (powerMode)
            {
                case EthernetPhyPowerMode.Normal:
                    return LocalizedStrings.PhyPowerModeNormal;

                case EthernetPhyPowerMode.Sleep:
                    return LocalizedStrings.PhyPowerModeSleep;

                default:
                    return powerMode.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetJumboFrameState"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="state">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetJumboFrameState state)
        {
            switch (state)
            {
                // Only the disabled and 9018-byte settings have localized labels. Any other frame
                // setting is shown by its enum name.
                case EthernetJumboFrameState.Disabled:
                    return LocalizedStrings.JumboFramesDisabled;

                case EthernetJumboFrameState.Bytes9018:
                    return LocalizedStrings.JumboFrames9018Bytes;

                default:
                    return state.ToString();
            }
        }

        /// <summary>
        /// Converts an instance of the <see cref="EthernetSleepCapability"/> enumeration
        /// into its localized string form.
        /// </summary>
        /// <param name="capability">The instance to convert.</param>
        /// <returns>The localized form of the enum instance.</returns>
        public static String ToLocalizedString(this EthernetSleepCapability capability)
        {
            // This enum backs both the live SleepCapability and the persisted
            // SleepCapabilityConfigured symbols, so one label set serves both.
            switch (capability)
            {
                case EthernetSleepCapability.Disabled:
                    return LocalizedStrings.SleepCapabilityDisabled;

                case EthernetSleepCapability.Enabled:
                    return LocalizedStrings.SleepCapabilityEnabled;

                default:
                    return capability.ToString();
            }
        }
    }
}
