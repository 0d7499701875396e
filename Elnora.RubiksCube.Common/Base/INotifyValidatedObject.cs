using System.ComponentModel;

namespace Elnora.RubiksCube.Common.Base
{
    /// <summary>
    /// Object that notifies of its changes and validates its properties.
    /// </summary>
    public interface INotifyValidatedObject : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Gets a value indicating whether this object is valid.
        /// </summary>
        bool IsValid { get; }
    }
}
