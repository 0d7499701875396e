using System.Configuration;

namespace Elnora.RubiksCube.Common.Managers.Settings
{
    /// <summary>
    /// Settings manager over the application settings file, as an <see cref="ApplicationSettingsBase"/> holds it.
    /// </summary>
    public sealed class ApplicationSettingsManager : SettingsManager
    {
        /// <summary>
        /// The application settings.
        /// </summary>
        private readonly ApplicationSettingsBase _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettingsManager"/> class.
        /// </summary>
        /// <param name="settings">The application settings.</param>
        public ApplicationSettingsManager(ApplicationSettingsBase settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// The put setting.
        /// </summary>
        /// <param name="settingName">The setting name.</param>
        /// <param name="setting">The setting.</param>
        /// <typeparam name="T">The type of setting</typeparam>
        public override void PutSetting<T>(string settingName, T setting)
        {
            _settings[settingName] = setting;
        }

        /// <summary>
        /// The save settings.
        /// </summary>
        public override void SaveSettings()
        {
            _settings.Save();
        }

        /// <summary>
        /// Reads the setting as T; a missing setting or another type throws, which GetSetting reports.
        /// </summary>
        /// <param name="settingName">The setting name.</param>
        /// <typeparam name="T">The type of setting</typeparam>
        /// <returns>The setting.</returns>
        protected override T CastTo<T>(string settingName)
        {
            return (T)_settings[settingName];
        }
    }
}
