using System;
using System.Windows;
using Elnora.RubiksCube.Common.Service;
using Elnora.RubiksCube.Common.Text;

namespace Elnora.RubiksCube.Common.Service.Empty
{
    /// <summary>
    /// Window service without WPF owner implementation.
    /// </summary>
    public sealed class EmptyWindowService : IWindowService
    {
        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowError(string message)
        {
            // Every overload ends here. The caption is always "Error" with the Error icon, whatever
            // kind of message was asked for. A null or blank message shows only the first line.
            MessageBox.Show(
                    String.Format(CategorizedBy.WindowServiceMessages.FailedMessage, String.IsNullOrWhiteSpace(message) ? String.Empty : message),
                    CategorizedBy.WindowTitles.ErrorWindowTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error
                );
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowError(string message, string caption)
        {
            // The caption argument is ignored. Only the message text is shown.
            ShowError(message);
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowMessage(string message)
        {
            // Informational messages are shown through the error path, with the error caption and
            // icon.
            ShowError(message);
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowMessage(string message, string caption)
        {
            ShowError(message);
        }

        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        public void ShowWarning(string message)
        {
            // Warnings are also shown as errors.
            ShowError(message);
        }

        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        public void ShowWarning(string message, string caption)
        {
            ShowError(message);
        }

        /// <summary>
        /// Shows the specified window.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        public WindowResult Show(Window window)
        {
            // No window is shown. The user sees the empty-service notice, and the caller gets
            // Exception so it can tell nothing was displayed.
            ShowError(String.Empty);
            return WindowResult.Exception;
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        public WindowResult ShowDialog(Window window)
        {
            // Same as Show: the dialog is never opened and Exception is returned.
            ShowError(String.Empty);
            return WindowResult.Exception;
        }
    }
}
