namespace Elnora.RubiksCube.Common.Managers.Settings.Data
{
    /// <summary>
    /// One named connection string, stored by SaveConnectionString.
    /// </summary>
    public class DataAccessSetting
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        public string ConnectionString { get; set; }
    }
}
