using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnora.RubiksCube.Common.Managers
{
    /// <summary>
    /// Base of the managers: items by name, and a callback for errors.
    /// </summary>
    /// <typeparam name="T">Type of managed item.</typeparam>
    public abstract class Manager<T> : IManager
    {
        /// <summary>
        /// The items by name.
        /// </summary>
        private readonly Dictionary<string, T> _dictionary = new Dictionary<string, T>();

        /// <summary>
        /// The callback on error. It does nothing until it is set.
        /// </summary>
        private Action<string> _showError = message => { };

        /// <summary>
        /// Gets the items by name.
        /// </summary>
        protected Dictionary<string, T> Dictionary
        {
            get { return _dictionary; }
        }

        /// <summary>
        /// Gets or sets the callback action on error.
        /// </summary>
        public Action<string> ShowError
        {
            get { return _showError; }
            set { _showError = value; }
        }

        /// <summary>
        /// Gets the invalid items.
        /// </summary>
        public abstract IReadOnlyList<string> InvalidProperties { get; }

        /// <summary>
        /// Gets the valid items.
        /// </summary>
        public abstract IReadOnlyList<string> ValidProperties { get; }

        /// <summary>
        /// Gets the names of all items.
        /// </summary>
        public IReadOnlyList<string> AllProperties
        {
            get { return Dictionary.Keys.ToList().AsReadOnly(); }
        }

        /// <summary>
        /// Gets a value indicating whether this is empty.
        /// </summary>
        public virtual bool IsEmpty
        {
            get { return Dictionary.Count == 0; }
        }

        /// <summary>
        /// Gets the names of the items that match the predicate.
        /// </summary>
        /// <param name="predicate">The predicate on an item.</param>
        /// <returns>The names.</returns>
        protected IReadOnlyList<string> PropertiesWhere(Func<T, bool> predicate)
        {
            return Dictionary.Where(pair => predicate(pair.Value)).Select(pair => pair.Key).ToList().AsReadOnly();
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            Dictionary.Clear();
        }
    }
}
