using System;

namespace Elnora.RubiksCube.Common.Command
{
    /// <summary>
    /// Command that relays to an action with a typed argument.
    /// </summary>
    /// <typeparam name="T">Type of argument.</typeparam>
    public class TypedCommand<T> : RelayCommand, ITypedCommand<T>
    {
        /// <summary>
        /// The action to execute.
        /// </summary>
        private readonly Action<T> _execute;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypedCommand{T}"/> class.
        /// </summary>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        public TypedCommand(Action<T> execute, Predicate<object> canExecute = null)
            : base(null, canExecute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Gets or sets the parameter, used when the command is executed without an argument of type T.
        /// </summary>
        public T Parameter { get; set; }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            Execute(parameter is T ? (T)parameter : Parameter);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The argument.</param>
        public void Execute(T parameter)
        {
            _execute(parameter);
        }
    }
}
