/*
 * Writes zip archives in memory with DotNetZip's ZipOutputStream and reads entries from zip files
 * wrapped in AESEncryptor encryption. To write, construct the utility on a stream, optionally set
 * a password, add entries, then call finishZip before using the stream's bytes. Reading decrypts
 * the whole file, then tries the candidate passwords from CrossProjectStatics.TabellenIndex in
 * turn. The password that worked is remembered in a static field so the next read tries it first.
 * Errors are mostly logged and reported as false, null or an empty string.
 */
using GARTELIX.Global;
using TelleRix.XML.ZIP;
using Ionic.Zlib;
using System;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using log4net;
namespace TelleRix.ZIP {
    /// <summary>
    /// An instance owns one ZipOutputStream for writing. The static members read archives and share
    /// the remembered password.
    /// </summary>
    public class ZIPArchivUtility {
		/// <summary>
		/// Written by exportFileContent and getFileContentAsByteArray after a successful
		/// extraction; read by getAL_TableIndizes. It is static, so it is shared by all instances
		/// and threads.
		/// </summary>
		private static string LAST_FOUND_TABLEINDEX_PASSWORD = string.Empty;
		private ZipOutputStream _zipOutputStream;
		/// <summary>
		/// The constructor assigns only for level 9, and to this same value, so any level ends up
		/// as BestCompression; passing 1 still gives BestCompression.
		/// </summary>
		private CompressionLevel _compressionLevel = CompressionLevel.BestCompression;
		private string _zipOutStreamPassword = string.Empty;

        /// <param name="ms">reference to memory stream</param>
        /// <param name="compressionLevel">compression level - use default</param>
        public ZIPArchivUtility(MemoryStream ms, int compressionLevel) {
            if (compressionLevel == 9)
				this._compressionLevel = CompressionLevel.BestCompression;

            // If stream creation fails, the error is only logged and _zipOutputStream stays null.
            // Adding entries then fails inside addInMemoryByteArrayToZip and returns false.
            this.initZIPOutputStream(ms);
        }

		public static string LastUsedZipFilePassword
		{
			get
			{
				return LAST_FOUND_TABLEINDEX_PASSWORD;
			}
		}

		public ZipOutputStream ZipOutStream
		{
			get { return _zipOutputStream; }
		}

		public string ZipStreamPass
		{
			get { return _zipOutStreamPassword; }
		}

		/// <summary>
		/// Sets the password on the stream and keeps it for ZipStreamPass. Nothing happens when the
		/// stream was not created.
		/// </summary>
		public void setZipFilePassword(string password)
		{
			if (_zipOutputStream != null)
				_zipOutputStream.Password = _zipOutStreamPassword = password;
		}

		private void initZIPOutputStream(Stream stream) {
            try {
				this._zipOutputStream = new ZipOutputStream(stream);
                this._zipOutputStream.CompressionLevel = this._compressionLevel;
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while init ZipOutputStream");
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while init ZipOutputStream");
            }
        }

        /// <summary>
        /// Reads the whole file into memory before adding it. GrantAccessToFile runs outside the
        /// try, so its exceptions reach the caller.
        /// </summary>
        public bool addFileToZip(string fileName, string nameInZip) {
			CrossProjectStatics.GrantAccessToFile(fileName, true);
            try {
                byte[] data = File.ReadAllBytes(fileName);
                return this.addInMemoryByteArrayToZip(data, nameInZip);
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while addFileToZip: filename: " + fileName);
            } catch (UnauthorizedAccessException ex) {
                Log4NetLogging.logError("addFileToZip: UnauthorizedAccessException: filename: " + fileName);
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while addFileToZip: filename: " + fileName);
            }

            return false;
        }

        /// <summary>
        /// Encodes without a byte order mark, so the entry holds exactly the UTF-8 bytes of the
        /// text. A null string throws, is logged and returns false.
        /// </summary>
        public bool addInMemoryStringToZip(string contentData, string nameInZip) {
            try {
                var utf8WithoutBom = new UTF8Encoding(false);
                return this.addInMemoryByteArrayToZip(utf8WithoutBom.GetBytes(contentData), nameInZip);
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while addInMemoryStringToZip: filename: " + nameInZip);
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while addInMemoryStringToZip: signature: " + nameInZip);
            }
            return false;
        }

        /// <summary>
        /// Starts a new entry and writes all bytes into it; the stream completes the entry at the
        /// next PutNextEntry or at Close. A null array or a missing stream is logged and returns
        /// false.
        /// </summary>
        public bool addInMemoryByteArrayToZip(byte[] btData, string nameInZip) {
            try {
				this._zipOutputStream.PutNextEntry(nameInZip);
				this._zipOutputStream.Write(btData, 0, btData.Length);
                return true;
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while addInMemoryByteArrayToZip; nameInZip: " + nameInZip);
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while addInMemoryByteArrayToZip; nameInZip: " + nameInZip);
            }
            return false;
        }

        /// <summary>
        /// Must run before the target stream's bytes are used, since closing writes the zip's
        /// trailing directory. It also closes the underlying stream; MemoryStream.ToArray still
        /// works after that.
        /// </summary>
        public void finishZip()
        {
			if (this._zipOutputStream != null) {
				this._zipOutputStream.Flush();
				this._zipOutputStream.Close();
			}
        }

        /// <summary>
        /// A missing or unreadable file is logged and yields an empty string.
        /// </summary>
        public static string getFileContentAsString(string zipFileName, string fileNameInZip) {
            try {
                return getFileContentAsString(File.ReadAllBytes(zipFileName), fileNameInZip);
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while getFileContentAsString - zipFilename: " + zipFileName);
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while getFileContentAsString - zipFilename: " + zipFileName);
            }
            return string.Empty;
        }

        /// <summary>
        /// A missing entry, failed extraction and empty content all give an empty string.
        /// </summary>
        public static string getFileContentAsString(byte[] btinternalZip, string fileNameInZip) {
            try {
                byte[] data = getFileContentAsByteArray(btinternalZip, fileNameInZip);
                if (data != null)
                    return Encoding.UTF8.GetString(data);
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while getFileContentAsString");
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while getFileContentAsString");
            }

            return string.Empty;
        }

        /// <summary>
        /// This method builds a zip file
        ///  zipFileFullPathName: the target zip file full name, e.g. c:\temp\blabla.zip
        ///  contentFileFullPathName: the file you want to zip, e.g. c:\temp\content.xml
        ///  fileNameInZip: the file name for the file which is stored in zip file, e.g. content.xml
        ///  zipFilePassword: When you are going to create a password protected zip file
        /// </summary>
        public static bool CreateZipFileWithSingleFile(string zipFileFullPathName, string contentFileFullPathName, string fileNameInZip, 
															string zipFilePassword) {
            // Builds the zip in memory, then encrypts the whole archive before writing it. The
            // file on disk is therefore readable only through the decrypting readers in this
            // class. If the content file cannot be added, nothing is written and false is
            // returned.
            try {
                using (MemoryStream outStreamMEM = new MemoryStream()) {
					ZIPArchivUtility zU = new ZIPArchivUtility(outStreamMEM, 9);
					zU.setZipFilePassword(zipFilePassword);
                    if (!zU.addFileToZip(contentFileFullPathName, fileNameInZip))
                        return false;
					// Must run before ToArray so the encrypted bytes hold the complete archive.
					zU.finishZip();

					byte[] encryptedFile = AESEncryptor.Encrypt(outStreamMEM.ToArray());
					File.WriteAllBytes(zipFileFullPathName, encryptedFile);
					// force cleanup
                    outStreamMEM.Dispose();
                    encryptedFile = null;
                }
                return true;
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while init ZipFileWithSingleFile");
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while init ZipFileWithSingleFile");
            } finally {
                System.GC.Collect();
            }
            return false;
        }

		/// <summary>
		/// Returns the candidate passwords with the last successful one moved to the front, so
		/// repeated reads succeed on the first try. For candidates [a, b, c] with c remembered, the
		/// result is [c, a, b]. A remembered value that is already first or absent leaves the order
		/// unchanged. On error the unchanged list is returned.
		/// </summary>
		public static string[] getAL_TableIndizes()
		{
			try
			{
				ArrayList fileExtID_vsTableIndex = new ArrayList(CrossProjectStatics.TabellenIndex);
				if (!string.IsNullOrEmpty(LAST_FOUND_TABLEINDEX_PASSWORD))
				{
					if (fileExtID_vsTableIndex.IndexOf(LAST_FOUND_TABLEINDEX_PASSWORD) > 0)
					{
						fileExtID_vsTableIndex.Remove(LAST_FOUND_TABLEINDEX_PASSWORD);
						fileExtID_vsTableIndex.Insert(0, LAST_FOUND_TABLEINDEX_PASSWORD);
					}
				}
				// Throws if any element is not a string; the catch then returns the list in its
				// original order.
				string[] passwordCandidates = (string[])fileExtID_vsTableIndex.ToArray(typeof(string));
				return passwordCandidates;
			}
			catch (OutOfMemoryException ex)
			{
				Log4NetLogging.logError("getAL_TableIndizes: OutOfMemoryException");
			}
			catch (Exception ex)
			{
				Log4NetLogging.logError("getAL_TableIndizes: Exception");
			}
			return CrossProjectStatics.TabellenIndex;
		}

        /// <summary>
        /// Decrypts the zip, then tries each candidate password until the entry extracts into
        /// destinationFilePath; true only when one succeeds. An existing destination is deleted
        /// when overwriteExisting is set, otherwise the method returns false. Delete errors are
        /// ignored, and FileMode.Create then truncates the file.
        /// </summary>
        public static bool exportFileContent(string zipFile, string fileNameInZip, string destinationFilePath, bool overwriteExisting)
        {
			FileStream fsNewOUT = null;
			try
			{
				try
				{
					if (File.Exists(destinationFilePath))
					{
						if (overwriteExisting)
						{
							File.Delete(destinationFilePath);
						}
						else
							return false;
					}
				}
				catch
				{
				}

                fsNewOUT = new FileStream(destinationFilePath, FileMode.Create, FileAccess.ReadWrite);
				bool success = false;
                using (ZipFile zFile = ZipFile.Read(new MemoryStream(AESEncryptor.Decrypt(File.ReadAllBytes(zipFile)))))
                {
                    // Entry names are matched ignoring case.
                    zFile.CaseSensitiveRetrieval = false;
					{
						foreach (string pw in getAL_TableIndizes())
						{
							try
							{
								// A wrong password surfaces as an exception, caught below, and the
								// loop moves on to the next candidate.
								zFile.Password = pw;
								// Whether an entry exists does not depend on the password, so a
								// missing entry stops the loop at once.
								if (!zFile.ContainsEntry(fileNameInZip))
									break;
								zFile[fileNameInZip].Extract(fsNewOUT);

								// Remembered so getAL_TableIndizes offers this password first on
								// the next read.
								LAST_FOUND_TABLEINDEX_PASSWORD = pw;
								System.GC.Collect();
								success = true;
								break;
							}
							catch
							{
							}
						}
					}
				}
				fsNewOUT.Flush();
				fsNewOUT.Close();
				return success;
            }
            catch (OutOfMemoryException ex)
            {
                Log4NetLogging.logError("exportFileContent: OutOfMemoryException");
				return false;
			}
            catch (Exception ex)
            {
                Log4NetLogging.logError("exportFileContent: Exception");
				return false;
			}
			finally
			{
				if (fsNewOUT != null)
					fsNewOUT.Close();
			}
		}

        /// <summary>
        /// Decrypts the buffer, then tries candidate passwords in getAL_TableIndizes order until
        /// the entry extracts, logging each failed attempt. Returns the entry's bytes, or null when
        /// the entry is absent, no password works or the archive cannot be read.
        /// </summary>
        public static byte[] getFileContentAsByteArray(byte[] btinternalZip, string fileNameInZip) {
            try {
				btinternalZip = AESEncryptor.Decrypt(btinternalZip);
                using (ZipFile zFile = ZipFile.Read(new MemoryStream(btinternalZip))) {
                    MemoryStream msOut = new MemoryStream();
					zFile.CaseSensitiveRetrieval = false;

					byte[] retbuff = null;
					foreach (string pw in getAL_TableIndizes())
					{
						try
						{
							zFile.Password = pw;
							if (!zFile.ContainsEntry(fileNameInZip))
								break;
							zFile[fileNameInZip].Extract(msOut);

							retbuff = msOut.ToArray();

							LAST_FOUND_TABLEINDEX_PASSWORD = pw;
							msOut.Dispose();
							System.GC.Collect();
							break;
						}
						catch(OutOfMemoryException ex)
						{
							Log4NetLogging.logError("getFileContentAsByteArray: OutOfMemoryException");
						}
						catch (Exception ex)
						{
							Log4NetLogging.logError("getFileContentAsByteArray: Exception");
						}
					}

                    return retbuff;
                }
            } catch {
                Log4NetLogging.logError("getFileContentAsByteArray: Exception Outer");
            }
            return null;
        }

        /// <summary>
        /// The file read here is outside any try, so a missing or unreadable file throws to the
        /// caller.
        /// </summary>
        public static X509Certificate2 getFileContentAsCertificate(string zipFileName, string fileNameInZip) {
            return getFileContentAsCertificate(File.ReadAllBytes(zipFileName), fileNameInZip);
        }

        /// <summary>
        /// Null when the entry cannot be read or the certificate import throws.
        /// </summary>
        public static X509Certificate2 getFileContentAsCertificate(byte[] btinternalZip, string fileNameInZip) {
            try {
                byte[] contentData = getFileContentAsByteArray(btinternalZip, fileNameInZip);
                if (contentData != null) {
                    X509Certificate2 cert = new X509Certificate2();
                    cert.Import(contentData);
                    return cert;
                }
            } catch (OutOfMemoryException ex) {
                Log4NetLogging.logError("OutOfMemory while getFileContentAsCertificate");
            } catch (Exception ex) {
                Log4NetLogging.logError("Exception caught while getFileContentAsCertificate");
            }

            return null;
        }

		/// <param name="sourceZipFilePath">sourceZipFilePath</param>
		/// <param name="targetPath">target path, e.g. c:\temp\foobar\</param>
		/// <param name="password">password</param>
		/// <param name="overwriteExistingTarget">overwriteExistingTarget</param>
		/// <param name="caseSensitive">false if file names are case insensitive</param>
		/// <returns>true if success</returns>
		public static bool UnzipAllFiles(string sourceZipFilePath, string targetPath, string password, bool overwriteExistingTarget, bool caseSensitive) {
			// Decrypts the zip and extracts every entry under targetPath with the single given
			// password, not the candidate list. With overwriteExistingTarget, existing files are
			// replaced silently. Without it, DotNetZip's default throws on an existing file and
			// the method returns false.
			try {
				if (File.Exists(sourceZipFilePath))
				{
                    //* Fehler bei relativen Pfaden abfangen
                    targetPath = Path.GetFullPath(targetPath);

					// Ensures a trailing separator; a relative "out" becomes its absolute path
					// ending in a separator.
					if (!targetPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
						targetPath = targetPath + Path.DirectorySeparatorChar;

					if (File.Exists(targetPath))
					{
                        //* Problem fix for same-name zips using same output directory (PDF-Factory)
                        if (overwriteExistingTarget && targetPath != Path.GetDirectoryName(sourceZipFilePath))
                        {
							File.Delete(targetPath);
                        }
					}

                    using (ZipFile zFile = ZipFile.Read(new MemoryStream(AESEncryptor.Decrypt(File.ReadAllBytes(sourceZipFilePath))))) {
						if (!string.IsNullOrEmpty(password))
							zFile.Password = password;

						// Here the caller chooses case sensitivity; the other readers always match
						// ignoring case.
						zFile.CaseSensitiveRetrieval = caseSensitive;
						if (overwriteExistingTarget)
							zFile.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
						zFile.ExtractAll(targetPath);
                        return true;
                    }
                }
				else
				{
					// The exception thrown here is caught by the outer catch, logged a second
					// time, and turned into false.
					string throwError = "Zipfile at location '" + sourceZipFilePath + "' could not be found.";
					Log4NetLogging.logError(throwError);
					throw new Exception(throwError);
				}
			} catch (Exception ex) {
				Log4NetLogging.logError(ex.ToString());
			}
			return false;
        }
	}
}
