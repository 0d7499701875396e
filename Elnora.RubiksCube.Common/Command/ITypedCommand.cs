using System;

namespace Elnora.RubiksCube.Common.Command
{
    /// <summary>
    /// Typed command.
    /// </summary>
    /// <typeparam name="T">Type of argument.</typeparam>
    public interface ITypedCommand<T> : ICustomCommand
    {
        /// <summary>
        /// Executes command.
        /// </summary>
        /// <param name="parameter">The argument.</param>
        void Execute(T parameter);

        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        /// <value>
        /// The parameter.
        /// </value>
        T Parameter { get; set; }
    }
}
