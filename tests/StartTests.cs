/*
 * Covers the program's start and the main window's input checks. StartEnds calls the non-public
 * Startup handler with an empty command line and reports whether it cancelled the start. The
 * license test runs three starts in a row against one registry value: refused, accepted, then
 * already accepted. The other tests open the main window without OutlookStandIn and check the
 * labels, the focus hints and which control each rejected input marks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using AutoDiscoverXMLTool.My;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Win32;
using Xunit;

namespace AutoDiscoverXMLTool.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The license gate records acceptance in the EULAShown value under this key.
        /// </summary>
        private const string EulaKey = @"Software\Ellerix\AutoDiscoverTool";

        /// <summary>Runs the program's start as WindowsFormsApplicationBase does; true: it ends there.</summary>
        private static bool StartEnds(MyApplication app)
        {
            // A fresh argument object for each call; Cancel set by the handler is what StartEnds
            // returns.
            var e = new StartupEventArgs(new ReadOnlyCollection<string>(new string[0]));
            Ui.Call(app, "MyApplication_Startup", app, e);
            return e.Cancel;
        }

        [Fact]
        public void LicenseGate_ShowsTheAgreementUntilItIsAccepted()
        {
            // The previous EULAShown value is saved, and the finally block restores it or deletes
            // the value, so a real acceptance on the test machine survives.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(EulaKey))
            {
                object before = key.GetValue("EULAShown");
                key.DeleteValue("EULAShown", false);
                try
                {
                    Ui.Run(() =>
                    {
                        var app = new MyApplication();
                        // With no value stored, the agreement is shown. Ui closes it unaccepted,
                        // the start is cancelled and nothing is written.
                        Assert.True(StartEnds(app));
                        Assert.Contains(Ui.Closed, text => text.StartsWith("License Agreement"));
                        Assert.Null(key.GetValue("EULAShown"));

                        bool okBeforeTick = true;
                        Ui.Answer = box =>
                        {
                            var eula = (frmEULA)box;
                            // Records whether OK was enabled before the accept box was ticked.
                            okBeforeTick = eula.btnOK.Enabled;
                            eula.chkAccept.Checked = true;
                            eula.btnOK.PerformClick();
                        };
                        Assert.False(StartEnds(app));
                        Assert.False(okBeforeTick);
                        Assert.Equal(1, key.GetValue("EULAShown"));

                        // Ui.Closed is cleared only when Ui.Run starts, so it is emptied here
                        // before the third start.
                        Ui.Closed.Clear();
                        // With EULAShown set, the start goes on without opening any box.
                        Assert.False(StartEnds(app));
                        Assert.Empty(Ui.Closed);
                    });
                }
                finally
                {
                    if (before == null)
                        key.DeleteValue("EULAShown", false);
                    else
                        key.SetValue("EULAShown", before);
                }
            }
        }

        [Fact]
        public void MainWindow_WithoutOutlook_SaysSoWithoutAsking()
        {
            Ui.OnMainWindow(form =>
            {
                // With no App Paths entry registered, the form reports no Outlook and opens no
                // box.
                Assert.Equal("Outlook does not appear to be installed on this host.", form.lblOutlookInstallInfo.Text);
                Assert.Equal("Cannot determine if Outlook is installed", form.lblOutlookSupportsMapiHTTP.Text);
                Assert.Empty(Ui.Closed);
            });
        }

        [Fact]
        public void LicenseLabel_OpensTheAgreement()
        {
            Ui.OnMainWindow(form =>
            {
                // Raises the click the way a user's click would, which opens the agreement as a
                // modal box.
                Ui.Call(form.Label33, "OnClick", EventArgs.Empty);
                Assert.Contains(Ui.Closed, text => text.StartsWith("License Agreement"));
            });
        }

        /// <summary>
        /// Each row leaves one field invalid and names the control whose ErrorProvider text must
        /// start with the message. An X500 mailbox with an empty username and password passes those
        /// checks but fails on an empty user agent. A refused input logs nothing and leaves the
        /// tabs enabled.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "UA", "txtMailboxID", "Value Required")]
        [InlineData("user", "", "", "UA", "txtMailboxID", "Must be an SMTP or X500 value.")]
        [InlineData("user@contoso.com", "user", "secret", "UA", "txtAuthenticateAs", "Must be a proper username")]
        [InlineData("user@contoso.com", @"CONTOSO\user", "", "UA", "txtPassword", "Value Required")]
        [InlineData("/o=Org/cn=Recipients/cn=user", "", "", "", "txtUserAgent", "Value Required")]
        public void GetXml_RefusesInputItCannotSend(string mailbox, string user, string password, string userAgent, string control, string error)
        {
            Ui.OnMainWindow(form =>
            {
                form.txtMailboxID.Text = mailbox;
                form.txtAuthenticateAs.Text = user;
                form.txtPassword.Text = password;
                form.txtUserAgent.Text = userAgent;
                form.btnGetXml.PerformClick();
                // Gives any query a brief chance to start, so that the empty log and the enabled
                // tabs prove none did.
                Ui.Pump(200);
                Assert.StartsWith(error, form.EP.GetError(Ui.Get<Control>(form, control)));
                Assert.Equal("", form.txtLog.Text);
                Assert.True(form.tabsMain.Enabled);
            });
        }

        /// <summary>
        /// Hints appear on focus and hide on leave. An X500 mailbox with auto-resolve on shows the
        /// host-required label, and unchecking auto-resolve hides it and enables the host group.
        /// </summary>
        [Fact]
        public void Hints_FollowTheFocus_AndAnX500IdNeedsAnExplicitHost()
        {
            Ui.OnMainWindow(form =>
            {
                Ui.Call(form.txtMailboxID, "OnEnter", EventArgs.Empty);
                Assert.True(form.lblMailboxIDHint.Visible);
                Ui.Call(form.txtMailboxID, "OnLeave", EventArgs.Empty);
                Assert.False(form.lblMailboxIDHint.Visible);
                Ui.Call(form.txtAuthenticateAs, "OnEnter", EventArgs.Empty);
                Assert.True(form.lblUsernameHint.Visible);

                form.txtMailboxID.Text = "/o=Org/ou=Group/cn=Recipients/cn=user";
                Ui.Call(form.txtMailboxID, "OnLostFocus", EventArgs.Empty);
                Assert.True(form.lblX500RequiresHostname.Visible);
                form.chkAutoResolveURL.Checked = false;
                Assert.False(form.lblX500RequiresHostname.Visible);
                Assert.True(form.grpAutoDiscoverHost.Enabled);
            });
        }
    }
}
