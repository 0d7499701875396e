namespace Elnora.RubiksCube.Common.Command
{
    /// <summary>
    /// Command types.
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// Normal command.
        /// </summary>
        Normal,
        /// <summary>
        /// System command.
        /// </summary>
        System,
        /// <summary>
        /// Error command.
        /// </summary>
        Error
    }
}
