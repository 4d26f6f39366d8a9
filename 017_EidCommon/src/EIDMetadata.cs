/*
 * Holds the client settings for an authorization-code sign-in and turns them into a token-request
 * body. The constructor fixes the grant and response type and loads the settings through
 * EidDbOracle.GetDictMetadata. When that dictionary is empty it falls back to the app settings. It
 * then copies the values into the properties and decrypts the client secret on the way.
 * GetPostBody only reads those properties.
 */
using EidCommon.Db;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace EidCommon
{
    public class EidMetadata
    {
        private readonly EidDbOracle _eidDbOracle;
        private string _authorizationEndpointUri;
        private string _clientId;
        private string _clientSecret;
        private string _grantType;
        private bool _isTest;
        private string _redirectUri;
        private string _responseType;
        private string _tokenEndpointUri;

        public EidMetadata(string connString = null, bool isTest = false)
        {
            _grantType = "authorization_code";
            _responseType = "code";
            IsTest = isTest;
            _eidDbOracle = new EidDbOracle(connString);
            var metaDataDict = _eidDbOracle?.GetDictMetadata();
            // Only an empty dictionary triggers the fallback. For a null one the lifted comparison
            // is false, so the database result is kept.
            if (metaDataDict?.Count <= 0)
            {
                if (isTest)
                {
                    // In test mode the connection string is logged first, with any password
                    // masked.
                    Logger.LogMessageToFile(Logger.MaskConnectionString(connString));
                }
                Logger.LogMessageToFile("[EidMetadata]: Einlesen der Metadaten aus den Config Files.");
                metaDataDict = ReadFromConfigfile();
            }
            SetMetadataAufUrlSammlung(metaDataDict);
        }

        public string AuthorizationEndPointUri
        {
            get
            {
                return _authorizationEndpointUri;
            }
            set
            {
                _authorizationEndpointUri = value;
            }
        }

        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                _clientId = value;
            }
        }

        public string ClientSecret
        {
            get
            {
                return _clientSecret;
            }
            set
            {
                _clientSecret = value;
            }
        }

        public string GrantType
        {
            get
            {
                return _grantType;
            }
            set
            {
                _grantType = value;
            }
        }

        public bool IsTest
        {
            get
            {
                return _isTest;
            }
            set
            {
                _isTest = value;
            }
        }

        public string RedirectUri
        {
            get
            {
                return _redirectUri;
            }
            set
            {
                _redirectUri = value;
            }
        }

        public string ResponseType
        {
            get
            {
                return _responseType;
            }
            set
            {
                _responseType = value;
            }
        }

        public string TokenEndPointUri
        {
            get
            {
                return _tokenEndpointUri;
            }
            set
            {
                _tokenEndpointUri = value;
            }
        }

        /// <summary>
        /// A key missing from the config is still added, with a null value. That way the lookups in
        /// SetMetadataAufUrlSammlung find all five keys.
        /// </summary>
        private Dictionary<string, string> ReadFromConfigfile()
        {
            Dictionary<string, string> connectionStrings = new Dictionary<string, string>();
            try
            {
                connectionStrings.Add(NameString.EidClientId, ConfigurationManager.AppSettings[NameString.EidClientId]);
                connectionStrings.Add(NameString.EidClientSecret, ConfigurationManager.AppSettings[NameString.EidClientSecret]);
                connectionStrings.Add(NameString.EidAuthorizationEndpointUri, ConfigurationManager.AppSettings[NameString.EidAuthorizationEndpointUri]);
                connectionStrings.Add(NameString.EidTokenEndpointUri, ConfigurationManager.AppSettings[NameString.EidTokenEndpointUri]);
                connectionStrings.Add(NameString.EidRedirectUri, ConfigurationManager.AppSettings[NameString.EidRedirectUri]);
            }
            catch (Exception ex)
            {
                Logger.LogMessageToFile(string.Format("[ReadFromConfigfile]: NameString={0}{1}Exception={2}", NameString.EidClientId, Environment.NewLine, ex.ToString()));
            }
            return connectionStrings;
        }

        /// <summary>
        /// Each of the five keys must be present, because the Dictionary indexer throws for a
        /// missing one. The secret is stored encrypted and is decrypted with the default phrase; a
        /// failed decryption leaves ClientSecret empty.
        /// </summary>
        private void SetMetadataAufUrlSammlung(Dictionary<string, string> metaDataDict)
        {
            ClientId = metaDataDict[NameString.EidClientId];
            AuthorizationEndPointUri = metaDataDict[NameString.EidAuthorizationEndpointUri];
            ClientSecret = EidCryptography.DecodeContentByPhrase(metaDataDict[NameString.EidClientSecret], null, false);
            TokenEndPointUri = metaDataDict[NameString.EidTokenEndpointUri];
            RedirectUri = metaDataDict[NameString.EidRedirectUri];
        }

        /// <summary>
        /// Builds a form-encoded body in which every value is escaped with Uri.EscapeDataString and
        /// a null becomes empty. For example, code "a b/c" starts the body with
        /// "code=a%20b%2Fc&amp;grant_type=authorization_code". Then come client_secret,
        /// redirect_uri, client_id and response_type, in that order.
        /// </summary>
        public string GetPostBody(string code)
        {
            return "code=" + Uri.EscapeDataString(code ?? string.Empty) + "&grant_type=" + Uri.EscapeDataString(GrantType ?? string.Empty) + "&client_secret=" + Uri.EscapeDataString(ClientSecret ?? string.Empty) + "&redirect_uri=" + Uri.EscapeDataString(RedirectUri ?? string.Empty) + "&client_id=" + Uri.EscapeDataString(ClientId ?? string.Empty) + "&response_type=" + Uri.EscapeDataString(ResponseType ?? string.Empty);
        }
    }
}
