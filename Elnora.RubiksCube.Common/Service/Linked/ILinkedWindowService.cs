using System.Windows;

namespace Elnora.RubiksCube.Common.Service.Linked
{
    /// <summary>
    /// Window service with WPF owner.
    /// </summary>
    public interface ILinkedWindowService : IWindowService
    {
        /// <summary>
        /// Gets or sets the linked window.
        /// </summary>
        /// <value>
        /// The linked window.
        /// </value>
        Window LinkedWindow { get; set; }
    }
}
