/*
 * Stores credentials in the appSettings section of the application's config file and reads them
 * back. Every value is encrypted with EncryptionService before writing and decrypted after
 * reading, always with the same key. Three get/set/delete groups cover the API token, the saved
 * user name and password, and the login token, each under its ConstKeyService key. Getters turn
 * any failure into null and deleters into false, but setters rethrow, so their callers must handle
 * exceptions. IsLogin links the stored token to the server by validating it through
 * CustomerService.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

namespace AlraTro.Services
{
    public static class AuthenticationService
    {
        /// <summary>
        /// Used for both encrypting and decrypting, so it must stay equal to the key in use when
        /// the stored values were written.
        /// </summary>
        private const string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string GetAuthenticationToken()
        {
            try {
                // Opens the config of the executing assembly's first module file. That assembly
                // holds Main, so this is the same file the setters open through
                // ConfigurationUserLevel.None.
                string exeConfigPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(exeConfigPath);
                // The indexer returns null for a key that was never saved, so .Value throws and
                // the catch returns null, the same result as a failed decryption.
                string value = configuration.AppSettings.Settings[ConstKeyService.AuthenticationKey].Value;
                string result = EncryptionService.Decrypt(value, EncryptionKey);
                return result;
            }
            catch (Exception )
            {
            }
            return null;
        }
        public static bool SetAuthenticationToken(string token)
        {
            try
            {
                // The token is encrypted before the config is opened, so a failure in encryption
                // leaves the file untouched.
                token = EncryptionService.Encrypt(token, EncryptionKey);
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[ConstKeyService.AuthenticationKey];
                // The first save adds the entry and later saves overwrite its value, so the key
                // holds a single value.
                if (element == null)
                {
                    configuration.AppSettings.Settings.Add(ConstKeyService.AuthenticationKey, token);
                }
                else
                {
                    configuration.AppSettings.Settings[ConstKeyService.AuthenticationKey].Value = token;
                }
                // Modified mode writes back only the settings that changed.
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                // Because the exception is rethrown, this method never returns false; a true
                // result means the save finished.
                throw;
            }
        }
        public static bool DeleteAuthenticationToken()
        {
            try {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                  configuration.AppSettings.Settings.Remove(ConstKeyService.AuthenticationKey);
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Blocks on a network call. It sets Global.token before validation, so an
        /// invalid stored token still remains in Global.
        /// </summary>
        public static bool IsLogin()
        {
            try
            {
                string token = GetAuthenticationToken();
                if (!string.IsNullOrEmpty(token))
                {
                    Global.token = token;
                    // A null or empty stored token skips the server call and yields false.
                    // Otherwise the result is whatever the server reports.
                    return CustomerService.ValidateToken(token);
                }
            }
            catch (Exception) { }
            return false;
        }
        public static bool SetCurrentUserNamePassword(string userName,string password)
        {
            try
            {
                // Both values are encrypted before the file is opened, and both keys are written
                // in one Save, so a failure leaves neither half saved.
                userName = EncryptionService.Encrypt(userName, EncryptionKey);
                password = EncryptionService.Encrypt(password, EncryptionKey);
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[ConstKeyService.AuthenticationUserNameKey];
                if (element == null)
                {
                    configuration.AppSettings.Settings.Add(ConstKeyService.AuthenticationUserNameKey, userName);
                }
                else
                {
                    configuration.AppSettings.Settings[ConstKeyService.AuthenticationUserNameKey].Value = userName;
                }
                element = configuration.AppSettings.Settings[ConstKeyService.AuthenticationPasswordKey];
                if (element == null)
                {
                    configuration.AppSettings.Settings.Add(ConstKeyService.AuthenticationPasswordKey, password);
                }
                else
                {
                    configuration.AppSettings.Settings[ConstKeyService.AuthenticationPasswordKey].Value = password;
                }
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static Dictionary<string,string> GetCurrentUserNamePassword()
        {
            try
            {
                string exeConfigPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(exeConfigPath);
                // If either key is missing, this line throws and the method returns null. A
                // dictionary is returned only when both entries exist and decrypt.
                string userName = configuration.AppSettings.Settings[ConstKeyService.AuthenticationUserNameKey].Value;
                string password = configuration.AppSettings.Settings[ConstKeyService.AuthenticationPasswordKey].Value;
                userName= EncryptionService.Decrypt(userName, EncryptionKey);
                password = EncryptionService.Decrypt(password, EncryptionKey);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                // Callers read the values back by these exact lowercase keys.
                dict.Add("username", userName);
                dict.Add("password", password);
                return dict;
            }
            catch (Exception)
            {
            }
            return null;
        }
        public static bool DeleteCurrentUserNamePassword()
        {
            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings.Remove(ConstKeyService.AuthenticationUserNameKey);
                // Both entries are removed before a single Save, so they are cleared together.
                configuration.AppSettings.Settings.Remove(ConstKeyService.AuthenticationPasswordKey);
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works like GetAuthenticationToken but reads the separate LoginTokenKey entry. A missing
        /// key or failed decryption gives null.
        /// </summary>
        public static string GetAuthenticationLoginToken()
        {
            try
            {
                string exeConfigPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(exeConfigPath);
                string value = configuration.AppSettings.Settings[ConstKeyService.LoginTokenKey].Value;
                string result = EncryptionService.Decrypt(value, EncryptionKey);
                return result;
            }
            catch (Exception)
            {
            }
            return null;
        }
        public static bool SetAuthenticationLoginToken(string token)
        {
            try
            {
                // Follows the same order as SetAuthenticationToken: encrypt, add or overwrite,
                // save, and rethrow on any failure.
                token = EncryptionService.Encrypt(token, EncryptionKey);
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[ConstKeyService.LoginTokenKey];
                if (element == null)
                {
                    configuration.AppSettings.Settings.Add(ConstKeyService.LoginTokenKey, token);
                }
                else
                {
                    configuration.AppSettings.Settings[ConstKeyService.LoginTokenKey].Value = token;
                }
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public static bool DeleteAuthenticationLoginToken()
        {
            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings.Remove(ConstKeyService.LoginTokenKey);
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
