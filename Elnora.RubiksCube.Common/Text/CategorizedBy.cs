using System;

namespace Elnora.RubiksCube.Common.Text
{
    /// <summary>
    /// GUI strings.
    /// </summary>
    internal static class CategorizedBy
    {
        /// <summary>
        /// Basic strings.
        /// </summary>
        internal static class Basic
        {
            /// <summary>
            /// Object name, if not specified.
            /// </summary>
            internal const string NoNameDataObject = "no name";
        }

        /// <summary>
        /// Messages for command manager.
        /// </summary>
        internal static class CommandManagerMessages
        {
            /// <summary>
            /// If manager is valid.
            /// </summary>
            internal const string SuccessMessage = "No any invalid commands";
            /// <summary>
            /// If manager is invalid.
            /// </summary>
            internal const string FailedMessage = "Invalid command(s):";
            /// <summary>
            /// If manager has same commands.
            /// </summary>
            internal const string DuplicateCommandNameMessage = "Command '{0}' already registered";
            /// <summary>
            /// If manager does not contain specified command.
            /// </summary>
            internal const string FailedCommandMessage = "Command '{0}' can not be found";
            /// <summary>
            /// If specified command is empty.
            /// </summary>
            internal const string CommandIsEmptyMessage = "Command '{0}' is empty";
        }

        /// <summary>
        /// Common exceptions messages.
        /// </summary>
        internal static class ExceptionsMessages
        {
            /// <summary>
            /// Nulls not allowed.
            /// </summary>
            internal const string NullsNotAllowedMessage = "Nulls not allowed";
            /// <summary>
            /// Read only object.
            /// </summary>
            internal const string ReadOnlyObjectMessage = "Object '{0}' is read only";
            /// <summary>
            /// Expression is null.
            /// </summary>
            internal const string ExpressionIsNullMessage = "Expression is null";
        }

        /// <summary>
        /// Messages for setting manager.
        /// </summary>
        internal static class SettingsManager
        {
            /// <summary>
            /// Manager is valid.
            /// </summary>
            internal const string SuccessMessage = "No any invalid settings";
            /// <summary>
            /// Manager is not valid.
            /// </summary>
            internal const string FailedMessage = "Invalid setting(s):";
            /// <summary>
            /// Not any dialog to display.
            /// </summary>
            internal const string NoSettingsDialogMessage = "No any associated dialog for display settings";
            /// <summary>
            /// Exception message.
            /// </summary>
            internal const string CastErrorMessage = "The setting '{0}' could not be found or can't be cast to '{1}'\r\nException Message:\r\n{2}";
        }

        /// <summary>
        /// These strings are the names under which the system commands are registered and looked
        /// up. Changing a value changes the key, so any binding or lookup that uses the old name
        /// stops resolving.
        /// </summary>
        internal static class SystemCommands
        {
            /// <summary>
            /// This is the lookup key for the refresh command.
            /// </summary>
            internal const string RefreshCommand = "Refresh";
            /// <summary>
            /// The constant name differs from its value. Lookups use the value "Update".
            /// </summary>
            internal const string UpdateCommandsCommand = "Update";
            /// <summary>
            /// This is the key for the command that persists settings.
            /// </summary>
            internal const string SaveSettingsCommand = "SaveSettings";
            /// <summary>
            /// This is the key for the command that loads settings.
            /// </summary>
            internal const string LoadSettingsCommand = "LoadSettings";
            /// <summary>
            /// This is the key for the command that shows the settings dialog.
            /// </summary>
            internal const string ShowSettingsCommand = "ShowSettings";
            /// <summary>
            /// This is the key for the command that lists invalid commands.
            /// </summary>
            internal const string ShowInvalidCommandsCommand = "ShowInvalidCommands";
            /// <summary>
            /// This is the key for the command that lists invalid settings.
            /// </summary>
            internal const string ShowInvalidSettingsCommand = "ShowInvalidSettings";
            /// <summary>
            /// This is the key for the command that lists invalid validators.
            /// </summary>
            internal const string ShowInvalidValidatorsCommand = "ShowInvalidValidators";
        }

        /// <summary>
        /// Common system settings.
        /// </summary>
        internal static class SystemSettings
        {
            /// <summary>
            /// For data access layer.
            /// </summary>
            internal const string ConnectionStringsSetting = "ConnectionStrings";
        }

        /// <summary>
        /// Trace messages.
        /// </summary>
        internal static class TraceMessages
        {
            /// <summary>
            /// {0} takes the command name, so this string must be passed through String.Format
            /// before it is written to the trace.
            /// </summary>
            internal const string RegisterNewCommandTrace = "Registering '{0}' new command...";
        }

        /// <summary>
        /// Messages for validation manager.
        /// </summary>
        internal static class ValidationManagerMessages
        {
            /// <summary>
            /// Manager is valid.
            /// </summary>
            internal const string SuccessMessage = "No any invalid validators";
            /// <summary>
            /// Manager is not valid.
            /// </summary>
            internal const string FailedMessage = "Invalid validator(s):";
            /// <summary>
            /// If manager has same validator.
            /// </summary>
            internal const string DuplicateValidator = "Validator for property '{0}' already registered";
            /// <summary>
            /// If manager has empty validator.
            /// </summary>
            internal const string ValidatorIsEmptyMessage = "Validator for property '{0}' is empty";
            /// <summary>
            /// If manager does not contain specified validator.
            /// </summary>
            internal const string FailedValidatorMessage = "Can not found validator for property '{0}'";
            /// <summary>
            /// If property is not valid.
            /// </summary>
            internal const string InvalidPropertyMessage = "Property '{0}' is invalid";
        }

        /// <summary>
        /// Messages for window service.
        /// </summary>
        internal static class WindowServiceMessages
        {
            /// <summary>
            /// Not any registed window service.
            /// </summary>
            internal const string FailedMessage = "Window Service is empty\r\n{0}";
        }

        /// <summary>
        /// Window title strings.
        /// </summary>
        internal static class WindowTitles
        {
            /// <summary>
            /// For information message.
            /// </summary>
            internal const string MessageWindowTitle = "Information";
            /// <summary>
            /// For error message.
            /// </summary>
            internal const string ErrorWindowTitle = "Error";
            /// <summary>
            /// For warning message.
            /// </summary>
            internal const string WarningWindowTitle = "Warning";
        }
    }
}
