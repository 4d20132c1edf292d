/*
 * Stores app preferences in Plugin.Settings through CrossSettings.Current, so the values survive
 * app restarts. Each property reads its fixed key with a default when nothing is stored, and
 * writes with AddOrUpdateValue. Defaults are 0 for AppVersion and empty strings for the username
 * and password. The flags default to false, except WifiSwitch, which defaults to true. Values are
 * stored under these key strings, so renaming a key constant leaves earlier stored values unread.
 */
using System;
using System.Collections.Generic;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Math.Student
{
    public static class Settings
    {
        // PersistentKeys
        private const string KEY_APP_VERSION = "app_version";
        private const string KEY_REMEMBER_PASSWORD = "remember_password";
        private const string KEY_AUTO_LOGIN = "auto_login";
        private const string KEY_LAST_USERNAME = "last_username";
        private const string KEY_LAST_PASSWORD = "last_password";
        private const string KEY_WIFI_SWITCH = "wifi_switch";
        private const string KEY_HELP_1 = "help_1";
        private const string KEY_SHOWN_USER_AGREEMENT = "shown_user_agreement";

        /// <summary>
        /// Resolved on every access rather than cached in a field.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        #region Settings
        /// <summary>
        /// Stored as a double, so any version value must fit that form.
        /// </summary>
        public static double AppVersion
        {
            get => AppSettings.GetValueOrDefault(KEY_APP_VERSION, 0d);
            set => AppSettings.AddOrUpdateValue(KEY_APP_VERSION, value);
        }
        public static bool RememberPassword
        {
            get => AppSettings.GetValueOrDefault(KEY_REMEMBER_PASSWORD, false);
            set => AppSettings.AddOrUpdateValue(KEY_REMEMBER_PASSWORD, value);
        }
        public static bool AutoLogin
        {
            get => AppSettings.GetValueOrDefault(KEY_AUTO_LOGIN, false);
            set => AppSettings.AddOrUpdateValue(KEY_AUTO_LOGIN, value);
        }
        public static string LastUsername
        {
            get => AppSettings.GetValueOrDefault(KEY_LAST_USERNAME, string.Empty);
            set => AppSettings.AddOrUpdateValue(KEY_LAST_USERNAME, value);
        }
        public static string LastPassword
        {
            get => AppSettings.GetValueOrDefault(KEY_LAST_PASSWORD, string.Empty);
            set => AppSettings.AddOrUpdateValue(KEY_LAST_PASSWORD, value);
        }
        public static bool WifiSwitch
        {
            // Unlike the other flags this defaults to true, so an unset value reads as on.
            get => AppSettings.GetValueOrDefault(KEY_WIFI_SWITCH, true);
            set => AppSettings.AddOrUpdateValue(KEY_WIFI_SWITCH, value);
        }
        /// <summary>
        /// The "help_1" key backs this property.
        /// </summary>
        public static bool Help1Displayed
        {
            get => AppSettings.GetValueOrDefault(KEY_HELP_1, false);
            set => AppSettings.AddOrUpdateValue(KEY_HELP_1, value);
        }
        public static bool ShownUserAgreement
        {
            get => AppSettings.GetValueOrDefault(KEY_SHOWN_USER_AGREEMENT, false);
            set => AppSettings.AddOrUpdateValue(KEY_SHOWN_USER_AGREEMENT, value);
        }
        #endregion
    }
}
