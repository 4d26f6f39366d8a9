using System;
using System.Collections.Generic;
using System.IO;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using TelleRix;

namespace TelleRix
{
    public class CodeSigning
    {
        public enum OPERATIONTYPE
        {
            computeHash = 1,
            verifyHash
        }

        private bool errorFound = false;

        public bool ErrorFound
        {
            get { return errorFound; }
            set { errorFound = value; }
        }

        public class HashGenerationResult
        {
            public string fileName;
            public bool isOK;
            public bool verificationOK;
            public OPERATIONTYPE operationType;
            public Exception ex;
            public Byte[] signedHash;

            public HashGenerationResult(OPERATIONTYPE operationType, string fileName)
            {
                this.operationType = operationType;
                this.fileName = fileName;
            }

            public void setComputeResult(Byte[] signedHash)
            {
                this.signedHash = signedHash;
                if (this.signedHash != null)
                    this.isOK = true;
            }

            public void setVerificationResult(bool isOK)
            {
                this.verificationOK = isOK;
                if (verificationOK)
                    this.isOK = true;
                else
                    this.ex = new Exception(strings.BMC0_6MNZX6LS7());
            }

            public void setError(Exception ex)
            {
                this.ex = ex;
                this.isOK = false;
            }

        }

        public string privateKeyFile = String.Empty;
        public string privateKeyPassword = String.Empty;
        public X509Certificate2 publicKeyCert = null;
        public List<HashGenerationResult> resultList = new List<HashGenerationResult>();

        private System.Windows.Forms.ListView lvOutput = null;

        #region constructor and properties
        public CodeSigning(System.Windows.Forms.ListView lvOutput, string privateKeyFile, string privateKeyFilePassword, X509Certificate2 publicKeyCert)
        {
            this.lvOutput = lvOutput;
            this.privateKeyFile = privateKeyFile;
            this.privateKeyPassword = privateKeyFilePassword;
            this.publicKeyCert = publicKeyCert;
        }

        private List<string> inclusionFilter = null;
        public List<string> IncludeFilter
        {
            get
            {
                if (inclusionFilter == null)
                {
                    inclusionFilter = new List<string>();
                    inclusionFilter.Add(strings.BMC0_TVIB1OXUT());
                    inclusionFilter.Add(strings.BMC0_TVJYTUG7W());
                }
                return inclusionFilter;
            }
        }

        private List<string> exceptionFilter = null;
        public List<string> ExcludeFilter
        {
            get
            {
                if (exceptionFilter == null)
                {
                    exceptionFilter = new List<string>();
                    exceptionFilter.Add(strings.BMC0_2RVI91OVO());
                    exceptionFilter.Add(strings.BMC0_2RVK8YZIZ());
                    exceptionFilter.Add(strings.BMC0_2RVKKGCR_());
                }
                return exceptionFilter;
            }
        }
        #endregion constructor and properties


        #region compute
        /// <summary>
        /// Computes and signs hash for the given bytes
        /// </summary>
        private byte[] computeSignedHash(byte[] input)
        {
            X509Certificate2 signerCert = new X509Certificate2(privateKeyFile, privateKeyPassword);
            RSACryptoServiceProvider privateKey = (RSACryptoServiceProvider)signerCert.PrivateKey;

            using (System.Security.Cryptography.SHA1Managed sha1Computer = new SHA1Managed())
            {
                Byte[] hash = sha1Computer.ComputeHash(input);
                return privateKey.SignHash(hash, CryptoConfig.MapNameToOID(strings.BMC0_2RVIO65LC7()));
            }
        }

        public void computeOrVerifyHashesForDirectory(string rootPath, OPERATIONTYPE operationType, bool isCmdLineMode)
        {
            HashGenerationResult result;
            bool fileMatchesExceptionList;

            foreach (string inclFilter in IncludeFilter)
            {
                foreach (FileInfo fInfo in new DirectoryInfo(rootPath).GetFiles(inclFilter))
                {
                    fileMatchesExceptionList = false;
                    foreach (string exFilter in ExcludeFilter)
                    {
                        Wildcard wc = new Wildcard(exFilter, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        if (wc.IsMatch(fInfo.Name))
                        {
                            fileMatchesExceptionList = true;
                            break;
                        }
                    }

                    if (!fileMatchesExceptionList)
                    {
                        result = new HashGenerationResult(operationType, fInfo.FullName);
                        if (operationType == OPERATIONTYPE.computeHash)
                        {
                            try
                            {
                                Byte[] signedBytes = computeSignedHash(System.IO.File.ReadAllBytes(fInfo.FullName));
                                System.IO.File.WriteAllBytes(fInfo.FullName + strings.BMC0_2RVMIN2BF(), signedBytes);
                                result.setComputeResult(signedBytes);
                            }
                            catch (Exception ex)
                            {
                                result.setError(ex);
                            }
                        }
                        else
                        {
                            try
                            {
                                result.setVerificationResult(
                                    verifySignedHash(System.IO.File.ReadAllBytes(fInfo.FullName),
                                    System.IO.File.ReadAllBytes(fInfo.FullName + strings.BMC0_2RVMIN2BF())));
                            }
                            catch (Exception ex)
                            {
                                result.setError(ex);
                            }                            
                        }
                        resultList.Add(result);
                        if (isCmdLineMode && !result.isOK)
                            errorFound = true;
                        if (!isCmdLineMode)
                            addResultToResultListView(result);
                        else
                            Console.WriteLine(result.fileName + strings.BMC0_2RVMF44NC() + (result.isOK ? strings.BMC0_2RVNYNTLE() : strings.BMC0_2RVO43ERZ() + result.ex.ToString()));
                    }
                }
            }

            foreach (DirectoryInfo dInfo in new DirectoryInfo(rootPath).GetDirectories())
            {
                computeOrVerifyHashesForDirectory(dInfo.FullName, operationType, isCmdLineMode);
            }

        }
        #endregion compute

        #region verify
        /// <summary>
        /// verify signed hash
        /// </summary>
        private bool verifySignedHash(Byte[] input, Byte[] signedHash)
        {
            RSACryptoServiceProvider publicKey = (RSACryptoServiceProvider)publicKeyCert.PublicKey.Key;

            using (System.Security.Cryptography.SHA1Managed sha1Computer = new SHA1Managed())
            {
                Byte[] hash = sha1Computer.ComputeHash(input);
                return publicKey.VerifyHash(hash, CryptoConfig.MapNameToOID(strings.BMC0_2RVIO65LC7()), signedHash);
            }
        }
        #endregion verify



        #region logging
        private void addResultToResultListView(HashGenerationResult computeResult)
        {
            if (lvOutput == null)
                return;
            
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.StateImageIndex = computeResult.isOK ? 1 : 0;
            item.Text = computeResult.fileName;
            item.SubItems.Add(computeResult.isOK ? strings.BMC0_2RVNYNTLE() : computeResult.ex.Message);
            if (!computeResult.isOK)
                errorFound = true;
            lvOutput.Items.Add(item);
        }
        #endregion logging
    }
}
