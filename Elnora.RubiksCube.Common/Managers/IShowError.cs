using System;

namespace Elnora.RubiksCube.Common.Managers
{
    /// <summary>
    /// An interface for object with error.
    /// </summary>
    public interface IShowError
    {
        /// <summary>
        /// Sets the callback action on error.
        /// </summary>
        /// <value>
        /// The callback action on error.
        /// </value>
        Action<string> ShowError { set; }
    }
}
