using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Elnora.RubiksCube.Common.Base;
using Elnora.RubiksCube.Common.Text;

namespace Elnora.RubiksCube.Common.Managers.Validation
{
    /// <summary>
    /// Validation rules by property name. A rule with no function is an invalid validator and is
    /// not evaluated.
    /// </summary>
    public class ValidationManager : Manager<ValidationRule>, IValidationManager
    {
        /// <summary>
        /// Gets the names of the properties whose validators are empty.
        /// </summary>
        public override IReadOnlyList<string> InvalidProperties
        {
            get { return PropertiesWhere(IsEmptyRule); }
        }

        /// <summary>
        /// Gets the names of the properties whose validators are set.
        /// </summary>
        public override IReadOnlyList<string> ValidProperties
        {
            get { return PropertiesWhere(rule => !IsEmptyRule(rule)); }
        }

        /// <summary>
        /// Gets a value indicating whether every rule holds.
        /// </summary>
        public bool IsValid
        {
            get { return Dictionary.Keys.All(propertyName => string.IsNullOrEmpty(Validate(propertyName))); }
        }

        /// <summary>
        /// Registers a validation rule.
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <param name="property">The expression.</param>
        /// <param name="validation">The validation function.</param>
        /// <param name="message">The error message.</param>
        public void RegisterRule<T>(Expression<Func<T>> property, Func<bool> validation, string message = "")
        {
            RegisterRule(property.ExtractName(), new ValidationRule(validation, message));
        }

        /// <summary>
        /// Registers a validation rule.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <param name="validation">The validation function.</param>
        /// <param name="message">The error message.</param>
        public void RegisterRule(string propertyName, Func<bool> validation, string message = "")
        {
            RegisterRule(propertyName, new ValidationRule(validation, message));
        }

        /// <summary>
        /// Registers a validation rule.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <param name="validationRule">The validation rule.</param>
        /// <exception cref="ArgumentException">A rule for this property is registered already.</exception>
        public void RegisterRule(string propertyName, ValidationRule validationRule)
        {
            if (Dictionary.ContainsKey(propertyName))
            {
                throw new ArgumentException(string.Format(CategorizedBy.ValidationManagerMessages.DuplicateValidator, propertyName), "propertyName");
            }

            Dictionary.Add(propertyName, validationRule);

            if (IsEmptyRule(validationRule))
            {
                ShowError(string.Format(CategorizedBy.ValidationManagerMessages.ValidatorIsEmptyMessage, propertyName));
            }
        }

        /// <summary>
        /// Gets the error of the property.
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <param name="property">The expression.</param>
        /// <returns>The error message, or an empty string when the property is valid.</returns>
        public string Validate<T>(Expression<Func<T>> property)
        {
            return Validate(property.ExtractName());
        }

        /// <summary>
        /// Gets the error of the property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The error message, or an empty string when the property is valid.</returns>
        public string Validate(string propertyName)
        {
            ValidationRule rule;
            if (!Dictionary.TryGetValue(propertyName, out rule) || IsEmptyRule(rule) || rule.Validation())
            {
                return string.Empty;
            }

            return string.IsNullOrEmpty(rule.Message)
                ? string.Format(CategorizedBy.ValidationManagerMessages.InvalidPropertyMessage, propertyName)
                : rule.Message;
        }

        /// <summary>
        /// Determines whether the rule has no function.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns><c>true</c> if the rule is empty.</returns>
        private static bool IsEmptyRule(ValidationRule rule)
        {
            return rule == null || rule.Validation == null;
        }
    }
}
