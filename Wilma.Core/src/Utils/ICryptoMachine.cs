namespace Wilma.Core.Utils
{
    /// <summary>
    /// Encryption/Decryption utility.
    /// </summary>
    public interface ICryptoMachine
    {
        /// <summary>
        /// Calculates Api key based on userModel.
        /// </summary>
        /// <param name="input">The string to get hash from.</param>
        /// <returns>returns Api key string.</returns>
        string GetApiKey(string input);

        /// <summary>
        /// Encrypts Password.
        /// </summary>
        /// <param name="unencrypted">clean text to be encrypted.</param>
        /// <returns>encrypted password.</returns>
        string EncryptPassword(string unencrypted);

        /// <summary>
        /// Decrypts Password.
        /// </summary>
        /// <param name="encrypted">The encrypted password to decrypt.</param>
        /// <returns>Clear text password.</returns>
        string DecryptPassword(string encrypted);

        /// <summary>
        /// Calculates the white space separated string s hash.
        /// </summary>
        /// <param name="s">The string to convert.</param>
        /// <returns>The hash.</returns>
        string SHA256(string s);
    }
}
