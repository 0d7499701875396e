using System;
using System.Windows.Input;

namespace Elnora.RubiksCube.Common.Managers.Command
{
    /// <summary>
    /// Interface for command registration
    /// </summary>
    public interface ICommandRegistrar
    {
        /// <summary>
        /// Registers an system command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        void RegisterCommand(string commandName, Action<object> execute);

        /// <summary>
        /// Registers an system command.
        /// </summary>
        /// <typeparam name="T">Type of argument.</typeparam>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        void RegisterCommand<T>(string commandName, Action<T> execute);
        
        /// <summary>
        /// Registers an system command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        void RegisterCommand(string commandName, Action<object> execute, Predicate<object> canExecute);

        /// <summary>
        /// Registers an system command.
        /// </summary>
        /// <typeparam name="T">Type of argument.</typeparam>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        void RegisterCommand<T>(string commandName, Action<T> execute, Predicate<object> canExecute);

        /// <summary>
        /// Registers an system command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="command">Command.</param>
        void RegisterCommand(string commandName, ICommand command);
    }
}
