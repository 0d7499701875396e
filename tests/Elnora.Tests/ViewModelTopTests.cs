/*
 * Tests ViewModelTop's command, settings and validation handling through its indexer, its Register
 * methods and its built-in commands, capturing messages with RecordingWindowService. Some faults
 * are reported as messages and collected in invalid lists (a null command, a missing setting, a
 * null rule). Others throw (an unknown command name, a duplicate name). Each test builds a fresh
 * view model, and the settings tests persist through TestSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Elnora.RubiksCube.Common.Base;
using Elnora.RubiksCube.Common.Managers.Command;
using Elnora.RubiksCube.Common.Managers.Settings;
using Elnora.RubiksCube.Common.Managers.Settings.Data;
using Elnora.RubiksCube.Common.ViewModel;
using Xunit;

namespace Elnora.Tests
{
    public class ViewModelTopTests
    {
        /// <summary>
        /// These are the eight commands a new ViewModelTop lists in AllCommands, in this order.
        /// </summary>
        private static readonly string[] SystemCommands =
        {
            "ShowInvalidCommands", "ShowInvalidSettings", "ShowInvalidValidators", "LoadSettings",
            "SaveSettings", "ShowSettings", "Refresh", "Update"
        };

        private readonly RecordingWindowService _windowService = new RecordingWindowService();

        private ViewModelTop NewViewModel()
        {
            return new ViewModelTop { WindowService = _windowService };
        }

        [Fact]
        public void CommandsByName()
        {
            var vm = NewViewModel();
            var executed = 0;

            // On a new view model, ShowInvalidCommands shows exactly one message saying nothing is
            // invalid.
            vm["ShowInvalidCommands"].Execute(null);
            Assert.Equal(SystemCommands, vm.AllCommands);
            Assert.Equal("No any invalid commands", _windowService.Shown.Single());

            // After Update, AllCommands again equals the eight system commands, without Count, and
            // Update shows no message.
            vm.RegisterCommand("Count", o => executed++);
            vm["Count"].Execute(null);
            Assert.Equal(1, executed);
            // An unknown name throws from the indexer instead of returning null.
            Assert.Throws<CommandNotFoundException>(() => vm["Unknown"]);

            vm["Update"].Execute(null);
            Assert.Equal(SystemCommands, vm.AllCommands);
            Assert.Single(_windowService.Shown);
        }

        [Fact]
        public void DuplicateAndEmptyCommands()
        {
            var vm = NewViewModel();
            Assert.NotNull(vm["Refresh"]);
            // Registering an existing name throws, even for a system command.
            Assert.Throws<ArgumentException>(() => vm.RegisterCommand("Refresh", o => { }));

            // A null command does not throw. It is reported once, GetCommand returns null for it,
            // and it is later listed as invalid.
            vm.RegisterCommand("Empty", (System.Windows.Input.ICommand)null);
            Assert.Equal("Command 'Empty' is empty", _windowService.Shown.Single());
            Assert.Null(vm.CommandManager.GetCommand("Empty"));
            Assert.Null(vm.CommandManager.GetCommand("Unknown", false));

            vm["ShowInvalidCommands"].Execute(null);
            // The newline replacement makes the check work on any platform. Each invalid name is
            // on its own line, with a line break at the end.
            Assert.Equal("Invalid command(s):\r\nEmpty\r\n", _windowService.Shown.Last().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void TypedCommandTakesItsParameterWhenGivenNone()
        {
            var vm = NewViewModel();
            var received = new List<int>();
            // Trace: Parameter is 7, so Execute(null) passes 7, and Execute(3) passes 3, giving
            // [7, 3]. The predicate rejects -1.
            vm.RegisterCommand<int>("Typed", i => received.Add(i), p => p == null || (int)p > 0);

            var command = (Elnora.RubiksCube.Common.Command.TypedCommand<int>)vm["Typed"];
            command.Parameter = 7;
            command.Execute(null);
            command.Execute((object)3);

            Assert.Equal(new[] { 7, 3 }, received);
            Assert.False(command.CanExecute(-1));
        }

        [Fact]
        public void SettingsThroughApplicationSettings()
        {
            var vm = NewViewModel();
            vm.SettingsManager = new ApplicationSettingsManager(new TestSettings());
            // A new Guid makes sure the value cannot match anything saved by an earlier run.
            var text = Guid.NewGuid().ToString();
            var names = new List<string> { "a", text };
            var connections = new List<DataAccessSetting> { new DataAccessSetting { Name = "main", ConnectionString = text } };

            vm.SettingsManager.PutStringSetting("Text", text);
            vm.SettingsManager.SaveList(names, "Names");
            vm.SettingsManager.SaveConnectionString(connections);
            // SaveSettings persists all three values, so a manager over a fresh TestSettings reads
            // the same text, list and connection.
            vm["SaveSettings"].Execute(null);

            var again = new ApplicationSettingsManager(new TestSettings());
            Assert.Equal(text, again.GetStringSetting("Text"));
            Assert.Equal(names, again.RestoreList<string>("Names"));
            var loaded = again.LoadConnectionStrings().Single();
            Assert.Equal(new[] { "main", text }, new[] { loaded.Name, loaded.ConnectionString });

            // Successful reads leave the invalid-settings list empty.
            vm["ShowInvalidSettings"].Execute(null);
            Assert.Equal("No any invalid settings", _windowService.Shown.Single());
        }

        [Fact]
        public void MissingSettingIsReportedAndListed()
        {
            var vm = NewViewModel();
            vm.SettingsManager = new ApplicationSettingsManager(new TestSettings());

            // A missing setting returns 0, shows one message and is added to InvalidSettings.
            Assert.Equal(0, vm.SettingsManager.GetInt32Setting("Missing"));
            Assert.Contains("The setting 'Missing' could not be found", _windowService.Shown.Single());
            Assert.Equal(new[] { "Missing" }, vm.InvalidSettings);

            vm["ShowInvalidSettings"].Execute(null);
            Assert.Equal("Invalid setting(s):\r\nMissing\r\n", _windowService.Shown.Last().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void ShowSettingsWarnsAndSavesNothing()
        {
            var vm = NewViewModel();
            vm.SettingsManager = new ApplicationSettingsManager(new TestSettings());
            var text = Guid.NewGuid().ToString();
            vm.SettingsManager.PutStringSetting("Text", text);

            // With no dialog attached, ShowSettings only warns, and the value put earlier is not
            // saved, as a fresh TestSettings shows.
            vm["ShowSettings"].Execute(null);

            Assert.Equal("No any associated dialog for display settings", _windowService.Shown.Single());
            Assert.NotEqual(text, new TestSettings().Text);
        }

        [Fact]
        public void ValidationByManager()
        {
            var vm = new ValidatedViewModel { WindowService = _windowService };
            IDataErrorInfo errors = vm;
            // A rule given by expression is stored under the property name with its own message,
            // and a rule given by a string name falls back to "Property 'Other' is invalid".
            // Trace: with Value 0 the first rule fails, with 20 the second fails, and with 5 both
            // pass.
            vm.RegisterRule(() => vm.Value, () => vm.Value > 0, "Value must be positive");
            vm.RegisterRule("Other", () => vm.Value < 10);

            Assert.Equal("Value must be positive", errors["Value"]);
            Assert.False(vm.IsValid);
            vm.Value = 20;
            Assert.Equal("", errors["Value"]);
            Assert.Equal("Property 'Other' is invalid", errors["Other"]);
            Assert.False(vm.IsValid);
            vm.Value = 5;
            Assert.True(vm.IsValid);
            // A property with no rule has no error.
            Assert.Equal("", errors["Unregistered"]);
        }

        [Fact]
        public void DuplicateAndEmptyValidators()
        {
            var vm = NewViewModel();
            vm.RegisterRule("Value", () => true);
            Assert.Throws<ArgumentException>(() => vm.RegisterRule("Value", () => false));

            // A null rule is listed as an invalid validator but does not make IsValid false.
            vm.RegisterRule("Empty", null);
            Assert.Equal(new[] { "Empty" }, vm.InvalidValidators);
            Assert.True(vm.IsValid);

            vm["ShowInvalidValidators"].Execute(null);
            Assert.Equal("Invalid validator(s):\r\nEmpty\r\n", _windowService.Shown.Last().Replace(Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void ExtractNameOfNullExpressionThrows()
        {
            // Calling ExtractName on a null expression throws ArgumentNullException instead of
            // returning a name.
            var e = Assert.Throws<ArgumentNullException>(() => ((Expression<Func<int>>)null).ExtractName());
            Assert.StartsWith("Expression is null", e.Message);
        }

        /// <summary>
        /// Adds a plain property so that rules have a named value to check.
        /// </summary>
        private sealed class ValidatedViewModel : ViewModelTop
        {
            public int Value { get; set; }
        }
    }
}
