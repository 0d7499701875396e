using System;
using System.Windows;

namespace Elnora.RubiksCube.Common.Service
{
    /// <summary>
    /// Results from window dialog.
    /// </summary>
    public enum WindowResult
    {
        /// <summary>
        /// Default windows service result.
        /// </summary>
        None,
        /// <summary>
        /// Opened window is saved.
        /// </summary>
        Save,
        /// <summary>
        /// Answer - Yes.
        /// </summary>
        Yes,
        /// <summary>
        /// Answer - No.
        /// </summary>
        No,
        /// <summary>
        /// Window is applied.
        /// </summary>
        Ok,
        /// <summary>
        /// Window is applied.
        /// </summary>
        Apply,
        /// <summary>
        /// Window is canceled.
        /// </summary>
        Cancel,
        /// <summary>
        /// All is going wrong.
        /// </summary>
        Exception
    }

    /// <summary>
    /// Window service interface.
    /// </summary>
    public interface IShowWindow
    {
        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowError(string message);
        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        void ShowError(string message, string caption);
        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowMessage(string message);
        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        void ShowMessage(string message, string caption);
        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        void ShowWarning(string message);
        /// <summary>
        /// Shows the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">The caption.</param>
        void ShowWarning(string message, string caption);
        /// <summary>
        /// Shows the specified window.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        WindowResult Show(Window window);
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns></returns>
        WindowResult ShowDialog(Window window);

    }
}
