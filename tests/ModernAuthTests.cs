/*
 * Drives the form's Bearer sign-in path against a local HttpListener that answers every request
 * with a 401 Bearer challenge and records each Authorization header it received. The test first
 * calls the non-public GetAutodiscoverXML directly with no credentials: the sign-in dialog is
 * closed unanswered and no token comes back. It then seeds the form's _tokenCache and runs a full
 * query, checking that the cached token is sent once and that its refusal ends the query. The
 * recorded counts build on each other, so the two parts must run in this order on the same form.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;
using Xunit;

namespace AutoDiscoverXMLTool.Tests
{
    public class ModernAuthTests
    {
        private const string User = "user@contoso.com";

        /// <summary>An Autodiscover service that asks every request for a Bearer token and refuses each.</summary>
        private sealed class BearerService : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// Filled on the listener thread under a lock on the list itself, and read by the test
            /// after the query ends. Null entries stand for requests that had no Authorization
            /// header.
            /// </summary>
            public readonly List<string> Authorizations = new List<string>();
            public readonly string Url = "http://localhost:" + GetXmlTests.FreePort() + "/autodiscover/autodiscover.xml";

            public BearerService()
            {
                _listener.Prefixes.Add(Url.Substring(0, Url.IndexOf('/', 7) + 1));
                _listener.Start();
                // A background thread, so a loop still blocked in GetContext does not keep the
                // test process alive.
                new Thread(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try
                        {
                            context = _listener.GetContext();
                        }
                        catch (Exception)
                        {
                            // Dispose closes the listener, which makes GetContext throw; returning
                            // here ends the loop.
                            return;
                        }
                        lock (Authorizations)
                            Authorizations.Add(context.Request.Headers["Authorization"]);
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Bearer authorization_uri=\"https://login.microsoftonline.com/common/oauth2/authorize\"");
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => _listener.Close();
        }

        [Fact]
        public void Bearer401_SignsInOnce_AndStopsWhenTheTokenIsRefused()
        {
            using (var service = new BearerService())
            {
                Ui.OnMainWindow(form =>
                {
                    // Without credentials the sign-in dialog opens with no name; closed, it gives no token.
                    object result = typeof(frmMain).GetMethod("GetAutodiscoverXML", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { User, service.Url, null, false, "", null, false });
                    // False means no XML was obtained. The single closed box is the sign-in
                    // dialog, and only one request was sent because no token came back to retry
                    // with.
                    Assert.Equal(false, result);
                    Assert.Single(Ui.Closed);
                    Assert.Single(service.Authorizations);

                    // A cached token is sent once; its refusal ends the query with the 401 message.
                    var cache = (Dictionary<string, (string, string, DateTime)>)typeof(frmMain).GetField("_tokenCache", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // The tuple holds a token, a refresh token and an expiry one hour ahead, keyed
                    // by the address the form signs in as.
                    cache[User] = ("cached-token", "refresh-token", DateTime.UtcNow.AddHours(1));
                    form.txtMailboxID.Text = User;
                    form.txtAuthenticateAs.Text = User;
                    form.txtPassword.Text = "secret";
                    form.chkAutoResolveURL.Checked = false;
                    form.txtAutoDiscoverHost.Text = service.Url;
                    Ui.GetXml(form, form.btnGetXml);
                    // One request from the first part, then the query's own unauthenticated
                    // request and the request that carries the cached token. Nothing follows the
                    // token's refusal.
                    Assert.Equal(3, service.Authorizations.Count);
                    Assert.Equal("Bearer cached-token", service.Authorizations[2]);
                    Assert.Contains(Ui.Closed, text => text.StartsWith("[401] Unauthorized"));
                });
            }
        }
    }
}
