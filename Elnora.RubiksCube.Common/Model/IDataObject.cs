using System.ComponentModel;
using Elnora.RubiksCube.Common.Base;

namespace Elnora.RubiksCube.Common.Model
{
    /// <summary>
    /// Basic interface for data entities.
    /// </summary>
    public interface IDataObject : INotifyValidatedObject
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get;set; }
        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        string DisplayName { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IDataObject"/> is modified.
        /// </summary>
        /// <value>
        /// <c>true</c> if modified; otherwise, <c>false</c>.
        /// </value>
        bool Modified { get;set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IDataObject"/> is readonly.
        /// </summary>
        /// <value>
        /// <c>true</c> if readonly; otherwise, <c>false</c>.
        /// </value>
        bool Readonly { get;set; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="IDataObject"/> is removed.
        /// </summary>
        /// <value>
        /// <c>true</c> if removed; otherwise, <c>false</c>.
        /// </value>
        bool Removed { get;}
    
        /// <summary>
        /// Removes this instance.
        /// </summary>
        void Remove();

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        void Reload();
    }
}
