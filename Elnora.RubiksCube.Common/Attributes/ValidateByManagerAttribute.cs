using System;

namespace Elnora.RubiksCube.Common.Attributes
{
    /// <summary>
    /// Chooses how a view model validates its properties: true through its validation manager,
    /// false through its own Validate overrides. The nearest attribute in the class chain wins.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ValidateByManagerAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateByManagerAttribute"/> class.
        /// </summary>
        /// <param name="byManager">if set to <c>true</c> the validation manager validates.</param>
        public ValidateByManagerAttribute(bool byManager)
        {
            ByManager = byManager;
        }

        /// <summary>
        /// Gets a value indicating whether the validation manager validates.
        /// </summary>
        public bool ByManager { get; private set; }
    }
}
