// Stands in for the LanmeLio web service: its in-memory state (accounts, tokens, usage, user
// settings, portal links, RDocs documents, uploaded files, mail it would send) and its endpoints.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace LanmeLioService
{
    internal class Account
    {
        public int Id;
        public string Email, Password, FirstName, LastName;
        public bool Validated;
        public int Units, RDocsUnits, RSignUnits;
        public JObject Settings;
    }

    internal class StoredFile
    {
        public string Name, Owner;
        public byte[] Data;
        public bool Published;
    }

    internal class Document
    {
        public string Sender, Subject, Body;
        public int AccessControl, ExpirationDays;
        public DateTime Created;
        public List<string> Recipients;
        public List<StoredFile> Files = new List<StoredFile>();
    }

    internal class Service
    {
        public readonly string BaseUrl;
        private readonly object _sync = new object();
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Tuple<string, DateTime>> _tokens = new Dictionary<string, Tuple<string, DateTime>>();
        private readonly Dictionary<string, string> _activationCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _resetCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, Tuple<string, string>> _portalCodes = new Dictionary<string, Tuple<string, string>>();
        private readonly Dictionary<string, StoredFile> _files = new Dictionary<string, StoredFile>();
        private readonly Dictionary<string, Document> _documents = new Dictionary<string, Document>();
        private readonly JArray _outbox = new JArray();
        private int _tokenLifetimeSeconds = 86400;
        private long _uploadLimitBytes = 5L * 1024 * 1024 * 1024;

        public Service(string baseUrl)
        {
            BaseUrl = baseUrl;
        }

        private static string NewCode()
        {
            return Guid.NewGuid().ToString("N");
        }

        private void Mail(string to, string subject, string text, JArray links = null)
        {
            _outbox.Add(new JObject { ["To"] = to, ["Subject"] = subject, ["Body"] = text, ["FileLinks"] = links ?? new JArray(), ["Sent"] = DateTime.UtcNow });
            Console.WriteLine("  MAIL to " + to + ": " + subject + Environment.NewLine + "    " + text);
        }

        private Account Find(string email)
        {
            Account account;
            return email != null && _accounts.TryGetValue(email.Trim(), out account) ? account : null;
        }

        /// <summary>The account of a live bearer token, or null.</summary>
        private Account Authorised(Request request)
        {
            Tuple<string, DateTime> token;
            if (request.Bearer == null || !_tokens.TryGetValue(request.Bearer, out token) || token.Item2 <= DateTime.UtcNow)
            {
                return null;
            }
            return Find(token.Item1);
        }

        public Reply Handle(Request r)
        {
            lock (_sync)
            {
                string p = r.Path;
                if (r.Method == "POST" && p == "/token") return Token(r.Form);
                if (r.Method == "POST" && p == "/api/account/register") return Register(r.Json);
                if (r.Method == "GET" && p.StartsWith("/api/account/status/") && r.Segments.Length == 4) return Status(r.Segments[3]);
                if (r.Method == "POST" && p == "/api/account/resendactivationlink") return ResendActivation((string)r.Json["Email"]);
                if (r.Method == "POST" && p == "/api/account/forgotpassword") return ForgotPassword(r.Json);
                if (r.Method == "GET" && p == "/account/confirmemail") return ConfirmEmail(r.Query["code"]);
                if (p == "/account/resetpassword") return ResetPassword(r);
                if (r.Method == "GET" && p == "/api/v1/lookup/language") return Languages();
                if (r.Method == "GET" && p == "/api/v1/users/upgradelink/outlook") return UpgradeLink(r.Query["emailAddress"]);
                if (r.Method == "GET" && p == "/upgrade") return Reply.Page(200, "Upgrade", "<p>Plans with paid units for " + HttpUtility.HtmlEncode(r.Query["emailAddress"]) + ".</p>");
                if (r.Method == "GET" && p.StartsWith("/portal/")) return Portal(r.Segments[1]);
                if (r.Method == "GET" && p.StartsWith("/docs/")) return ShowDocument(r.Segments);
                if (r.Method == "GET" && p.StartsWith("/files/")) return Download(r.Segments[1]);
                if (r.Method == "POST" && p == "/account/rsignautologin") return RSignAutoLogin(r.Form);
                if (p.StartsWith("/test/")) return TestControl(r);

                Account a = Authorised(r);
                if (p == "/api/v1/account/validatetoken" || p == "/api/account/updatedetails" || p.StartsWith("/api/v1/users/") ||
                    p == "/api/v1/userapplicationsettings" || p == "/api/v1/account/autologin" || p == "/api/settings/threatintel" ||
                    p == "/api/v1/docs/sendtordocs" || p == "/api/upload" || p.StartsWith("/api/v1/mail"))
                {
                    if (a == null) return Reply.Message(401, "Authorization has been denied for this request.");
                }
                if (r.Method == "GET" && p == "/api/v1/account/validatetoken") return Reply.Json(200, new { Valid = true, UserName = a.Email, Expires = _tokens[r.Bearer].Item2 });
                if (r.Method == "POST" && p == "/api/account/updatedetails") return UpdateDetails(a, r.Json);
                if (r.Method == "GET" && p == "/api/v1/users/usageremaining") return Wrapped(Usage("Trial", a.Units));
                if (r.Method == "GET" && p == "/api/v1/users/productlineusageremaining") return Wrapped(new { RDocsUsage = Usage("RDocs Trial", a.RDocsUnits), RSignUsage = Usage("RSign Trial", a.RSignUnits) });
                if (p == "/api/v1/userapplicationsettings") return UserSettings(a, r);
                if (r.Method == "POST" && p == "/api/v1/account/autologin") return AutoLogin(a, r.Json);
                if (r.Method == "POST" && p == "/api/settings/threatintel") return ThreatIntel(a, (string)r.Json["emailAddress"]);
                if (r.Method == "POST" && p == "/api/v1/docs/sendtordocs") return SendToRDocs(a, r.Json);
                if (r.Method == "POST" && p == "/api/upload") return Upload(a, r);
                if (r.Method == "POST" && p == "/api/v1/mail/largefiletransfer") return Transfer(a, (string)r.Json["FileId"]);
                if (r.Method == "POST" && p == "/api/v1/mail") return SendMail(a, r.Json);
                return Reply.Message(404, "No HTTP resource was found that matches the request URI.");
            }
        }

        #region Account
        private Reply Token(System.Collections.Specialized.NameValueCollection form)
        {
            Account a = Find(form["username"]);
            if (form["grant_type"] != "password")
                return Reply.Json(400, new { error = "unsupported_grant_type", error_description = "Only the password grant is supported." });
            if (a == null || a.Password != form["password"])
                return Reply.Json(400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
            if (!a.Validated)
                return Reply.Json(400, new { error = "invalid_grant", error_description = "The account has not been validated. Open the activation link sent to " + a.Email + "." });
            string token = NewCode() + NewCode();
            DateTime issued = DateTime.UtcNow;
            DateTime expires = issued.AddSeconds(_tokenLifetimeSeconds);
            _tokens[token] = Tuple.Create(a.Email, expires);
            return Reply.Json(200, new JObject
            {
                ["access_token"] = token,
                ["token_type"] = "bearer",
                ["expires_in"] = _tokenLifetimeSeconds,
                ["userName"] = a.Email,
                [".issued"] = issued.ToString("R"),
                [".expires"] = expires.ToString("R")
            });
        }

        private Reply Register(JObject body)
        {
            string email = ((string)body["Email"] ?? "").Trim();
            string password = (string)body["Password"];
            if (email.IndexOf('@') < 1 || string.IsNullOrEmpty(password))
                return Reply.Message(400, "An e-mail address and a password are required.");
            if (Find(email) != null)
                return Reply.Message(400, "The address " + email + " is already registered.");
            Account a = new Account
            {
                Id = _accounts.Count + 1,
                Email = email,
                Password = password,
                FirstName = (string)body["FirstName"] ?? "",
                LastName = (string)body["LastName"] ?? ""
            };
            a.Settings = new JObject { ["ApplicationSettingId"] = a.Id, ["ServiceBrand"] = "LanmeLio", ["Language"] = "en-US", ["LocalTimeZone"] = "UTC" };
            _accounts[email] = a;
            SendActivation(a);
            return Reply.Message(200, "The account was registered. An activation link was sent to " + email + ".");
        }

        private void SendActivation(Account a)
        {
            string code = NewCode();
            _activationCodes[code] = a.Email;
            Mail(a.Email, "Activate your account", "Activation link: " + BaseUrl + "/Account/ConfirmEmail?code=" + code);
        }

        private Reply Status(string email)
        {
            Account a = Find(email);
            bool registered = a != null, validated = registered && a.Validated;
            return Reply.Json(200, new
            {
                EmailAddress = email,
                Registered = registered,
                Validated = validated,
                CanResendValidation = registered && !validated,
                AllowedToLogin = validated,
                Message = !registered ? "The address is not registered." : !validated ? "The account has not been validated yet." : "The account is active."
            });
        }

        private Reply ResendActivation(string email)
        {
            Account a = Find(email);
            if (a == null) return Reply.Message(400, "The address is not registered.");
            if (a.Validated) return Reply.Message(400, "The account is already validated.");
            SendActivation(a);
            return Reply.Message(200, "An activation link was sent to " + a.Email + ".");
        }

        private Reply ConfirmEmail(string code)
        {
            string email;
            if (code == null || !_activationCodes.TryGetValue(code, out email))
                return Reply.Page(404, "Activation", "<p>This activation link is unknown or was already used.</p>");
            _activationCodes.Remove(code);
            Find(email).Validated = true;
            return Reply.Page(200, "Activation", "<p>The account " + HttpUtility.HtmlEncode(email) + " is now validated.</p>");
        }

        private Reply ForgotPassword(JObject body)
        {
            Account a = Find((string)body["Email"]);
            if (a == null) return Reply.Message(400, "The address is not registered.");
            string callback = (string)body["CallbackUrl"];
            string code = NewCode();
            _resetCodes[code] = a.Email;
            Mail(a.Email, "Reset your password", "Password reset link: " + (string.IsNullOrEmpty(callback) ? BaseUrl + "/Account/ResetPassword?Code=" : callback) + code);
            return Reply.Message(200, "A password reset link was sent to " + a.Email + ".");
        }

        /// <summary>GET shows the form for a reset code; POST (Code, Password) sets the password.</summary>
        private Reply ResetPassword(Request r)
        {
            System.Collections.Specialized.NameValueCollection values = r.Method == "POST" ? r.Form : r.Query;
            string code = values["Code"], email;
            if (code == null || !_resetCodes.TryGetValue(code, out email))
                return Reply.Page(404, "Reset password", "<p>This reset link is unknown or was already used.</p>");
            if (r.Method != "POST" || string.IsNullOrEmpty(values["Password"]))
                return Reply.Page(200, "Reset password", "<form method=\"post\" action=\"/Account/ResetPassword\"><input type=\"hidden\" name=\"Code\" value=\"" +
                    HttpUtility.HtmlAttributeEncode(code) + "\"><input type=\"password\" name=\"Password\"><button type=\"submit\">Set password</button></form>");
            _resetCodes.Remove(code);
            Find(email).Password = values["Password"];
            foreach (string token in _tokens.Where(t => t.Value.Item1.Equals(email, StringComparison.OrdinalIgnoreCase)).Select(t => t.Key).ToList())
                _tokens.Remove(token);
            return Reply.Page(200, "Reset password", "<p>The password of " + HttpUtility.HtmlEncode(email) + " was changed.</p>");
        }

        /// <summary>RSign's auto-login: the form posted by the add-in's page (email, token) signs in with a live token of that address.</summary>
        private Reply RSignAutoLogin(System.Collections.Specialized.NameValueCollection form)
        {
            Tuple<string, DateTime> token;
            if (form["token"] == null || !_tokens.TryGetValue(form["token"], out token) || token.Item2 <= DateTime.UtcNow ||
                !token.Item1.Equals((form["email"] ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                return Reply.Page(401, "RSign", "<p>The sign-in was refused: the token is unknown, expired or not that address's.</p>");
            return Reply.Page(200, "RSign", "<p>Signed in to RSign as " + HttpUtility.HtmlEncode(token.Item1) + ".</p>");
        }

        private Reply UpdateDetails(Account a, JObject body)
        {
            a.FirstName = (string)body["FirstName"] ?? a.FirstName;
            a.LastName = (string)body["LastName"] ?? a.LastName;
            if (!string.IsNullOrEmpty((string)body["Password"])) a.Password = (string)body["Password"];
            return Reply.Json(200, new { FirstName = a.FirstName, LastName = a.LastName, Message = "The account details were updated." });
        }
        #endregion

        #region Usage, settings, portal
        private static Reply Wrapped(object content)
        {
            return Reply.Json(200, new { Status = "OK", StatusCode = 200, Message = "", ResultContent = content });
        }

        private static object Usage(string planName, int units)
        {
            return new { PlanName = planName, PlanType = "Individual", PlanRange = "Monthly", UnitsRemaining = units.ToString() };
        }

        private static Reply Languages()
        {
            return Wrapped(new Dictionary<string, string>
            {
                { "en-US", "English" }, { "de-DE", "German" }, { "es-ES", "Spanish" }, { "fr-FR", "French" },
                { "it-IT", "Italian" }, { "nl-NL", "Dutch" }, { "da-DK", "Danish" }, { "pt-BR", "Portuguese (Brazil)" }
            });
        }

        private Reply UpgradeLink(string email)
        {
            if (Find(email) == null) return Reply.Message(400, "The address is not registered.");
            return Wrapped(BaseUrl + "/Upgrade?emailAddress=" + Uri.EscapeDataString(email));
        }

        private Reply UserSettings(Account a, Request r)
        {
            if (r.Method == "POST")
            {
                JObject body = r.Json;
                a.Settings.Merge(body["UserApplicationSettings"] as JObject ?? body);
            }
            return Reply.Json(200, new
            {
                Status = "OK",
                StatusCode = 200,
                StatusText = "OK",
                Message = "",
                ResultContent = new { UserId = a.Id, UserName = (a.FirstName + " " + a.LastName).Trim(), UserAddress = a.Email, UserApplicationSettings = a.Settings }
            });
        }

        private Reply AutoLogin(Account a, JObject body)
        {
            string code = NewCode();
            _portalCodes[code] = Tuple.Create(a.Email, (string)body["LoginType"] ?? "Account");
            return Wrapped(new { Url = BaseUrl + "/portal/" + code });
        }

        private Reply Portal(string code)
        {
            Tuple<string, string> login;
            if (!_portalCodes.TryGetValue(code, out login))
                return Reply.Page(410, "Portal", "<p>This sign-in link is unknown or was already used.</p>");
            _portalCodes.Remove(code);
            return Reply.Page(200, "Portal: " + login.Item2, "<p>Signed in as " + HttpUtility.HtmlEncode(login.Item1) + ".</p>");
        }

        /// <summary>The threat-intelligence features follow the plan: on only with paid units.</summary>
        private Reply ThreatIntel(Account a, string email)
        {
            Account subject = Find(email) ?? a;
            bool paid = subject.Units > 0;
            string colour = paid ? "green" : "red";
            return Reply.Json(200, new
            {
                status = "OK",
                statusCode = 200,
                message = new { message = "", messageCode = "0" },
                success = true,
                resultContent = new
                {
                    eavesDropping = new { eavesDroppingEnabled = paid, outlookButtonColor = colour },
                    aiAutoLock = new { aiAutoLock = new[] { new { featureName = "AutoLock", value = paid } }, outlookButtonColor = colour },
                    redactMaskData = new { redactEnabled = paid, redactValue = "", outlookButtonColor = colour }
                }
            });
        }
        #endregion

        #region RDocs and large files
        /// <summary>Stores the message and its files as a document; each document uses one RDocs unit.</summary>
        private Reply SendToRDocs(Account a, JObject body)
        {
            if (a.RDocsUnits <= 0) return Reply.Message(403, "No RDocs units remain on this account.");
            Document d = new Document
            {
                Sender = a.Email,
                Subject = (string)body["Subject"] ?? "",
                Body = (string)body["Body"] ?? "",
                AccessControl = (int?)body["AccessControl"] ?? 1,
                ExpirationDays = (int?)body["ExpirationDays"] ?? 30,
                Created = DateTime.UtcNow,
                Recipients = (body["Recipients"] ?? new JArray()).Select(t => (string)t).ToList()
            };
            foreach (JToken f in body["Files"] ?? new JArray())
                d.Files.Add(new StoredFile { Name = (string)f["FileName"], Owner = a.Email, Data = Convert.FromBase64String((string)f["Content"] ?? ""), Published = true });
            string id = NewCode().Substring(0, 12);
            _documents[id] = d;
            a.RDocsUnits--;
            return Reply.Json(200, new { StatusCode = 200, Message = "The document was uploaded.", ResultContent = new { DocumentId = id, DocumentUrl = BaseUrl + "/docs/" + id } });
        }

        /// <summary>/docs/{id} shows the document; /docs/{id}/{n} downloads its n-th file.</summary>
        private Reply ShowDocument(string[] segments)
        {
            Document d;
            if (!_documents.TryGetValue(segments[1], out d)) return Reply.Page(404, "RDocs", "<p>Unknown document.</p>");
            if (d.ExpirationDays > 0 && d.Created.AddDays(d.ExpirationDays) < DateTime.UtcNow) return Reply.Page(410, "RDocs", "<p>This document has expired.</p>");
            int n;
            if (segments.Length > 2 && int.TryParse(segments[2], out n) && n >= 1 && n <= d.Files.Count)
                return Reply.File(d.Files[n - 1].Name, d.Files[n - 1].Data);
            StringBuilder html = new StringBuilder("<p>From " + HttpUtility.HtmlEncode(d.Sender) + " to " + HttpUtility.HtmlEncode(string.Join("; ", d.Recipients)) +
                "</p><pre>" + HttpUtility.HtmlEncode(d.Body) + "</pre><ul>");
            for (int i = 0; i < d.Files.Count; i++)
                html.Append("<li><a href=\"/docs/" + segments[1] + "/" + (i + 1) + "\">" + HttpUtility.HtmlEncode(d.Files[i].Name) + "</a></li>");
            return Reply.Page(200, d.Subject, html + "</ul>");
        }

        private Reply Upload(Account a, Request r)
        {
            string name = r.Query["fileName"];
            if (string.IsNullOrEmpty(name)) return Reply.Message(400, "A file name is required.");
            if (r.Body.Length > _uploadLimitBytes) return Reply.Message(413, "The file " + name + " is larger than the File Share limit of " + _uploadLimitBytes + " bytes.");
            string id = NewCode();
            _files[id] = new StoredFile { Name = name, Owner = a.Email, Data = r.Body };
            return Reply.Json(200, new { FileId = id, FileName = name, Size = r.Body.Length });
        }

        private Reply Transfer(Account a, string fileId)
        {
            StoredFile f;
            if (fileId == null || !_files.TryGetValue(fileId, out f) || !f.Owner.Equals(a.Email, StringComparison.OrdinalIgnoreCase))
                return Reply.Message(404, "Unknown file.");
            f.Published = true;
            return Reply.Json(200, new { FileId = fileId, FileLink = BaseUrl + "/files/" + fileId + "/" + Uri.EscapeDataString(f.Name) });
        }

        private Reply Download(string fileId)
        {
            StoredFile f;
            if (!_files.TryGetValue(fileId, out f) || !f.Published) return Reply.Page(404, "File Share", "<p>Unknown file.</p>");
            return Reply.File(f.Name, f.Data);
        }

        private Reply SendMail(Account a, JObject body)
        {
            JObject message = body["Message"] as JObject ?? new JObject();
            string to = string.Join(";", new[] { "To", "Cc", "Bcc" }.Select(k => (string)message[k]).Where(s => !string.IsNullOrEmpty(s)));
            if (to.Length == 0) return Reply.Message(400, "The message has no recipients.");
            JArray links = body["FileLinks"] as JArray ?? new JArray();
            Mail(to, (string)message["Subject"] ?? "", "From " + a.Email + ": " + string.Join(" ", links.Select(l => (string)l)), links);
            return Reply.Message(200, "The message was queued for delivery.");
        }
        #endregion

        /// <summary>
        /// Test control: POST /test/units {Email, Units, Product: ""|"RDocs"|"RSign"} sets paid units;
        /// POST /test/token-lifetime?seconds=N sets the lifetime of new tokens; POST /test/upload-limit?bytes=N
        /// sets the File Share size limit per file (5 GB); GET /test/outbox
        /// lists the mail the service would have sent.
        /// </summary>
        private Reply TestControl(Request r)
        {
            if (r.Method == "GET" && r.Path == "/test/outbox") return Reply.Json(200, _outbox);
            if (r.Method == "POST" && r.Path == "/test/token-lifetime")
            {
                _tokenLifetimeSeconds = int.Parse(r.Query["seconds"]);
                return Reply.Json(200, new { Seconds = _tokenLifetimeSeconds });
            }
            if (r.Method == "POST" && r.Path == "/test/upload-limit")
            {
                _uploadLimitBytes = long.Parse(r.Query["bytes"]);
                return Reply.Json(200, new { Bytes = _uploadLimitBytes });
            }
            if (r.Method == "POST" && r.Path == "/test/units")
            {
                JObject body = r.Json;
                Account a = Find((string)body["Email"]);
                if (a == null) return Reply.Message(404, "The address is not registered.");
                int units = (int)body["Units"];
                string product = (string)body["Product"] ?? "";
                if (product.Equals("RDocs", StringComparison.OrdinalIgnoreCase)) a.RDocsUnits = units;
                else if (product.Equals("RSign", StringComparison.OrdinalIgnoreCase)) a.RSignUnits = units;
                else a.Units = units;
                return Reply.Json(200, new { a.Email, a.Units, a.RDocsUnits, a.RSignUnits });
            }
            return Reply.Message(404, "Unknown test endpoint.");
        }
    }
}
