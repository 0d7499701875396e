namespace Elnora.RubiksCube.Common.Managers.Settings
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Text;
    using Base;
    using Data;
    using Service;
    using ViewModel;

    #endregion

    /// <summary>
    ///   The settings manager.
    /// </summary>
    public abstract class SettingsManager : Manager<bool>, ISettingsManager
    {
        #region Methods

        /// <summary>
        ///   The put setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        /// <typeparam name="T"> The type of setting </typeparam>
        public abstract void PutSetting<T>(string settingName, T setting);

        /// <summary>
        ///   The save settings.
        /// </summary>
        public abstract void SaveSettings();

        #endregion

        #region Setting

        #region Put Setting

        /// <summary>
        ///   The put double setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutDoubleSetting(Expression<Func<double>> expression, double setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put int 32 setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutInt32Setting(Expression<Func<int>> expression, int setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put string setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutStringSetting(Expression<Func<string>> expression, string setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put decimal setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutDecimalSetting(Expression<Func<decimal>> expression, decimal setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put char setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutCharSetting(Expression<Func<char>> expression, char setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put bool setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <param name="setting"> The setting. </param>
        public void PutBoolSetting(Expression<Func<bool>> expression, bool setting)
        {
            PutSetting(expression, setting);
        }

        /// <summary>
        ///   The put double setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutDoubleSetting(string settingName, double setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put int 32 setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutInt32Setting(string settingName, int setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put string setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutStringSetting(string settingName, string setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put decimal setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutDecimalSetting(string settingName, decimal setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put char setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutCharSetting(string settingName, char setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put bool setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <param name="setting"> The setting. </param>
        public void PutBoolSetting(string settingName, bool setting)
        {
            PutSetting(settingName, setting);
        }

        /// <summary>
        ///   The put setting.
        /// </summary>
        /// <param name="expression"> Represent member of implemented interface copy ViewModelTop class </param>
        /// <param name="setting"> The setting. </param>
        /// <typeparam name="T"> Type of setting </typeparam>
        public void PutSetting<T>(Expression<Func<T>> expression, T setting)
        {
            PutSetting(expression.ExtractName(), setting);
        }

        #endregion

        #region Get Setting

        /// <summary>
        ///   The get double setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> double value </returns>
        public double GetDoubleSetting(Expression<Func<double>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get int 32 setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> int value </returns>
        public int GetInt32Setting(Expression<Func<int>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get string setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> string value </returns>
        public string GetStringSetting(Expression<Func<string>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get decimal setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> decimal value </returns>
        public decimal GetDecimalSetting(Expression<Func<decimal>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get char setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> char value </returns>
        public char GetCharSetting(Expression<Func<char>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get boolean setting.
        /// </summary>
        /// <param name="expression"> Represent member of ViewModelTop </param>
        /// <returns> bool value </returns>
        public bool GetBooleanSetting(Expression<Func<bool>> expression)
        {
            return GetSetting(expression);
        }

        /// <summary>
        ///   The get double setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> double value </returns>
        public double GetDoubleSetting(string settingName)
        {
            return GetSetting<double>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get int 32 setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> int value </returns>
        public int GetInt32Setting(string settingName)
        {
            return GetSetting<int>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get string setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> string value </returns>
        public string GetStringSetting(string settingName)
        {
            return GetSetting<string>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get decimal setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> decimal value </returns>
        public decimal GetDecimalSetting(string settingName)
        {
            return GetSetting<decimal>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get char setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> char value </returns>
        public char GetCharSetting(string settingName)
        {
            return GetSetting<char>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get boolean setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <returns> bool value </returns>
        public bool GetBooleanSetting(string settingName)
        {
            return GetSetting<bool>(string.Intern(settingName));
        }

        /// <summary>
        ///   The get setting.
        /// </summary>
        /// <param name="expression"> Represent member of implemented interface copy ViewModelTop </param>
        /// <typeparam name="T"> Setting type </typeparam>
        /// <returns> value of type T </returns>
        public T GetSetting<T>(Expression<Func<T>> expression)
        {
            return GetSetting<T>(expression.ExtractName());
        }

        /// <summary>
        /// Returns default(T) for every name. Overrides supply the actual lookup. Anything they
        /// throw is caught by GetSetting, which then marks the setting invalid instead of passing
        /// the exception on.
        /// </summary>
        protected virtual T CastTo<T>(string settingName)
        {
            return default(T);
        }

        /// <summary>
        ///   The get setting.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <typeparam name="T"> Type of setting </typeparam>
        /// <returns> value of type T </returns>
        public T GetSetting<T>(string settingName)
        {
            // If CastTo throws, this default(T) is what the caller gets back.
            var result = default(T);

            try
            {
                // The name is marked valid only after CastTo returns. If it throws, the next line
                // is skipped and the catch block records false.
                result = CastTo<T>(string.Intern(settingName));
                Dictionary[string.Intern(settingName)] = true;
            }
            catch (Exception e)
            {
                // Failures go through the ShowError delegate rather than being rethrown.
                // ViewModelTop points that delegate at its own window service.
                ShowError(string.Format(
                    CategorizedBy.SettingsManager.CastErrorMessage,
                    settingName,
                    typeof(T).Name,
                    e.Message
                    ));

                // A false entry makes the name appear in InvalidProperties. A later successful
                // read of the same name flips it back to true.
                Dictionary[string.Intern(settingName)] = false;
            }

            // For reference types a null result becomes default(T), which is also null. For value
            // types the comparison is always false, so the result passes through unchanged.
            return result == null ? default(T) : result;
        }

        #endregion

        #region Lists and Connection Strings

        /// <summary>
        ///   The save list.
        /// </summary>
        /// <param name="list"> The list. </param>
        /// <param name="settingName"> The setting name. </param>
        /// <typeparam name="T"> </typeparam>
        public void SaveList<T>(IList<T> list, string settingName)
        {
            // This read only checks that the setting exists. As a side effect it marks the name
            // valid or invalid, and a failed read shows an error before the list is saved.
            var value = GetStringSetting(string.Intern(settingName));

            // The setting is not found, no sense to continue  
            if (value == null)
            {
                // When the current value is null the list is not written at all. Nothing tells the
                // caller.
                return;
            }

            using (var ms = new MemoryStream())
            {
                // The serializer is built for List<T>, the same type RestoreList deserializes. The
                // list passed in should therefore be a List<T> instance so the serializer accepts
                // it.
                var xmlSerializer = new XmlSerializer(typeof (List<T>));
                xmlSerializer.Serialize(new XmlTextWriter(ms, Encoding.UTF8), list);
                // The bytes are decoded as UTF-8 because RestoreList encodes the stored string
                // back with UTF-8 before parsing.
                PutSetting(string.Intern(settingName), Encoding.UTF8.GetString(ms.ToArray()));
            }
        }

        /// <summary>
        ///   The restore list.
        /// </summary>
        /// <param name="settingName"> The setting name. </param>
        /// <typeparam name="T"> Type of List element </typeparam>
        /// <returns> Restored list </returns>
        public IList<T> RestoreList<T>(string settingName)
        {
            // The caller always gets a list, never null. It stays empty when the setting is
            // missing, blank or unreadable.
            var list = new List<T>();

            var setting = GetStringSetting(string.Intern(settingName));

            // The setting is not found, no sense to continue
            if (setting == null)
            {
                return list;
            }

            // The setting is empty, no sense to continue
            if (string.IsNullOrWhiteSpace(setting))
            {
                // A whitespace-only value is treated like a missing one. The parser never sees it.
                return list;
            }

            // This uses the same UTF-8 encoding SaveList used to turn the XML into a string.
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(setting)))
            {
                try
                {
                    var xmlSerializer = new XmlSerializer(typeof (List<T>));
                    // With DTDs prohibited and no resolver, the stored XML cannot make the reader
                    // load external entities or documents.
                    list.AddRange((List<T>) xmlSerializer.Deserialize(new XmlTextReader(ms) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                }
                catch (Exception e)
                {
                    // This path shows a MessageBox directly instead of using ShowError, so a
                    // replaced window service does not see these errors. Deserialize throws before
                    // AddRange, so the returned list stays empty.
                    System.Windows.MessageBox.Show(string.Format(
                        CategorizedBy.SettingsManager.CastErrorMessage,
                        settingName,
                        typeof(T).Name,
                        e.Message
                        ),
                        CategorizedBy.WindowTitles.ErrorWindowTitle,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error
                        );
                }
            }

            return list;
        }

       /// <summary>
        ///   The save connection string.
        /// </summary>
        /// <param name="connections"> The connections. </param>
        public void SaveConnectionString(IList<DataAccessSetting> connections)
        {
            // The key "ConnectionStrings" must match the one in LoadConnectionStrings. Saving only
            // happens if that setting already exists.
            SaveList(connections, CategorizedBy.SystemSettings.ConnectionStringsSetting);
        }

        /// <summary>
        ///   The load connection strings.
        /// </summary>
        /// <returns> The restored list. </returns>
        public IList<DataAccessSetting> LoadConnectionStrings()
        {
            // This reads the key written by SaveConnectionString. The result is empty if nothing
            // was stored or the XML does not parse.
            return RestoreList<DataAccessSetting>(CategorizedBy.SystemSettings.ConnectionStringsSetting);
        }

        #endregion

        /// <summary>
        ///   The show settings.
        /// </summary>
        /// <param name="view"> The thread safe view model. </param>
        /// <typeparam name="T"> Type of thread safe implemented interface view model </typeparam>
        /// <returns> The <see cref="WindowResult" />. </returns>
        public virtual WindowResult ShowSettings<T>(T view) where T : IViewModelTop
        {
            // The base class has no dialog. Returning Exception rather than Save stops
            // ViewModelTop.ShowSettings from saving and reloading.
            view.ShowWarning(CategorizedBy.SettingsManager.NoSettingsDialogMessage);
            return WindowResult.Exception;
        }

        #endregion

        #region Invalid/Valid Properties

        /// <summary>
        ///   Gets the InvalidProperties
        /// </summary>
        public override IReadOnlyList<string> InvalidProperties
        {
            get
            {
                // This builds a fresh snapshot on each get. Later reads of other settings do not
                // change a list already handed out.
                return
                    new List<string>(
                        Dictionary.Where(pair => pair.Value == false)
                                  .Select(pair => pair.Key)
                                  .ToList()).AsReadOnly();
            }
        }

        /// <summary>
        ///   Gets the ValidProperties
        /// </summary>
        public override IReadOnlyList<string> ValidProperties
        {
            get
            {
                // Same snapshot rule as InvalidProperties. Only names whose last read succeeded
                // are included.
                return
                    new List<string>(
                        Dictionary.Where(pair => pair.Value)
                                  .Select(pair => pair.Key)
                                  .ToList()).AsReadOnly();
            }
        }

        #endregion
    }
}
