using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Redemption;

namespace MinoZo
{
    /// <summary>
    /// Client of the LanmeLio web service. Every call goes over the shared Connect.httpClient,
    /// joins its path to its host from REST_Interfaces (or the admin-config endpoint setting that
    /// overrides that host), and sends the stored token as bearer where the service needs it.
    /// A failed call sets ErrorStatus and the out message and returns false or null; nothing is
    /// thrown to the caller.
    /// </summary>
    internal class REST_API
    {
        private readonly REST_Interfaces _interfaces = new REST_Interfaces();
        private RESTErrorStatus _errorStatus = new RESTErrorStatus();

        internal RESTErrorStatus ErrorStatus
        {
            get { return _errorStatus; }
        }

        #region Hosts
        private static string Host(string setting, string defaultHost)
        {
            return string.IsNullOrEmpty(setting) ? defaultHost : setting.TrimEnd('/');
        }

        private string ApiHost
        {
            get { return Host(MinoZoSettingsProvider.RESTAPIEndpointAddress, _interfaces.Default_REST_API_Endpoint); }
        }

        /// <summary>
        /// The large-file calls use LargeMailEndpointAddress when it is set, else the API host.
        /// </summary>
        private string LargeMailHost
        {
            get { return Host(MinoZoSettingsProvider.LargeMailEndpointAddress, ApiHost); }
        }

        private string PasswordHost
        {
            get { return Host(MinoZoSettingsProvider.RESTPasswordEndpointAddress, _interfaces.Default_REST_Password_Endpoint); }
        }

        private string UserSettingsHost
        {
            get { return Host(MinoZoSettingsProvider.RESTUserSettingsEndpointAddress, _interfaces.Default_REST_UserSettings_API_Endpoint); }
        }

        private string AccountAutoLoginHost
        {
            get { return Host(MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress, _interfaces.Default_REST_AccountAutoLogin_API_Endpoint); }
        }

        /// <summary>
        /// Shares its host constant, and so its setting, with the account auto-login.
        /// </summary>
        private string ThreatIntelHost
        {
            get { return Host(MinoZoSettingsProvider.RESTAccountAutoLoginEndpointAddress, _interfaces.Default_REST_ThreatIntel_API_Endpoint); }
        }

        private string SendToRDocsHost
        {
            get { return Host(MinoZoSettingsProvider.RESTSendToRDocsEndpointAddress, _interfaces.Default_REST_SendToRDocs_API_Endpoint); }
        }
        #endregion

        #region Transport
        private void SetError(string error, string description)
        {
            _errorStatus = new RESTErrorStatus { error = error, error_description = description };
        }

        private static StringContent Json(object body)
        {
            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Sends one request. True with the body for a success status; otherwise false with
        /// ErrorStatus and errorMessage taken from the service's error reply or the exception.
        /// </summary>
        private bool Send(HttpMethod method, string url, HttpContent content, bool bearer, out string body, out string errorMessage)
        {
            body = "";
            errorMessage = "";
            // Cleared at the start of each call, so after a success ErrorStatus holds no earlier
            // error.
            _errorStatus = new RESTErrorStatus();
            try
            {
                // Made here when nothing has set the shared client yet; every later call then
                // reuses it.
                if (Connect.httpClient == null)
                {
                    Connect.httpClient = new HttpClient();
                }
                using (HttpRequestMessage request = new HttpRequestMessage(method, url))
                {
                    request.Content = content;
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    if (bearer)
                    {
                        OAuthResponse token = Connect.Globals.LargeMailToken;
                        // Checked before sending, so no bearer call reaches the service without a
                        // token.
                        if (token == null || string.IsNullOrEmpty(token.AccessToken))
                        {
                            SetError("invalid_token", "There is no service token; log on to the service first.");
                            errorMessage = _errorStatus.error_description;
                            return false;
                        }
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
                    }
                    // Waits synchronously and blocks the calling thread until the reply arrives.
                    // GetResult rethrows the original exception rather than an AggregateException.
                    using (HttpResponseMessage response = Connect.httpClient.SendAsync(request).GetAwaiter().GetResult())
                    {
                        // The body is read before the status is checked so that an error reply can
                        // be parsed below.
                        body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        if (response.IsSuccessStatusCode)
                        {
                            return true;
                        }
                        // Defaults used when the reply holds no error fields; a 404 gives "404"
                        // and "Not Found".
                        string error = ((int)response.StatusCode).ToString();
                        string description = response.ReasonPhrase;
                        try
                        {
                            // A body that is not JSON throws a JsonException, which is caught, and
                            // the status defaults stand.
                            JObject reply = JObject.Parse(body);
                            error = (string)reply["error"] ?? error;
                            // Services report the text under different keys. Some nest it as an
                            // object with its own "message" field.
                            JToken message = reply["error_description"] ?? reply["Message"] ?? reply["message"];
                            if (message is JObject)
                            {
                                message = message["message"];
                            }
                            if (message != null && !string.IsNullOrEmpty((string)message))
                            {
                                description = (string)message;
                            }
                        }
                        catch (JsonException)
                        {
                        }
                        SetError(error, description);
                        errorMessage = description;
                        Logger.LogInfo(eLogLevel.Warning, method + " " + url + ": " + error + " " + description);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // GetBaseException gives the innermost cause, such as the socket or
                // name-resolution error inside an HttpRequestException.
                SetError("service_unavailable", "The service could not be reached: " + ex.GetBaseException().Message);
                errorMessage = _errorStatus.error_description;
                return false;
            }
        }

        /// <summary>
        /// Sends and reads the reply as T; null when the call fails or the reply is not T.
        /// </summary>
        private T Call<T>(HttpMethod method, string url, HttpContent content, bool bearer, out string errorMessage) where T : class
        {
            string body;
            if (!Send(method, url, content, bearer, out body, out errorMessage))
            {
                return null;
            }
            try
            {
                T result = JsonConvert.DeserializeObject<T>(body);
                // An empty body deserializes to null without throwing, so that case is reported as
                // an error here.
                if (result == null)
                {
                    SetError("invalid_response", "The service returned no data.");
                    errorMessage = _errorStatus.error_description;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SetError("invalid_response", ex.Message);
                errorMessage = ex.Message;
                return null;
            }
        }

        private static string ReplyMessage(string body)
        {
            try
            {
                // A reply that is not a JSON object, or has no "Message", gives "".
                return (string)JObject.Parse(body)["Message"] ?? "";
            }
            catch (JsonException)
            {
                return "";
            }
        }
        #endregion

        #region Token
        /// <summary>
        /// Logs on with the service's password grant and keeps the token in
        /// Connect.Globals.LargeMailToken; the caller saves it.
        /// </summary>
        internal bool GetToken(string userName, string password)
        {
            string message;
            // The password grant is sent form-encoded. Null credentials are sent as empty values,
            // not left out.
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", userName ?? "" },
                { "password", password ?? "" }
            });
            // No bearer is used, because this call is what obtains the token.
            OAuthResponse token = Call<OAuthResponse>(HttpMethod.Post, ApiHost + _interfaces.Token, form, false, out message);
            if (token == null || string.IsNullOrEmpty(token.AccessToken))
            {
                // A non-null reply without an access token is a success status with nothing
                // usable. When the reply is null, Call has already set ErrorStatus.
                if (token != null)
                {
                    SetError("invalid_grant", "The service issued no token.");
                }
                return false;
            }
            // Stored only on success; after a failed logon any earlier token stays in place.
            Connect.Globals.LargeMailToken = token;
            return true;
        }

        /// <summary>
        /// Makes sure a live token is held: the current one while it has not expired, otherwise
        /// a new one for the stored service credentials.
        /// </summary>
        internal bool GetToken()
        {
            try
            {
                // The held token is reused and no logon is made while it is unexpired.
                if (Connect.Globals.LargeMailToken != null && !IsTokenExpired())
                {
                    return true;
                }
                Crypto crypto = new Crypto();
                // The credentials are stored encrypted and are decrypted on each new logon.
                string userName = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailEmailAddress);
                string password = crypto.RSADecrypt(MinoZoSettingsProvider.LargeMailPassword);
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                {
                    SetError("invalid_grant", "No service credentials are stored.");
                    return false;
                }
                return GetToken(userName, password);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SetError("invalid_grant", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True when no token is held or its expiry time has passed.
        /// </summary>
        internal bool IsTokenExpired()
        {
            try
            {
                OAuthResponse token = Connect.Globals.LargeMailToken;
                if (token == null || string.IsNullOrEmpty(token.AccessToken))
                {
                    return true;
                }
                // Compared in UTC so local offsets do not shift the result. A token is treated as
                // expired at its exact expiry time too.
                return token.Expires.ToUniversalTime() <= DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                // An unreadable token counts as expired, so the caller logs on again.
                return true;
            }
        }

        /// <summary>
        /// Asks the service whether the stored token is still accepted.
        /// </summary>
        internal bool ValidateToken(out string errorMessage)
        {
            string body;
            // Only the status matters; the reply body is discarded.
            return Send(HttpMethod.Get, ApiHost + _interfaces.ValidateToken, null, true, out body, out errorMessage);
        }
        #endregion

        #region Account
        internal bool RegisterUser(string emailAddress, string password, string firstName, string lastName, out string message)
        {
            string body;
            bool success = Send(HttpMethod.Post, ApiHost + _interfaces.Register, Json(new
            {
                Email = emailAddress,
                Password = password,
                ConfirmPassword = password,
                FirstName = firstName,
                LastName = lastName
            }), false, out body, out message);
            if (success)
            {
                // On success the out message is replaced by the service's own "Message" text, or
                // "" when there is none.
                message = ReplyMessage(body);
            }
            return success;
        }

        internal AccountStatus GetAccountStatus(string emailAddress, out string message)
        {
            string url = ApiHost + string.Format(_interfaces.AccountStatus, Uri.EscapeDataString(emailAddress ?? ""));
            AccountStatus status = Call<AccountStatus>(HttpMethod.Get, url, null, false, out message);
            if (status != null)
            {
                message = status.Message ?? "";
            }
            return status;
        }

        internal bool IsUserRegistered(AccountStatus status, out string message)
        {
            // Without a status, the message comes from the error left by the failed lookup.
            message = status == null ? _errorStatus.error_description : status.Message;
            return status != null && status.Registered;
        }

        internal bool IsUserRegistered(string emailAddress, out string message)
        {
            AccountStatus status = GetAccountStatus(emailAddress, out message);
            // The message is overwritten only when the lookup returned a status. Otherwise it
            // keeps the lookup's error.
            return status != null && IsUserRegistered(status, out message);
        }

        internal bool IsUserValidated(AccountStatus status, out string message)
        {
            message = status == null ? _errorStatus.error_description : status.Message;
            return status != null && status.Validated;
        }

        internal bool IsUserValidated(string emailAddress, out string message)
        {
            AccountStatus status = GetAccountStatus(emailAddress, out message);
            return status != null && IsUserValidated(status, out message);
        }

        internal bool CanResendValidation(AccountStatus status, out string message)
        {
            message = status == null ? _errorStatus.error_description : status.Message;
            return status != null && status.CanResendValidation;
        }

        internal bool IsUserAllowedToLogin(AccountStatus status, out string message)
        {
            message = status == null ? _errorStatus.error_description : status.Message;
            return status != null && status.AllowedToLogin;
        }

        internal bool ResendActivationLink(string emailAddress, out string message)
        {
            string body;
            bool success = Send(HttpMethod.Post, ApiHost + _interfaces.ResendActivationLink, Json(new { Email = emailAddress }), false, out body, out message);
            if (success)
            {
                message = ReplyMessage(body);
            }
            return success;
        }

        /// <summary>
        /// The service mails a reset link made of the password site's callback and a code.
        /// </summary>
        internal bool ForgotPassword(string emailAddress, out string message)
        {
            string body;
            bool success = Send(HttpMethod.Post, ApiHost + _interfaces.ForgotPassword, Json(new
            {
                Email = emailAddress,
                CallbackUrl = PasswordHost + _interfaces.ForgotPasswordCallback
            }), false, out body, out message);
            if (success)
            {
                message = ReplyMessage(body);
            }
            return success;
        }

        /// <summary>
        /// Changes the account's names (and its password when one is given). message holds the
        /// error text, and is empty on success.
        /// </summary>
        internal UpdateDetailsResponse UpdateUserAccount(string firstName, string lastName, string password, out string message)
        {
            UpdateDetailsResponse response = Call<UpdateDetailsResponse>(HttpMethod.Post, ApiHost + _interfaces.AccountUpdate, Json(new
            {
                FirstName = firstName,
                LastName = lastName,
                Password = password
            }), true, out message);
            return response;
        }
        #endregion

        #region Usage, settings and portal
        internal UsageRemaining GetUsageRemaining()
        {
            string message;
            // The message is dropped; failure shows only as null and through ErrorStatus.
            return Call<UsageRemaining>(HttpMethod.Get, ApiHost + _interfaces.Usage, null, true, out message);
        }

        internal ProductLinesUsageRemaining GetProductsUsageRemaining()
        {
            string message;
            return Call<ProductLinesUsageRemaining>(HttpMethod.Get, ApiHost + _interfaces.ProductsUsage, null, true, out message);
        }

        /// <summary>
        /// Returns the service language of the user's application settings ("" with an error
        /// text when they cannot be read).
        /// </summary>
        internal string GetUserApplicationSettings(out string errorMessage)
        {
            UserSettingsResponse response = Call<UserSettingsResponse>(HttpMethod.Get, UserSettingsHost + _interfaces.UserApplicationSettings, null, true, out errorMessage);
            if (response == null)
            {
                return "";
            }
            if (response.resultContent == null || response.resultContent.UserApplicationSettings == null)
            {
                // The service's message is used only when it is a plain string.
                errorMessage = response.statusText ?? (response.message as string) ?? "The service returned no application settings.";
                SetError(response.statusCode.ToString(), errorMessage);
                return "";
            }
            return response.resultContent.UserApplicationSettings.Language ?? "";
        }

        /// <summary>
        /// Gets a one-time sign-in address for the portal page and opens it in the browser.
        /// </summary>
        internal bool UserPortalAutoLogin(out string errorMessage, UserPortalLogins page)
        {
            string body;
            if (!Send(HttpMethod.Post, AccountAutoLoginHost + _interfaces.AccountAutoLogin, Json(new
            {
                EmailAddress = Connect.Globals.DefaultEmailAddress,
                LoginType = page.ToString()
            }), true, out body, out errorMessage))
            {
                return false;
            }
            try
            {
                // A missing path gives a null url, and IsWellFormedUriString returns false for
                // null.
                string url = (string)JObject.Parse(body).SelectToken("ResultContent.Url");
                if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    SetError("invalid_response", "The service returned no valid portal address.");
                    errorMessage = _errorStatus.error_description;
                    return false;
                }
                // Only an absolute, well-formed address reaches the browser.
                Utilities.StartBrowser(url);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The upgrade page for the default address; a non-empty errorMessage means failure.
        /// </summary>
        internal string GetUpgradeURI(out string errorMessage)
        {
            string body;
            string url = ApiHost + string.Format(_interfaces.Upgrade, Uri.EscapeDataString(Connect.Globals.DefaultEmailAddress ?? ""));
            if (!Send(HttpMethod.Get, url, null, false, out body, out errorMessage))
            {
                return "";
            }
            try
            {
                // A reply without "ResultContent" gives "" with no error text.
                return (string)JObject.Parse(body)["ResultContent"] ?? "";
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                errorMessage = ex.Message;
                return "";
            }
        }

        /// <summary>
        /// Language code to name, or null when the list cannot be read.
        /// </summary>
        internal Dictionary<string, string> GetLanguages()
        {
            string body;
            string message;
            if (!Send(HttpMethod.Get, ApiHost + _interfaces.Languages, null, false, out body, out message))
            {
                return null;
            }
            try
            {
                JToken languages = JObject.Parse(body)["ResultContent"];
                return languages == null ? null : languages.ToObject<Dictionary<string, string>>();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                return null;
            }
        }

        internal bool GetThreatIntelligenceInformation(out string message, out ThreatIntelligenceResponse response)
        {
            ThreatIntelInfoRequest request = new ThreatIntelInfoRequest { emailAddress = Connect.Globals.DefaultEmailAddress };
            response = Call<ThreatIntelligenceResponse>(HttpMethod.Post, ThreatIntelHost + _interfaces.ThreatIntelligence, Json(request), true, out message);
            if (response == null)
            {
                return false;
            }
            // The service's own message replaces the transport message whenever one is present.
            if (response.message != null)
            {
                message = response.message.message ?? "";
            }
            // A success status can still carry success = false or no content; both count as
            // failure.
            if (!response.success || response.resultContent == null)
            {
                SetError(response.statusCode.ToString(), message);
                return false;
            }
            return true;
        }
        #endregion

        #region RDocs and large files
        /// <summary>
        /// Uploads the message and its attachments as an RDocs document with the access control
        /// and expiry given. Returns the document id; documentUrl is the address that shows it.
        /// </summary>
        internal string UploadRDocsFiles(RDocsAccessControl accessControl, RDOMail mail, int expirationDays, out string errorMessage, out string documentUrl)
        {
            documentUrl = "";
            errorMessage = "";
            // Each upload gets its own folder, so concurrent uploads cannot overwrite each other's
            // files.
            string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                List<string> recipients = new List<string>();
                // Redemption collections are 1-based, so the loops run from 1 to Count inclusive.
                for (int i = 1; i <= mail.Recipients.Count; i++)
                {
                    recipients.Add(mail.Recipients.Item(i).Address);
                }
                List<object> files = new List<object>();
                Directory.CreateDirectory(tempFolder);
                for (int i = 1; i <= mail.Attachments.Count; i++)
                {
                    RDOAttachment attachment = mail.Attachments.Item(i);
                    // The index prefix keeps attachments with the same name apart, as in "1_a.pdf"
                    // and "2_a.pdf". GetFileName drops any directory part of the stored name.
                    string path = Path.Combine(tempFolder, i + "_" + Path.GetFileName(attachment.FileName));
                    attachment.SaveAsFile(path);
                    // Each file is held fully in memory as Base64, which is about 4/3 of its size;
                    // a 3 MB attachment adds about 4 MB to the request.
                    files.Add(new { FileName = attachment.FileName, Content = Convert.ToBase64String(File.ReadAllBytes(path)) });
                }
                string body;
                if (!Send(HttpMethod.Post, SendToRDocsHost + _interfaces.SendToRDocs, Json(new
                {
                    SenderEmail = Connect.Globals.DefaultEmailAddress,
                    Subject = mail.Subject,
                    Body = mail.Body,
                    HTMLBody = mail.HTMLBody,
                    AccessControl = (int)accessControl,
                    ExpirationDays = expirationDays,
                    Recipients = recipients,
                    Files = files
                }), true, out body, out errorMessage))
                {
                    return "";
                }
                JToken result = JObject.Parse(body)["ResultContent"];
                // The ?? binds tighter than ?:, so a missing field gives "" and a missing
                // ResultContent gives "" too.
                documentUrl = result == null ? "" : (string)result["DocumentUrl"] ?? "";
                return result == null ? "" : (string)result["DocumentId"] ?? "";
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SetError("upload_failed", ex.Message);
                errorMessage = ex.Message;
                return "";
            }
            finally
            {
                // A cleanup failure is logged only, so it never replaces the upload's result.
                try
                {
                    // The folder may not exist if reading the recipients failed before it was
                    // created.
                    if (Directory.Exists(tempFolder))
                    {
                        Directory.Delete(tempFolder, true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, ex.Message);
                }
            }
        }

        /// <summary>
        /// Uploads one file, then asks the service to publish it; fileLink is its download link.
        /// </summary>
        internal bool UploadLargeMailFile(string filePath, out string fileLink, out string errorMessage)
        {
            fileLink = "";
            string body;
            try
            {
                // The file stays open only for the upload; it is closed before the transfer call.
                using (FileStream stream = File.OpenRead(filePath))
                {
                    StreamContent content = new StreamContent(stream);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    // The file name travels as a query value, escaped; spaces become "%20".
                    string url = LargeMailHost + _interfaces.Upload + "?fileName=" + Uri.EscapeDataString(Path.GetFileName(filePath));
                    if (!Send(HttpMethod.Post, url, content, true, out body, out errorMessage))
                    {
                        return false;
                    }
                }
                // The id from the upload reply is what the transfer call publishes.
                string fileId = (string)JObject.Parse(body)["FileId"];
                if (!Send(HttpMethod.Post, LargeMailHost + _interfaces.Transfer, Json(new { FileId = fileId }), true, out body, out errorMessage))
                {
                    return false;
                }
                fileLink = (string)JObject.Parse(body)["FileLink"] ?? "";
                if (string.IsNullOrEmpty(fileLink))
                {
                    SetError("invalid_response", "The service returned no file link.");
                    errorMessage = _errorStatus.error_description;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, ex.Message);
                SetError("upload_failed", ex.Message);
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Hands the message and the links of its uploaded files to the service, which sends it.
        /// </summary>
        internal bool SendLargeMailMessage(LargeMailMessageProperties props, List<string> fileLinks, out string errorMessage)
        {
            string body;
            // Success is decided by the status alone; the reply body is discarded.
            return Send(HttpMethod.Post, LargeMailHost + _interfaces.SendMail, Json(new { Message = props, FileLinks = fileLinks }), true, out body, out errorMessage);
        }
        #endregion
    }
}
