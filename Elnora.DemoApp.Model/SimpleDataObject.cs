using System;

namespace Elnora.DemoApp.Model
{
    /// <summary>
    /// The data object of the Serialization page. Its fields stay within the types that the page's
    /// binder allows on load.
    /// </summary>
    [Serializable]
    public class SimpleDataObject
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }
    }
}
