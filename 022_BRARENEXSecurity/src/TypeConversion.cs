using System;
using System.Text;

namespace BRARENEX.Security {
    public abstract class TypeConversion {
        protected TypeConversion() { }

        /// <summary>
        /// Converts the specified string into an array of bytes
        /// </summary>
        /// <param name="val">a string type of val</param>
        /// <returns>array of bytes</returns>
        public static byte[] getBytesFromString(string val) {
            // UTF-8 both ways, so getStringFromByteArray reverses this exactly; a null string
            // throws.
            return Encoding.UTF8.GetBytes(val);
        }

        /// <summary>
        /// Converts the specified array of bytes into a string
        /// </summary>
        /// <param name="bt">array of bytes</param>
        /// <returns>string value</returns>
        public static string getStringFromByteArray(byte[] bt) {
            return Encoding.UTF8.GetString(bt);
        }

        /// <summary>
        /// Converts the specified string into an array of bytes Base64
        /// </summary>
        /// <param name="val">a string type of val</param>
        /// <returns>array of bytes Base64</returns>
        public static byte[] getBytesFromStringBase64(string val) {
            // Throws FormatException on input that is not valid Base64, e.g. wrong padding or
            // stray characters.
            return Convert.FromBase64String(val);
        }

        /// <summary>
        /// Converts the specified array of bytes Base64 into a string
        /// </summary>
        /// <param name="bt">array of bytes Base64</param>
        /// <returns>string value</returns>
        public static string getStringFromByteArrayBase64(byte[] bt) {
            return Convert.ToBase64String(bt);
        }
    }
}
