/*
 * Reads and writes the settings record in the configuration database. It keeps the last loaded or
 * written record in _cachedSettingsInfo for the language getter and setter. Database failures are
 * written to the Windows event log as warnings and reported as null or false instead of being
 * thrown.
 */
using System;
using System.Diagnostics;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    internal class SettingsHelper : Singleton<SettingsHelper>
    {
        private SettingsInfo _cachedSettingsInfo;

        public SettingsInfo GetSettings()
        {
            SettingsInfo result = null;
            try
            {
                // Returns null on failure and leaves the cache untouched, so only the language
                // methods fill the cache from a read.
                result = DBComponent.DBComponent.Instance.GetSettings();
            }
            catch (Exception ex)
            {
                var evntMsg = WinEventLogWriter.WINLOG_ERR_GET_SETTINGS;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, evntMsg, EventLogEntryType.Warning);
            }
            return result;
        }

        public bool UpdateSettings(SettingsInfo settings)
        {
            var result = true;
            try
            {
                DBComponent.DBComponent.Instance.UpdateSettings(settings);
                // The cache is replaced only after the write succeeds.
                _cachedSettingsInfo = settings;
            }
            catch (Exception ex)
            {
                var evntMsg = WinEventLogWriter.WINLOG_ERR_UPDATE_SETTINGS;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, evntMsg, EventLogEntryType.Warning);
                result = false;
            }
            return result;
        }

        public bool SetGuiLanguage(LanguageCode code)
        {
            var result = false;
            // The cache is loaded on first use, and loading is retried on later calls while it
            // keeps failing.
            if (_cachedSettingsInfo == null)
            {
                _cachedSettingsInfo = GetSettings();
            }

            if (_cachedSettingsInfo != null)
            {
                // The cached record itself is changed and then written whole, so the other
                // settings are saved with their cached values.
                _cachedSettingsInfo.Language = code;
                result = UpdateSettings(_cachedSettingsInfo);
            }
            return result;
        }

        public LanguageCode GetGuiLanguage()
        {
            // English is the fallback when settings cannot be loaded.
            var result = LanguageCode.English;
            if (_cachedSettingsInfo == null)
            {
                _cachedSettingsInfo = GetSettings();
            }

            if (_cachedSettingsInfo != null)
            {
                result = _cachedSettingsInfo.Language;
            }
            return result;
        }
    }
}
