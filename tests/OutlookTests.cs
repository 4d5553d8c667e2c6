/*
 * Checks what the main window reads from an installed Outlook and from its registry overrides.
 * OutlookStandIn registers an OUTLOOK.exe under the machine's App Paths for one test.
 * RegistryScope deletes afterwards each current-user key that did not exist before, so overrides
 * written during a test are removed. The tests cover the install labels and user agent, the
 * release and build chooser, the MAPI/HTTP build thresholds, the override boxes mirrored to the
 * registry, and local XML files listed by domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace AutoDiscoverXMLTool.Tests
{
    public class OutlookTests
    {
        /// <summary>
        /// Per-user override values for the 16.0 release live here, and so do the domain-to-file
        /// values that the local XML scan reads.
        /// </summary>
        private const string AutoDiscoverKey = @"Software\Microsoft\Office\16.0\Outlook\AutoDiscover";
        /// <summary>
        /// The form writes MapiHttpDisabled under this key rather than under the Office key.
        /// </summary>
        private const string ExchangeKey = @"Software\Microsoft\Exchange";

        /// <summary>
        /// The labels show the release, the bitness and the file versions of Outlook.exe and
        /// MSO.dll, taken from the registered file. The user agent combines the Windows NT version,
        /// matched as any digits because it varies by host, with the first three parts of the
        /// build.
        /// </summary>
        [Fact]
        public void InstalledOutlook_IsShown_WithItsUserAgent()
        {
            using (new OutlookStandIn())
            {
                Ui.OnMainWindow(form =>
                {
                    Assert.StartsWith("Installed: Outlook 2016 (32bit)\r\nOutlook.exe: v16.0.4266.1001\r\nMSO.dll: v16.0.4266.1001", form.lblOutlookInstallInfo.Text);
                    Assert.Equal("Outlook on this host supports mapiHTTP: True", form.lblOutlookSupportsMapiHTTP.Text);
                    Assert.Matches(@"^Microsoft Office/16\.0 \(Windows NT \d+\.\d+; Microsoft Outlook 16\.0\.4266; Pro\)$", form.txtUserAgent.Text);
                });
            }
        }

        /// <summary>
        /// Unchecking the local version enables the specific-version group. Choosing Outlook 2013
        /// lists its 25 builds newest first, and the MSO box and the user agent follow the chosen
        /// build. Outlook 2007 lists no builds.
        /// </summary>
        [Fact]
        public void ChosenRelease_ListsItsBuildsNewestFirst_AndSetsTheUserAgent()
        {
            Ui.OnMainWindow(form =>
            {
                form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                form.chkSendLocalOutlookVersion.Checked = false;
                Assert.True(form.grpUseSpecificOutlookVersion.Enabled);

                form.cboOutlookVersion.SelectedItem = "Outlook 2013";
                List<Version> builds = form.cboOfficeFileVersion.Items.Cast<frmMain.VersionEx>().Select(v => v.ver).ToList();
                Assert.Equal(25, builds.Count);
                Assert.Equal(builds.OrderByDescending(v => v), builds);
                Assert.Equal("15.0.4737.1000", form.txtMSOVersion.Text);
                Assert.Matches(@"^Microsoft Office/15\.0 \(Windows NT \d+\.\d+; Microsoft Outlook 15\.0\.4737; Pro\)$", form.txtUserAgent.Text);
                Assert.True(form.lblMapiHttpSupported.Visible);

                // 15.0.4569.1503 lies below the 2013 MAPI/HTTP threshold (see the theory below),
                // so the support label hides.
                form.cboOfficeFileVersion.SelectedIndex = builds.IndexOf(new Version("15.0.4569.1503"));
                Assert.Equal("15.0.4569.1503", form.txtMSOVersion.Text);
                Assert.False(form.lblMapiHttpSupported.Visible);

                form.txtMSOVersion.Text = "15.0.x";
                // Raises Validating the way leaving the box would. The error is shown on the build
                // combo rather than on the text box.
                Ui.Call(form.txtMSOVersion, "OnValidating", new CancelEventArgs());
                Assert.StartsWith("Must be a verion string", form.EP.GetError(form.cboOfficeFileVersion));

                form.chkUseCustomUserAgent.Checked = false;
                Assert.True(form.txtUserAgent.Enabled);

                form.cboOutlookVersion.SelectedItem = "Outlook 2007";
                Assert.Empty(form.cboOfficeFileVersion.Items);
            });
        }

        /// <summary>
        /// Each pair brackets a release's first MAPI/HTTP build: 14.0.7147.5000 is refused and
        /// .5001 accepted, 15.0.4569.1503 refused and .1506 accepted. The 12.0 build is refused and
        /// the 16.0 build accepted.
        /// </summary>
        [Theory]
        [InlineData("12.0.6672.5000", false)]
        [InlineData("14.0.7147.5000", false)]
        [InlineData("14.0.7147.5001", true)]
        [InlineData("15.0.4569.1503", false)]
        [InlineData("15.0.4569.1506", true)]
        [InlineData("16.0.4229.1009", true)]
        public void MapiHttp_IsSupportedFromThePublishedBuilds(string build, bool supported)
        {
            Ui.Run(() =>
            {
                using (var form = new frmMain())
                    Assert.Equal(supported, Ui.Call(form, "OutlookSupportsMapiHttp", new Version(build)));
            });
        }

        /// <summary>
        /// A value set before the window opens is loaded into its box and shows the overrides
        /// label. Checking boxes writes 1, Reload picks up a value changed behind the form, and the
        /// label hides once every override is off.
        /// </summary>
        [Fact]
        public void Overrides_AreReadFromAndWrittenToTheRegistry()
        {
            using (new OutlookStandIn())
            using (new RegistryScope(Registry.CurrentUser, @"Software\Microsoft\Office", ExchangeKey))
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AutoDiscoverKey))
                    key.SetValue("ExcludeSrvRecord", 1);
                // The test creates the Exchange key itself, so the MapiHttpDisabled write below
                // goes into a key that already exists.
                Registry.CurrentUser.CreateSubKey(ExchangeKey).Dispose();
                Ui.OnMainWindow(form =>
                {
                    Assert.True(form.chkExcludeSrvRecord.Checked);
                    Assert.True(form.lblOverrides.Visible);

                    form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                    form.tabsAdvanced.SelectedTab = form.pageAdvancedOverrides;
                    form.chkExcludeScpLookup.Checked = true;
                    form.chkMapiHttpDisabled.Checked = true;
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AutoDiscoverKey, true))
                    {
                        Assert.Equal(1, key.GetValue("ExcludeScpLookup"));
                        // Changed behind the form, so that the reload below has to read it back
                        // from the registry.
                        key.SetValue("ExcludeSrvRecord", 0);
                    }
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ExchangeKey))
                        Assert.Equal(1, key.GetValue("MapiHttpDisabled"));

                    form.btnReloadOverrides.PerformClick();
                    Assert.False(form.chkExcludeSrvRecord.Checked);
                    form.chkExcludeScpLookup.Checked = false;
                    form.chkMapiHttpDisabled.Checked = false;
                    // The label's visibility is checked after returning to the Get XML tab.
                    form.tabsMain.SelectedTab = form.pageGetXml;
                    Assert.False(form.lblOverrides.Visible);

                    form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                    // Each click toggles Panel18 between its maximum and minimum height, which
                    // expands and collapses the description for this exclusion.
                    form.btnExcludeSrvRecord.PerformClick();
                    Assert.Equal(form.Panel18.MaximumSize.Height, form.Panel18.Height);
                    form.btnExcludeSrvRecord.PerformClick();
                    Assert.Equal(form.Panel18.MinimumSize.Height, form.Panel18.Height);
                });
            }
        }

        /// <summary>
        /// With Office present but no 16.0\Outlook\AutoDiscover path, checking an exclusion creates
        /// the whole path. The ?. turns a missing key into a failed Equal instead of a
        /// NullReferenceException.
        /// </summary>
        [Fact]
        public void Override_CreatesTheVersionKey_WhereOutlookHasNone()
        {
            using (new OutlookStandIn())
            using (new RegistryScope(Registry.CurrentUser, @"Software\Microsoft\Office"))
            {
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office").Dispose();
                Ui.OnMainWindow(form =>
                {
                    form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                    form.tabsAdvanced.SelectedTab = form.pageAdvancedOverrides;
                    form.chkExcludeScpLookup.Checked = true;
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AutoDiscoverKey))
                        Assert.Equal(1, key?.GetValue("ExcludeScpLookup"));
                });
            }
        }

        /// <summary>
        /// Three domains map to a valid file, a missing file and a truncated file. The scan lists
        /// only the domains whose file exists, including the malformed one. Loading the malformed
        /// file shows an error box and leaves the previous XML in place.
        /// </summary>
        [Fact]
        public void LocalXml_ListsTheDomainsWithAFile_AndLoadsTheChosenOne()
        {
            string file = Path.Combine(Ui.TempDir(), "contoso.xml");
            const string Xml = "<Autodiscover><Response><Account><Action>settings</Action></Account></Response></Autodiscover>";
            File.WriteAllText(file, Xml);
            File.WriteAllText(file + ".bad", "<Autodiscover><Response>");
            using (new OutlookStandIn())
            using (new RegistryScope(Registry.CurrentUser, @"Software\Microsoft\Office"))
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AutoDiscoverKey))
                {
                    key.SetValue("contoso.com", file);
                    key.SetValue("fabrikam.com", file + ".missing");
                    key.SetValue("tailspin.com", file + ".bad");
                }
                Ui.OnMainWindow(form =>
                {
                    form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                    form.tabsAdvanced.SelectedTab = form.pageAdvancedOverrides;
                    // The first click enables the local XML options, and the scan fills the domain
                    // list from the AutoDiscover key.
                    form.btnPreferLocalXML.PerformClick();
                    form.btnScanForLocalXML.PerformClick();
                    Assert.Equal(new[] { "contoso.com", "tailspin.com" }, form.cboLocalXmlDomains.Items.Cast<KeyValuePair<string, string>>().Select(d => d.Key));
                    Assert.True(form.grpLocalXML.Enabled);

                    form.btnLoadLocalXML.PerformClick();
                    Assert.Equal(Xml, form.txtXML.Text);
                    Assert.IsType<NodeWrapper>(form.gridXML.SelectedObject);
                    Assert.Same(form.pageXML, form.tabsMain.SelectedTab);

                    form.tabsMain.SelectedTab = form.pageMainAdvancedOptions;
                    // Index 1 is tailspin.com, whose file holds unterminated XML.
                    form.cboLocalXmlDomains.SelectedIndex = 1;
                    form.btnLoadLocalXML.PerformClick();
                    Assert.Contains(Ui.Closed, text => text.StartsWith("Error loading local XML"));
                    Assert.Equal(Xml, form.txtXML.Text);
                });
            }
        }
    }
}
