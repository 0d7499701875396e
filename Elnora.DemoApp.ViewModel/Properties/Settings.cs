/*
 * Typed user-scoped settings over ApplicationSettingsBase. Each property reads and writes the base
 * indexer under its own name, so values load from and save to the user's settings store. The
 * DefaultSettingValue text applies when nothing is stored yet.
 */
using System.Configuration;
using System.Windows;

namespace Elnora.DemoApp.ViewModel.Properties
{
    /// <summary>
    /// The demo's user settings: the Settings page's values and the main window's placement.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so its indexer can be used from several
        /// threads, and Default always hands out that same wrapper.
        /// </summary>
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => DefaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string StringSetting
        {
            // The key is the property name, and the cast holds because the base converts the
            // stored text to the property's declared type.
            get => (string)this[nameof(StringSetting)];
            set => this[nameof(StringSetting)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int IntSetting
        {
            get => (int)this[nameof(IntSetting)];
            set => this[nameof(IntSetting)] = value;
        }

        /// <summary>
        /// With nothing stored, the defaults give an 800 by 600 window at 100, 100.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double Top
        {
            get => (double)this[nameof(Top)];
            set => this[nameof(Top)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public double Left
        {
            get => (double)this[nameof(Left)];
            set => this[nameof(Left)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public double Height
        {
            get => (double)this[nameof(Height)];
            set => this[nameof(Height)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("800")]
        public double Width
        {
            get => (double)this[nameof(Width)];
            set => this[nameof(Width)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public WindowState WindowState
        {
            get => (WindowState)this[nameof(WindowState)];
            set => this[nameof(WindowState)] = value;
        }
    }
}
