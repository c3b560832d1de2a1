namespace SG2008.DataManagement.DataAccessLayer
{
    #region Using Directives

    using System;
    using System.Security.Cryptography;
    using System.Text;

    #endregion

    /// <summary>
    /// Encodes and decodes the catalogue's stored values (PropertyValues.Value, Producers.Name and
    /// Sign): AES (RijndaelManaged, CBC, PKCS7, 128-bit block) with the project's fixed key and IV,
    /// UTF-8 text, Base64. The same text always encodes to the same value, so encoded values can be
    /// compared in SQL.
    /// </summary>
    public static class Rijndael
    {
        #region Private Fields

        /// <summary>
        /// The 256-bit key.
        /// </summary>
        private static byte[] keyb = new byte[]
        {
            0x87, 0x35, 0x03, 0xd3, 0xe4, 0xdc, 0xbe, 0x0d, 0x87, 0xc6, 0xec, 0xe1, 0xac, 0x7e, 0x9e, 0x92,
            0x0f, 0xca, 0x1e, 0x28, 0x86, 0x81, 0x50, 0xa5, 0x03, 0xc9, 0xf0, 0x7c, 0x71, 0x11, 0x98, 0xa5
        };

        /// <summary>
        /// The initialisation vector.
        /// </summary>
        private static byte[] ivb = new byte[] { 0x48, 0x03, 0xcc, 0xb4, 0xfd, 0x23, 0xf3, 0x31, 0xf3, 0xd8, 0x1c, 0x1c, 0xe2, 0x39, 0x84, 0xf1 };

        #endregion

        #region Public Methods

        /// <summary>
        /// Encodes a text as the catalogue stores it.
        /// </summary>
        /// <param name="text">
        /// The plain text.
        /// </param>
        /// <returns>
        /// The Base64 of the encrypted UTF-8 bytes.
        /// </returns>
        public static string Encode(string text)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);

            using (RijndaelManaged rijndael = CreateRijndael())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(keyb, ivb))
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Decodes a stored value. Throws when the text is no encoded value (not Base64, wrong
        /// length or padding, or no valid UTF-8 once decrypted); callers catch this and keep the
        /// text as stored.
        /// </summary>
        /// <param name="text">
        /// The encoded text.
        /// </param>
        /// <returns>
        /// The plain text.
        /// </returns>
        public static string Decode(string text)
        {
            byte[] encoded = Convert.FromBase64String(text);

            using (RijndaelManaged rijndael = CreateRijndael())
            using (ICryptoTransform decryptor = rijndael.CreateDecryptor(keyb, ivb))
            {
                byte[] plain = decryptor.TransformFinalBlock(encoded, 0, encoded.Length);

                return new UTF8Encoding(false, true).GetString(plain);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the cipher with the settings both directions share.
        /// </summary>
        private static RijndaelManaged CreateRijndael()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;

            return rijndael;
        }

        #endregion
    }
}
