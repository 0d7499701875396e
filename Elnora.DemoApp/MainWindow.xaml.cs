/*
 * Builds one window service linked to this window and shares it with the main view model and the
 * three tabs' view models. The main view model also gets a settings manager over the demo's user
 * settings, and its SaveSettings command runs when the window closes.
 */
using System.Windows;
using Elnora.DemoApp.ViewModel;
using Elnora.DemoApp.ViewModel.Properties;
using Elnora.RubiksCube.Common.Managers.Settings;
using Elnora.RubiksCube.Common.Service.Linked;
using Elnora.RubiksCube.Common.ViewModel;

namespace Elnora.DemoApp
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Runs first so the named tabs exist before their DataContext is set.
            InitializeComponent();

            var windowService = new LinkedWindowService { LinkedWindow = this };
            var mainViewModel = new MainViewModel
            {
                WindowService = windowService,
                SettingsManager = new ApplicationSettingsManager(Settings.Default)
            };
            DataContext = mainViewModel;
            // The placement bound to the view model is kept when the window closes.
            Closed += (sender, e) => mainViewModel["SaveSettings"].Execute(null);

            SerializationTab.DataContext = new SerializationViewModel { WindowService = windowService };
            SettingsTab.DataContext = new SettingsViewModel { WindowService = windowService };
            SimpleValidationTab.DataContext = new SimpleValidationViewModel { WindowService = windowService };
        }
    }
}
