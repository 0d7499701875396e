using System;
using System.Collections.ObjectModel;
using System.IO;
using Elnora.DemoApp.Model;
using Elnora.RubiksCube.Common.Managers.Settings;
using Elnora.RubiksCube.Common.ViewModel;

namespace Elnora.DemoApp.ViewModel.BasicViewModel
{
    /// <summary>
    /// Base of the demo's pages: holds the page's data objects and its description.
    /// </summary>
    public abstract class ChildsHolderViewModel : ViewModelTop
    {
        protected ChildsHolderViewModel()
        {
            // The demo's settings store is set before the subclass constructor runs, so its
            // LoadSettings reads stored values.
            SettingsManager = new ApplicationSettingsManager(Properties.Settings.Default);
            RegisterValidationRules();
        }

        public ObservableCollection<SimpleDataObject> DataObjects { get; } = new ObservableCollection<SimpleDataObject>();

        /// <summary>
        /// The name of the page's description file in the program's folder.
        /// </summary>
        protected abstract string DescriptionFile { get; }

        public string Description => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DescriptionFile));

        protected virtual void RegisterValidationRules()
        {
        }
    }
}
