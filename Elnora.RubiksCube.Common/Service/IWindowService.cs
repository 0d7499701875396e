namespace Elnora.RubiksCube.Common.Service
{
    /// <summary>
    /// Window service interface.
    /// </summary>
    public interface IWindowService : IShowWindow
    {
    }
}
