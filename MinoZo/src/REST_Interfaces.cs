/*
 * Keeps the base host URLs and relative API paths of the remote services as compile-time constants
 * and hands them out through read-only internal properties, with no other state. Callers pair a
 * host property such as Default_REST_API_Endpoint with a path property such as Register to build a
 * full address. No property joins the two, so choosing the matching host for each path is left to
 * the caller. The one method, Default_REST_Advanced_RSign_Endpoint, chooses between two signing
 * hosts by platform and falls back to the production host.
 */
using System;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System. ServiceModel.Channels;
using System.Net.Http.Headers;

namespace MinoZo
{
    /// <summary>
    /// Every property returns a const string, so each read gives the same value; changing an
    /// address means editing the constant blocks below rather than any property.
    /// </summary>
    class REST_Interfaces
    {

        /// <summary>
        /// Returns the esign app host, which is a different host from the one
        /// Default_REST_RSign_Endpoint returns.
        /// </summary>
        internal string Default_REST_RSign_AutoLogin_API_Endpoint
        {
            get { return _REST_RSign_AutoLogin_Endpoint; }


        }

        internal string Default_REST_UserSettings_API_Endpoint
        {
            get { return _REST_UserApplicationSettings_Endpoint; }


        }

        /// <summary>
        /// Reads the same constant as Default_REST_AccountAutoLogin_API_Endpoint, so editing that
        /// constant changes both properties at once.
        /// </summary>
        internal string Default_REST_ThreatIntel_API_Endpoint
        {
            get { return _Production_REST_AccountAutoLogin_API_Endpoint; }


        }
        

        internal string Default_REST_AccountAutoLogin_API_Endpoint
        {
            get { return _Production_REST_AccountAutoLogin_API_Endpoint; }


        }
        internal string Default_REST_SendToRDocs_API_Endpoint
        {
            get { return _Default_REST_SendToRDocs_API_Endpoint; }
        }

        /// <summary>
        /// The JWT host string has the same value as the EKey exchange host in the block below;
        /// GetToken and EKeyExchange supply the two different paths.
        /// </summary>
        const string
            _Default_REST_JWT_Token_Endpoint = "https://auth.vendor.example",
            _REST_JWT_TOKEN_URI = "/api/v1/auth/token";

        internal string Default_REST_EKey_Exchange_Endpoint
        {
            get { return _Default_REST_EKey_Exchange_Endpoint; }
        }
        internal string Default_REST_JWT_Token_Endpoint
        {
            get { return _Default_REST_JWT_Token_Endpoint; }                    
        }

        internal string Default_REST_RSign_Endpoint
        {
            get { return _Default_REST_RSign_API_Endpoint; }
        }
        internal string Default_REST_API_Endpoint
        {
            get { return _Default_REST_API_Endpoint; }
        }
        internal string Default_REST_Password_Endpoint
        {
            get { return _Default_REST_Password_Endpoint; }
        }
        internal string Default_REST_Report_Upload_Endpoint
        {
            get { return _Default_REST_Report_Upload_Endpoint; }
        }

        /// <summary>
        /// Maps Production to the production signing host and Staging to the staging host. Any
        /// other enum value also yields the production host. If an exception reaches the catch, it
        /// is passed to Logger.LogException and the production host is returned as well. Every path
        /// therefore returns one of the two non-null constants.
        /// </summary>
        internal string Default_REST_Advanced_RSign_Endpoint(REST_Endpoint_Platform platform)
        {
            try
            {
                if (platform == REST_Endpoint_Platform.Production)
                {
                    return _Production_REST_RSign_API_Endpoint;
                }
                if (platform == REST_Endpoint_Platform.Staging)
                {
                    return _Staging_REST_RSign_API_Endpoint;
                }
                return _Production_REST_RSign_API_Endpoint;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                return _Production_REST_RSign_API_Endpoint;
            }
        }

        #region REST URIs
        const
            string
                _Default_REST_API_Endpoint = "https://webapi.vendor.example",
                _Default_REST_Password_Endpoint = "https://password.mailer.example",
                _Default_REST_Report_Upload_Endpoint = "https://reportsapi.vendor.example",
                _Production_REST_RSign_API_Endpoint = "https://app.signing.example",
                _Staging_REST_RSign_API_Endpoint = "https://staging.vendor.example",
                _Default_REST_EKey_Exchange_Endpoint = "https://auth.vendor.example",
                _REST_EKey_Exchange_URI = "/api/v1/auth/ekeyexchange",
                _REST_UserApplicationSettings_Endpoint = "https://portalapi.vendor.example",
                _REST_UserApplication_Settings = "/api/v1/UserApplicationSettings",
                _Production_REST_AccountAutoLogin_API_Endpoint = "https://portalapi5.vendor.example",
                _REST_AutoAccountLogin_URI = "/api/v1/Account/AutoLogin",
                _Default_REST_SendToRDocs_API_Endpoint = "https://api.docs.example",
                _REST_SendToRDocs_URI = "/api/v1/docs/sendtordocs",
                _Default_REST_RSign_API_Endpoint = "https://webapi.esign.example",
                _REST_RSign_Token_URI = "/api/V1/Authentication/AuthenticateUser",
                _REST_RSign_InitializeEnvelope_URI = "/api/V1/Envelope/InitializeEnvelopeWithDetails",
               _REST_RSign_AutoLogin_Endpoint = "https://app.esign.example";
        /// <summary>
        /// Two of these paths hold a {0} placeholder and one ends in an open query value; see the
        /// AccountStatus, Upgrade and ForgotPasswordCallback properties.
        /// </summary>
        const string
            _REST_Settings_ThreatIntel_URI = "/api/Settings/ThreatIntel",
            _REST_Register_URI = "/api/Account/Register",
            _REST_Token_URI = "/Token",
            _REST_Upload_URI = "/api/Upload",
            _REST_Transfer_URI = "/api/v1/Mail/LargeFileTransfer",
            _REST_SendMail_URI = "/api/v1/Mail",
            _REST_Usage_URI = "/api/v1/Users/UsageRemaining",
            _REST_Products_Usage = "/api/v1/users/productlineusageremaining",
            _REST_Settings_URI = "/api/LargeMail/Settings",            
            _REST_TrialStatus_URI = "/api/Users/TrialStatus",
            _REST_AccountUpdate_URI = "/api/Account/UpdateDetails",
            _REST_ResendActivationLink_URI = "/api/Account/ResendActivationLink",
            _REST_AccountDetails_URI = "/api/Account/Details",
            _REST_AccountStatus_URI = "/api/Account/Status/{0}/",
            _REST_Languages_URI = "/api/v1/Lookup/Language",
            _REST_Advanced_RSign_URI = "/Account/RSignAutoLogin",
            _REST_Upgrade_URI = "/api/v1/Users/UpgradeLink/Outlook?emailAddress={0}",
            _REST_Validate_Token_URI = "/api/v1/Account/ValidateToken",
            _REST_ForgotPassword_URI = "/api/Account/ForgotPassword",
            _REST_ForgotPassword_Callback_URI = "/Account/ResetPassword?Code=",
            _REST_LANMELIO_Recommends_Log_Report = "/api/Reports/LanmeLioUserStatistics";


        internal string LanmeLioRecommendsReport
        {
            get { return _REST_LANMELIO_Recommends_Log_Report; }
        }

        internal string AdvancedRSign
        {
            get { return _REST_Advanced_RSign_URI; }
        }

        internal string SendToRDocs
        {
            get { return _REST_SendToRDocs_URI; }
        }

        internal string Upgrade
        {
            get { return _REST_Upgrade_URI; }
        }
        internal string Languages
        {
            get { return _REST_Languages_URI; }
        }
        internal string Transfer
        {
            get { return _REST_Transfer_URI; }
        }

        internal string EKeyExchange
        {
            get { return _REST_EKey_Exchange_URI; }
        }
        internal string UserApplicationSettings
        {
            get { return _REST_UserApplication_Settings; }
        }
        internal string ThreatIntelligence
        {
            get { return _REST_Settings_ThreatIntel_URI; }
        }
        internal string AccountAutoLogin
        {
            get { return _REST_AutoAccountLogin_URI; }
        }
        /// <summary>
        /// Versioned JWT path used with Default_REST_JWT_Token_Endpoint's host value.
        /// </summary>
        internal string GetToken
        {
            get { return _REST_JWT_TOKEN_URI; }
        }
        /// <summary>
        /// The path keeps its uppercase V1 exactly as written in the constant.
        /// </summary>
        internal string GetRSignToken
        {
            get { return _REST_RSign_Token_URI; }
        }
        internal string InitializeEnvelopeWithDetails
        {
            get { return _REST_RSign_InitializeEnvelope_URI; }
        }
		internal string SendMail
        {
            get { return _REST_SendMail_URI; }
        }
        internal string ValidateToken
        {
            get { return _REST_Validate_Token_URI; }
        }
        internal string ProductsUsage
        {
            get { return _REST_Products_Usage; }
        }

        internal string Usage
		{
			get { return _REST_Usage_URI; }
		}
        internal string Settings
        {
            get { return _REST_Settings_URI; }
        }
        internal string TrialStatus
        {
            get { return _REST_TrialStatus_URI; }
        }
        internal string AccountUpdate
        {
            get { return _REST_AccountUpdate_URI; }
        }
        internal string ResendActivationLink
        {
            get { return _REST_ResendActivationLink_URI; }
        }
        internal string AccountDetails
        {
            get { return _REST_AccountDetails_URI; }
        }
        /// <summary>
        /// Holds {0} followed by a trailing slash, so formatting with 42 gives
        /// /api/Account/Status/42/.
        /// </summary>
        internal string AccountStatus
        {
            get { return _REST_AccountStatus_URI; }
        }
        internal string ForgotPassword
        {
            get { return _REST_ForgotPassword_URI; }
        }
        /// <summary>
        /// Ends with Code=, so the reset code is appended directly after it. The path has no /api
        /// prefix, unlike ForgotPassword.
        /// </summary>
        internal string ForgotPasswordCallback
        {
            get { return _REST_ForgotPassword_Callback_URI; }
        }
        internal string Register
        {
            get { return _REST_Register_URI; }
        }
        /// <summary>
        /// Unversioned /Token path, distinct from the /api/v1/auth/token path returned by GetToken.
        /// </summary>
        internal string Token
        {
            get { return _REST_Token_URI; }
        }
        internal string Upload
        {
            get { return _REST_Upload_URI; }
        }
        #endregion        
    }  
}
