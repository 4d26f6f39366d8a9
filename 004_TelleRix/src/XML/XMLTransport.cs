/*
 * Turns objects into XML strings and back with XmlSerializer, adding optional XSD validation, XML
 * signing and GZip/Base64 compression. Static switches control these steps, are set through the
 * three init methods and are read on every call, so a change affects all later conversions in the
 * process. Outgoing data runs serialize, strip BOM, replace namespace, validate, sign, compress.
 * Incoming data runs the reverse: decompress, unsign, validate, deserialize. Each direction
 * reports through one XMLValidationResult that the XSD step and XMLCrypto write into. The class
 * also offers an MD5 hex hash and a passphrase-keyed Rijndael encode and decode to Base64.
 */
using GARTELIX.Global;
using TelleRix.XML.ZIP;
using VELVANOR.ZipLibrary;
using System;
using System.Data;
using Ionic.Zip;
using Ionic.Zlib;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Linq;
using System.Collections.Generic;
using System.DirectoryServices;
using log4net;
using System.Security;
namespace TelleRix.XML {
    public abstract class XMLTransport {
		/// <summary>
		/// Master switch for signing on the way out and unsigning on the way in. A per-call flag
		/// can switch it off for one call but cannot switch it on.
		/// </summary>
		private static bool _enableSignature = false;
		/// <summary>
		/// When true, serialization returns null if XMLCrypto marks the signature it produced as
		/// invalid.
		/// </summary>
		private static bool _allowOnlySignedOutgoingInformation = false;
		/// <summary>
		/// When true, deserialization returns null if XMLCrypto marks the incoming signature as
		/// invalid.
		/// </summary>
		private static bool _allowOnlySignedIncommingInformation = false;
        /// <summary>
        /// Outgoing signing is skipped while this is blank or only whitespace, even when
        /// _enableSignature is true.
        /// </summary>
        private static string _certificateSubjectForSignature = string.Empty;

		/// <summary>
		/// Defaults to on, unlike the other switches. When off, validateXMLWithXSDFile returns at
		/// once and the result keeps its initial IsValid of true.
		/// </summary>
		private static bool _enableXMLValidation = true;

        private static bool _enableCompression = false;

        /// <summary>
        /// Sets all four signature settings together. Later calls overwrite them for every caller.
        /// </summary>
        public static void initXMLSignature(bool enableSignature, string certificateSubjectForSignature, bool outgoing_AllowOnlySignedInformation, bool incoming_AllowOnlySignedInformation)
        {
            _enableSignature = enableSignature;
            _certificateSubjectForSignature = certificateSubjectForSignature;
            _allowOnlySignedOutgoingInformation = outgoing_AllowOnlySignedInformation;
            _allowOnlySignedIncommingInformation = incoming_AllowOnlySignedInformation;
        }

        public static void initXMLTransport(bool enableCompression)
        {
            _enableCompression = enableCompression;
        }

		/// <summary>
		/// Turning this off makes every xsdFilePath passed to a conversion be ignored.
		/// </summary>
		public static void initXMLValidation(bool enableXmlValidation)
		{
			_enableXMLValidation = enableXmlValidation;
		}

		/// <summary>
		/// All public serialization overloads pass disposeObject true to the private worker.
		/// Overloads without override flags pass true for both steps, so the static switches alone
		/// decide.
		/// </summary>
		public static string getXMLStringForObject(object obj) {
			XMLValidationResult valResult = null;
			return getXMLStringForObject(obj, string.Empty, true, true, true, null, out valResult);
		}

		public static string getXMLStringForObject(object obj, out XMLValidationResult validationResult)
		{
			return getXMLStringForObject(obj, string.Empty, true, true, true, null, out validationResult);
		}

        public static string getXMLStringForObject(object obj, string xsdFilePath, out XMLValidationResult validationResult)
        {
            return getXMLStringForObject(obj, xsdFilePath, true, true, true, null, out validationResult);
        }

        public static string getXMLStringForObject(object obj, string xsdFilePath, XmlStringReplacement stringReplacement, out XMLValidationResult validationResult)
        {
            return getXMLStringForObject(obj, xsdFilePath, true, true, true, stringReplacement, out validationResult);
        }

        /// <summary>
        /// The override flags are ANDed with the static switches. They can only suppress
        /// compression or signing for this call, never enable a switch that is off.
        /// </summary>
        public static string getXMLStringForObject(object obj, string xsdFilePath, bool compressionEnabledOverride, bool signatureEnabledOverride, out XMLValidationResult validationResult)
        {
            return getXMLStringForObject(obj, xsdFilePath, true, compressionEnabledOverride, signatureEnabledOverride, null, out validationResult);
        }

        public static string getXMLStringForObject(object obj, string xsdFilePath, bool compressionEnabledOverride, bool signatureEnabledOverride, XmlStringReplacement stringReplacement, out XMLValidationResult validationResult)
        {
            return getXMLStringForObject(obj, xsdFilePath, true, compressionEnabledOverride, signatureEnabledOverride, stringReplacement, out validationResult);
        }
        /// <summary>
        /// Serializes x, then validates, signs and compresses in that order, so the XSD and the
        /// signature both see uncompressed XML. Returns an empty string for a null object or empty
        /// output. Returns null when validation fails or an enforced signature is invalid.
        /// Otherwise returns the XML, possibly signed and possibly Base64-compressed.
        /// </summary>
        private static string getXMLStringForObject(object x, string xsdFilePath, bool disposeObject, bool enableCompressionInParticularMethod, bool enableSignatureInParticularMethod, XmlStringReplacement xmlReplacement, out XMLValidationResult validationResult)
        {
            // Created before the null check so the out parameter is always assigned; for a null
            // object it stays valid.
            validationResult = new XMLValidationResult();

            if (x == null)
                return string.Empty;

            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    // Built from the runtime type, so a derived instance is serialized as its own
                    // type.
                    XmlSerializer xmlSer = new XmlSerializer(x.GetType());
                    string xmlString = string.Empty;

                    try
                    {
                        #region TRY_MEMORY
                        using (XmlTextWriter xwriter = new XmlTextWriter(ms, Encoding.UTF8))
                        {
                            xmlSer.Serialize(xwriter, x);
                            xwriter.Flush();
                            xwriter.Close();
                        }


                        // ToArray copies every byte written regardless of the stream position, so
                        // no rewind is needed first.
                        xmlString = Encoding.UTF8.GetString(ms.ToArray()).Trim();

                        // The UTF-8 preamble decoded as text is a single U+FEFF character.
                        // Removing it keeps a BOM the writer put in front out of the returned
                        // string.
                        var byteOrderMarkUtf8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());

                        if (xmlString.StartsWith(byteOrderMarkUtf8))
                        {
                            if(xmlString.Contains(byteOrderMarkUtf8))
                                xmlString = xmlString.Remove(0, byteOrderMarkUtf8.Length);
                        }

                        // A plain text Replace of every occurrence anywhere in the document, not
                        // only in xmlns attributes. It is skipped when both strings are equal.
                        if (xmlReplacement != null)
                        {
                            if(xmlReplacement.originalNamespace != xmlReplacement.newNamespace)
                                xmlString = xmlString.Replace(xmlReplacement.originalNamespace, xmlReplacement.newNamespace);
                        }
                        #endregion
                    }
                    catch
                    {
                        // Fallback when in-memory serialization throws: serialize again straight
                        // into a temp file and read it back as UTF-8. If this attempt also throws,
                        // the exception leaves the method, because only the finally follows.
                        string tempFile = Path.GetTempFileName();

                        using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                        {
                            xmlSer.Serialize(fs, x);
                            fs.Flush();
                            fs.Close();
                        }

                        xmlString = Encoding.UTF8.GetString(File.ReadAllBytes(tempFile)).Trim();

                        if (xmlReplacement != null)
                        {
                            if (xmlReplacement.originalNamespace != xmlReplacement.newNamespace)
                                xmlString = xmlString.Replace(xmlReplacement.originalNamespace, xmlReplacement.newNamespace);
                        }

                        File.Delete(tempFile);
                    }

                    // Empty output ends the call before validation, signing or compression run.
                    if (string.IsNullOrEmpty(xmlString))
                        return string.Empty;

                    // Only clears the local parameter; the caller's reference is untouched.
                    if (disposeObject)
                        x = null;

                    // Without an XSD path, validationResult keeps its initial IsValid of true.
                    if (!string.IsNullOrEmpty(xsdFilePath))
                        validateXMLWithXSDFile(xmlString, xsdFilePath, validationResult);

                    // Null rather than an empty string signals a failed validation; the cause is
                    // in validationResult.ExceptionMessage.
                    if (!validationResult.IsValid)
                        return null;

                    // Needs the static switch, the per-call flag and a non-blank certificate
                    // subject. XMLCrypto records its outcome in validationResult.
                    if (_enableSignature & enableSignatureInParticularMethod && _certificateSubjectForSignature.Trim().Length > 0)
                    {
                        xmlString = XMLCrypto.signString(xmlString, _certificateSubjectForSignature, validationResult);

                        // Without the outgoing restriction, a failed signature still returns
                        // whatever signString produced.
                        if ((_allowOnlySignedOutgoingInformation) && (!validationResult.IsSignatureValid))
                            return null;
                    }

                    if (_enableCompression & enableCompressionInParticularMethod)
                    {
                        try
                        {
                            // The result is Base64 text of the GZipped, already signed XML. If
                            // compression throws, the uncompressed XML is returned instead of an
                            // error.
                            return GZipCompression.Compress_Base64(xmlString);
                        }
                        catch
                        {
                            return xmlString;
                        }
                    }
                    else
                        return xmlString;
                }
                finally
                {
                    if (ms != null)
                        ms.Dispose();
                }
            }
        }

        /// <summary>
        /// Deserialization overloads all lead to getObjectFromXMLString_intern. type must be the
        /// root type the XML was serialized from. localCert, possibly null, is passed to
        /// XMLCrypto.unsignString.
        /// </summary>
        public static object getObjectFromXMLString(string xmlData, Type type)
        {
            return getObjectFromXMLString(xmlData, type, null);
        }

        public static object getObjectFromXMLString(string xmlData, Type type, X509Certificate2 localCert)
        {
            XMLValidationResult valResult = null;
            return getObjectFromXMLString_intern(xmlData, string.Empty, type, true, true, true, localCert, out valResult);
        }

		public static object getObjectFromXMLString(string xmlData, string xsdFilePath, Type type, out XMLValidationResult validationResult)
		{
			return getObjectFromXMLString_intern(xmlData, xsdFilePath, type, true,  true, true, out validationResult);
		}

        public static object getObjectFromXMLString(string xmlData, string xsdFilePath, Type type, X509Certificate2 localCert, out XMLValidationResult validationResult)
        {
            return getObjectFromXMLString_intern(xmlData, xsdFilePath, type, true, true, true, localCert, out validationResult);
        }

        public static object getObjectFromXMLString(string xmlData, string xsdFilePath, Type type, bool compressionEnabledOverride, bool signatureEnabledOverride, out XMLValidationResult validationResult)
        {
            return getObjectFromXMLString_intern(xmlData, xsdFilePath, type, true, compressionEnabledOverride, signatureEnabledOverride, out validationResult);
        }

        private static object getObjectFromXMLString_intern(string xmlData, string xsdFilePath, Type type, bool disposeString, bool enableCompressionInParticularMethod, bool enableSignatureInParticularMethod, out XMLValidationResult validationResult)
        {
            return getObjectFromXMLString_intern(xmlData, xsdFilePath, type, disposeString, enableCompressionInParticularMethod, enableSignatureInParticularMethod, null, out validationResult);
        }

        /// <summary>
        /// Undoes the outgoing pipeline in reverse order. Returns null for null or empty input, for
        /// a rejected signature when incoming signatures are enforced, and when XSD validation
        /// fails.
        /// </summary>
        private static object getObjectFromXMLString_intern(string xmlData, string xsdFilePath, Type type, bool disposeString, bool enableCompressionInParticularMethod, bool enableSignatureInParticularMethod, X509Certificate2 localCert, out XMLValidationResult validationResult)
        {
            validationResult = new XMLValidationResult();

            if (string.IsNullOrEmpty(xmlData))
                return null;

            XmlSerializer xser = new XmlSerializer(type);
            object obj = null;

            // If decompression throws, the data is used as is. Input that was never compressed
            // therefore still deserializes while compression is enabled.
            if (_enableCompression & enableCompressionInParticularMethod)
            {
                try
                {
                    xmlData = GZipCompression.DeCompress_Base64(xmlData);
                }
                catch
                {
                }
            }

            // Unlike the outgoing side, no certificate subject is required here. The string
            // unsignString returns replaces xmlData for all later steps.
            if (_enableSignature && enableSignatureInParticularMethod)
            {
                xmlData = XMLCrypto.unsignString(xmlData, validationResult, localCert);

                if ((_allowOnlySignedIncommingInformation) && (!validationResult.IsSignatureValid))
                    return null;
            }

            // Validation runs on the string after decompression and unsigning, not on the raw
            // input.
            if (!string.IsNullOrEmpty(xsdFilePath))
            {
                validateXMLWithXSDFile(xmlData, xsdFilePath, validationResult);
            }

            if (!validationResult.IsValid)
                return null;

            try
            {
                #region TRY_STRING_STREAM
                // First attempt deserializes straight from the string. disposeString only clears
                // the local variable.
                using (StringReader sr = new StringReader(xmlData))
                {
                    obj = xser.Deserialize(sr);
                    sr.Close();
                    if (disposeString)
                        xmlData = null;
                }
                #endregion
            }
            catch
            {
                // Fallback: write the text to a temp file as UTF-8 and deserialize from the file.
                // If this throws too, the exception reaches the caller.
                string tempFile = Path.GetTempFileName();
                File.WriteAllText(tempFile, xmlData);

                using (FileStream fs = new FileStream(tempFile, FileMode.Open))
                {
                    obj = xser.Deserialize(fs);
                    fs.Close();
                }
                File.Delete(tempFile);

                if (disposeString)
                    xmlData = null;
            }

            return obj;
        }

        /// <summary>
        /// Loads the text into an XmlDocument with the schema at xsdFilePath attached, then
        /// validates the whole tree. Success sets IsValid to true. Any exception, from reading the
        /// schema, parsing, or a schema violation, sets IsValid to false and is stored in
        /// ExceptionMessage.
        /// </summary>
        private static void validateXMLWithXSDFile(string contentStrToValidate, string xsdFilePath, XMLValidationResult validationResult)
        {
			if (!_enableXMLValidation)
				return;

            validationResult.IsValid = false;

            try
            {
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, external resources referenced by the content are not resolved
                // while loading.
                xdoc.XmlResolver = null;
                // A null target namespace takes the namespace declared in the schema itself.
                xdoc.Schemas.Add(null, xsdFilePath);

                using (MemoryStream ms = new MemoryStream(new UTF8Encoding(false).GetBytes(contentStrToValidate)))
                {
                    xdoc.Load(ms);
                    ms.Flush();
                    ms.Position = 0;
                }
                // With no handler, Validate throws on the first schema error; the catch below
                // turns that into IsValid false.
                xdoc.Validate(null);

                validationResult.IsValid = true;
            }
            catch (Exception ex)
            {
                validationResult.IsValid = false;
                validationResult.ExceptionMessage = ex;
            }
        }

        /// <summary>
        /// erstellt einen 32-stelligen Hash-String aus einem String
        /// </summary>
        public static string getHashValueAsString(string value)
        {
            // Each byte becomes two lowercase hex digits, so 0x0A gives "0a". A null value makes
            // getHashValue return null, and the method then returns an empty string.
            try
            {
                byte[] data = getHashValue(value);
                if (data != null)
                {
                    StringBuilder sBuilder = new StringBuilder();
                    // Loop through each byte of the hashed data 
                    // and format each one as a hexadecimal string.
                    for (int i = 0; i < data.Length; i++)
                    {
                        sBuilder.Append(data[i].ToString("x2").ToLower());
                    }
                    // Return the hexadecimal string.
                    return sBuilder.ToString();
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Gives the 16-byte MD5 of the UTF-8 text, or null if hashing throws.
        /// encodeContentByPhrase and decodeContentByPhrase derive both key and IV from the phrase
        /// with it.
        /// </summary>
        private static byte[] getHashValue(string value)
        {
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                return md5.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Encrypts the UTF-8 content with Rijndael (128-bit block and key, default CBC mode and
        /// PKCS7 padding) and returns Base64. For file names the content is upper-cased first and
        /// '/' becomes '-'. decodeContentByPhrase undoes the character swap but not the
        /// upper-casing. Any failure, including a null phrase, returns an empty string.
        /// </summary>
        public static string encodeContentByPhrase(string content, string phrase, bool isFileName)
        {
            try
            {
                if (isFileName)
                    content = content.ToUpper();
                var rijndaelManaged = new RijndaelManaged();
                rijndaelManaged.BlockSize = 128;
                rijndaelManaged.KeySize = 128;
                var memoryStream = new MemoryStream();
                var cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(getHashValue(phrase), getHashValue(phrase)), CryptoStreamMode.Write);
                var bytes = Encoding.UTF8.GetBytes(content);
                cryptoStream.Write(bytes, 0, bytes.Length);
                cryptoStream.Flush();
                // Closing the CryptoStream writes the final padded block. ToArray still works
                // after this, even though Close also closed memoryStream.
                cryptoStream.Close();
                var base64Str = Convert.ToBase64String(memoryStream.ToArray());
                memoryStream.Close();
                if (isFileName)
                    base64Str = base64Str.Replace('/', '-');
                return base64Str;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reverses encodeContentByPhrase: turns '-' back into '/' for file names, Base64-decodes,
        /// decrypts with the same MD5-derived values and reads UTF-8 text. Malformed Base64 or a
        /// wrong phrase usually ends in an exception and an empty string.
        /// </summary>
        public static string decodeContentByPhrase(string content, string phrase, bool isFileName)
        {
            try
            {
                if (isFileName)
                    content = content.Replace('-', '/');
                var rijndaelManaged = new RijndaelManaged();
                rijndaelManaged.BlockSize = 128;
                rijndaelManaged.KeySize = 128;
                var bytes = Convert.FromBase64String(content);
                var cryptoStream = new CryptoStream(new MemoryStream(bytes, 0, bytes.Length), rijndaelManaged.CreateDecryptor(getHashValue(phrase), getHashValue(phrase)), CryptoStreamMode.Read);
                var text = new StreamReader(cryptoStream, Encoding.UTF8).ReadToEnd();
                cryptoStream.Close();
                return text;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A namespace pair that the serialization worker applies as a text replacement on the
        /// finished XML. Deserialization takes no such pair.
        /// </summary>
        public class XmlStringReplacement
        {
            internal string originalNamespace = string.Empty;
            internal string newNamespace = string.Empty;

            public XmlStringReplacement(string originalNamespace, string newNamespace)
            {
                this.originalNamespace = originalNamespace;
                this.newNamespace = newNamespace;
            }
        }
    }
}
