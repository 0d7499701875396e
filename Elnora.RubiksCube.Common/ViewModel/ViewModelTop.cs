namespace Elnora.RubiksCube.Common.ViewModel
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;
    using System.Xml.Serialization;

    using Attributes;

    using Base;

    using Managers.Command;
    using Managers.Settings;
    using Managers.Validation;

    using Service;
    using Service.Empty;

    using Text;

    using CommandManager = Managers.Command.CommandManager;

    #endregion

    /// <summary>
    /// The view model top.
    /// </summary>
    [ValidateByManager(true)]
    public class ViewModelTop
        : NotifyValidatedObject,
          IViewModelTop,
          ICommandRegistrar,
          IValidationRegistrar,
          IShowWindow
    {
        #region Fields

        /// <summary>
        /// The _window service.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private IWindowService _windowService = new EmptyWindowService();

        /// <summary>
        /// The _can refresh.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private bool _canRefresh = true;

        #endregion
        #region Services and Managers

        /// <summary>
        /// These fields are excluded from serialization. The getters below recreate defaults
        /// whenever a field is null, including after deserialization.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private ISettingsManager _settingsManager;

        [NonSerialized]
        [XmlIgnore]
        private ICommandManager _commandManager;

        /// <summary>
        /// Gets/Sets the WindowService
        /// </summary>
        [Browsable(false)]
        public IWindowService WindowService
        {
            // If the field is null, for example after deserialization, the getter lazily recreates
            // the empty service.
            get { return _windowService ?? (_windowService = new EmptyWindowService()); }
            set
            {
                _windowService = value;
                // Reading both manager getters here creates their defaults if needed. It then
                // routes their errors to this instance's current window service.
                SettingsManager.ShowError = ShowError;
                CommandManager.ShowError = ShowError;
                OnPropertyChanged(() => WindowService);
            }
        }

        /// <summary>
        /// Gets/Sets the SettingsManager
        /// </summary>
        [Browsable(false)]
        public ISettingsManager SettingsManager
        {
            get
            {
                // The lambda calls ShowError on this instance at call time, so errors follow
                // whatever WindowService is set later.
                return _settingsManager ?? (_settingsManager = new EmptySettingsManager
                {
                    ShowError = s => ShowError(s)
                });
            }

            set
            {
                // A null value throws on the next line, before LoadSettings runs.
                _settingsManager = value;
                _settingsManager.ShowError = ShowError;
                // LoadSettings runs only after ShowError is attached, so read failures during
                // loading reach the user.
                LoadSettings();
                OnPropertyChanged(() => SettingsManager);
            }
        }

        /// <summary>
        /// Gets/Sets the CommandManager
        /// </summary>
        [Browsable(false)]
        public ICommandManager CommandManager
        {
            get
            {
                // There is no setter. The only command manager is this lazily created default.
                return _commandManager ?? (_commandManager = new CommandManager()
                {
                    ShowError = s => ShowError(s)
                });
            }
        }

        #endregion
        #region Protected Properties

        /// <summary>
        /// The form can refresh.
        /// </summary>
        [Browsable(false)]
        protected virtual bool CanRefresh
        {
            get
            {
                return _canRefresh;
            }

            set
            {
                // An unchanged value raises no PropertyChanged, so bound Refresh state is not
                // re-evaluated needlessly.
                if (_canRefresh == value)
                {
                    return;
                }

                _canRefresh = value;

                OnPropertyChanged(() => CanRefresh);
            }
        }

        #endregion
        #region Private methods

        /// <summary>
        /// The show invalid properties list.
        /// </summary>
        /// <param name="invalidProperties">
        /// The invalid setting.
        /// </param>
        /// <param name="failedMessage">
        /// The failed message.
        /// </param>
        /// <param name="successMessage">
        /// The success message.
        /// </param>
        private void ShowInvalidPropertiesList(
            IReadOnlyCollection<string> invalidProperties,
            string failedMessage = "",
            string successMessage = ""
            )
        {
            // Both null and empty count as success and show successMessage. Otherwise the
            // failedMessage line comes first, followed by one line per name.
            if (invalidProperties == null || invalidProperties.Count == 0)
            {
                ShowMessage(successMessage);
                return;
            }

            var builder = new StringBuilder();
            builder.AppendLine(failedMessage);

            foreach (string invalidProperty in invalidProperties)
            {
                builder.AppendLine(invalidProperty);
            }

            ShowError(builder.ToString());
        }

        /// <summary>
        /// The show invalid commands.
        /// </summary>
        private void ShowInvalidCommands()
        {
            ShowInvalidPropertiesList(
                InvalidCommands,
                CategorizedBy.CommandManagerMessages.FailedMessage,
                CategorizedBy.CommandManagerMessages.SuccessMessage
                );
        }

        /// <summary>
        /// The show invalid settings.
        /// </summary>
        private void ShowInvalidSettings()
        {
            ShowInvalidPropertiesList(
                InvalidSettings,
                CategorizedBy.SettingsManager.FailedMessage,
                CategorizedBy.SettingsManager.SuccessMessage
                );
        }

        private void ShowInvalidValidation()
        {
            ShowInvalidPropertiesList(
                InvalidValidators,
                CategorizedBy.ValidationManagerMessages.FailedMessage,
                CategorizedBy.ValidationManagerMessages.SuccessMessage
                );
        }

        /// <summary>
        ///   The save settings.
        /// </summary>
        protected virtual void SaveSettings()
        {

            SettingsManager.SaveSettings();
        }

        /// <summary>
        ///   The load settings.
        /// </summary>
        public virtual void LoadSettings()
        {
            
        }

        /// <summary>
        ///   The refresh.
        /// </summary>
        protected virtual void Refresh()
        {
            // Asks WPF to re-run CanExecute on all commands, so the Refresh command picks up
            // changes to CanRefresh.
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The update commands.
        /// </summary>
        protected virtual void UpdateCommands()
        {
            // The registry is cleared before re-registering so the names added in RegisterCommands
            // are not registered twice.
            if (!CommandManager.IsEmpty)
            {
                CommandManager.Clear();
            }

            RegisterCommands();
        }

        /// <summary>
        /// The show settings.
        /// </summary>
        private void ShowSettings()
        {
            // Only a Save result persists and reloads. The base manager returns Exception, so by
            // default nothing happens.
            if (SettingsManager.ShowSettings(this) == WindowResult.Save)
            {
                SettingsManager.SaveSettings();
                // Reloads after saving so the view model reflects what was stored.
                LoadSettings();
            }
        }

        #endregion
        #region Supporting methods

        /// <summary>
        ///   The register commands.
        /// </summary>
        protected virtual void RegisterCommands()
        {
            // These names are the keys the string indexer resolves, for example this["Refresh"].
            // Overrides that call base keep them available.
            RegisterCommand(CategorizedBy.SystemCommands.ShowInvalidCommandsCommand, cmd => ShowInvalidCommands());
            RegisterCommand(CategorizedBy.SystemCommands.ShowInvalidSettingsCommand, cmd => ShowInvalidSettings());
            RegisterCommand(CategorizedBy.SystemCommands.ShowInvalidValidatorsCommand, cmd => ShowInvalidValidation());
            RegisterCommand(CategorizedBy.SystemCommands.LoadSettingsCommand, cmd => LoadSettings());
            RegisterCommand(CategorizedBy.SystemCommands.SaveSettingsCommand, cmd => SaveSettings());
            RegisterCommand(CategorizedBy.SystemCommands.ShowSettingsCommand, cmd => ShowSettings());
            // The Refresh command is enabled only while CanRefresh is true.
            RegisterCommand(CategorizedBy.SystemCommands.RefreshCommand, cmd => Refresh(), param => CanRefresh);
            RegisterCommand(CategorizedBy.SystemCommands.UpdateCommandsCommand, cmd => UpdateCommands());
        }

        #endregion
        #region Command registration

        /// <summary>
        /// The register command.
        /// </summary>
        /// <param name="commandName">
        /// The command name.
        /// </param>
        /// <param name="execute">
        /// The execute.
        /// </param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        public void RegisterCommand(string commandName, Action<object> execute)
        {
            CommandManager.RegisterCommand(commandName, execute);

            // Raised after every registration so bound command lists and counts refresh. The same
            // pattern repeats in each overload below.
            OnPropertiesChanged(
                () => InvalidCommands,
                () => ValidCommands,
                () => AllCommands
                );

            OnPropertiesChanged(
                () => InvalidCommandsCount,
                () => ValidCommandsCount,
                () => CommandsCount
                );
        }

        /// <summary>
        /// The register command.
        /// </summary>
        /// <param name="commandName">
        /// The command name.
        /// </param>
        /// <param name="execute">
        /// The execute.
        /// </param>
        /// <typeparam name="T"> </typeparam>
        public void RegisterCommand<T>(string commandName, Action<T> execute)
        {
            CommandManager.RegisterCommand(commandName, execute);

            OnPropertiesChanged(
                () => InvalidCommands,
                () => ValidCommands,
                () => AllCommands
                );

            OnPropertiesChanged(
                () => InvalidCommandsCount,
                () => ValidCommandsCount,
                () => CommandsCount
                );
        }

        /// <summary>
        /// The register command.
        /// </summary>
        /// <param name="commandName">
        /// The command name.
        /// </param>
        /// <param name="execute">
        /// The execute.
        /// </param>
        /// <param name="canExecute">
        /// The can execute.
        /// </param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        public void RegisterCommand(string commandName, Action<object> execute, Predicate<object> canExecute)
        {
            CommandManager.RegisterCommand(commandName, execute, canExecute);

            OnPropertiesChanged(
                () => InvalidCommands,
                () => ValidCommands,
                () => AllCommands
                );

            OnPropertiesChanged(
                () => InvalidCommandsCount,
                () => ValidCommandsCount,
                () => CommandsCount
                );
        }

        /// <summary>
        /// The register command.
        /// </summary>
        /// <param name="commandName">
        /// The command name.
        /// </param>
        /// <param name="execute">
        /// The execute.
        /// </param>
        /// <param name="canExecute">
        /// The can execute.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        public void RegisterCommand<T>(string commandName, Action<T> execute, Predicate<object> canExecute)
        {
            CommandManager.RegisterCommand(commandName, execute, canExecute);

            OnPropertiesChanged(
                () => InvalidCommands,
                () => ValidCommands,
                () => AllCommands
                );

            OnPropertiesChanged(
                () => InvalidCommandsCount,
                () => ValidCommandsCount,
                () => CommandsCount
                );
        }

        /// <summary>
        /// The register command.
        /// </summary>
        /// <param name="commandName">
        /// The command name.
        /// </param>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        public void RegisterCommand(string commandName, ICommand command)
        {
            CommandManager.RegisterCommand(commandName, command);

            OnPropertiesChanged(
                () => InvalidCommands,
                () => ValidCommands,
                () => AllCommands
                );

            OnPropertiesChanged(
                () => InvalidCommandsCount,
                () => ValidCommandsCount,
                () => CommandsCount
                );
        }

        #endregion

        #region Validation registration

        /// <summary>
        /// The register rule.
        /// </summary>
        /// <param name="property">
        /// The property.
        /// </param>
        /// <param name="validation">
        /// The validation.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <typeparam name="T">
        /// Type of property
        /// </typeparam>
        public void RegisterRule<T>(Expression<Func<T>> property, Func<bool> validation, string message = "")
        {
            // Raised after every rule registration so bound validator lists and counts refresh.
            // The same pattern repeats in the overloads below.
            ValidationManager.RegisterRule(property, validation, message);

            OnPropertiesChanged(
                () => InvalidValidators,
                () => ValidValidators,
                () => AllValidators
                );

            OnPropertiesChanged(
                () => InvalidValidatorsCount,
                () => ValidValidatorsCount,
                () => ValidatorsCount
                );
        }

        /// <summary>
        /// The register rule.
        /// </summary>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        /// <param name="validation">
        /// The validation.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public void RegisterRule(string propertyName, Func<bool> validation, string message = "")
        {
            ValidationManager.RegisterRule(propertyName, validation, message);

            OnPropertiesChanged(
                () => InvalidValidators,
                () => ValidValidators,
                () => AllValidators
                );

            OnPropertiesChanged(
                () => InvalidValidatorsCount,
                () => ValidValidatorsCount,
                () => ValidatorsCount
                );
        }

        /// <summary>
        /// The register rule.
        /// </summary>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        /// <param name="validationRule">
        /// The validation rule.
        /// </param>
        public void RegisterRule(string propertyName, ValidationRule validationRule)
        {
            ValidationManager.RegisterRule(propertyName, validationRule);

            OnPropertiesChanged(
                () => InvalidValidators,
                () => ValidValidators,
                () => AllValidators
                );

            OnPropertiesChanged(
                () => InvalidValidatorsCount,
                () => ValidValidatorsCount,
                () => ValidatorsCount
                );
        }

        #endregion
        #region IShowWindow Members

        /// <summary>
        /// Represent dialog modal as ShowDialog method of WPF Window
        /// </summary>
        /// <param name="window">Window type</param>
        /// <returns>Enumerator with result</returns>
        /// <exception cref="ArgumentNullException"><c>window</c>. null.</exception>
        public WindowResult ShowDialog(Window window)
        {
            return WindowService.ShowDialog(window);
        }

        /// <summary>
        /// Represents overload for ShowWarning attribute
        /// </summary>
        /// <param name="message">Content for message</param>
        /// <param name="caption">Caption for message</param>
        public void ShowWarning(string message, string caption)
        {
            WindowService.ShowWarning(message, caption);
        }

        /// <summary>
        /// Represent not modal as Show method of WPF Window
        /// </summary>
        /// <param name="window">Window type</param>
        /// <returns>Result enumerator</returns>
        /// <exception cref="ArgumentNullException"><c>window</c>. null.</exception>
        public WindowResult Show(Window window)
        {
            return WindowService.Show(window);
        }

        /// <summary>
        /// Represent error window
        /// </summary>
        /// <param name="message">Content for message</param>
        public void ShowError(string message)
        {
            WindowService.ShowError(message);
        }

        /// <summary>
        /// Represent error window
        /// </summary>
        /// <param name="message">Content for message</param>
        /// <param name="caption">Caption for message</param>
        public void ShowError(string message, string caption)
        {
            WindowService.ShowError(message, caption);
        }

        /// <summary>
        /// Represent message window
        /// </summary>
        /// <param name="message">Content for message</param>
        public void ShowMessage(string message)
        {
            WindowService.ShowMessage(message);
        }

        /// <summary>
        /// Represent message window
        /// </summary>
        /// <param name="message">Content for message</param>
        /// <param name="caption">Caption for message</param>
        public void ShowMessage(string message, string caption)
        {
            WindowService.ShowMessage(message, caption);
        }

        /// <summary>
        /// Represent warning window
        /// </summary>
        /// <param name="warningMessage">Content for message</param>
        public void ShowWarning(string warningMessage)
        {
            WindowService.ShowWarning(warningMessage);
        }

        #endregion

        #region Command/Validator properties

        /// <summary>
        /// Gets the item to access command methods by name
        /// </summary>
        /// <param name="commandName">
        /// The command Name.
        /// </param>
        /// <returns>
        /// Returns <c>ICommand</c>.
        /// </returns>
        public ICommand this[string commandName]
        {
            get
            {
                // The first indexer access on an empty registry registers the default commands.
                // Bindings therefore work before any explicit registration.
                if (CommandManager.IsEmpty)
                {
                    RegisterCommands();
                }

                return CommandManager.GetCommand(commandName, true);
            }
        }

        /// <summary>
        /// Gets the InvalidCommands
        /// </summary>
        public IReadOnlyCollection<string> InvalidCommands
        {
            get { return CommandManager.InvalidProperties; }
        }

        /// <summary>
        /// Gets the AllCommands
        /// </summary>
        public IReadOnlyCollection<string> AllCommands
        {
            get { return CommandManager.AllProperties; }
        }

        /// <summary>
        /// Gets the ValidCommands
        /// </summary>
        public IReadOnlyCollection<string> ValidCommands
        {
            get { return CommandManager.ValidProperties; }
        }

        /// <summary>
        /// Gets the InvalidSettings
        /// </summary>
        public IReadOnlyCollection<string> InvalidSettings
        {
            get { return SettingsManager.InvalidProperties; }
        }

        /// <summary>
        /// Gets the AllSettings
        /// </summary>
        public IReadOnlyCollection<string> AllSettings
        {
            get { return SettingsManager.AllProperties; }
        }

        /// <summary>
        /// Gets the ValidSettings
        /// </summary>
        public IReadOnlyCollection<string> ValidSettings
        {
            get { return SettingsManager.ValidProperties; }
        }

        /// <summary>
        /// Gets the InvalidValidators
        /// </summary>
        public IReadOnlyCollection<string> InvalidValidators
        {
            get { return ValidationManager.InvalidProperties; }
        }

        /// <summary>
        /// Gets the AllValidators
        /// </summary>
        public IReadOnlyCollection<string> AllValidators
        {
            get { return ValidationManager.AllProperties; }
        }

        /// <summary>
        /// Gets the ValidValidators
        /// </summary>
        public IReadOnlyCollection<string> ValidValidators
        {
            get { return ValidationManager.ValidProperties; }
        }

        /// <summary>
        /// Each count is recomputed from its manager on every get. The values are not cached.
        /// </summary>
        public int InvalidCommandsCount
        {
            get
            {
                return InvalidCommands.Count;
            }
        }

        public int CommandsCount
        {
            get
            {
                return AllCommands.Count;
            }
        }

        public int ValidCommandsCount
        {
            get
            {
                return ValidCommands.Count;
            }
        }

        /// <summary>
        /// Settings counts come from the settings manager's Dictionary, which grows only as
        /// settings are read.
        /// </summary>
        public int InvalidSettingsCount
        {
            get
            {
                return InvalidSettings.Count;
            }
        }

        public int SettingsCount
        {
            get
            {
                return AllSettings.Count;
            }
        }

        public int ValidSettingsCount
        {
            get
            {
                return ValidSettings.Count;
            }
        }

        public int InvalidValidatorsCount
        {
            get
            {
                return InvalidValidators.Count;
            }
        }

        public int ValidatorsCount
        {
            get
            {
                return AllValidators.Count;
            }
        }

        public int ValidValidatorsCount
        {
            get
            {
                return ValidValidators.Count;
            }
        }

        #endregion
    }
}
