/*
 * Encrypts strings to Base64 and back with Rijndael at 128-bit block and key size, the AES sizes.
 * Both directions build key and IV alike from the MD5 hash of the phrase, or of
 * NameString.DefaultPhrase when none is given, so only the same phrase decrypts. With the
 * isFileName flag, encoding uppercases the text and turns '/' in the Base64 into '-', and decoding
 * turns '-' back. Any failure is logged and yields an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EidCommon
{
    public static class EidCryptography
    {
        /// <summary>
        /// Entschlüsselt den Text mit dem Passwort
        /// </summary>
        /// <param name="content">verschlüsselter Text</param>
        /// <param name="phrase">Passwort</param>
        /// <returns>entschlüsselten Text</returns>
        public static string DecodeContentByPhrase(string content, string phrase = null, bool isFileName = false)
        {
            try
            {
                if (isFileName)
                {
                    content = content.Replace('-', '/');
                }
                var aesProvider = new RijndaelManaged { BlockSize = 128, KeySize = 128 };
                phrase = phrase ?? NameString.DefaultPhrase;
                // Invalid Base64 throws here. A wrong phrase usually fails on padding while the
                // stream is read. Both end in the empty result.
                var byteArray = Convert.FromBase64String(content);
                using (var memStream = new MemoryStream(byteArray, 0, byteArray.Length))
                using (var cryptoStream = new CryptoStream(memStream, aesProvider.CreateDecryptor(HashPhrase(phrase), HashPhrase(phrase)), CryptoStreamMode.Read))
                {
                    var decodedValue = new StreamReader(cryptoStream, Encoding.UTF8).ReadToEnd();
                    cryptoStream.Close();
                    return decodedValue;
                }
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("DecodeContentByPhrase", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// MD5 gives 16 bytes, which matches both the 128-bit key and the 16-byte IV that the block
        /// size needs.
        /// </summary>
        private static byte[] HashPhrase(string phrase)
        {
            try
            {
                var md5 = new MD5CryptoServiceProvider();
                return md5.ComputeHash(Encoding.UTF8.GetBytes(phrase));
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("HashPhrase", ex);
                return null;
            }
        }

        /// <summary>
        /// Verschlüsselt den Klartext mit dem Passwort
        /// </summary>
        /// <param name="content">Klartext</param>
        /// <param name="phrase">Passwort</param>
        /// <returns>verschlüsselten Text</returns>
        public static string EncodeContentByPhrase(string content, string phrase = null, bool isFileName = false)
        {
            try
            {
                if (isFileName)
                {
                    // Uppercasing comes before encryption, so decoding such a value returns the
                    // uppercased text.
                    content = content.ToUpper();
                }
                var aesProvider = new RijndaelManaged { BlockSize = 128, KeySize = 128 };
                phrase = phrase ?? NameString.DefaultPhrase;
                using (var memStream = new MemoryStream())
                using (var cryptoStream = new CryptoStream(memStream, aesProvider.CreateEncryptor(HashPhrase(phrase), HashPhrase(phrase)), CryptoStreamMode.Write))
                {
                    byte[] plainTextBuffer = Encoding.UTF8.GetBytes(content);
                    cryptoStream.Write(plainTextBuffer, 0, plainTextBuffer.Length);
                    cryptoStream.Flush();
                    // Closing the CryptoStream writes the final padded block, so memStream holds
                    // the full cipher text only after this; ToArray still works on the closed
                    // MemoryStream.
                    cryptoStream.Close();
                    string encodedValue = Convert.ToBase64String(memStream.ToArray());
                    memStream.Close();
                    if (isFileName)
                    {
                        encodedValue = encodedValue.Replace('/', '-');
                    }
                    return encodedValue;
                }
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("EncodeContentByPhrase", ex);
                return string.Empty;
            }
        }
    }
}
