using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace AutoDiscoverXMLTool
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// The query runs off the UI thread, so the window keeps pumping the Invoke calls of Log and
		/// GetAutodiscoverXML. With auto-resolve the candidates are tried in order until one
		/// succeeds; a redirect check's URL is queried, and a new address starts the query again.
		/// </summary>
		private async void btnGetXml_Click(object sender, EventArgs e)
		{
			var state = new ScrollState(null) { form = this };
			state.SaveScrollPosition();
			if (!ValidateGetXmlInput())
				return;
			getXmlStart = DateTime.Now;
			timerStatus.Start();
			tabsMain.Enabled = false;
			_lastResponse = null;
			if (!chkAutoResolveURL.Checked && txtAutoDiscoverHost.TextLength == 0)
				UseOffice365Host();
			var parser = new HeaderParser(null) { headers = new Dictionary<string, string>(), parent = state };
			parser.ParseCustomHeaders();
			var creds = new NetworkCredential(txtAuthenticateAs.Text, txtPassword.Text);
			string mailbox = txtMailboxID.Text, host = txtAutoDiscoverHost.Text, userAgent = txtUserAgent.Text;
			bool mapiHttp = chkMapiHttp.Checked, autoResolve = chkAutoResolveURL.Checked, success = false;
			await Task.Run(() =>
			{
				try
				{
					if (!autoResolve)
						success = GetAutodiscoverXML(mailbox, host, creds, mapiHttp, userAgent, parser.headers);
					for (bool restart = autoResolve; restart && !success;)
					{
						restart = false;
						foreach (AutoDiscoverHost candidate in ResolveAutoDiscoverURLs())
						{
							try
							{
								Log("Trying " + candidate.HostTypeDescription + ": " + candidate.URL);
								string url = candidate.HostType == "REDIRECT" ? GetAutoDiscoverRedirect(candidate.URL) : candidate.URL;
								if (string.IsNullOrEmpty(url))
									continue;
								if (url.StartsWith("NEWADDR="))
								{
									mailbox = url.Substring("NEWADDR=".Length);
									Log("Restarting the query for " + mailbox);
									Invoke(new MethodInvoker(() => txtMailboxID.Text = mailbox));
									restart = true;
									break;
								}
								if (success = GetAutodiscoverXML(mailbox, url, creds, mapiHttp, userAgent, parser.headers))
									break;
							}
							catch (Exception ex)
							{
								(ex as WebException)?.Response?.Close();
								Log("Error when trying " + candidate.URL + ":\r\n" + ex.Message);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Invoke(new MethodInvoker(new ErrorLogger(null) { error = ex, parent = state }.AppendErrorToLog));
				}
			});
			CompleteGetXml();
			if (success)
				state.RestoreScrollPosition();
			if (_lastResponse?.StatusCode == HttpStatusCode.Unauthorized)
				CachedDelegates.Instance.ShowUnauthorizedMessage();
		}

		/// <summary>
		/// Every override's arrow button opens or closes its description: the override's outer
		/// panel goes between its MinimumSize and MaximumSize heights.
		/// </summary>
		private void btnPreferLocalXML_Click(object sender, EventArgs e)
		{
			Control outer = ((Control)sender).Parent.Parent;
			outer.Height = outer.Height > outer.MinimumSize.Height ? outer.MinimumSize.Height : outer.MaximumSize.Height;
		}

		private void Label33_Click(object sender, EventArgs e)
		{
			using (var eula = new frmEULA())
				eula.ShowDialog(this);
		}

		private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenLink(LinkLabel1.Text);
		}

		private void lnkEllerixWWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenLink("http://" + lnkEllerixWWW.Text);
		}

		/// <summary>
		/// Where no browser takes the address, the message names it instead.
		/// </summary>
		private static void OpenLink(string address)
		{
			try
			{
				Process.Start(address);
			}
			catch (Win32Exception ex)
			{
				Interaction.MsgBox("Unable to open " + address + "\r\n" + ex.Message, MsgBoxStyle.Exclamation, "Open Link");
			}
		}

		private void txtMailboxID_Enter(object sender, EventArgs e)
		{
			lblMailboxIDHint.Visible = true;
		}

		private void txtMailboxID_Leave(object sender, EventArgs e)
		{
			lblMailboxIDHint.Visible = false;
		}

		/// <summary>
		/// An X500 ID can't be auto-resolved, so the notice shows while one is given with
		/// auto-resolve on.
		/// </summary>
		private void txtMailboxID_LostFocus(object sender, EventArgs e)
		{
			lblX500RequiresHostname.Visible = chkAutoResolveURL.Checked && txtMailboxID.Text.StartsWith("/o=", StringComparison.OrdinalIgnoreCase);
		}

		private void txtAuthenticateAs_Enter(object sender, EventArgs e)
		{
			lblUsernameHint.Visible = true;
		}

		private void txtAuthenticateAs_GotFocus(object sender, EventArgs e)
		{
			lblMailboxIDHint.Visible = false;
		}

		private void chkAutoResolveURL_CheckedChanged(object sender, EventArgs e)
		{
			grpAutoDiscoverHost.Enabled = !chkAutoResolveURL.Checked;
			txtMailboxID_LostFocus(sender, e);
		}

		private void chkMapiHttp_CheckedChanged(object sender, EventArgs e)
		{
			lblOutlookSupportsMapiHTTP.Visible = chkMapiHttp.Checked;
		}

		/// <summary>
		/// The designer's own Checked = true comes before the form has a handle, and Load sets the
		/// local user agent then.
		/// </summary>
		private void chkSendLocalOutlookVersion_CheckedChanged(object sender, EventArgs e)
		{
			grpUseSpecificOutlookVersion.Enabled = !chkSendLocalOutlookVersion.Checked;
			if (chkSendLocalOutlookVersion.Checked && IsHandleCreated)
				btnResetUserAgent_Click(sender, e);
		}

		private void chkUseCustomUserAgent_CheckedChanged(object sender, EventArgs e)
		{
			txtUserAgent.Enabled = !chkUseCustomUserAgent.Checked;
			if (chkUseCustomUserAgent.Checked)
				txtMSOVersion_TextChanged(sender, e);
		}

		/// <summary>
		/// Lists the chosen release's builds, newest first. Outlook 2007 has no list, so its build
		/// is typed.
		/// </summary>
		private void cboOutlookVersion_SelectedIndexChanged(object sender, EventArgs e)
		{
			HashSet<VersionEx> builds = cboOutlookVersion.Text switch
			{
				"Outlook 2010" => OL2010Versions,
				"Outlook 2013" => OL2013Versions,
				"Outlook 2016" => OL2016Versions,
				_ => _ol2007Versions,
			};
			cboOfficeFileVersion.DisplayMember = "DisplayName";
			cboOfficeFileVersion.ValueMember = "ver";
			cboOfficeFileVersion.DataSource = builds.OrderByDescending(v => v.ver).ToList();
			cboOfficeFileVersion.Enabled = true;
			txtMSOVersion.Enabled = true;
		}

		/// <summary>
		/// Both header lists call this, so the same row is selected in each.
		/// </summary>
		private void listHeaderNames_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = ((ListBox)sender).SelectedIndex;
			listHeaderNames.SelectedIndex = index;
			listHeaderValues.SelectedIndex = index;
			Label8.Text = index < 0 ? " " : listHeaderValues.Items[index].ToString();
		}

		private void btnCopyHeaders_Click(object sender, EventArgs e)
		{
			if (listHeaderNames.Items.Count != 0)
				Clipboard.SetText(string.Join("\r\n", listHeaderNames.Items.Cast<object>().Select((name, i) => name + ": " + listHeaderValues.Items[i])));
		}

		/// <summary>
		/// OUTLOOK.EXE as App Paths registers it. Exists is false when Outlook is not installed.
		/// </summary>
		private FileInfo GetOutlook()
		{
			if (_outlook is null)
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE"))
					_outlook = new FileInfo(key?.GetValue("") as string ?? "OUTLOOK.EXE");
			}
			return _outlook;
		}

		private Version GetOutlookVersion()
		{
			if (_outlookVersion is null)
			{
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(GetOutlook().FullName);
				_outlookVersion = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
			}
			return _outlookVersion;
		}

		/// <summary>
		/// MSO.DLL beside OUTLOOK.EXE, else Office's shared copy for that Outlook version.
		/// </summary>
		private FileVersionInfo GetMSODLLVersion()
		{
			string mso = Path.Combine(GetOutlook().DirectoryName, "MSO.DLL");
			if (!File.Exists(mso))
				mso = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "Microsoft Shared", "OFFICE" + GetOutlookVersion().Major, "MSO.DLL");
			return FileVersionInfo.GetVersionInfo(mso);
		}

		/// <summary>
		/// Reads the machine type from the PE header of OUTLOOK.EXE.
		/// </summary>
		private bool IsOutlook64bit()
		{
			using (var reader = new BinaryReader(GetOutlook().OpenRead()))
			{
				reader.BaseStream.Position = 0x3C;
				reader.BaseStream.Position = reader.ReadInt32() + 4;
				return reader.ReadUInt16() == 0x8664;
			}
		}

		/// <summary>
		/// Whether a build supports mapiHTTP (null: the local Outlook's): every 16.x build, Outlook
		/// 2013 from 15.0.4569.1506 (SP1) and Outlook 2010 from 14.0.7147.5001 (April 2015 update).
		/// </summary>
		private bool OutlookSupportsMapiHttp(Version version)
		{
			if (version is null)
				return _OutlookSupportsMapiHttp ??= OutlookSupportsMapiHttp(GetOutlookVersion());
			switch (version.Major)
			{
				case 14:
					return version >= new Version(14, 0, 7147, 5001);
				case 15:
					return version >= new Version(15, 0, 4569, 1506);
				default:
					return version.Major >= 16;
			}
		}
	}
}
