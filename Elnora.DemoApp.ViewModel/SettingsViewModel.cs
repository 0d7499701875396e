/*
 * Holds a string setting and an integer setting persisted through SettingsManager. The constructor
 * loads them at once, so a new instance already shows the stored values. Saving writes both values
 * before the base save runs, while loading lets the base load run first and then reads the values
 * back.
 */
using System.Linq.Expressions;
using Elnora.DemoApp.ViewModel.BasicViewModel;

namespace Elnora.DemoApp.ViewModel
{
    public sealed class SettingsViewModel : ChildsHolderViewModel
    {
        private int _intSetting;
        private string _stringSetting = string.Empty;

        public SettingsViewModel()
        {
            LoadSettings();
        }

        protected override void SaveSettings()
        {
            SettingsManager.PutStringSetting(() => StringSetting, StringSetting);
            SettingsManager.PutInt32Setting(() => IntSetting, IntSetting);
            base.SaveSettings();
        }

        public override void LoadSettings()
        {
            base.LoadSettings();
            StringSetting = SettingsManager.GetStringSetting(() => StringSetting);
            IntSetting = SettingsManager.GetInt32Setting(() => IntSetting);
        }

        public string StringSetting
        {
            get
            {
                return _stringSetting;
            }
            set
            {
                _stringSetting = value;
                // Notification is raised on every set, even when the value is unchanged, including
                // the sets made by LoadSettings.
                OnPropertyChanged(() => StringSetting);
            }
        }

        public int IntSetting
        {
            get
            {
                return _intSetting;
            }
            set
            {
                _intSetting = value;
                OnPropertyChanged(() => IntSetting);
            }
        }

        protected override string DescriptionFile => "SettingsDescription.txt";
    }
}
