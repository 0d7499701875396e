namespace Elnora.RubiksCube.Common.Managers.Settings
{
    /// <summary>
    /// A do-nothing manager used when no real one is set. Puts are discarded, saving does nothing,
    /// and every GetSetting returns default(T) through the base CastTo. Reads still mark their
    /// names valid.
    /// </summary>
    public sealed class EmptySettingsManager : SettingsManager
    {
        /// <summary>
        /// The put setting.
        /// </summary>
        /// <param name="settingName">
        /// The setting name.
        /// </param>
        /// <param name="setting">
        /// The setting.
        /// </param>
        /// <typeparam name="T">
        /// The type of setting
        /// </typeparam>
        public override void PutSetting<T>(string settingName, T setting)
        {
        }

        /// <summary>
        /// The save settings.
        /// </summary>
        public override void SaveSettings()
        {
        }

        /// <summary>
        /// Gets the IsEmpty.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return true;
            }
        }
    }
}
