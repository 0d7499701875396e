using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Elnora.RubiksCube.Common.Attributes;
using Elnora.RubiksCube.Common.Managers.Validation;

namespace Elnora.RubiksCube.Common.Base
{
    /// <summary>
    /// Object that notifies of property changes and validates its properties in the way its
    /// <see cref="ValidateByManagerAttribute"/> chooses.
    /// </summary>
    [Serializable]
    public class NotifyValidatedObject : INotifyValidatedObject
    {
        /// <summary>
        /// The way this object validates, read from its nearest ValidateByManager attribute.
        /// </summary>
        private readonly ValidationStrategy _validationStrategy;

        /// <summary>
        /// The validation manager, recreated by its getter when null, for example after deserialization.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private IValidationManager _validationManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="NotifyValidatedObject"/> class.
        /// </summary>
        public NotifyValidatedObject()
        {
            var attribute = (ValidateByManagerAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ValidateByManagerAttribute), true);

            _validationStrategy = attribute == null
                ? ValidationStrategy.UnSpecified
                : attribute.ByManager ? ValidationStrategy.ValidationManager : ValidationStrategy.Simple;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets the validation manager.
        /// </summary>
        [Browsable(false)]
        public IValidationManager ValidationManager
        {
            get { return _validationManager ?? (_validationManager = new ValidationManager()); }
        }

        /// <summary>
        /// Gets a value indicating whether this object is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                switch (_validationStrategy)
                {
                    case ValidationStrategy.ValidationManager:
                        return ValidationManager.IsValid;
                    case ValidationStrategy.Simple:
                        return Valid();
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Gets the error of this object.
        /// </summary>
        string IDataErrorInfo.Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the error of the property.
        /// </summary>
        /// <param name="columnName">Name of the property.</param>
        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                switch (_validationStrategy)
                {
                    case ValidationStrategy.ValidationManager:
                        return ValidationManager.Validate(columnName);
                    case ValidationStrategy.Simple:
                        return Validate(columnName);
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the property.
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <param name="property">The property, as () => Property.</param>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property.ExtractName()));
            }
        }

        /// <summary>
        /// Raises PropertyChanged for each property.
        /// </summary>
        /// <typeparam name="T">Type of properties.</typeparam>
        /// <param name="properties">The properties, as () => Property.</param>
        protected void OnPropertiesChanged<T>(params Expression<Func<T>>[] properties)
        {
            foreach (var property in properties)
            {
                OnPropertyChanged(property);
            }
        }

        /// <summary>
        /// Gets the error of the property, for the simple validation.
        /// </summary>
        /// <typeparam name="T">Type of property.</typeparam>
        /// <param name="property">The property, as () => Property.</param>
        /// <returns>The error message, or an empty string when the property is valid.</returns>
        protected string Validate<T>(Expression<Func<T>> property)
        {
            return Validate(property.ExtractName());
        }

        /// <summary>
        /// Gets the error of the property, for the simple validation.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The error message, or an empty string when the property is valid.</returns>
        protected virtual string Validate(string propertyName)
        {
            return string.Empty;
        }

        /// <summary>
        /// Determines whether this object is valid, for the simple validation.
        /// </summary>
        /// <returns><c>true</c> if valid.</returns>
        protected virtual bool Valid()
        {
            return true;
        }
    }
}
