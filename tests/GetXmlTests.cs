/*
 * Runs whole Autodiscover queries from the main window against a local AutodiscoverServer on
 * loopback, then checks the XML box, the property grids, the header lists, the log and the modal
 * boxes that Ui.Closed recorded. The helpers fill the sign-in fields and then either pin one
 * explicit URL or leave auto-resolve on with every remote step excluded. Ui.GetXml clicks Get XML
 * and returns once the tabs are enabled again and the status timer has stopped. WithStandIn owns
 * the server's lifetime: it starts the server before the window opens and disposes it after the
 * body, also when an assertion throws. Two tests reach non-public code by reflection:
 * ResolveAutoDiscoverURLs for the candidate list, and NodeWrapper through TypeDescriptor for the
 * property explorer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using AutodiscoverStandIn;
using Xunit;

namespace AutoDiscoverXMLTool.Tests
{
    public class GetXmlTests
    {
        /// <summary>
        /// The account every server is built with; SignIn always authenticates as this address,
        /// even when the mailbox differs.
        /// </summary>
        private const string User = "user@contoso.com";
        /// <summary>
        /// The password the server is built to accept; passing any other password makes the server
        /// refuse the query.
        /// </summary>
        private const string Password = "secret";

        private static string Url(int port) => "http://localhost:" + port + "/autodiscover/autodiscover.xml";

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, which is read back and released.
        /// It is used where a URL must name the server's port before the server is built, for
        /// example a redirect that points back at the same server.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Fills only the three sign-in boxes. The mailbox may be an address such as
        /// "user@localhost:5000", which makes auto-resolve derive loopback URLs.
        /// </summary>
        private static void SignIn(frmMain form, string mailbox, string password = Password)
        {
            form.txtMailboxID.Text = mailbox;
            form.txtAuthenticateAs.Text = User;
            form.txtPassword.Text = password;
        }

        /// <summary>Auto-resolve with only the steps that stay on this machine: no DNS, directory or https.</summary>
        private static void LocalStepsOnly(frmMain form)
        {
            foreach (CheckBox box in new[] { form.chkExcludeExplicitO365Endpoint, form.chkExcludeScpLookup, form.chkExcludeSrvRecord,
                form.chkExcludeCachedXmlFiles, form.chkExcludeHttpsRootDomain, form.chkExcludeHttpsAutoDiscoverDomain })
                box.Checked = true;
        }

        /// <summary>Starts the stand-in, runs body on the main window, then stops the stand-in.</summary>
        private static void WithStandIn(AutodiscoverServer server, Action<frmMain> body)
        {
            using (server)
            {
                // The server starts before the window opens, so it is already listening when the
                // first request arrives.
                server.Start();
                Ui.OnMainWindow(body);
            }
        }

        /// <summary>
        /// With auto-resolve off, the query goes only to the URL in txtAutoDiscoverHost and skips
        /// candidate resolution.
        /// </summary>
        private static void QueryExplicitUrl(frmMain form, int port, string password = Password)
        {
            SignIn(form, User, password);
            // Unchecking auto-resolve enables the host group (see the hints test in StartTests).
            // After that, the host text below is the URL that gets queried.
            form.chkAutoResolveURL.Checked = false;
            form.txtAutoDiscoverHost.Text = Url(port);
            Ui.GetXml(form, form.btnGetXml);
        }

        /// <summary>
        /// A successful explicit query selects the XML tab with a NodeWrapper in its grid, shows
        /// the success box and fills the response grid, the header names, the log and the timing
        /// text.
        /// </summary>
        [Fact]
        public void ExplicitUrl_ShowsTheXml_TheResponse_AndEveryStep()
        {
            var server = new AutodiscoverServer(0, User, Password);
            WithStandIn(server, form =>
            {
                // One "name = value" line and one line without '='. The assertions show that the
                // value reaches the server trimmed to "42" and that the malformed line does not
                // stop the query.
                form.txtHTTPHeaders.Text = "X-Custom = 42\r\nnot a header";
                QueryExplicitUrl(form, server.Port);

                Assert.Contains("<AutoDiscoverSMTPAddress>" + User + "</AutoDiscoverSMTPAddress>", form.txtXML.Text);
                Assert.Contains("Type=\"mapiHttp\"", form.txtXML.Text);
                Assert.Equal("42", server.LastPostHeaders["X-Custom"]);
                // The query sends this capability header with every POST. The test sets no option
                // for it.
                Assert.Equal("1", server.LastPostHeaders["X-MapiHTTPCapability"]);
                Assert.IsType<NodeWrapper>(form.gridXML.SelectedObject);
                Assert.Same(form.pageXML, form.tabsMain.SelectedTab);
                Assert.Contains(Ui.Closed, text => text.StartsWith("AutoDiscover Successful"));
                Assert.Equal(HttpStatusCode.OK, ((HttpWebResponse)form.gridResponse.SelectedObject).StatusCode);
                Assert.Contains("Content-Type", form.listHeaderNames.Items.Cast<string>());
                Assert.Contains("Server responded with a status code of 200 [OK].", form.txtLog.Text);
                Assert.StartsWith("Last execution took: ", form.statMain.Text);
            });
        }

        /// <summary>
        /// Integrated authentication with a wrong password fails, so the form logs a retry with
        /// Basic. That retry fails too, and the query ends on the 401 box.
        /// </summary>
        [Fact]
        public void WrongPassword_RetriesWithBasic_AndEndsWithThe401Message()
        {
            var server = new AutodiscoverServer(0, User, Password);
            WithStandIn(server, form =>
            {
                QueryExplicitUrl(form, server.Port, "wrong");

                Assert.Contains("Integrated authentication failed.  Retrying with BASIC auth...", form.txtLog.Text);
                Assert.Contains(Ui.Closed, text => text.StartsWith("[401] Unauthorized"));
                // The 401 response stays in the response grid, and its headers fill the lists, one
                // of them offering NTLM. The XML box stays empty.
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)form.gridResponse.SelectedObject).StatusCode);
                Assert.Contains(form.listHeaderValues.Items.Cast<string>(), value => value.Contains("NTLM"));
                Assert.Equal("", form.txtXML.Text);
            });
        }

        /// <summary>
        /// Selecting a row in either header list selects the same row in the other list and shows
        /// that value in Label8. Copy writes each pair as "name: value", one pair per
        /// CRLF-separated line.
        /// </summary>
        [Fact]
        public void HeaderLists_StayInStep_AndCopyToTheClipboard()
        {
            var server = new AutodiscoverServer(0, User, Password);
            WithStandIn(server, form =>
            {
                QueryExplicitUrl(form, server.Port);
                // The header lists sit on the web response page, which is selected before they are
                // used.
                form.tabsMain.SelectedTab = form.pageWebResponse;
                form.listHeaderValues.SelectedIndex = 1;
                Assert.Equal(1, form.listHeaderNames.SelectedIndex);
                Assert.Equal(form.listHeaderValues.Items[1], form.Label8.Text);

                form.btnCopyHeaders.PerformClick();
                string[] names = form.listHeaderNames.Items.Cast<string>().ToArray();
                // Pairs are matched by index. With names [A, B] and values [x, y], the clipboard
                // must hold exactly "A: x\r\nB: y".
                Assert.Equal(names.Select((n, i) => n + ": " + form.listHeaderValues.Items[i]), Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None));
            });
        }

        /// <summary>
        /// Checking auto-requery shows a countdown bar. When the countdown ends, the same query
        /// runs again and fills the XML without adding another modal box.
        /// </summary>
        [Fact]
        public void AutoRequery_QueriesAgainAfterTheCountdown_WithoutTheMessage()
        {
            var server = new AutodiscoverServer(0, User, Password);
            WithStandIn(server, form =>
            {
                QueryExplicitUrl(form, server.Port);
                // The test relies on the server replacing this object on each POST, so a reference
                // change marks the requery's request.
                var first = server.LastPostHeaders;
                int messages = Ui.Closed.Count;
                Ui.Get<CheckBox>(form, "chkAutoRequery").Checked = true;
                Assert.True(Ui.Get<ProgressBar>(form, "progAutoQuery").Visible);

                // The 20-second limit covers the countdown plus the query. Waiting for
                // tabsMain.Enabled means the requery has finished.
                Ui.PumpUntil(() => server.LastPostHeaders != first && form.tabsMain.Enabled, 20);
                // A second wait for the XML text, so that the assertion below checks the requery's
                // result.
                Ui.PumpUntil(() => form.txtXML.TextLength != 0);
                // Unchecking stops the countdown, so that no further query starts while the window
                // is disposed.
                Ui.Get<CheckBox>(form, "chkAutoRequery").Checked = false;
                // The count taken after the first query must not grow, which shows the requery
                // closed no message box.
                Assert.Equal(messages, Ui.Closed.Count);
                Assert.Contains(User, form.txtXML.Text);
            });
        }

        /// <summary>
        /// Covers both redirect forms the server can return: a 302 with a Location header, and a
        /// redirectUrl in the XML. The target is the server's own URL, so the port is chosen before
        /// the server is built.
        /// </summary>
        [Theory]
        [InlineData("302", "with a Location Header of: ")]
        [InlineData("redirectUrl", "XML redirectURL is: ")]
        public void AutoResolve_FollowsARedirectCheck_ToTheServiceUrl(string redirect, string logged)
        {
            int port = FreePort();
            var server = new AutodiscoverServer(port, User, Password, redirect, Url(port));
            WithStandIn(server, form =>
            {
                LocalStepsOnly(form);
                SignIn(form, "user@localhost:" + port);
                Ui.GetXml(form, form.btnGetXml);
                // The log names the redirect target. The follow-up POST to that URL then returns
                // XML for the signed-in mailbox.
                Assert.Contains(logged + Url(port), form.txtLog.Text);
                Assert.Contains("<AutoDiscoverSMTPAddress>user@localhost:" + port + "</AutoDiscoverSMTPAddress>", form.txtXML.Text);
            });
        }

        /// <summary>
        /// serverA answers with a redirectAddr pointing at another mailbox on portB. The form then
        /// puts that address into the mailbox box and resolves again from the start, and serverB
        /// answers with a redirectUrl to its own URL.
        /// </summary>
        [Fact]
        public void AutoResolve_RestartsForARedirectedAddress()
        {
            int portB = FreePort();
            // serverB must be listening before serverA's reply sends the query to it. The outer
            // using disposes serverB only after serverA's WithStandIn has ended.
            using (var serverB = new AutodiscoverServer(portB, User, Password, "redirectUrl", Url(portB)))
            {
                serverB.Start();
                // Port 0 is enough here, because nothing needs serverA's URL before the server is
                // built.
                var serverA = new AutodiscoverServer(0, User, Password, "redirectAddr", "other@localhost:" + portB);
                WithStandIn(serverA, form =>
                {
                    LocalStepsOnly(form);
                    SignIn(form, "user@localhost:" + serverA.Port);
                    Ui.GetXml(form, form.btnGetXml);
                    Assert.Equal("other@localhost:" + portB, form.txtMailboxID.Text);
                    Assert.Contains("<AutoDiscoverSMTPAddress>other@localhost:" + portB + "</AutoDiscoverSMTPAddress>", form.txtXML.Text);
                });
            }
        }

        /// <summary>
        /// With no redirect configured, the POST to the plain service URL fails and is logged. The
        /// form then moves on to the next candidate, an https redirect to autodiscover.localhost.
        /// It ends with empty XML and no modal box.
        /// </summary>
        [Fact]
        public void AutoResolve_TriesTheNextCandidate_WhenOneFails()
        {
            var server = new AutodiscoverServer(0, User, Password);
            WithStandIn(server, form =>
            {
                LocalStepsOnly(form);
                SignIn(form, "user@localhost:" + server.Port);
                Ui.GetXml(form, form.btnGetXml);
                Assert.Contains("Error when trying " + Url(server.Port), form.txtLog.Text);
                Assert.Contains("Trying XML Redirect: https://autodiscover.localhost:" + server.Port, form.txtLog.Text);
                Assert.Equal("", form.txtXML.Text);
                Assert.Empty(Ui.Closed);
            });
        }

        private static string[] Candidates(frmMain form) =>
            ((IEnumerable)Ui.Call(form, "ResolveAutoDiscoverURLs")).Cast<object>()
                .Select(h => h.GetType().GetField("HostType").GetValue(h) + " " + h.GetType().GetField("URL").GetValue(h)).ToArray();

        /// <summary>
        /// Two cached files are placed where the form looks for them, named with 32 characters
        /// followed by " - autodiscover.xml". Each holds an SMTP address and an OWA URL. For a
        /// contoso.com mailbox only the matching file yields a CACHED candidate, built from the OWA
        /// host.
        /// </summary>
        [Fact]
        public void Candidates_ComeInOutlooksOrder_AndEachOverrideRemovesItsStep()
        {
            string outlookData = Path.Combine(Ui.TempDir(), "Microsoft", "Outlook");
            Directory.CreateDirectory(outlookData);
            File.WriteAllText(Path.Combine(outlookData, new string('a', 32) + " - autodiscover.xml"),
                "<AutoDiscoverSMTPAddress>someone@contoso.com</AutoDiscoverSMTPAddress><OWAUrl AuthenticationMethod=\"Basic\">https://mail.contoso.com/owa/</OWAUrl>");
            File.WriteAllText(Path.Combine(outlookData, new string('b', 32) + " - autodiscover.xml"),
                "<AutoDiscoverSMTPAddress>someone@fabrikam.com</AutoDiscoverSMTPAddress><OWAUrl AuthenticationMethod=\"Basic\">https://mail.fabrikam.com/owa/</OWAUrl>");
            // Two GetDirectoryName calls turn temp\random\Microsoft\Outlook into temp\random, so
            // localappdata points at the folder that holds Microsoft\Outlook.
            Environment.SetEnvironmentVariable("localappdata", Path.GetDirectoryName(Path.GetDirectoryName(outlookData)));
            const string ServicePath = "/autodiscover/autodiscover.xml";
            Ui.Run(() =>
            {
                using (var form = new frmMain())
                {
                    form.txtMailboxID.Text = "user@contoso.onmicrosoft.com";
                    // With no exclusion checked, an onmicrosoft.com mailbox yields the Office 365
                    // endpoint alone.
                    Assert.Equal(new[] { "O365 https://autodiscover-s.outlook.com" + ServicePath }, Candidates(form));

                    form.txtMailboxID.Text = "user@contoso.com";
                    form.chkExcludeExplicitO365Endpoint.Checked = true;
                    form.chkExcludeScpLookup.Checked = true;
                    form.chkExcludeSrvRecord.Checked = true;
                    // The expected order is: cached, https root, https autodiscover, and then the
                    // four redirect checks, http before https and root before autodiscover each
                    // time. The fabrikam file is absent because its address is in another domain.
                    Assert.Equal(new[]
                    {
                        "CACHED https://mail.contoso.com" + ServicePath,
                        "ROOT https://contoso.com" + ServicePath,
                        "AUTOD https://autodiscover.contoso.com" + ServicePath,
                        "REDIRECT http://contoso.com" + ServicePath,
                        "REDIRECT http://autodiscover.contoso.com" + ServicePath,
                        "REDIRECT https://contoso.com" + ServicePath,
                        "REDIRECT https://autodiscover.contoso.com" + ServicePath,
                    }, Candidates(form));

                    form.chkExcludeCachedXmlFiles.Checked = true;
                    form.chkExcludeHttpsRootDomain.Checked = true;
                    form.chkExcludeHttpsAutoDiscoverDomain.Checked = true;
                    form.chkExcludeHttpRedirect.Checked = true;
                    // The last four exclusions empty the list. Together with the three checked
                    // above, each of the seven boxes removes its own step.
                    Assert.Empty(Candidates(form));
                }
            });
        }

        /// <summary>
        /// NodeWrapper exposes attributes and child elements as properties: attributes first, then
        /// elements in document order. Repeated elements are numbered from 1, as in Protocol[1],
        /// leaf elements give their text, and nested ones are expandable.
        /// </summary>
        [Fact]
        public void XmlPropertyExplorer_ExpandsNestedElements_AndNumbersRepeatedOnes()
        {
            var document = new XmlDocument
            {
                InnerXml = "<Autodiscover><Account Kind=\"email\"><Protocol><Type>EXCH</Type></Protocol><Protocol><Type>WEB</Type></Protocol><Action>settings</Action></Account></Autodiscover>"
            };
            // Reads a property the way a PropertyGrid does, through TypeDescriptor rather than by
            // reflection on the type.
            object Property(object owner, string name) => TypeDescriptor.GetProperties(owner)[name].GetValue(owner);

            // Walks from the document wrapper to the root element and then to Account.
            object account = Property(Property(new NodeWrapper(document), "Autodiscover"), "Account");
            Assert.Equal(new[] { "Kind", "Protocol[1]", "Protocol[2]", "Action" }, TypeDescriptor.GetProperties(account).Cast<PropertyDescriptor>().Select(p => p.Name));
            Assert.Equal("email", Property(account, "Kind"));
            Assert.Equal("settings", Property(account, "Action"));
            Assert.Equal("WEB", Property(Property(account, "Protocol[2]"), "Type"));
            // The expandable converter lets the grid open Protocol[1] to show its own Type
            // property.
            Assert.IsType<ExpandableObjectConverter>(TypeDescriptor.GetProperties(account)["Protocol[1]"].Converter);
        }
    }
}
