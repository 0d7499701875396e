using System.Collections.Generic;
using Elnora.RubiksCube.Common.Managers.Command;
using Elnora.RubiksCube.Common.Managers.Settings;
using Elnora.RubiksCube.Common.Managers.Validation;
using Elnora.RubiksCube.Common.Service;

namespace Elnora.RubiksCube.Common.ViewModel
{
    /// <summary>
    /// Interface for View-Model with settings feature and property validation.
    /// </summary>
    public interface IViewModelTop : ICommandRegistrar, IValidationRegistrar, IShowWindow
    {
        /// <summary>
        /// Gets or sets the window service.
        /// </summary>
        /// <value>
        /// The window service.
        /// </value>
        IWindowService WindowService { get; set; }

        /// <summary>
        /// Gets or sets the settings manager.
        /// </summary>
        /// <value>
        /// The settings manager.
        /// </value>
        ISettingsManager SettingsManager { get; set; }

        /// <summary>
        /// Gets the command manager.
        /// </summary>
        /// <value>
        /// The command manager.
        /// </value>
        ICommandManager CommandManager { get; }

        /// <summary>
        /// Gets the validation manager.
        /// </summary>
        /// <value>
        /// The validation manager.
        /// </value>
        IValidationManager ValidationManager { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IViewModelTop"/> is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        bool IsValid { get; }

        /// <summary>
        /// Loads the settings.
        /// </summary>
        void LoadSettings();

        /// <summary>
        /// Gets the invalid commands.
        /// </summary>
        /// <value>
        /// The invalid commands.
        /// </value>
        IReadOnlyCollection<string> InvalidCommands { get; }

        /// <summary>
        /// Gets the commands.
        /// </summary>
        /// <value>
        /// The commands.
        /// </value>
        IReadOnlyCollection<string> AllCommands { get; }

        /// <summary>
        /// Gets the valid commands.
        /// </summary>
        /// <value>
        /// The valid commands.
        /// </value>
        IReadOnlyCollection<string> ValidCommands { get; }

        /// <summary>
        /// Gets the invalid settings.
        /// </summary>
        /// <value>
        /// The invalid settings.
        /// </value>
        IReadOnlyCollection<string> InvalidSettings { get; }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        IReadOnlyCollection<string> AllSettings { get; }

        /// <summary>
        /// Gets the valid settings.
        /// </summary>
        /// <value>
        /// The valid settings.
        /// </value>
        IReadOnlyCollection<string> ValidSettings { get; }

        /// <summary>
        /// Gets the invalid validatoes.
        /// </summary>
        /// <value>
        /// The invalid validatoes.
        /// </value>
        IReadOnlyCollection<string> InvalidValidators { get; }

        /// <summary>
        /// Gets the validatoes.
        /// </summary>
        /// <value>
        /// The validatoes.
        /// </value>
        IReadOnlyCollection<string> AllValidators { get; }

        /// <summary>
        /// Gets the valid validators.
        /// </summary>
        /// <value>
        /// The valid validators.
        /// </value>
        IReadOnlyCollection<string> ValidValidators { get; }

        /// <summary>
        /// Gets the invalid commands count.
        /// </summary>
        /// <value>
        /// The invalid commands count.
        /// </value>
        int InvalidCommandsCount { get; }

        /// <summary>
        /// Gets the commands count.
        /// </summary>
        /// <value>
        /// The commands count.
        /// </value>
        int CommandsCount { get; }

        /// <summary>
        /// Gets the valid commands count.
        /// </summary>
        /// <value>
        /// The valid commands count.
        /// </value>
        int ValidCommandsCount { get; }

        /// <summary>
        /// Gets the invalid settings count.
        /// </summary>
        /// <value>
        /// The invalid settings count.
        /// </value>
        int InvalidSettingsCount { get; }

        /// <summary>
        /// Gets the settings count.
        /// </summary>
        /// <value>
        /// The settings count.
        /// </value>
        int SettingsCount { get; }

        /// <summary>
        /// Gets the valid settings count.
        /// </summary>
        /// <value>
        /// The valid settings count.
        /// </value>
        int ValidSettingsCount { get; }

        /// <summary>
        /// Gets the invalid validators count.
        /// </summary>
        /// <value>
        /// The invalid validators count.
        /// </value>
        int InvalidValidatorsCount { get; }

        /// <summary>
        /// Gets the validators count.
        /// </summary>
        /// <value>
        /// The validators count.
        /// </value>
        int ValidatorsCount { get; }

        /// <summary>
        /// Gets the valid validators count.
        /// </summary>
        /// <value>
        /// The valid validators count.
        /// </value>
        int ValidValidatorsCount { get; }
    }
}
