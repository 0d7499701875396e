using System.Windows.Input;

namespace Elnora.RubiksCube.Common.Managers.Command
{
    /// <summary>
    /// Interface for command manager.
    /// </summary>
    public interface ICommandManager : IManager, IShowError, ICommandRegistrar
    {
        /// <summary>
        /// Gets the command by name.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <param name="force">If not found command then throw new <see cref="CommandNotFoundException"/> exception.</param>
        /// <returns></returns>
        ICommand GetCommand(string commandName, bool force = true);
    }
}
