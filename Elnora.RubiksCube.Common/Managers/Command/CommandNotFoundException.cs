using System;

namespace Elnora.RubiksCube.Common.Managers.Command
{
    /// <summary>
    /// Thrown when a command is not registered under the asked name.
    /// </summary>
    [Serializable]
    public class CommandNotFoundException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CommandNotFoundException(string message)
            : base(message)
        {
        }
    }
}
