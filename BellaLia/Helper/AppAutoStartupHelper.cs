/*
 * Registers or unregisters an executable under the current user's Run registry key, so Windows
 * starts it when that user signs in. Both methods catch every exception and discard it, so a
 * failure such as denied registry access is silent to the caller.
 */
using Microsoft.Win32;

namespace BellaLia.Helper
{
    internal class AppAutoStartupHelper
    {
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Adds appName only when no value of that name exists yet. An existing entry is left
        /// unchanged, even when it points to a different path.
        /// </summary>
        public static void AddApplicationToStartup(string appName, string appPath)
        {
            try
            {
                // Check if the value already exists
                object value = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", appName, null);
                if (value != null)
                {
                    //Do not call LoggerService yet!
                    return;
                }

                // The key is opened writable. A null key means the Run key is missing, and nothing
                // is written.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY, true))
                {
                    if (key == null)
                    {
                        return;
                    }
                    // The path is wrapped in quotes so that a path containing spaces is read as
                    // one executable.
                    key.SetValue(appName, $"\"{appPath}\"");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Deletes the value only when it exists, because DeleteValue(name) throws when the value
        /// is missing.
        /// </summary>
        public static void RemoveApplicationFromStartup(string appName)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_KEY, true))
                {
                    if (key != null && key.GetValue(appName) != null)
                    {
                        key.DeleteValue(appName);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
