/*
 * Test doubles shared by the test classes: a window service that records messages instead of
 * showing them, and an ApplicationSettingsBase subclass with three user-scoped string settings.
 * Test parallelization is turned off for the assembly because the tests write to the same settings
 * stores.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using Elnora.RubiksCube.Common.Service;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elnora.Tests
{
    /// <summary>
    /// Keeps what a view model shows instead of showing it.
    /// </summary>
    public sealed class RecordingWindowService : IWindowService
    {
        /// <summary>
        /// Messages are kept in the order they were shown, and captions are dropped, so tests
        /// compare message text only.
        /// </summary>
        public List<string> Shown { get; } = new List<string>();

        public void ShowError(string message) => Shown.Add(message);
        public void ShowError(string message, string caption) => Shown.Add(message);
        public void ShowMessage(string message) => Shown.Add(message);
        public void ShowMessage(string message, string caption) => Shown.Add(message);
        public void ShowWarning(string message) => Shown.Add(message);
        public void ShowWarning(string message, string caption) => Shown.Add(message);
        /// <summary>
        /// Windows are never opened, and both calls return WindowResult.None.
        /// </summary>
        public WindowResult Show(Window window) => WindowResult.None;
        public WindowResult ShowDialog(Window window) => WindowResult.None;
    }

    /// <summary>
    /// Stands for an application's settings.
    /// </summary>
    public sealed class TestSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Each setting is user scoped with an empty default and is read and written through the
        /// base indexer under its property name, so a new TestSettings sees only what an earlier
        /// Save stored.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Text { get => (string)this[nameof(Text)]; set => this[nameof(Text)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Names { get => (string)this[nameof(Names)]; set => this[nameof(Names)] = value; }

        /// <summary>
        /// Connection strings are held as one string, like the other two settings.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ConnectionStrings { get => (string)this[nameof(ConnectionStrings)]; set => this[nameof(ConnectionStrings)] = value; }
    }
}
