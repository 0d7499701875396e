using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Elnora.RubiksCube.Common.Managers.Settings.Data;
using Elnora.RubiksCube.Common.Service;
using Elnora.RubiksCube.Common.ViewModel;

namespace Elnora.RubiksCube.Common.Managers.Settings
{
    /// <summary>
    /// Interface realizes simple interconnection between view model and settings file
    /// </summary>
    public interface ISettingsManager : IManager
    {
        #region Write

        #region DoubleSettings

        /// <summary>
        /// Puts the specified double setting to the application settings file
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The double setting.</param>
        void PutDoubleSetting(Expression<Func<double>> expression, double setting);

        #endregion

        #region Int32Settings

        /// <summary>
        /// Puts the specified int32 setting to the application settings file
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The setting.</param>
        void PutInt32Setting(Expression<Func<int>> expression, int setting);

        #endregion

        #region StringSettings

        /// <summary>
        /// Puts the specified string setting to the application settings file
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The string setting.</param>
        void PutStringSetting(Expression<Func<string>> expression, string setting);

        #endregion

        #region DecimalSetting

        /// <summary>
        /// Puts the specified decimal setting to the application settings file
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The decimal setting.</param>
        void PutDecimalSetting(Expression<Func<decimal>> expression, decimal setting);
        #endregion

        #region CharSetting

        /// <summary>
        /// Puts the char setting.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The setting.</param>
        void PutCharSetting(Expression<Func<char>> expression, char setting);

        #endregion

        #region BoolSetting

        /// <summary>
        /// Puts the bool setting.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The setting.</param>
        void PutBoolSetting(Expression<Func<bool>> expression, bool setting);
        #endregion


        /// <summary>
        /// Puts the specified double setting to the application settings file
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The double setting.</param>
        void PutDoubleSetting(string settingName, double setting);

        /// <summary>
        /// Puts the specified int32 setting to the application settings file
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The setting.</param>
        void PutInt32Setting(string settingName, int setting);

        /// <summary>
        /// Puts the specified string setting to the application settings file
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The string setting.</param>
        void PutStringSetting(string settingName, string setting);

        /// <summary>
        /// Puts the specified decimal setting to the application settings file
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The decimal setting.</param>
        void PutDecimalSetting(string settingName, decimal setting);

        /// <summary>
        /// Puts the char setting.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The setting.</param>
        void PutCharSetting(string settingName, char setting);

        /// <summary>
        /// Puts the bool setting.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The setting.</param>
        void PutBoolSetting(string settingName, bool setting);

        /// <summary>
        /// Puts the specified setting.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression">The expression.</param>
        /// <param name="setting">The setting.</param>
        void PutSetting<T>(Expression<Func<T>> expression, T setting);

        /// <summary>
        /// Puts the specified setting.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="setting">The setting.</param>
        void PutSetting<T>(string settingName, T setting);

        #endregion
        #region Read

        #region DoubleSettings

        /// <summary>
        /// Gets the double setting from application existing settings.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The double setting</returns>
        double GetDoubleSetting(Expression<Func<double>> expression);

        #endregion

        #region Int32Settings

        /// <summary>
        /// Gets the int32 setting from application existing settings.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        int GetInt32Setting(Expression<Func<int>> expression);

        #endregion

        #region StringSettings

        /// <summary>
        /// Gets the string setting from application existing settings.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>The string setting</returns>
        string GetStringSetting(Expression<Func<string>> expression);

        #endregion

        #region DecimalSetting

        /// <summary>
        /// Gets the decimal setting.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        decimal GetDecimalSetting(Expression<Func<decimal>> expression);
        #endregion

        #region CharSetting

        /// <summary>
        /// Gets the char setting.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        char GetCharSetting(Expression<Func<char>> expression);

        #endregion

        #region BoolSetting

        /// <summary>
        /// Gets the bool setting.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        bool GetBooleanSetting(Expression<Func<bool>> expression);
        #endregion

        /// <summary>
        /// Gets the double setting from application existing settings.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns>The double setting</returns>
        double GetDoubleSetting(string settingName);

        /// <summary>
        /// Gets the int32 setting from application existing settings.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns></returns>
        int GetInt32Setting(string settingName);

        /// <summary>
        /// Gets the string setting from application existing settings.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns>The string setting</returns>
        string GetStringSetting(string settingName);

        /// <summary>
        /// Gets the decimal setting.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns></returns>
        decimal GetDecimalSetting(string settingName);

        /// <summary>
        /// Gets the char setting.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns></returns>
        char GetCharSetting(string settingName);

        /// <summary>
        /// Gets the bool setting.
        /// </summary>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns></returns>
        bool GetBooleanSetting(string settingName);

        /// <summary>
        /// Gets the specified setting.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        T GetSetting<T>(Expression<Func<T>> expression);

        /// <summary>
        /// Gets the specified setting.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="settingName">Name of the setting.</param>
        /// <returns></returns>
        T GetSetting<T>(string settingName);
        #endregion

        /// <summary>
        /// Saves the ConnectionStrings section.
        /// </summary>
        /// <param name="connections">The connections.</param>
        void SaveConnectionString(IList<DataAccessSetting> connections);
        /// <summary>
        /// Loads first found ConnectionStrings section.
        /// </summary>
        /// <returns>List of connection strings.</returns>
        IList<DataAccessSetting> LoadConnectionStrings();

        /// <summary>
        /// The list is stored under settingName. RestoreList must be called with the same name and
        /// element type to read it back.
        /// </summary>
        void SaveList<T>(IList<T> list, string settingName);
        /// <summary>
        /// This reads back a list that SaveList stored under settingName. The element type T must
        /// match the type used when saving.
        /// </summary>
        IList<T> RestoreList<T>(string settingName);

        /// <summary>
        /// This writes the values set through the Put methods to the settings store.
        /// </summary>
        void SaveSettings();

        /// <summary>
        /// This shows the settings for the given view model. T must implement IViewModelTop, and
        /// the outcome is reported as a WindowResult.
        /// </summary>
        WindowResult ShowSettings<T>(T view)
                where T : IViewModelTop;
    }
}
