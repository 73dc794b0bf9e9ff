using System;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Microsoft.Maui.Storage;

namespace MigrationHelpers
{
    /// <summary>
    /// Reads values the older secure storage wrote: AES-GCM with the 12-byte nonce in front and the
    /// 16-byte tag at the end. The key is kept under the alias in the alias's preferences.
    /// </summary>
    public class AndroidKeyStore
    {
        private const int NonceSize = 12;
        private const int TagSize = 16;
        private readonly string _alias;

        public AndroidKeyStore(Context context, string keystoreAlias, bool alwaysUseAsymmetricKeyStorage)
        {
            _alias = keystoreAlias;
        }

        public string Decrypt(byte[] data)
        {
            var key = Preferences.Get(_alias, (string)null, _alias);
            if (key == null || data.Length < NonceSize + TagSize)
                return null;
            var plain = new byte[data.Length - NonceSize - TagSize];
            using var aes = new AesGcm(Convert.FromBase64String(key), TagSize);
            aes.Decrypt(data.AsSpan(0, NonceSize), data.AsSpan(NonceSize, plain.Length), data.AsSpan(data.Length - TagSize), plain);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
