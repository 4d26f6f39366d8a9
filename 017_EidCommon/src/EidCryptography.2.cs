/*
 * Encrypts and decrypts strings with Rijndael, using a 128-bit block and key derived from a
 * phrase, and carries the ciphertext as Base64 text. EncodeContentByPhrase and
 * DecodeContentByPhrase reverse each other when given the same phrase and isFileName flag.
 * GetKeyFromPhraseString supplies the bytes used as both key and IV, so equal input and phrase
 * always give equal output. Both public methods log failures to the database and return an empty
 * string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace EidCommon
{
    /// <summary>
    ///  Enthält Verschlüsselungs- und Entschlüsselungsalgorithmen
    /// </summary>
    public class EidCryptography
    {
        /// <summary>
        /// Entschlüsselt den Inhalt mit der Phrase
        /// </summary>
        /// <param name="content">Pfade mit dem Minus müssen zurück in erweiterte Base64 umgewandelt werden</param>
        /// <param name="isFileName">gibt an ob es ein invalider content ist (a/b/c vs. a-b-c)</param>
        public static string DecodeContentByPhrase(string content, string phrase = null, bool isFileName = false)
        {
            try
            {
                if (isFileName)
                {
                    // Standard Base64 has no '-', so turning every '-' back into '/' restores
                    // exactly the text produced in file-name mode.
                    content = content.Replace('-', '/');
                }

                RijndaelManaged rijndaelCipher= new RijndaelManaged() { BlockSize = 128, KeySize = 128 };

                // Without a phrase, the default NameString.DO019 is used, so encryption and
                // decryption must agree on whether a phrase is passed.
                phrase = phrase ?? NameString.DO019;

                byte[] encryptedData = Convert.FromBase64String(content);
                using (MemoryStream memoryStream = new MemoryStream(encryptedData, 0, encryptedData.Length))
                {
                    CryptoStream cs = new CryptoStream(memoryStream,
                       rijndaelCipher.CreateDecryptor(GetKeyFromPhraseString(phrase), GetKeyFromPhraseString(phrase)),
                       CryptoStreamMode.Read);

                    StreamReader sr = new StreamReader(cs, Encoding.UTF8);

                    string decryptedData = sr.ReadToEnd();

                    cs.Close();

                    return decryptedData;
                }
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("EidCry_DecodeContentAndPhrase", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// MD5 yields 16 bytes, which matches the 128-bit KeySize and BlockSize. On failure, null
        /// is returned, which makes the cipher setup throw in the caller.
        /// </summary>
        private static byte[] GetKeyFromPhraseString(string phrase)
        {
            try
            {
                return new MD5CryptoServiceProvider()
                    .ComputeHash(Encoding.UTF8.GetBytes(phrase));
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("EidCry_GetKeyFromPhrase", ex);
                return null;
            }
        }

        /// <summary>
        /// Verschlüsselt den Inhalt mit der Phrase
        /// </summary>
        /// <param name="content">Pfade mit dem Schrägstrich müssen für den Dateinamen in Minus umgewandelt werden</param>
        /// <param name="isFileName">gibt an ob es ein invalider Dateiname ist (/ statt -)</param>
        public static string EncodeContentByPhrase(string content, string phrase = null, bool isFileName = false)
        {
            try
            {
                if (isFileName)
                {
                    // File-name mode upper-cases the text before encryption, so decoding returns
                    // the upper-case form, not the original casing.
                    content = content.ToUpper();
                }

                RijndaelManaged rijndaelCipher = new RijndaelManaged() { BlockSize = 128, KeySize = 128 };

                phrase = phrase ?? NameString.DO019;

                MemoryStream memoryStream = new MemoryStream();

                using (memoryStream)
                {
                    CryptoStream cryptoStream = new CryptoStream(memoryStream,
                               rijndaelCipher.CreateEncryptor(GetKeyFromPhraseString(phrase), GetKeyFromPhraseString(phrase))
                                    , CryptoStreamMode.Write);

                    byte[] plainText = Encoding.UTF8.GetBytes(content);

                    // RijndaelManaged defaults to CBC mode with PKCS7 padding, so output is padded
                    // to whole 16-byte blocks. A 5-byte text becomes 16 bytes, which is 24 Base64
                    // characters.
                    cryptoStream.Write(plainText, 0, plainText.Length);

                    cryptoStream.Flush();
                    // Closing the CryptoStream writes the final padded block, so the buffer is
                    // read only after this; MemoryStream.ToArray still works after its stream is
                    // closed.
                    cryptoStream.Close();

                    string data = Convert.ToBase64String(memoryStream.ToArray());
                    memoryStream.Close();

                    if (isFileName)
                    {
                        // Only '/' is swapped, because it separates paths; '+' and '=' stay in the
                        // name.
                        data = data.Replace('/', '-');
                    }

                    return data;
                }
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("EidCry_EncodeContentAndPhrase", ex);
                return string.Empty;
            }
        }
    }
}
