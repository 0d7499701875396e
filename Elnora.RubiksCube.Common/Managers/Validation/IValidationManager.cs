using System;
using System.Linq.Expressions;

namespace Elnora.RubiksCube.Common.Managers.Validation
{
    /// <summary>
    /// Interface for validation manager.
    /// </summary>
    public interface IValidationManager : IManager, IValidationRegistrar
    {
        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="property">The expression.</param>
        /// <returns></returns>
        string Validate<T>(Expression<Func<T>> property);

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        string Validate(string propertyName);

        /// <summary>
        /// Gets a value indicating whether this <see cref="IValidationManager"/> is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        bool IsValid { get; }
    }
}
