using System.Windows;
using Elnora.RubiksCube.Common.Text;

namespace Elnora.RubiksCube.Common.Service.Linked
{
    /// <summary>
    /// Window service with assigned owner.
    /// </summary>
    public sealed class LinkedWindowService : ILinkedWindowService
    {
        /// <summary>
        /// Gets or sets the linked window.
        /// </summary>
        /// <value>
        /// The linked window.
        /// </value>
        public Window LinkedWindow { get; set; }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowError(string message)
        {
            // Passing an empty caption makes the two-argument overload fall back to the "Error"
            // title.
            ShowError(message, string.Empty);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowError(string message, string caption)
        {
            // LinkedWindow is the owner of the message box. A blank or whitespace caption is
            // replaced by the "Error" title.
            MessageBox.Show(
                    LinkedWindow,
                    message,
                    string.IsNullOrWhiteSpace(caption) ? CategorizedBy.WindowTitles.ErrorWindowTitle : caption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error
                );
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowMessage(string message)
        {
            ShowMessage(message, string.Empty);
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowMessage(string message, string caption)
        {
            // A blank caption falls back to "Information", shown with the Information icon.
            MessageBox.Show(
                    LinkedWindow,
                    message,
                    string.IsNullOrWhiteSpace(caption) ? CategorizedBy.WindowTitles.MessageWindowTitle : caption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information
                );
        }

        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowWarning(string message)
        {
            ShowWarning(message, string.Empty);
        }

        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowWarning(string message, string caption)
        {
            // A blank caption falls back to "Warning", shown with the Warning icon.
            MessageBox.Show(
                    LinkedWindow,
                    message,
                    string.IsNullOrWhiteSpace(caption) ? CategorizedBy.WindowTitles.WarningWindowTitle : caption,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
        }

        /// <summary>
        /// Shows the specified window.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        public WindowResult Show(Window window)
        {
            // The owner must be set before the window is shown, because CenterOwner positions the
            // window relative to that owner.
            window.Owner = LinkedWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Show();

            // Show is modeless and returns at once, so no user result exists and None is always
            // returned.
            return WindowResult.None;
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        public WindowResult ShowDialog(Window window)
        {
            window.Owner = LinkedWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            
            // This call blocks until the dialog closes.
            var res = window.ShowDialog();

            // The nullable result maps as follows: true gives Ok, false gives Cancel, and null
            // gives None.
            return
                res.HasValue ?
                res.Value ?
                WindowResult.Ok : 
                WindowResult.Cancel :
                WindowResult.None;
        }
    }
}
