/*
 * Encrypts and decrypts whole byte arrays with Rijndael in CBC mode. The key material comes from
 * GlobalStatics.getSpecialData and is cached in static fields on first use. Null or empty input
 * returns null, and a failure returns the input unchanged instead of throwing. ZIPArchivUtility
 * encrypts the zip it writes and decrypts every zip it reads.
 */
using GARTELIX.Global;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace TelleRix.XML.ZIP
{
    public static class AESEncryptor
    {
        private static byte[] Key = null;
        private static byte[] IV = null;

        /// <summary>
        /// Cached after the first call, so later changes to the looked-up value have no effect in
        /// this process.
        /// </summary>
        private static byte[] getKey()
        {
            if(Key == null)
                Key = Encoding.ASCII.GetBytes(GlobalStatics.getSpecialData("usr"));

            return Key;
        }

        /// <summary>
        /// Derives 16 bytes with PasswordDeriveBytes, salted with the ASCII bytes of a second
        /// looked-up value; cached like the key.
        /// </summary>
        private static byte[] getIv()
        {
            if(IV == null)
                IV = new PasswordDeriveBytes(GlobalStatics.getSpecialData("pwd"),
                                                                                     Encoding.ASCII.GetBytes(GlobalStatics.getSpecialData("srv"))).GetBytes(16);
            
            return IV;
        }
        
        public static bool HandleEncryption
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Every exit, early returns included, ends with a forced full garbage collection in the
        /// finally.
        /// </summary>
        public static byte[] Encrypt(byte[] data)
        {
            try
            {
                if (!HandleEncryption)
                    return data;

                if (data == null || data.Length == 0)
                    return null;

                var aes = new RijndaelManaged();
                aes.Mode = CipherMode.CBC; //-Modes: ECB, CBC, OFB, CFB, CTS

                byte[] cipherBytes = null;
                using (var encryptor = aes.CreateEncryptor(getIv(), getKey()))
                {
                    using (var msEncrypt = new MemoryStream())
                    {
                        using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            csEncrypt.Write(data, 0, data.Length);
                            // FlushFinalBlock adds PKCS7 padding, so output length is the input
                            // rounded up to the next multiple of 16: 20 bytes give 32, and 32 give
                            // 48.
                            csEncrypt.FlushFinalBlock();
							csEncrypt.Close();
							cipherBytes = msEncrypt.ToArray();
                            msEncrypt.Close();
                        }
                    }
                }

                aes.Clear();
                return cipherBytes;
            }
            catch
            {
                return data;
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// If decryption throws, the bytes come back unchanged. Data never encrypted here, such as
        /// a plain zip, therefore usually passes through as given.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherBytes)
        {
            try
            {
                if (!HandleEncryption)
                    return cipherBytes;

                if (cipherBytes == null || cipherBytes.Length == 0)
                    return null;

                var aes = new RijndaelManaged();
                aes.Mode = CipherMode.CBC;

                // Plaintext is never longer than its ciphertext, so this size is enough. For 20
                // plain bytes: buffer 32, Read returns 20, array resized to 20.
                var data = new byte[cipherBytes.Length];
                using (var decryptor = aes.CreateDecryptor(getIv(), getKey()))
                {
                    using (var msEncrypt = new MemoryStream(cipherBytes))
                    {
                        using (var csDecrypt = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Read))
                        {
                            int bytesRead = csDecrypt.Read(data, 0, data.Length);
                            Array.Resize(ref data, bytesRead);
                            csDecrypt.Close();
                            msEncrypt.Close();
                        }
                    }
                }

                aes.Clear();
                return data;
            }
            catch
            {
                return cipherBytes;
            }
        }
    }
}
