/*
 * Tests the demo application's serialization, settings and simple-validation pages by driving each
 * page's commands by name and reading its errors through IDataErrorInfo. A recording window
 * service stands in for dialogs, so a test can check that nothing was shown. Each test gets its
 * own temporary folder for data files, and the settings test writes to the real user settings and
 * then puts back the values it found.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Elnora.DemoApp.Model;
using Elnora.DemoApp.ViewModel;
using Elnora.DemoApp.ViewModel.Properties;
using Xunit;

namespace Elnora.Tests
{
    public sealed class DemoPageTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own unique folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly RecordingWindowService _windowService = new RecordingWindowService();

        public DemoPageTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes objects.bin and anything else a test
            // wrote there.
            Directory.Delete(_folder, true);
        }

        private SerializationViewModel NewSerializationPage(params string[] names)
        {
            // The file name points into the temporary folder, so saving never touches the working
            // directory.
            var page = new SerializationViewModel { WindowService = _windowService, FileName = Path.Combine(_folder, "objects.bin") };
            foreach (var name in names)
                page.DataObjects.Add(new SimpleDataObject { Name = name });
            return page;
        }

        [Fact]
        public void SerializationPageSavesAndLoads()
        {
            var page = NewSerializationPage("first", "second");
            page["SaveDataObjects"].Execute(null);
            Assert.True(File.Exists(page.FileName));

            // Changing the list after saving lets the load show that it replaces the contents: the
            // result is "first","second", not "second","third".
            page.DataObjects.RemoveAt(0);
            page.DataObjects.Add(new SimpleDataObject { Name = "third" });
            Assert.True(page["LoadDataObjects"].CanExecute(null));
            page["LoadDataObjects"].Execute(null);

            Assert.Equal(new[] { "first", "second" }, page.DataObjects.Select(o => o.Name));
            // An empty record means neither save nor load showed a message.
            Assert.Empty(_windowService.Shown);
        }

        [Fact]
        public void SerializationPageRejectsBadFileNames()
        {
            var page = NewSerializationPage();
            IDataErrorInfo errors = page;
            // No file exists yet at this point, and load reports that it cannot run while save
            // can.
            Assert.True(page["SaveDataObjects"].CanExecute(null));
            Assert.False(page["LoadDataObjects"].CanExecute(null));

            // Both an empty name and a bare file name with no folder must give the same error and
            // block saving.
            foreach (var fileName in new[] { "", "objects.bin" })
            {
                page.FileName = fileName;
                Assert.Equal("File name empty or invalid!", errors["FileName"]);
                Assert.False(page.IsValid);
                Assert.False(page["SaveDataObjects"].CanExecute(null));
            }
        }

        [Fact]
        public void SerializationPageRefusesOtherTypes()
        {
            var page = NewSerializationPage("kept");
            // The file holds an ArrayList instead of the page's own collection type.
            using (var stream = File.Create(page.FileName))
                new BinaryFormatter().Serialize(stream, new ArrayList { "x" });

            // The failed load must throw and must leave the existing single object in place.
            Assert.Throws<SerializationException>(() => page["LoadDataObjects"].Execute(null));
            Assert.Equal("kept", page.DataObjects.Single().Name);
        }

        [Fact]
        public void SettingsPageStartsWithSavedValues()
        {
            // The user's current values are kept because this test saves to the shared
            // Settings.Default store.
            var (text, number) = (Settings.Default.StringSetting, Settings.Default.IntSetting);
            try
            {
                var page = new SettingsViewModel { WindowService = _windowService, StringSetting = "saved", IntSetting = 42 };
                page["SaveSettings"].Execute(null);
                // Reload drops the in-memory values, so the second page can only see what was
                // saved.
                Settings.Default.Reload();

                var again = new SettingsViewModel();
                Assert.Equal(("saved", 42), (again.StringSetting, again.IntSetting));
            }
            finally
            {
                // The finally block restores and saves the old values even when an assertion
                // fails.
                Settings.Default.StringSetting = text;
                Settings.Default.IntSetting = number;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void SimpleValidationPageValidatesName()
        {
            var page = new SimpleValidationViewModel { WindowService = _windowService };
            IDataErrorInfo errors = page;

            // Name starts out empty, so the page begins invalid.
            Assert.Equal("Name can not be empty!", errors["Name"]);
            Assert.False(page.IsValid);
            page.Name = "cube";
            Assert.Equal("", errors["Name"]);
            Assert.True(page.IsValid);
            // An unknown property gets its own message instead of an empty string.
            Assert.Equal("Unknown 'Other' property!", errors["Other"]);
        }

        [Fact]
        public void EachPageDescribesItself()
        {
            Assert.Contains("Serialization", NewSerializationPage().Description);
            Assert.Contains("Settings", new SettingsViewModel().Description);
            Assert.Contains("Simple validation", new SimpleValidationViewModel().Description);
        }
    }
}
