using System;

namespace Elnora.RubiksCube.Common.Managers.Validation
{
    /// <summary>
    /// A rule for a property: the check and the message shown when it fails.
    /// </summary>
    public class ValidationRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationRule"/> class.
        /// </summary>
        /// <param name="validation">The validation function; true when the property is valid.</param>
        /// <param name="message">The error message.</param>
        public ValidationRule(Func<bool> validation, string message = "")
        {
            Validation = validation;
            Message = message;
        }

        /// <summary>
        /// Gets the validation function.
        /// </summary>
        public Func<bool> Validation { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string Message { get; private set; }
    }
}
