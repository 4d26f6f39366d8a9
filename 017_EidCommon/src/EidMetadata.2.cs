/*
 * Gathers the settings for exchanging an eID authorization code for an access token: client id,
 * decrypted client secret, endpoint URIs and redirect URI, plus the fixed grant and response
 * types. The constructor first asks EidDbOracle for the values and falls back to appSettings when
 * that returns an empty dictionary. SetEidMetaParameter then copies five values into the
 * properties, and GetPostBody turns the properties into a URL-encoded form body.
 */
using System;
using System.Collections.Generic;
using EidCommon.Db;
using System.Configuration;
using System.Security.Cryptography;
using System.Net;

namespace EidCommon
{
    public class EidMetadata
    {        
        /// <summary>
        /// Created in the constructor from the optional connection string and used only there.
        /// </summary>
        private readonly EidDbOracle eidDb;

        private string _authorizationEndPointUri;        
        
        private string _clientId;
        
        private string _clientSecret;

        private string _grantType;
        
        private bool _isTest;

        private string _redirectUri;                

        private string _responseType;

        private string _tokenEndPointUri;

        /// <summary>
        /// Construcor
        /// </summary>
        /// <param name="connString">Verwendet über das Testtool</param>
        /// <param name="isTest">Verwendet über das Testtool</param>
        public EidMetadata(string connString = null, bool isTest = false)
        {
            #region Hardcodet vorgegebene Konfiguration 
            // These two values are fixed rather than read from any store; they are the OAuth 2.0
            // authorization code flow values that GetPostBody sends.
            GrantType = "authorization_code";
            ResponseType = "code";
            #endregion Hardcodet vorgegebene Konfiguration
            IsTest = isTest;
            eidDb = new EidDbOracle(connString);
            // Eigentlich kommen die Parameter von der Datenbank
            var dictParameter = eidDb?.GetDictMetadata();
            // A null dictionary makes this lifted comparison false, so only an empty one triggers
            // the fallback. A null one reaches SetEidMetaParameter and fails there.
            if (dictParameter?.Count <= 0)
            {
                // Nur für die Tests
                if(isTest)
                    Logger.LogMessageToFile(Logger.MaskConnectionString(connString));

                Logger.LogMessageToFile("Mit Konfigurationsdatei wird der EiD Login durchgeführt!");
                dictParameter = GetEidMetaParameter();
            }

            SetEidMetaParameter(dictParameter);
        }

        /// <summary>
        /// Gets/Sets the AuthorizationEndPointUri
        /// </summary>
        public string AuthorizationEndPointUri
        {
            get { return _authorizationEndPointUri; }
            set { _authorizationEndPointUri = value; }
        }

        /// <summary>
        /// Gets/Sets the ClientId
        /// </summary>
        public string ClientId
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        /// <summary>
        /// Gets/Sets the ClientSecret
        /// </summary>
        public string ClientSecret
        {
            get { return _clientSecret; }
            set { _clientSecret = value; }
        }

        /// <summary>
        /// Gets/Sets the GrantType
        /// </summary>
        public string GrantType
        {
            get { return _grantType; }
            set { _grantType = value; }
        }

        /// <summary>
        /// Gets/Sets the IsTest
        /// </summary>
        public bool IsTest
        {
            get { return _isTest; }
            set { _isTest = value; }
        }

        /// <summary>
        /// Gets/Sets the RedirectUri
        /// </summary>
        public string RedirectUri
        {
            get { return _redirectUri; }
            set { _redirectUri = value; }
        }

        /// <summary>
        /// Gets/Sets the ResponseType
        /// </summary>
        public string ResponseType
        {
            get { return _responseType; }
            set { _responseType = value; }
        }

        /// <summary>
        /// Gets/Sets the TokenEndPointUri
        /// </summary>
        public string TokenEndPointUri
        {
            get { return _tokenEndPointUri; }
            set { _tokenEndPointUri = value; }
        }

        /// <summary>
        /// Liefert die Konfiguration durch App.Config
        /// </summary>
        private Dictionary<string, string> GetEidMetaParameter()
        {
            // A key absent from appSettings yields null, and Dictionary.Add accepts that, so the
            // entry exists but holds null.
            Dictionary<string, string> dictParameter = new Dictionary<string, string>();
            try
            {
                dictParameter.Add(NameString.EidClientId, ConfigurationManager.AppSettings[NameString.EidClientId]);
                dictParameter.Add(NameString.EidClientSecret, ConfigurationManager.AppSettings[NameString.EidClientSecret]);
                dictParameter.Add(NameString.EidAuthorizationEndpointUri, ConfigurationManager.AppSettings[NameString.EidAuthorizationEndpointUri]);
                dictParameter.Add(NameString.EidTokenEndpointUri, ConfigurationManager.AppSettings[NameString.EidTokenEndpointUri]);
                dictParameter.Add(NameString.EidRedirectUri, ConfigurationManager.AppSettings[NameString.EidRedirectUri]);
            }
            catch (Exception ex)
            {
                // If reading fails part way, the entries added so far are returned. The missing
                // ones then make SetEidMetaParameter throw KeyNotFoundException.
                Logger.LogMessageToFile(string.Format("Bei der Metadata-Abfrage aus web.config ist ein Fehler aufgetreten!{0}{1}",
                    Environment.NewLine, ex.ToString()));
            }
            return dictParameter;
        }

        /// <summary>
        /// Requires five keys: client id, authorization endpoint, client secret, token endpoint and
        /// redirect URI. Any absent key throws KeyNotFoundException out of the constructor.
        /// </summary>
        private void SetEidMetaParameter(Dictionary<string, string> dictParameter)
        {
            this.ClientId = dictParameter[NameString.EidClientId];
            this.AuthorizationEndPointUri = dictParameter[NameString.EidAuthorizationEndpointUri];
            // The stored secret is encrypted and is decrypted with the default phrase. A null,
            // non-Base64 or undecryptable value becomes an empty string instead of throwing.
            this.ClientSecret = EidCryptography.DecodeContentByPhrase(dictParameter[NameString.EidClientSecret]);            
            this.TokenEndPointUri = dictParameter[NameString.EidTokenEndpointUri];
            this.RedirectUri = dictParameter[NameString.EidRedirectUri];                        
        }

        /// <summary>
        /// Liefert den Post, um vom EiD-Login einen AccessToken zu bekommen
        /// </summary>
        public string GetPostBody(string code)
        {
            // Each value is URL-encoded on its own. WebUtility.UrlEncode writes spaces as '+', so
            // the code "a b" is sent as "code=a+b", and a null property leaves its value empty
            // after the '='.
            return "code=" + WebUtility.UrlEncode(code) + "&grant_type=" + WebUtility.UrlEncode(GrantType)
                + "&client_secret=" + WebUtility.UrlEncode(ClientSecret) + "&redirect_uri=" + WebUtility.UrlEncode(RedirectUri)
                + "&client_id=" + WebUtility.UrlEncode(ClientId) + "&response_type=" + WebUtility.UrlEncode(ResponseType);
        }
    }
}
