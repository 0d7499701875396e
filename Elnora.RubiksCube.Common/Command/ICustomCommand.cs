using System;
using System.Windows.Input;

namespace Elnora.RubiksCube.Common.Command
{
    /// <summary>
    /// This adds a Type to WPF's ICommand so that normal, system and error commands can be told
    /// apart.
    /// </summary>
    public interface ICustomCommand : ICommand
    {
        /// <summary>
        /// Gets or sets the type of command.
        /// </summary>
        /// <value>
        /// The type of command.
        /// </value>
        CommandType Type { get; set; }
    }
}
