using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Input;
using Elnora.RubiksCube.Common.Command;
using Elnora.RubiksCube.Common.Text;

namespace Elnora.RubiksCube.Common.Managers.Command
{
    /// <summary>
    /// Commands by name. A command registered as null is kept as invalid.
    /// </summary>
    public class CommandManager : Manager<ICommand>, ICommandManager
    {
        /// <summary>
        /// Gets the names of the empty commands.
        /// </summary>
        public override IReadOnlyList<string> InvalidProperties
        {
            get { return PropertiesWhere(command => command == null); }
        }

        /// <summary>
        /// Gets the names of the commands that are set.
        /// </summary>
        public override IReadOnlyList<string> ValidProperties
        {
            get { return PropertiesWhere(command => command != null); }
        }

        /// <summary>
        /// Gets the command by name.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="force">If not found command then throw new <see cref="CommandNotFoundException"/> exception.</param>
        /// <returns>The command, or null when it is not found and not forced.</returns>
        public ICommand GetCommand(string commandName, bool force = true)
        {
            ICommand command;
            if (Dictionary.TryGetValue(commandName, out command))
            {
                return command;
            }

            if (force)
            {
                throw new CommandNotFoundException(string.Format(CategorizedBy.CommandManagerMessages.FailedCommandMessage, commandName));
            }

            return null;
        }

        /// <summary>
        /// Registers a command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        public void RegisterCommand(string commandName, Action<object> execute)
        {
            RegisterCommand(commandName, new RelayCommand(execute));
        }

        /// <summary>
        /// Registers a command.
        /// </summary>
        /// <typeparam name="T">Type of argument.</typeparam>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        public void RegisterCommand<T>(string commandName, Action<T> execute)
        {
            RegisterCommand(commandName, new TypedCommand<T>(execute));
        }

        /// <summary>
        /// Registers a command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        public void RegisterCommand(string commandName, Action<object> execute, Predicate<object> canExecute)
        {
            RegisterCommand(commandName, new RelayCommand(execute, canExecute));
        }

        /// <summary>
        /// Registers a command.
        /// </summary>
        /// <typeparam name="T">Type of argument.</typeparam>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        public void RegisterCommand<T>(string commandName, Action<T> execute, Predicate<object> canExecute)
        {
            RegisterCommand(commandName, new TypedCommand<T>(execute, canExecute));
        }

        /// <summary>
        /// Registers a command.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="command">Command.</param>
        /// <exception cref="ArgumentException">A command with this name is registered already.</exception>
        public void RegisterCommand(string commandName, ICommand command)
        {
            Trace.WriteLine(string.Format(CategorizedBy.TraceMessages.RegisterNewCommandTrace, commandName));

            if (Dictionary.ContainsKey(commandName))
            {
                throw new ArgumentException(string.Format(CategorizedBy.CommandManagerMessages.DuplicateCommandNameMessage, commandName), "commandName");
            }

            Dictionary.Add(commandName, command);

            if (command == null)
            {
                ShowError(string.Format(CategorizedBy.CommandManagerMessages.CommandIsEmptyMessage, commandName));
            }
        }
    }
}
