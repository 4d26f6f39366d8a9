/*
 * Carries the outcome of one XML conversion: XSD validity, signature validity, the exceptions
 * behind either, and a signature fingerprint. Both flags start true, so a result nobody writes to
 * reads as valid.
 */
using System;

namespace TelleRix.XML
{
    public class XMLValidationResult
    {
        private bool isValid = true;
		/// <summary>
		/// Starts true, so runs without signing pass the IsSignatureValid checks.
		/// </summary>
		private bool _isSignatureValid = true;
        private Exception exceptionMessageSignature = null;
        private Exception exceptionMessage = null;
        private string _signatureFingerPrint = string.Empty;

        public XMLValidationResult() { }

        public XMLValidationResult(bool isValid) {
            this.isValid = isValid;
        }

		public bool IsValid
		{
			get { return isValid; }
			set { isValid = value; }
		}

		public bool IsSignatureValid
		{
			get { return _isSignatureValid; }
			set { _isSignatureValid = value; }
		}

        public Exception ExceptionMessageSignature
        {
            get { return exceptionMessageSignature; }
            set { exceptionMessageSignature = value; }
        }
		public Exception ExceptionMessage
		{
			get { return exceptionMessage; }
			set { exceptionMessage = value; }
		}
        public string SignatureFingerPrint
        {
            get { return _signatureFingerPrint; }
            set {
                _signatureFingerPrint = value;
            }
        }
    }
}
