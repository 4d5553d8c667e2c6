/*
 * Backs the options and advanced parts of the main form. Four static sets pair version numbers
 * with release notes and fill themselves on first read. The version combo box and text box keep
 * one version string in step, check its format and build a user-agent string from it. Override
 * checkboxes write 1/0 flags under the current user's registry and then reload the overrides.
 * Local XML files listed in the per-version AutoDiscover key can be scanned, chosen and parsed
 * into the XML tab. Two timers drive a progress-bar wait message and a countdown that re-clicks
 * the fetch button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AutoDiscoverXMLTool.My;
using AutoDiscoverXMLTool.My.Resources;
using Microsoft.Win32;

namespace AutoDiscoverXMLTool
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Fills on first use and then returns the same set. The getter creates the set if the
		/// field is null and adds the entries only while it is empty. A set that a caller has
		/// cleared is filled again on the next read. A set that a caller has added to without the
		/// built-in entries is returned as it is.
		/// </summary>
		internal static HashSet<VersionEx> OL2010Versions
		{
			get
			{
				// Same as a null-coalescing assignment, so an existing set is kept and reused.
				_ol2010Versions = _ol2010Versions is null ? new HashSet<VersionEx>() : _ol2010Versions;

				// The count is the only sign that filling has already happened.
				if (_ol2010Versions.Count > 0)
					return _ol2010Versions;

				// A HashSet does not promise to enumerate in insertion order, so the newest-first
				// order of these calls carries no meaning for readers of the set.
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7153.5000"), "SP2: KB3054976 July 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7151.5000"), "SP2: KB3054881 June 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7149.5000"), "SP2: KB3015585 May 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7147.5001"), "SP2: KB2965295 April 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7143.5000"), "SP2: KB2956203 March 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7140.5001"), "SP2: KB2878264 January 2015"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7137.5000"), "SP2: KB2899529 November 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7134.5000"), "SP2: KB2889900 October 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7130.5000"), "SP2: KB2889833 September 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7127.5000"), "SP2: KB2883007 July 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7124.5000"), "SP2: KB2881055 June 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7119.5000"), "SP2: KB2878254 April 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7116.5000"), "SP2: KB2863918 February 2014"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7113.5000"), "SP2: KB2849973 December 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7109.5000"), "SP2: KB2825825 October 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7105.5000"), "SP2: KB2794707 September 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7015.1000"), "SP2, released July 2013 KB2687455"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7012.1000"), "Service Pack 2"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.7101.5000"), "SP1: KB2817371 June 11 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6136.5000"), "SP1: KB2791026 April 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6133.5000"), "SP1: KB2760764 February 2013"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6131.5000"), "SP1: KB2553391 December 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6129.5000"), "SP1: KB2687608 October 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6126.5003"), "SP1: KB2687623 November 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6126.5000"), "SP1: KB2687351 August 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6123.5000"), "SP1: KB2598374 June 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6120.5000"), "SP1: KB2598318 April 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6117.5000"), "SP1: KB2597137 February 2012"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6114.5000"), "SP1: KB2597061 December 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6112.5000"), "SP1: KB2596485October 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6109.5004"), "SP1: KB2584053August 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6106.5000"), "SP1: KB2544027July 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.6029.1000"), "SP1 released June 2011KB2460049"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.5138.5000"), "RTM: KB2516474April 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.5136.5000"), "RTM: KB2475877February 2011"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.5130.5000"), "RTM: KB2459115December 2010"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.5128.5000"), "RTM: KB2405793October 2010"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.5123.5000"), "RTM: KB2281463August 2010"));
				_ol2010Versions.Add(new VersionEx(new Version("14.0.4760.1000"), "Released to Manufacturing April 16 2010"));

				return _ol2010Versions;
			}
		}

		/// <summary>
		/// Follows the same lazy create-then-fill pattern as OL2010Versions, with its own backing
		/// field.
		/// </summary>
		internal static HashSet<VersionEx> OL2013Versions
		{
			get
			{
				_ol2013Versions = _ol2013Versions is null ? new HashSet<VersionEx>() : _ol2013Versions;

				if (_ol2013Versions.Count > 0)
					return _ol2013Versions;

				_ol2013Versions.Add(new VersionEx(new Version("15.0.4737.1000"), "SP1: Updated by KB3054940 in July 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4727.1000"), "SP1: Updated by KB3054855, released in June 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4719.1001"), "SP1: KB3039799 May 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4711.1000"), "SP1: Updated by KB2965270 April 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4701.1000"), "SP1: Updated by KB2956170 March 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4693.1000"), "SP1: Updated by KB2956087 February 2015"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4675.1003"), "SP1: Updated by KB2910923 December 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4667.1000"), "SP1: Updated by KB2899544 November 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4659.1000"), "SP1: Updated by KB2889951 October 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4649.1000"), "SP1: Updated by KB2889873 September 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4641.1001"), "SP1: Updated by KB2889859 August 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4631.1000"), "SP1: Updated by KB2882991 July 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4623.1000"), "SP1: KB2881040 June 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4615.1000"), "SP1: Updated by KB2880961 May 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4605.1000"), "SP1: Updated by KB2878323 April 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4569.1503"), "SP1: KB2863911 March 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4569.1506"), "SP1 update, released in February 2014. More information: KB2817430"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4551.1511"), "RTM: KB2850061 January 2014"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4551.1004"), "RTM: KB2825677 October 2013"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4535.1000"), "RTM: KB2817503 August 2013"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4517.1001"), "RTM: KB2768340 June 2013"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4481.1508"), "RTM: KB2768352 April 2013"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4481.1000"), "RTM: KB2752039 February 2013"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4420.1000"), "RTM"));
				_ol2013Versions.Add(new VersionEx(new Version("15.0.4128.1014"), "Public Beta"));

				return _ol2013Versions;
			}
		}

		/// <summary>
		/// Follows the same lazy pattern with a short list. Each entry's text is stored as written.
		/// </summary>
		internal static HashSet<VersionEx> OL2016Versions
		{
			get
			{
				_ol2016Versions = _ol2016Versions is null ? new HashSet<VersionEx>() : _ol2016Versions;

				if (_ol2016Versions.Count > 0)
					return _ol2016Versions;

				_ol2016Versions.Add(new VersionEx(new Version("16.0.6228.1038"), "RTM: November 15 2015 - first Insider Build."));
				_ol2016Versions.Add(new VersionEx(new Version("16.0.4229.1024"), "RTM. Released September 22 2015"));
				_ol2016Versions.Add(new VersionEx(new Version("16.0.4266.1003"), "Volume license version is "));
				_ol2016Versions.Add(new VersionEx(new Version("16.0.4229.1009"), "Public Preview (July 28 2015)"));

				return _ol2016Versions;
			}
		}

		/// <summary>
		/// Follows the same lazy pattern as the other version sets.
		/// </summary>
		internal static HashSet<VersionEx> OL2003Versions
		{
			get
			{
				_ol2003Versions = _ol2003Versions is null ? new HashSet<VersionEx>() : _ol2003Versions;

				if (_ol2003Versions.Count > 0)
					return _ol2003Versions;

				_ol2003Versions.Add(new VersionEx(new Version("11.0.8326.0"), "SP3: December 2010 KB2449798"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8325.0"), "SP3: KB980373July 2010"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8323.0"), "SP3: KB980998February 2010"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8313.0"), "SP3: KB975123September 2009"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8312.0"), "SP3: KB971366June 2009"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8309.0"), "SP3: KB968689April 2009"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8241.0"), "SP3: KB959628December 2008"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8234.0"), "SP3: KB957142October 2008"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8233.0"), "SP3: KB956310August 2008"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8217.8202"), "SP3: Update released July 8, 2008 KB 953432"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8206.8202"), "Outlook 2003 SP3"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.8173.0"), "SP2: KB923618SP3- September 2007"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.7969.0"), "SP2: KB887616SP2 - September 2005"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.6568.0"), "Service pack 2"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.6359.6360"), "Outlook 2003 SP1, released August 2003. The Internet header reports 'X-Mailer: Microsoft Office Outlook, Build 11.0.6353'"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.6353.0"), "KB842532 SP1 - July 2004"));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.5608.5606"), "Initial release Oct. 2003. RTM build."));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.5608.5703"), "Outlook 2003 with critical update released on 11.4.2003. See KB828041."));
				_ol2003Versions.Add(new VersionEx(new Version("11.0.5510.0"), "RTM"));

				return _ol2003Versions;
			}
		}

		/// <summary>
		/// Sets the flag that records whether the version list is open. DropDownClosed clears it.
		/// </summary>
		private void cboOfficeFileVersion_DropDown(object sender, EventArgs e)
		{
			_cboOfficeVersionListShowing = true;
		}

		private void cboOfficeFileVersion_DropDownClosed(object sender, EventArgs e)
		{
			// Clearing the flag and moving focus to the text box lets its Validating handler run
			// when the user leaves it next.
			_cboOfficeVersionListShowing = false;
			txtMSOVersion.Focus();
		}

		private void cboOfficeFileVersion_Enter(object sender, EventArgs e)
		{
		}

		private void cboOfficeFileVersion_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A selection index of -1 happens when the list is cleared or rebound, and
			// SelectedValue has nothing to show then.
			if (cboOfficeFileVersion.SelectedIndex < 0)
				return;

			// Setting Text raises txtMSOVersion_TextChanged, so the user-agent string is rebuilt
			// from this value, for example 16.0.4229.1024.
			txtMSOVersion.Text = cboOfficeFileVersion.SelectedValue.ToString();
			// SelectedValue must hold a Version here. Any other type makes this cast throw.
			var version = (Version)cboOfficeFileVersion.SelectedValue;
			// The label is shown only when OutlookSupportsMapiHttp returns true for the chosen
			// version.
			lblMapiHttpSupported.Visible = OutlookSupportsMapiHttp(version);

			txtMSOVersion.Focus();
		}

		private void txtMSOVersion_Validating(object sender, CancelEventArgs e)
		{
			// Clearing first removes an error from a previous pass once the text becomes valid.
			EP.Clear();
			if (string.IsNullOrEmpty(txtMSOVersion.Text))
			{
				// The error is attached to the combo box, not to the text box being checked.
				// e.Cancel is never set, so focus can still leave.
				EP.SetError(cboOfficeFileVersion, "A value must be supplied.");
			}
			else if (!Regex.IsMatch(txtMSOVersion.Text, @"^[0-9]+\.[0-9]+\.[0-9]+(?:\.[0-9]+)?$"))
			{
				// Anchored at both ends. 16.0.4229 and 16.0.4229.1024 pass, while 16.0 and
				// 16.0.4229.1024.7 fail.
				EP.SetError(cboOfficeFileVersion, @"Must be a verion string of 3 or 4 elements:  1.2.3 or 1.2.3.4");
			}
		}

		private void txtMSOVersion_TextChanged(object sender, EventArgs e)
		{
			// Unlike the Validating pattern this one has no end anchor, so only a leading version
			// prefix is needed. For 16.0.4229abc the prefix 16.0.4229 is used.
			if (Regex.IsMatch(txtMSOVersion.Text, @"^[0-9]+\.[0-9]+\.[0-9]+(?:\.[0-9]+)?"))
			{
				// Only the matched prefix is parsed, so trailing text never reaches the Version
				// constructor.
				var ver = new Version(Regex.Match(txtMSOVersion.Text, @"^[0-9]+\.[0-9]+\.[0-9]+(?:\.[0-9]+)?").Value);
				// The OS version string is parsed so that its major and minor parts can go into
				// the NT token.
				var osVer = new Version(My.MyProject.Computer.Info.OSVersion);
				if (ver is not null && ver.Major > 0)
				{

					// Placeholders {0}-{2} take major, minor and build, and {3}-{4} take the OS
					// major and minor. The revision is dropped. For example, 16.0.4229.1024 on OS
					// 10.0.x gives 16.0, NT 10.0 and 16.0.4229.
					txtUserAgent.Text = string.Format("Microsoft Office/{0}.{1} (Windows NT {3}.{4}; Microsoft Outlook {0}.{1}.{2}; Pro)", ver.Major, ver.Minor, ver.Build, osVer.Major, osVer.Minor);
				}
				else
				{
					// A major part of 0, as in 0.5.1, puts zeros in all three version slots and
					// keeps only the OS numbers.
					txtUserAgent.Text = string.Format("Microsoft Office/{0}.{1} (Windows NT {3}.{4}; Microsoft Outlook {0}.{1}.{2}; Pro)", 0, 0, 0, osVer.Major, osVer.Minor);
				}
			}
		}

		private void btnReloadOverrides_Click(object sender, EventArgs e)
		{
			LoadOverrides();
		}

		private void chkPreferLocalXML_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by the override checkboxes. The Tag picks the registry branch and the
			// checkbox Text becomes the value name.
			if (sender is CheckBox)
			{
				var chk = (CheckBox)sender;
				try
				{
					if ((chk.Tag is string))
					{
						// CompareString with false compares by binary value, so the Tag must be
						// exactly "ad" or "ex" in lower case.
						if (Operators.CompareString(chk.Tag.ToString(), "ad", false) == 0)
						{
							// The file major and minor parts returned here choose the version
							// subkey. The same call is used by the scan.
							var fi = GetMSODLLVersion();
							using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", true))
							{
								if (rk is not null)
								{
									// The key is per-version, e.g.
									// Office\16.0\Outlook\AutoDiscover for file version 16.0.x. A
									// missing subkey is created.
									using (RegistryKey rkoutlook = rk.CreateSubKey(fi.FileMajorPart + "." + fi.FileMinorPart + @"\Outlook\AutoDiscover"))
									{
										// An int value is written as a REG_DWORD, 1 when checked
										// and 0 when cleared.
										rkoutlook.SetValue(chk.Text, chk.Checked ? 1 : 0);
									}
								}
							}
						}
						else if (Operators.CompareString(chk.Tag.ToString(), "ex", false) == 0)
						{
							// Unlike the "ad" branch, nothing is created here. If this key is
							// missing, OpenSubKey returns null and nothing is written.
							using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Exchange", true))
							{
								if (rk is not null)
									rk.SetValue(chk.Text, chk.Checked ? 1 : 0);
							}
						}
					}
				}
				catch (Exception ex)
				{
				}
			}

			// Runs for every sender and even when a registry write threw, so the shown overrides
			// are reloaded from what was actually stored.
			LoadOverrides();
		}

		/// <summary>
		/// Looks exactly three levels deep: page, then Panel, then Panel, then CheckBox. Checkboxes
		/// at any other depth are not counted. It returns at the first checked box.
		/// </summary>
		private bool OverrideExists()
		{
			foreach (object c in pageAdvancedOverrides.Controls)
			{
				if (c is Panel)
				{
					foreach (object p in ((Panel)c).Controls)
					{
						if (p is Panel)
						{
							foreach (object child in ((Panel)p).Controls)
							{
								if (child is CheckBox)
								{
									if (((CheckBox)child).Checked)
										return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		private void btnScanForLocalXML_Click(object sender, EventArgs e)
		{
			// Uses the same version subkey as the "ad" override branch, so both work on one
			// AutoDiscover key.
			var ver = GetMSODLLVersion();
			// Keys are value names compared without case, so the list is sorted alphabetically.
			// Names differing only in case would collapse into one entry.
			var dict = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office"))
			{
				if (rk is not null)
				{
					using (RegistryKey rkoutlook = rk.OpenSubKey(ver.FileMajorPart + "." + ver.FileMinorPart + @"\Outlook\AutoDiscover", true))
					{
						// The null-conditional handles a missing subkey by leaving values null.
						// That skips the loop and gives an empty result.
						string[] values = rkoutlook?.GetValueNames();
						if (values is not null)
						{
							foreach (string s in values)
							{
								object v = rkoutlook.GetValue(s, null);
								// Only string values that name an existing file are listed. DWORD
								// flags such as the override values written above are skipped.
								if (v is string && File.Exists(Conversions.ToString(v)))
									dict[s] = Conversions.ToString(v);
							}
						}
					}
				}
			}
			if (dict.Count != 0)
				cboLocalXmlDomains.DataSource = new BindingSource(dict, null);
			// Binding a dictionary yields KeyValuePair items, so the value name is shown and the
			// file path is the selected value.
			cboLocalXmlDomains.ValueMember = "Value";
			cboLocalXmlDomains.DisplayMember = "Key";
			grpLocalXML.Enabled = dict.Count != 0;
			lblNoDomainsFound.Visible = !(dict.Count != 0);
		}

		private void btnLoadLocalXML_Click(object sender, EventArgs e)
		{

			if (cboLocalXmlDomains.SelectedIndex < 0)
				return;
			// The file is checked again because it may have been removed since the scan.
			if (File.Exists(Conversions.ToString(cboLocalXmlDomains.SelectedValue)))
			{
				string xml = File.ReadAllText(Conversions.ToString(cboLocalXmlDomains.SelectedValue));
				// The object initializer assigns XmlResolver before InnerXml, so the document is
				// parsed with no resolver. Malformed XML is reported, and txtXML and the grid keep
				// what they showed.
				try
				{
					// Nothing is shown or switched until parsing succeeds, so a failed load leaves
					// the current tab selected.
					var node = new NodeWrapper(new XmlDocument() { XmlResolver = null, InnerXml = xml });
					txtXML.Text = xml;
					this.gridXML.SelectedObject = node;
					tabsMain.SelectedTab = pageXML;
				}
				catch (XmlException ex)
				{
					Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, "Error loading local XML");
				}
			}
		}

		private void timerStatus_Tick(object sender, EventArgs e)
		{
			// waitCount is an object, so late-bound helpers compare and add it. The sequence
			// climbs by one each tick and resets to 1 after passing 20. Starting from 1 that gives
			// 2..21 and then 1 again.
			if (Operators.ConditionalCompareObjectGreater(waitCount, 20, false))
			{
				waitCount = 1;
			}
			else
			{
				waitCount = Operators.AddObject(waitCount, 1);
			}
			// The bar count equals waitCount, so the status line grows to 21 bars and then shrinks
			// back to one.
			statMain.Text = "Please wait, getting AutoDiscover info: " + new string('|', Conversions.ToInteger(waitCount));
		}

		private void tabsMain_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clicking the hint hides it. It stays hidden until other code shows it again.
		/// </summary>
		private void lblMailboxIDHint_Click(object sender, EventArgs e)
		{
			lblMailboxIDHint.Visible = false;
		}

		private void lblUsernameHint_Click(object sender, EventArgs e)
		{
			lblUsernameHint.Visible = false;
		}

		private void txtAuthenticateAs_Leave(object sender, EventArgs e)
		{
			lblUsernameHint.Visible = false;
		}

		private void chkAutoRequery_CheckedChanged(object sender, EventArgs e)
		{
			if (chkAutoRequery.Checked)
			{
				// The countdown is counted in ticks at four per unit of the input. A value of 15
				// gives 60 ticks. The progress bar starts full at the same number.
				_timerAutoRequeryCount = Convert.ToInt32(txtAutoRequery.Value * 4);
				progAutoQuery.Maximum = Convert.ToInt32(txtAutoRequery.Value * 4);
				progAutoQuery.Value = Convert.ToInt32(txtAutoRequery.Value * 4);

				timerAutoQuery.Start();
				// Locking the input keeps the reset value in timerAutoQuery_Tick equal to the
				// maximum set here while the timer runs.
				txtAutoRequery.Enabled = false;

				progAutoQuery.Show();
			}
			else
			{
				// Stopping leaves the counter at whatever it reached. The next check resets it
				// from the input.
				timerAutoQuery.Stop();
				progAutoQuery.Hide();
				txtAutoRequery.Enabled = true;
			}
		}

		private void timerAutoQuery_Tick(object sender, EventArgs e)
		{
			// A fetch fires only once the counter is already 0. A start of 60 gives 60
			// decrementing ticks and then a fetch on the 61st.
			if (_timerAutoRequeryCount <= 0)
			{
				// PerformClick runs the button's Click handler as a user click would, so the fetch
				// goes through the normal button path.
				btnGetXmlFromReturn.PerformClick();

				// Both the counter and the bar restart from the input value, which is locked while
				// the timer runs, so they stay in step.
				_timerAutoRequeryCount = Convert.ToInt32(txtAutoRequery.Value * 4);
				progAutoQuery.Value = Convert.ToInt32(txtAutoRequery.Value * 4);
			}
			else
			{
				_timerAutoRequeryCount -= 1;

				// Guards the bar against going below its minimum. Assigning a value outside a
				// ProgressBar's range throws.
				if (progAutoQuery.Value > 0)
				{
					progAutoQuery.Value -= 1;
				}
			}
		}

		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// If disposing the components throws, the finally block still lets the base form
			// release its own resources.
			try
			{
				if (disposing && components is not null)
				{
					components.Dispose();
				}
			}
			finally
			{
				// The base call runs on both paths, with disposing false as well, when only
				// unmanaged cleanup applies.
				base.Dispose(disposing);
			}
		}
	}
}
