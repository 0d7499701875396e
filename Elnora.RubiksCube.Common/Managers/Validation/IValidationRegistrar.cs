using System;
using System.Linq.Expressions;

namespace Elnora.RubiksCube.Common.Managers.Validation
{
    /// <summary>
    /// Interface for validation registration
    /// </summary>
    public interface IValidationRegistrar
    {
        /// <summary>
        /// Registers a validation rule.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="property">The expression.</param>
        /// <param name="validation">The validation function.</param>
        void RegisterRule<T>(Expression<Func<T>> property, Func<bool>  validation, string message = "");

        /// <summary>
        /// Registers the rule.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <param name="validation">The validation function.</param>
        /// <param name="message">The error message.</param>
        void RegisterRule(string propertyName, Func<bool> validation, string message = "");

        /// <summary>
        /// Registers the rule.
        /// </summary>
        /// <param name="validationRule">The validation rule.</param>
        void RegisterRule(string propertyName, ValidationRule validationRule);
    }
}
