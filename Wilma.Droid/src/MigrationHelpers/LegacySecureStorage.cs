/*
 * Reads values kept by an older secure-storage scheme. Each value is stored as Base64 text in a
 * preferences file named by Alias and decrypted with an AndroidKeyStore opened under the same
 * alias. Remove deletes one entry from that file and RemoveAll clears it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace MigrationHelpers
{
    public class LegacySecureStorage
    {
        /// <summary>
        /// The package name plus a fixed suffix names both the preferences file and the key store
        /// alias.
        /// </summary>
        internal static readonly string Alias = AppInfo.PackageName + ".xamarinessentials";

        /// <summary>
        /// Get the value from secure storage.
        /// </summary>
        /// <param name="key">Property key for the value retreived.</param>
        /// <returns>Returns the data if available else an empty string</returns>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public static Task<string> GetAsync(string key)
        {
            // A whitespace-only key also raises ArgumentNullException, not just null.
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException(nameof(key));
            }
            string ret = string.Empty;
            object locker = new object();
            // A null default means a missing key leaves the result as the empty string.
            string encData = Preferences.Get(key, (string)null, Alias);
            if (!string.IsNullOrEmpty(encData))
            {
                byte[] encDataDo = Convert.FromBase64String(encData);
                lock (locker)
                {
                    var keystoreDo = new AndroidKeyStore(Platform.AppContext, Alias,false);
                    ret = keystoreDo.Decrypt(encDataDo);
                }
            }
            // The work runs synchronously, and the result is returned as a completed task.
            return Task.FromResult(ret);
        }
        public static bool Remove(string key)
        {
            Preferences.Remove(key, Alias);
            // Returns true in every case, whether or not the key existed.
            return true;
        }
        public static void RemoveAll()
        {
            Preferences.Clear(Alias);
        }
    }
}
