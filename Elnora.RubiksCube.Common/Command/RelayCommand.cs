using System;

namespace Elnora.RubiksCube.Common.Command
{
    /// <summary>
    /// Command that relays to an action and an optional predicate.
    /// </summary>
    public class RelayCommand : ICustomCommand
    {
        /// <summary>
        /// The action to execute.
        /// </summary>
        private readonly Action<object> _execute;

        /// <summary>
        /// The command checker; none means the command can always execute.
        /// </summary>
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelayCommand"/> class.
        /// </summary>
        /// <param name="execute">Action to execute.</param>
        /// <param name="canExecute">Command checker.</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Gets or sets the type of command.
        /// </summary>
        public CommandType Type { get; set; }

        /// <summary>
        /// Raised whenever WPF suggests to query CanExecute again, for example after
        /// InvalidateRequerySuggested.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Determines whether the command can execute.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if the command can execute.</returns>
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public virtual void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
