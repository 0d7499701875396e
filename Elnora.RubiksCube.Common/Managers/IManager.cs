using System.Collections.Generic;

namespace Elnora.RubiksCube.Common.Managers
{
    /// <summary>
    /// An interface for managers.
    /// </summary>
    public interface IManager : IShowError
    {
        /// <summary>
        /// Gets the invalid items.
        /// </summary>
        /// <value>
        /// The invalid items.
        /// </value>
        IReadOnlyList<string> InvalidProperties { get; }

        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        IReadOnlyList<string> AllProperties { get; }

        /// <summary>
        /// Gets the valid items.
        /// </summary>
        /// <value>
        /// The valid items.
        /// </value>
        IReadOnlyList<string> ValidProperties { get; }

        /// <summary>
        /// Gets a value indicating whether this is empty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        bool IsEmpty { get; }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        void Clear();
    }
}
