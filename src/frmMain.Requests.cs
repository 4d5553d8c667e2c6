/*
 * Queries Autodiscover endpoints and shows what they return. GetAutoDiscoverRedirect sends a GET
 * that does not follow redirects and reports where the server points next. GetAutodiscoverXML
 * POSTs a request document for a user in a loop: first with integrated credentials, then with
 * BASIC, or with a bearer token when the 401 challenge asks for one. Results and responses are
 * handed to the UI thread through Invoke. GetModernAuthToken serves tokens from _tokenCache,
 * refreshing expired ones through RefreshModernAuthToken; on a cache miss it runs a browser
 * sign-in dialog on an STA thread and exchanges the returned code for tokens.
 * btnResetUserAgent_Click builds a user-agent string from the OS version and the installed
 * client's version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace AutoDiscoverXMLTool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns the next hop the server names: a URL from a redirectUrl action, "NEWADDR=" plus
        /// an address from a redirectAddr action, or the Location header of a 3xx. It returns ""
        /// for other statuses and null when a 200 body names neither action.
        /// </summary>
        private string GetAutoDiscoverRedirect(string url)
        {

            // An empty argument falls back to the fixed default endpoint.
            if (String.IsNullOrEmpty(url))
                url = "https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml";

            if (!Regex.IsMatch(url, @"https?://[^/]+/.+\.xml", RegexOptions.IgnoreCase))
                url = "https://" + url + "/autodiscover/autodiscover.xml";

            Log("Request will be sent to: " + url);

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            Log("HttpWebRequest object created");

            // Redirects are not followed, so a 3xx comes back as the response and its Location
            // header can be returned below.
            webRequest.AllowAutoRedirect = false;
            Log("HttpWebRequest set to disallow auto redirect");
            webRequest.Method = "GET";
            Log("HttpWebRequest set to GET method");
            webRequest.ContentType = "text/xml";
            Log("HttpWebRequest ContentType set to 'text/xml'");

            // The callback is process-wide through ServicePointManager. It accepts a certificate
            // only when there are no policy errors, and it applies to every later request in the
            // process.
            ServicePointManager.ServerCertificateValidationCallback = ((s, c, ch, e) => e == System.Net.Security.SslPolicyErrors.None);

            Log("Sending request to the server...please wait...");
            // HttpWebRequest throws WebException for error statuses. The exception is not caught
            // in this method, so it reaches the caller.
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            Log("Response received from server...");
            string redirectURL = null;

            if (webResponse.StatusCode == HttpStatusCode.OK)
            {
                Log("Server responded with a status code of 200 [OK].");
                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                Log("Retrieved response data...");

                // The check only affects logging; the body is parsed either way. A value with
                // parameters, such as "text/xml; charset=utf-8", takes the unexpected branch.
                if (webResponse.ContentType.Equals("text/xml", StringComparison.OrdinalIgnoreCase))
                    Log("Server responsed with a content type of: " + webResponse.ContentType);
                else
                {
                    Log("Server responsed with an unexpected content type of: " + webResponse.ContentType);
                }


                string strResponse = sr.ReadToEnd();
                Log("Server response data is:\r\n" + strResponse);

                // The body is scanned with a regex, not parsed as XML. The regex captures the text
                // after the first <action> up to the next '<', so "<Action>redirectUrl</Action>"
                // yields "redirectUrl".
                var actionMatch = Regex.Match(strResponse, "<action>(?<action>[^<]+)", RegexOptions.IgnoreCase);
                if (actionMatch.Success)
                {
                    Log("Server response has an XML action of: " + actionMatch.Groups["action"].Value);

                    // Lower-casing makes the comparison case-insensitive, so "redirectUrl" and
                    // "REDIRECTURL" both match.
                    if (actionMatch.Groups["action"].Value.ToLower() == "redirecturl")
                    {
                        var m = Regex.Match(strResponse, "<redirectUrl>(?<url>[^<]+)", RegexOptions.IgnoreCase);
                        if (m.Success)
                        {
                            Log("    XML redirectURL is: " + m.Groups["url"].Value);
                            redirectURL = m.Groups["url"].Value;

                        }
                        else
                        {
                            Log("    No Redirection Value Existed!");
                        }

                    }
                    else if (actionMatch.Groups["action"].Value.ToLower() == "redirectaddr")
                    {
                        var m = Regex.Match(strResponse, "<redirectAddr>(?<url>[^<]+)", RegexOptions.IgnoreCase);
                        if (m.Success)
                        {
                            Log("    XML redirectADDR is: " + m.Groups["url"].Value);
                            // The prefix tells the caller that the value is a new address rather
                            // than a URL to request.
                            redirectURL = "NEWADDR=" + m.Groups["url"].Value;

                        }
                        else
                        {
                            Log("    No Redirection Value Existed!");
                        }
                    }
                }

            }
            else if ((int)webResponse.StatusCode >= 300 && (int)webResponse.StatusCode <= 399)
            {
                Log("Server responded with a status code of " + (int)webResponse.StatusCode + " [" + webResponse.StatusCode.ToString() + "] with a Location Header of: " + webResponse.GetResponseHeader("Location"));
                // The header is returned as sent. It may be relative, or null when the server sent
                // no Location.
                redirectURL = webResponse.Headers["Location"];
            }
            else
            {
                Log("Server responded with a status code of " + (int)webResponse.StatusCode + " [" + webResponse.StatusCode.ToString() + "]");
                // Other statuses return "" so the caller can tell them apart from a 200 with no
                // redirect, which returns null.
                redirectURL = "";
            }

            // Closing the response frees its connection for the next request.
            webResponse.Close();
            return redirectURL;

        }

        /// <summary>
        /// Returns true only when a 200 body was parsed and passed to ShowXml. Every response that
        /// arrives, success or error, is also shown through ResponseState and stored in
        /// _lastResponse. UseBasicAuth and AdditionalHeaders are changed during retries.
        /// </summary>
        bool GetAutodiscoverXML(string user, string url, NetworkCredential creds, bool RequestMapiHttp, string UserAgent = "", Dictionary<string, string> AdditionalHeaders = null, bool UseBasicAuth = false)
        {
            bool Result = false;

            var type = "EMailAddress";
            // A value starting with "/o=" or "/O=" is sent as a LegacyDN, and anything else as an
            // email address.
            if (user.StartsWith("/o=") || user.StartsWith("/O="))
            {
                type = "LegacyDN";
                Log("Setting request type to LegacyDN");
            }
            else
                Log("Setting request type to EmailAddress");

            // The request names the user under the chosen element and asks for the 2006a response
            // schema. The same text is posted on every pass of the loop below.
            var autodiscover = "<Autodiscover xmlns=\"http://schemas.microsoft.com/exchange/autodiscover/outlook/requestschema/2006\">\r\n" +
                "    <Request>\r\n" +
                "        <" + type + ">" + user + "</" + type + ">\r\n" +
                "        <AcceptableResponseSchema>http://schemas.microsoft.com/exchange/autodiscover/outlook/responseschema/2006a</AcceptableResponseSchema>\r\n" +
                "    </Request>\r\n" +
                "</Autodiscover>\r\n";

            Log("Request XML will be:");
            Log("\r\n" + autodiscover);

            if (String.IsNullOrEmpty(url))
            {
                url = "https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml";
            }

            // This is the same normalisation as in GetAutoDiscoverRedirect: a bare host is wrapped
            // into the standard Autodiscover path.
            if (!Regex.IsMatch(url, @"https?://[^/]+/.+\.xml", RegexOptions.IgnoreCase))
            {
                url = "https://" + url + "/autodiscover/autodiscover.xml";
            }

            // Switches to true at most once, when a 401 challenge starts with "Bearer". Together
            // with UseBasicAuth, it chooses the authentication branch on later passes.
            bool useModernAuth = false;

            // Each pass builds a new request. Passes end with break on any response or on an
            // unrecovered error, and continue only after setting a flag that blocks the same retry
            // later. Traced: integrated, then BASIC, then bearer, then break, so at most three
            // requests go out.
            while (true)
            {
                Log("Request will be sent to: " + url);

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                Log("HttpWebRequest object created");

                // Unlike GetAutoDiscoverRedirect, redirects are followed here, so the response
                // below is from the final hop.
                webRequest.AllowAutoRedirect = true;
                Log("HttpWebRequest set to allow auto redirect");
                webRequest.Method = "POST";
                Log("HttpWebRequest set to POST method");
                webRequest.PreAuthenticate = true;
                webRequest.ContentType = "text/xml";
                Log("HttpWebRequest ContentType set to 'text/xml'");

                if (String.IsNullOrEmpty(UserAgent))
                {
                    // With no user agent supplied, a fixed default string is sent.
                    webRequest.UserAgent = "Microsoft Office/14.0 (Windows NT 6.1; Microsoft Outlook 14.0.7147; Pro)";

                }
                else
                    webRequest.UserAgent = UserAgent;

                Log("HttpWebRequest UserAgent set to " + webRequest.UserAgent);

                // These headers ask the server to include mapiHTTP details and list the
                // authentication schemes the client accepts.
                if (RequestMapiHttp)
                {
                    webRequest.Headers.Add("X-MapiHTTPCapability", "1");
                    webRequest.Headers.Add("X-ClientCanHandle", "Negotiate");
                    Log("HttpWebRequest Headers set to the following to request mapiHTTP details:");
                    Log("    X-MapiHTTPCapability=1");
                    webRequest.Headers.Add("Accept-Auth", "Bearer,Basic,NTLM,Digest,Kerberos,Negotiate,Nego2");


                }

                // The headers are applied on every pass. After the bearer retry, this dictionary
                // also carries the Authorization entry added in the catch block below.
                if (AdditionalHeaders != null && AdditionalHeaders.Count > 0)
                {
                    foreach (var kv in AdditionalHeaders)
                    {
                        webRequest.Headers.Add(kv.Key, kv.Value);
                        Log("Added the custom http header: " + kv.Key + "=" + kv.Value);

                    }
                }

                ServicePointManager.ServerCertificateValidationCallback = ((s, c, ch, e) => e == System.Net.Security.SslPolicyErrors.None);
                // This forces TLS 1.2 for the whole process, not just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


                // Note regarding webRequest.PreAuthenticate above: the first request would otherwise carry no credentials,
                // so BASIC authentication is pre-authenticated here by setting the Authorization header directly.


                if (UseBasicAuth)
                {
                    if (creds != null && !String.IsNullOrEmpty(creds.UserName))
                    {
                        // Encode username:password in base 64
                        string encoded = System.Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(creds.UserName + ":" + (creds.Password ?? "")));

                        // Here is where we set the Authentiction header   
                        webRequest.Headers.Add("Authorization", "Basic " + encoded);
                        // The log masks the password with one bullet per character, so only its
                        // length shows.
                        Log("Set BASIC authentication using: " + creds.UserName + "/" + new String('•', creds.Password.Length));
                    }
                    else
                    {
                        Log("No credentials provided for BASIC authentication.");
                    }
                }
                else
                {
                    // In modern-auth mode no Credentials object is set; the bearer header comes
                    // from AdditionalHeaders instead.
                    if (useModernAuth)
                    {
                        webRequest.PreAuthenticate = true;

                    }
                    else
                    {
                        // Without a user name, Credentials stay unset and the request goes out
                        // anonymously. The log line uses null-conditional access, so null creds
                        // log just "/".
                        if (creds == null || String.IsNullOrEmpty(creds.UserName))
                        {
                        }
                        else
                        {
                            webRequest.Credentials = creds;
                        }
                        Log("Set integrated authentication using: " + creds?.UserName + "/" + new String('•', creds?.Password?.Length ?? 0));
                    }

                }


                Log("Communicating with remote host...this can take a few seconds to a minute or more...please wait..");
                // This call is before the try block, so a failure to connect here leaves the
                // method as an exception instead of being logged below.
                StreamWriter myWriter = new StreamWriter(webRequest.GetRequestStream());
                // WriteLine adds a line break after the document's own trailing CRLF. Closing the
                // writer ends the request body before GetResponse is called.
                myWriter.WriteLine(autodiscover);
                myWriter.Close();
                Log("Wrote xml request data to the http request object.");

                //Ok, we are ready to make the web request
                Log("Sending request to the server...please wait...");
                try
                {
                    //Get the web response, read the xml return stream, build the resulting xml result
                    HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                    Log("Response received from server...");
                    // Bundles the response with the credentials used, for the display calls below.
                    // It is built before the body is read.
                    var shown = new ResponseState(null) { response = webResponse, parent = new CredentialState(null) { credential = creds, form = this } };

                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        Log("Server responded with a status code of 200 [OK].");
                        StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                        Log("Retrieved response data...");
                        var strResponse = sr.ReadToEnd();

                        // Loading the text through InnerXml throws if the body is not well-formed
                        // XML. That exception is not a WebException, so it is not caught below.
                        NodeWrapper xmlObj = new NodeWrapper(new System.Xml.XmlDocument { InnerXml = strResponse });

                        // Invoke runs ShowXml on the UI thread and waits for it to finish before
                        // Result is set.
                        this.Invoke(new Action(new XmlResult(null) { xml = strResponse, node = xmlObj, parent = shown }.ShowXml));

                        Result = true;

                    }
                    else
                    {
                        Log("Server responded with a status code of " + (int)webResponse.StatusCode + " [" + webResponse.StatusCode.ToString() + "]");

                    }


                    // Holds the most recent response from either path, so it always reflects the
                    // last request this method sent.
                    _lastResponse = webResponse;
                    // Close frees the connection; the status and headers stay readable for the
                    // HTTP Response tab.
                    webResponse.Close();

                    this.Invoke(new Action(() =>
                    {
                        shown.ShowResponse();
                        shown.ShowHeaders();

                    }));

                    // Any response that does not throw ends the loop, a non-200 included; in that
                    // case Result stays false.
                    break;
                }

                catch (WebException ex)
                {
                    // ex.Response is null when no HTTP response arrived, for example on a
                    // name-lookup or TLS failure. Such errors skip display and retry and go
                    // straight to the log and break.
                    HttpWebResponse webResponse = (HttpWebResponse)ex.Response;
                    if (webResponse != null)
                    {
                        _lastResponse = webResponse;
                        var shown = new ResponseState(null) { response = webResponse, parent = new CredentialState(null) { credential = creds, form = this } };
                        this.Invoke(new Action(() => { shown.ShowResponse(); shown.ShowHeaders(); }));
                        webResponse.Close();
                    }

                    // Only a 401 leads to a retry; every other status ends at the error log below.
                    if (webResponse != null && webResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        var ah = webResponse.GetResponseHeader("WWW-Authenticate");
                        // A token is fetched once; a 401 to the request that carried it ends the
                        // loop with the logged error below.
                        if (!useModernAuth && !String.IsNullOrEmpty(ah) && ah.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase))
                        {
                            Log("AutoDiscover requires a modern authentication token.  Waiting for user response...");
                            useModernAuth = true;

                            // The token is fetched on the UI thread so that the sign-in dialog
                            // belongs to it. Invoke returns object, and a null result becomes an
                            // empty tuple through GetValueOrDefault. Without credentials the sign-in
                            // starts with no name.
                            var result = (this.Invoke(new Func<(string, string, DateTime)>(() =>
                            {
                                return GetModernAuthToken(creds?.UserName ?? "", creds?.Password ?? "");

                            })) as (string, string, DateTime)?).GetValueOrDefault();


                            // An empty token, from a closed dialog or a failed exchange, falls
                            // through to the error log and ends the loop.
                            if (!String.IsNullOrEmpty(result.Item1))
                            {
                                if (AdditionalHeaders == null)
                                    AdditionalHeaders = new Dictionary<string, string>();

                                // The indexer replaces any earlier Authorization entry, where Add
                                // would throw on a duplicate key. A dictionary passed in by the
                                // caller gains this entry itself.
                                AdditionalHeaders["Authorization"] = "Bearer " + result.Item1;
                                Log("Modern Auth token received, retrying...");
                                continue;
                            }
                        }
                        else if (!UseBasicAuth && !useModernAuth)
                        {
                            // The next pass takes the BASIC branch and sets the Authorization
                            // header from creds.
                            UseBasicAuth = true;

                            Log("Integrated authentication failed.  Retrying with BASIC auth...");
                            Log("");
                            Log("");
                            Log("");

                            continue;
                        }


                    }

                    Log(("Error when sending request to server:\r\n" + ex.ToString()));
                    break;

                }
            }

            return Result;

        }

        /// <summary>
        /// With no owner, it passes IntPtr.Zero, which the next overload turns into a null owner
        /// window.
        /// </summary>
        public (string, string, DateTime) GetModernAuthToken(string Username, string password = "")
        {
            return GetModernAuthToken(IntPtr.Zero, Username, password);
        }

        public (string, string, DateTime) GetModernAuthToken(IntPtr owner, string Username, string password = "")
        {
            // A zero handle gives no owner, and the dialog is then shown without one.
            NativeWindow win_owner = owner == IntPtr.Zero ? null : NativeWindow.FromHandle(owner);
            return GetModernAuthToken(win_owner, Username, password);
        }



        /// <summary>
        /// Returns (access token, refresh token, UTC expiry). It returns default, meaning nulls and
        /// DateTime.MinValue, when sign-in yields no code or the token request fails.
        /// </summary>
        public (string, string, DateTime) GetModernAuthToken(IWin32Window owner, string Username, string password = "")
        {
            (string, string, DateTime) res = default;

            // The cache is consulted only for names with a non-space run on each side of '@'. The
            // pattern is unanchored, so "a@b" matches; an empty or plain name always goes to
            // sign-in.
            if (Regex.IsMatch(Username, @"[^@\s]+@[^@\s]+"))
                if (_tokenCache.TryGetValue(Username, out res))
                {
                    // An entry counts as expired once the current UTC time passes its stored
                    // expiry. The refresh result is returned as is, even when it is default.
                    if (DateTime.Compare(DateTime.UtcNow, res.Item3) > 0)
                    {
                        res = RefreshModernAuthToken(res.Item2);


                    }

                    return res;
                }

            // WebBrowser needs an STA thread. From an MTA thread, the method reruns itself on a
            // new background STA thread, which checks the cache again, and blocks until it
            // finishes.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.MTA)
            {
                (string, string, DateTime) result = default;
                var done = new ManualResetEventSlim(false);

                var thread = new Thread(new ThreadStart(() =>
                {
                    result = GetModernAuthToken(owner, Username, password);
                    done.Set();
                }));
                thread.Name = "Mapi.NET.AutoDiscoverUtils.GetModernAuthToken";
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread = null;

                // The wait has no timeout, so the caller stays blocked for as long as the dialog
                // is open.
                done.Wait();
                return result;

            }

            string clientId = "00000000-0000-0000-0000-000000000000";

            string resource = "https://outlook.office365.com";

            string replyUrl = "urn:ietf:wg:oauth:2.0:oob";


            // A known name gets prompt=login plus a login_hint, while an empty name lets the user
            // pick an account.
            string promptBehavior = !String.IsNullOrEmpty(Username) ? "login" : "select_account";
            StringBuilder sb = new StringBuilder("https://login.microsoftonline.com/common/oauth2/authorize?");
            sb.Append($"client_id={clientId}");
            sb.Append("&response_type=code");
            sb.Append($"&redirect_uri={Uri.EscapeUriString(replyUrl)}");
            sb.Append("&response_mode=query");
            sb.Append($"&resource={Uri.EscapeUriString(resource)}");
            sb.Append($"&prompt={promptBehavior}");

            if (!String.IsNullOrEmpty(Username))
                sb.Append($"&login_hint={Username}");

            // A fresh random nonce is added for each sign-in attempt.
            sb.Append($"&nonce={Guid.NewGuid().ToString()}");


            var we = new ManualResetEventSlim();

            // Set by the browser handlers below to either the decoded code or "error=" plus the
            // error value. It stays null if the dialog closes without either.
            string authorizationCode = null;

            using (Form dlgWebRedir = new Form())
            {


                dlgWebRedir.Width = 440;
                dlgWebRedir.Height = 640;
                dlgWebRedir.StartPosition = FormStartPosition.CenterScreen;
                dlgWebRedir.FormBorderStyle = FormBorderStyle.FixedSingle;
                dlgWebRedir.MaximizeBox = false;
                dlgWebRedir.MinimizeBox = false;

                using (WebBrowser wb = new WebBrowser())
                {

                    wb.Dock = DockStyle.Fill;
                    wb.Parent = dlgWebRedir;
                    wb.Visible = true;
                    wb.AllowWebBrowserDrop = false;
                    wb.IsWebBrowserContextMenuEnabled = false;
                    wb.WebBrowserShortcutsEnabled = false;


                    // these event handlers detect the sign-in result returned through the browser location
                    WebBrowserDocumentCompletedEventHandler documentCompleted = (s, e) =>
                    {
                        // With response_mode=query the code comes in the query. This reads the
                        // browser's current Url, while the scheme check uses the event's Url.
                        var query = wb.Url.Query.TrimStart(new char[] { '?' });

                        // A redirect to the ms-appx-web scheme closes the dialog without recording
                        // a code.
                        if (e.Url.Scheme.ToLower().Replace(":", "") == "ms-appx-web")
                        {
                            dlgWebRedir.DialogResult = DialogResult.OK;
                            return;
                        }

                        // This matches only when the query begins with "code=".
                        // "code=ab%2Fc&session_state=x" yields "ab/c" after unescaping.
                        if (query.StartsWith("code="))
                        {
                            var match = Regex.Match(query, "(?<=code=)[^&]+", RegexOptions.IgnoreCase).Value;

                            if (match != null)
                                authorizationCode = Uri.UnescapeDataString(match);

                            // Setting DialogResult on a modal form closes it, which returns from
                            // ShowDialog below.
                            dlgWebRedir.DialogResult = DialogResult.OK;

                        }
                        else if (query.StartsWith("error="))
                        {
                            var match = Regex.Match(query, "(?<=error=)[^&]+", RegexOptions.IgnoreCase).Value;

                            if (match != null)
                                authorizationCode = "error=" + match;

                            dlgWebRedir.DialogResult = DialogResult.OK;
                        }


                    };
                    // Navigating sees the redirect before the page loads, using the event's target
                    // Url. DocumentCompleted repeats the same checks after a page loads.
                    WebBrowserNavigatingEventHandler navigating = (s, e) =>
                    {
                        var query = e.Url.Query.TrimStart(new char[] { '?' });

                        if (e.Url.Scheme.ToLower().Replace(":", "") == "ms-appx-web")
                        {
                            dlgWebRedir.DialogResult = DialogResult.OK;
                            return;
                        }

                        if (query.StartsWith("code="))
                        {
                            var match = Regex.Match(query, "(?<=code=)[^&]+", RegexOptions.IgnoreCase).Value;

                            if (match != null)
                                authorizationCode = Uri.UnescapeDataString(match);

                            dlgWebRedir.DialogResult = DialogResult.OK;

                        }
                        else if (query.StartsWith("error="))
                        {
                            var match = Regex.Match(query, "(?<=error=)[^&]+", RegexOptions.IgnoreCase).Value;

                            if (match != null)
                                authorizationCode = "error=" + match;

                            dlgWebRedir.DialogResult = DialogResult.OK;

                        }


                    };
                    // Pop-up windows are cancelled, so all navigation stays inside the dialog
                    // where the handlers can see it.
                    CancelEventHandler newWindow = (s, e) => { e.Cancel = true; };

                    wb.DocumentCompleted += documentCompleted;
                    wb.Navigating += navigating;
                    wb.NewWindow += newWindow;



                    // Setting Url starts the navigation to the authorize endpoint built above.
                    wb.Url = new Uri(sb.ToString());

                    // hack to set the password if it has been provided
                    var fill = new System.Windows.Forms.Timer { Interval = 500 };
                    // The fill runs only when a password was supplied; otherwise the user types it
                    // in the page.
                    if (!String.IsNullOrEmpty(password))
                    {
                        // The timer ticks on the dialog's thread, the browser's own, every 500 ms
                        // until the password field appears. It is disposed once the dialog closes.
                        fill.Tick += (s, e) =>
                        {
                            // The handler waits until the page has finished loading and has an
                            // element with id "passwordInput". The timer is stopped first, so the
                            // fill and the click on "submitButton" happen once.
                            if (wb.ReadyState == WebBrowserReadyState.Complete && wb.Document.GetElementById("passwordInput") != null)
                            {
                                fill.Stop();
                                var elem = wb.Document.GetElementById("passwordInput");
                                elem.SetAttribute("value", password);
                                wb.Document.GetElementById("submitButton").InvokeMember("click");
                                wb.ShowLogin();
                            }
                        };
                        fill.Start();

                    }

                    // ShowDialog blocks while running the dialog's message loop, which delivers
                    // the browser events and timer ticks.
                    if (owner != null)
                        dlgWebRedir.ShowDialog(owner);
                    else
                        dlgWebRedir.ShowDialog();

                    // The timer and the handlers are done with before the browser is disposed.
                    fill.Dispose();
                    wb.DocumentCompleted -= documentCompleted;
                    wb.Navigating -= navigating;
                    wb.NewWindow -= newWindow;

                }

            }

            // The code is exchanged for tokens with an authorization_code grant that uses the same
            // redirect URI as the authorize request.
            if (!String.IsNullOrEmpty(authorizationCode))
            {
                Dictionary<string, string> formData = new Dictionary<string, string>();
                formData["grant_type"] = "authorization_code";
                formData["client_id"] = clientId;
                formData["code"] = authorizationCode;
                formData["redirect_uri"] = replyUrl;


                using (HttpClient client = new HttpClient())
                {
                    var encodedContent = new FormUrlEncodedContent(formData);
                    // The async calls are blocked on with GetAwaiter().GetResult(), so this method
                    // stays synchronous.
                    var responseAwaiter = client.PostAsync("https://login.windows.net/common/oauth2/token", encodedContent).GetAwaiter();
                    var response = responseAwaiter.GetResult();

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var contentAwaiter = response.Content.ReadAsStringAsync().GetAwaiter();
                        var content = contentAwaiter.GetResult();

                        // The JSON is read with regexes, not a parser. Each pattern takes the
                        // first quoted value after its key.
                        var accessToken = Regex.Match(content, "(?<=\"access_token\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
                        var jwt = handler.ReadJwtToken(accessToken);
                        var str = jwt.ToString();
                        var oid = Regex.Match(str, "(?<=\"oid*\"\\s*:\\s*\")[0-9a-f-]{36}", RegexOptions.IgnoreCase).Value;
                        var upn = Regex.Match(str, "(?<=\"upn\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        var tenantId = Regex.Match(str, "(?<=\"tid\"\\s*:\\s*\")[0-9-a-f-]{36}", RegexOptions.IgnoreCase).Value;
                        var refreshToken = Regex.Match(content, "(?<=\"refresh_token\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        // The pattern reads a quoted expires_in value. With 3599, the expiry
                        // stored below is the current UTC time plus 3599 seconds.
                        var expiresSeconds = Conversions.ToInteger(Regex.Match(content, "(?<=\"expires_in\"\\s*:\\s*\")[^\"]+").Value);

                        // The entry is keyed by the Username passed in, replacing any earlier one,
                        // so a later call with the same address hits the cache above.
                        _tokenCache[Username] = (accessToken, refreshToken, DateTime.UtcNow.AddSeconds(expiresSeconds));
                        res = _tokenCache[Username];


                    }
                    else
                    {
                        // A non-200 reply goes only to debug output, and res stays default.
                        Debug.WriteLine(response.ToString());
                    }

                }
            }

            return res;

        }





        /// <summary>
        /// Posts a refresh_token grant and, on success, caches the new pair under the upn claim
        /// read from the new access token. That key can differ from the name used for the lookup.
        /// It returns default when the refresh token is empty, the reply is not 200, or no access
        /// token comes back.
        /// </summary>
        public (string, string, DateTime) RefreshModernAuthToken(string refreshToken)
        {
            string clientId = "00000000-0000-0000-0000-000000000000";

            string replyUrl = "urn:ietf:wg:oauth:2.0:oob";


            if (!String.IsNullOrEmpty(refreshToken))
            {
                Dictionary<string, string> formData = new Dictionary<string, string>();
                formData["grant_type"] = "refresh_token";
                formData["refresh_token"] = refreshToken;
                formData["client_id"] = clientId;
                formData["client_info"] = "1";
                formData["scope"] = "openid";
                // The claims value is sent verbatim as a JSON string in the form data.
                formData["claims"] = "{\"access_token\":{\"nbf\":{\"essential\":true,\"value\":\"1647238017\"},\"xms_cc\":{\"values\":[\"CP1\"]}}}";
                formData["redirect_uri"] = replyUrl;
                formData["resource"] = "https://outlook.office365.com/";


                using (HttpClient client = new HttpClient())
                {
                    var encodedContent = new FormUrlEncodedContent(formData);
                    var responseAwaiter = client.PostAsync("https://login.windows.net/common/oauth2/token", encodedContent).GetAwaiter();
                    var response = responseAwaiter.GetResult();

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var contentAwaiter = response.Content.ReadAsStringAsync().GetAwaiter();
                        var content = contentAwaiter.GetResult();

                        var accessToken = Regex.Match(content, "(?<=\"access_token\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
                        var jwt = handler.ReadJwtToken(accessToken);
                        var str = jwt.ToString();
                        var oid = Regex.Match(str, "(?<=\"oid*\"\\s*:\\s*\")[0-9a-f-]{36}", RegexOptions.IgnoreCase).Value;
                        var upn = Regex.Match(str, "(?<=\"upn\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        var tenantId = Regex.Match(str, "(?<=\"tid\"\\s*:\\s*\")[0-9-a-f-]{36}", RegexOptions.IgnoreCase).Value;
                        // The refresh token in the reply replaces the one passed in, so the cache
                        // stores the newest one.
                        refreshToken = Regex.Match(content, "(?<=\"refresh_token\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
                        var expiresSeconds = Conversions.ToInteger(Regex.Match(content, "(?<=\"expires_in\"\\s*:\\s*\")[^\"]+").Value);

                        // Only a non-empty access token is cached and returned; otherwise the
                        // method falls through to default.
                        if (!String.IsNullOrEmpty(accessToken))
                        {

                            _tokenCache[upn] = (accessToken, refreshToken, DateTime.UtcNow.AddSeconds(expiresSeconds));
                            return _tokenCache[upn];
                        }
                    }
                    else
                    {
                        Debug.WriteLine(response.ToString());
                    }

                }
            }

            return default;
        }

        /// <summary>
        /// Returns (oid, upn, tid) read by regex from the decoded token's string form. Any claim
        /// that is not found comes back as "". ReadJwtToken is given the raw string, so a value
        /// that is not a JWT makes it throw.
        /// </summary>
        public (string, string, string) CrackModernAuthToken(string accessToken)
        {
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            var jwt = handler.ReadJwtToken(accessToken);
            var str = jwt.ToString();
            var oid = Regex.Match(str, "(?<=\"oid*\"\\s*:\\s*\")[0-9a-f-]{36}", RegexOptions.IgnoreCase).Value;
            var upn = Regex.Match(str, "(?<=\"upn\"\\s*:\\s*\")[^\"]+", RegexOptions.IgnoreCase).Value;
            var tenantId = Regex.Match(str, "(?<=\"tid\"\\s*:\\s*\")[0-9-a-f-]{36}", RegexOptions.IgnoreCase).Value;
            return (oid, upn, tenantId);
        }
        /// <summary>
        /// Rewrites the user-agent box from the host's OS version and, when GetOutlook finds the
        /// executable, the installed client's version numbers.
        /// </summary>
        private void btnResetUserAgent_Click(object sender, EventArgs e)
        {

            // Only Major and Minor are used, so OS version 10.0.19045 appears as "Windows NT
            // 10.0".
            Version osVersion = new Version(My.MyProject.Computer.Info.OSVersion);

            FileInfo outlookEXE = GetOutlook();
            // When the executable is missing, the fallback string keeps the fixed client version
            // but uses this host's OS version, and the user is told why.
            if (!outlookEXE.Exists)
            {
                txtUserAgent.Text = "Microsoft Office/14.0 (Windows NT " + osVersion.Major + "." + osVersion.Minor + "; Microsoft Outlook 14.0.7147; Pro)";
                Interaction.MsgBox("Outlook does not appear to be installed on this host. \r\nThe UserAgent value has be defaulted to the minimum version of Outlook that supports mapiHTTP.", MsgBoxStyle.Information, "No Outlook Found");
            }
            else
            {

                var outlookVersion = GetOutlookVersion();
                var mso = GetMSODLLVersion();

                // An example with product version 16.0, DLL file version 16.0.1234 and OS 10.0
                // gives "Microsoft Office/16.0 (Windows NT 10.0; Microsoft Outlook 16.0.1234;
                // Pro)".
                txtUserAgent.Text = "Microsoft Office/" + outlookVersion.Major + "." + outlookVersion.Minor + " (Windows NT " + osVersion.Major + "." + osVersion.Minor + "; Microsoft Outlook " + mso.FileMajorPart + "." + mso.FileMinorPart + "." + mso.FileBuildPart + "; Pro)";

            }


        }
    }
}
