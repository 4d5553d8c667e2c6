/*
 * Builds the list of AutoDiscover endpoints to query for a mailbox and prepares the form that
 * drives that work. A static constructor finds or loads the Heijden DNS assembly, and the instance
 * constructor routes assembly resolution to it. On load, the form reads the installed mail
 * client's version to build a user-agent string, then copies registry overrides into the exclusion
 * checkboxes. ResolveAutoDiscoverURLs reads those same checkboxes to choose which candidate
 * sources to add, in a fixed order. Every step reports through Log, which marshals to the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Web.Caching;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutoDiscoverXMLTool.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace AutoDiscoverXMLTool
{
	public partial class frmMain : Form
	{
		static frmMain()
		{
			// Five empty version sets are created here; nothing in this file fills them.
			_ol2007Versions = new HashSet<VersionEx>();
			_ol2010Versions = new HashSet<VersionEx>();
			_ol2013Versions = new HashSet<VersionEx>();
			_ol2016Versions = new HashSet<VersionEx>();
			_ol2003Versions = new HashSet<VersionEx>();
			// The match lowercases each assembly's full name, so any loaded assembly whose name
			// contains "heijden" in any case is reused rather than loaded a second time.
			if (AppDomain.CurrentDomain.GetAssemblies().Any(asm => asm.FullName.ToLower().Contains("heijden")))
			{
				_dnsModule = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(asm => asm.FullName.ToLower().Contains("heijden"));
			}
			else
			{
				// Otherwise the DNS library is loaded from the raw bytes of an embedded resource,
				// so the program runs without that DLL on disk.
				_dnsModule = AppDomain.CurrentDomain.Load(My.Resources.Resources.Heijden_Dns);
			}
		}

		public frmMain()
		{
			Load += frmMain_Load;
			xmlScrollPos = 0.0;
			// Keys are compared with OrdinalIgnoreCase, so two keys differing only in letter case
			// share one entry.
			_tokenCache = new Dictionary<string, (string, string, DateTime)>(StringComparer.OrdinalIgnoreCase);
			waitCount = 1;
			_timerAutoRequeryCount = 0;
			InitializeComponent();
			// The static constructor has already set _dnsModule, so this handler can hand it back
			// whenever the runtime fails to find an assembly whose requested name starts with
			// "heijden". That is how references to Heijden.DNS types resolve to the loaded copy.
			// For any other name it returns null and leaves the failure to the runtime.
			AppDomain.CurrentDomain.AssemblyResolve += (object s, ResolveEventArgs a) => a.Name.ToLower().StartsWith("heijden") ? _dnsModule : null;
		}

		private List<IPAddress> GetDNSipAddresses()
		{
			List<IPAddress> list = new List<IPAddress>();
			// Only interfaces that are up are checked. The loop stops at the first one that has
			// both a gateway and at least one DNS server, so DNS servers on any later interface
			// are ignored.
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up))
			{
				IPInterfaceProperties properties = networkInterface.GetIPProperties();
				if (properties.GatewayAddresses.Count != 0 && properties.DnsAddresses.Count != 0)
				{
					// Each address is rebuilt from its bytes to get a separate IPAddress instance
					// for the resolver.
					list.AddRange(properties.DnsAddresses.Select(ip => new IPAddress(ip.GetAddressBytes())));
					return list;
				}
			}
			// Reaching here means no qualifying interface was found, so the list is empty.
			return list;
		}

		private List<AutoDiscoverHost> ResolveAutoDiscoverURLs()
		{
			List<AutoDiscoverHost> list = new List<AutoDiscoverHost>();
			Log("Getting a list of AutoDiscover urls to use...");
			Log("Getting currently configured DNS servers from host...");
			List<IPAddress> dnsServers = GetDNSipAddresses();
			foreach (IPAddress dnsServer in dnsServers)
			{
				Log("    DNS IP: " + dnsServer.ToString());
			}
			if (dnsServers.Count == 0)
			{
				// Both DNS queries below need at least one server, so an empty list stops the
				// method with an exception instead of returning.
				throw new Exception("Unable to determine DNS server addresses from the local host.  Check the network adapters and that network connectivity exists.");
			}
			// InStr returns a 1-based position, or 0 when there is no '@'. Without one there is no
			// mail domain to work from, so an empty list is returned.
			if (Strings.InStr(txtMailboxID.Text, "@", CompareMethod.Binary) <= 0)
			{
				Log("Unable to use AutoResolver for the URL selection because the provided mailbox ID is not an email address.  Please provide an explicit AutoDiscover URL or host in the advanced options.");
				return list;
			}
			Log("Attempting to determine the AutoDiscover endpoint to use.");
			string mailDomain = txtMailboxID.Text.Split(new char[1] { '@' })[1].Trim();
			if (!chkExcludeExplicitO365Endpoint.Checked)
			{
				Log("Checking to see of mailbox ID is Office 365");
				// IndexOf must be greater than 0, so the match counts only when "onmicrosoft.com"
				// appears after the start of the domain, as in "tenant.onmicrosoft.com".
				if (mailDomain.IndexOf("onmicrosoft.com") > 0)
				{
					Log("Mailbox SMTP ends with 'onmicrosoft.com'.  Using host 'autodiscover-s.outlook.com' for query.");
					list.Add(new AutoDiscoverHost("https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml", "O365", "Explicit Office 365 Endpoint"));
					return list;
				}
				Log("Checking MX record for '" + mailDomain + "' to determine if it is Office 365.");
				// Each DNS server is queried on the standard DNS port 53.
				Heijden.DNS.Resolver resolver = new Heijden.DNS.Resolver(dnsServers.Select(ip => new IPEndPoint(ip, 53)).ToArray());
				Heijden.DNS.Response response = resolver.Query(mailDomain, Heijden.DNS.QType.MX);
				Log("MX query returned " + response.Answers.Count + " records");
				if (response != null && response.Answers.Count != 0)
				{
					foreach (Heijden.DNS.AnswerRR answer in response.Answers)
					{
						// Each answer's record is cast to RecordMX, so the loop assumes the
						// response holds only MX records.
						Heijden.DNS.RecordMX recordMX = (Heijden.DNS.RecordMX)answer.RECORD;
						Log("    " + recordMX.EXCHANGE);
						// The two checks differ: "outlook.com" must appear after position 0, while
						// "onmicrosoft.com" may appear anywhere. Either match returns only the
						// hosted endpoint and skips every later source.
						if (recordMX.EXCHANGE.IndexOf("outlook.com", StringComparison.OrdinalIgnoreCase) > 0)
						{
							Log("MX result appears to be an Office 365 endpoint.  Using host 'autodiscover-s.outlook.com' for query.");
							list.Add(new AutoDiscoverHost("https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml", "O365", "Explicit Office 365 Endpoint"));
							return list;
						}
						if (recordMX.EXCHANGE.IndexOf("onmicrosoft.com", StringComparison.OrdinalIgnoreCase) >= 0)
						{
							Log("MX result appears to be an Office 365 endpoint.  Using host 'autodiscover-s.outlook.com' for query.");
							list.Add(new AutoDiscoverHost("https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml", "O365", "Explicit Office 365 Endpoint"));
							return list;
						}
					}
				}
				Log("Mail domain does not appear to be Office 365.");
			}
			else
			{
				Log("Skipping Office 365 checks due to registry option: ExcludeExplicitO365Endpoint");
			}
			if (!chkExcludeScpLookup.Checked)
			{
				Log("Checking local domain SCP records, if host is domain joined.");
				List<string> scpUrls = null;
				try
				{
					// The first lookup passes an empty string as the second argument. It is
					// retried with the mail domain only when the result is null; an empty list is
					// not retried.
					scpUrls = ScpLookup.SCP.GetScpUrls(mailDomain, string.Empty, Log);
					if (scpUrls == null)
					{
						Log("Re-checking local domain SCP records using mail domain as endpoint.");
						scpUrls = ScpLookup.SCP.GetScpUrls(mailDomain, mailDomain, Log);
					}
				}
				catch (Exception ex)
				{
					// A failed SCP lookup is appended to UnhandledExceptions.txt in the
					// application folder instead of being logged in the form. Resolution then
					// continues without SCP entries.
					File.AppendAllText(MyProject.Application.Info.DirectoryPath + "\\UnhandledExceptions.txt", DateAndTime.Now.ToString("s") + ":: " + Process.GetCurrentProcess().ProcessName + " - Current Method: frmMain.ResolveAutoDiscoverURLs\r\n\t" + ex.Message + "\r\n\r\n\r\n");
				}
				if (scpUrls != null && scpUrls.Count != 0)
				{
					// Only the first SCP URL returned is used.
					list.Add(new AutoDiscoverHost(scpUrls[0], "SCP", "Service Connection Point (SCP)"));
				}
				else
				{
					Log("No SCP information found.");
				}
			}
			else
			{
				Log("Skipping SCP lookup due to registry option: ExcludeSCPLookup");
			}
			if (chkExcludeCachedXmlFiles.Checked)
			{
				Log("Skipping discover of locally cached AutoDiscover.xml files.");
			}
			else
			{
				Log("Search for locally cached AutoDiscover.xml files.");
				string outlookFolder = Path.Combine(Interaction.Environ("localappdata"), "Microsoft\\Outlook");
				if (Directory.Exists(outlookFolder))
				{
					// GetFiles narrows candidates by the "* - autodiscover.xml" pattern. The regex
					// then keeps only names with 32 hex characters before " - AutoDiscover.xml",
					// in any case.
					string[] cachedFiles = Directory.GetFiles(outlookFolder, "* - autodiscover.xml").Where(f => Regex.IsMatch(f, "[a-f0-9]{32} - AutoDiscover.xml", RegexOptions.IgnoreCase)).ToArray();
					Log("    Found " + cachedFiles.Count() + " files");
					foreach (string cachedFile in cachedFiles)
					{
						try
						{
							string input = File.ReadAllText(cachedFile);
							// A cached file counts only if its AutoDiscoverSMTPAddress ends in "@"
							// plus the mail domain, so cached files for other domains are skipped.
							if (!string.IsNullOrEmpty(input) && Regex.IsMatch(input, "<AutoDiscoverSMTPAddress>[^<]+@" + mailDomain + "<", RegexOptions.IgnoreCase))
							{
								Match match = Regex.Match(input, "<owaurl[^>]+>(?<url>[^<]+)", RegexOptions.IgnoreCase);
								if (match.Success)
								{
									Match hostMatch = Regex.Match(match.Groups["url"].Value, "(?:https?://|^)(?<host>[^/]+)", RegexOptions.IgnoreCase);
									if (hostMatch.Success)
									{
										string cachedUrl = "https://" + hostMatch.Groups["host"].Value + "/autodiscover/autodiscover.xml";
										// Contains relies on AutoDiscoverHost's equality, so
										// repeated hosts are suppressed only as far as that
										// comparison allows.
										if (!list.Contains(new AutoDiscoverHost(cachedUrl, "CACHED", "Cached URL")))
										{
											list.Add(new AutoDiscoverHost(cachedUrl, "CACHED", "Cached URL"));
											Log("        Added " + hostMatch.Groups["host"].Value + " as an AutoDiscover host from: " + Path.GetFileName(cachedFile));
										}
									}
								}
							}
						}
						catch (Exception)
						{
						}
					}
				}
				Log("End of cached files analysis");
			}
			if (chkExcludeHttpsRootDomain.Checked)
			{
				Log("Skipping AutoDiscover queries to " + mailDomain + " due to registry option: ExcludeHttpsRootDomain");
			}
			else
			{
				list.Add(new AutoDiscoverHost("https://" + mailDomain + "/autodiscover/autodiscover.xml", "ROOT", "Root Domain"));
			}
			if (chkExcludeHttpsAutoDiscoverDomain.Checked)
			{
				Log("Skipping AutoDiscover queries to autodiscover." + mailDomain + " due to registry option: ExcludeHttpsAutoDiscoverDomain");
			}
			else
			{
				list.Add(new AutoDiscoverHost("https://autodiscover." + mailDomain + "/autodiscover/autodiscover.xml", "AUTOD", "AutoDiscover Prefixed Domain"));
			}
			if (chkExcludeHttpRedirect.Checked)
			{
				Log("Skipping XML redirection tests due to registry option: ExcludeHttpRedirect");
			}
			else
			{
				Log("Adding http://" + mailDomain + "/autodiscover/autodiscover.xml to list of redirection test hosts");
				Log("Adding https://" + mailDomain + "/autodiscover/autodiscover.xml to list of redirection test hosts");
				// These four entries cover plain http and https for both the root and the
				// autodiscover-prefixed host. They are tagged REDIRECT, so the https URLs can
				// appear twice, once under ROOT or AUTOD and once here.
				list.Add(new AutoDiscoverHost("http://" + mailDomain + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("http://autodiscover." + mailDomain + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("https://" + mailDomain + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("https://autodiscover." + mailDomain + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
			}
			if (chkExcludeSrvRecord.Checked)
			{
				Log("Skipping SRV lookup due to registry option: ExcludeSrvRecord");
			}
			else
			{
				Heijden.DNS.Resolver resolver = new Heijden.DNS.Resolver(dnsServers.Select(ip => new IPEndPoint(ip, 53)).ToArray());
				Heijden.DNS.Response response = resolver.Query("_autodiscover._tcp." + mailDomain, Heijden.DNS.QType.SRV);
				Log("SRV query returned " + response.Answers.Count + " records");
				// Each answer's record is cast to RecordSRV, and each target becomes an https
				// AutoDiscover URL, in the order the resolver returned them.
				foreach (Heijden.DNS.RecordSRV srv in response.Answers.Select(answer => answer.RECORD))
				{
					Log("    " + srv.TARGET);
					list.Add(new AutoDiscoverHost("https://" + srv.TARGET + "/autodiscover/autodiscover.xml", "SRV", "SRV Record Lookup"));
				}
			}
			return list;
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// This raises the limit on concurrent connections per host for every HTTP request the
			// process makes.
			ServicePointManager.DefaultConnectionLimit = 20;
			try
			{
				if (GetOutlook().Exists)
				{
					// The label's Tag holds its caption prefix, and the MAPI/HTTP check result is
					// appended to it.
					lblOutlookSupportsMapiHTTP.Text = Conversions.ToString(Operators.ConcatenateObject(lblOutlookSupportsMapiHTTP.Tag, OutlookSupportsMapiHttp(null)));
					Version version = GetOutlookVersion();
					FileVersionInfo msoVersionInfo = GetMSODLLVersion();
					string outlookName = "";
					switch (version.Major)
					{
					case 12:
						outlookName = "Outlook 2007";
						break;
					case 14:
						outlookName = "Outlook 2010";
						break;
					case 15:
						outlookName = "Outlook 2013";
						break;
					case 16:
						outlookName = "Outlook 2016";
						break;
					default:
						// Major versions not listed above are labelled by whether they are at
						// least 12.
						outlookName = ((version.Major >= 12) ? "Outlook 2019? (Unreleased)" : "Outlook 2003 (or earlier)");
						break;
					}
					lblOutlookInstallInfo.Text = "Installed: " + outlookName + (IsOutlook64bit() ? " (64bit)" : " (32bit)") + "\r\nOutlook.exe: v" + version.ToString() + "\r\nMSO.dll: v" + msoVersionInfo.FileVersion;
					// The DLL version string is parsed again here. If it is not a valid version
					// string, the outer catch reports the client as not installed.
					Version msoVersion = new Version(GetMSODLLVersion().FileVersion);
					Version osVersion = new Version(MyProject.Computer.Info.OSVersion);
					if (msoVersion != null && msoVersion.Major != 0)
					{
						// Fills the user-agent template with the DLL's major.minor and the OS
						// major.minor. For example, DLL 16.0.4266.1001 on OS 10.0 gives "…/16.0
						// (Windows NT 10.0; … 16.0.4266; Pro)".
						txtUserAgent.Text = $"Microsoft Office/{msoVersion.Major}.{msoVersion.Minor} (Windows NT {osVersion.Major}.{osVersion.Minor}; Microsoft Outlook {msoVersion.Major}.{msoVersion.Minor}.{msoVersion.Build}; Pro)";
					}
					else
					{
						// The interpolated {0} holes are the literal number 0, so the version
						// fields read 0.0 and 0.0.0.
						txtUserAgent.Text = $"Microsoft Office/{0}.{0} (Windows NT {osVersion.Major}.{osVersion.Minor}; Microsoft Outlook {0}.{0}.{0}; Pro)";
					}
				}
				else
				{
					lblOutlookInstallInfo.Text = "Outlook does not appear to be installed on this host.";
					lblOutlookSupportsMapiHTTP.Text = "Cannot determine if Outlook is installed";
				}
			}
			catch (Exception)
			{
				lblOutlookInstallInfo.Text = "Outlook does not appear to be installed on this host.";
				lblOutlookSupportsMapiHTTP.Text = "Cannot determine if Outlook is installed";
			}
			try
			{
				// Overrides are loaded after the install labels. A failure here is only logged, so
				// the form still opens.
				LoadOverrides();
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
		}

		/// <summary>
		/// Copies registry values into the checkboxes that ResolveAutoDiscoverURLs reads. A value
		/// that is missing or fails boolean conversion leaves its checkbox unchanged.
		/// </summary>
		private void LoadOverrides()
		{
			try
			{
				if (GetOutlook().Exists)
				{
					using (RegistryKey exchangeKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Exchange", writable: false))
					{
						if (exchangeKey != null)
						{
							// The default of false is returned when the value is absent, so the
							// null check after this passes whenever the key exists.
							object mapiHttpDisabled = exchangeKey.GetValue("MapiHttpDisabled", false);
							if (mapiHttpDisabled != null)
							{
								chkMapiHttpDisabled.Checked = Conversions.ToBoolean(mapiHttpDisabled);
							}
						}
					}
					using (RegistryKey officeKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", writable: false))
					{
						if (officeKey != null)
						{
							Version version;
							try
							{
								// The Office subkey is chosen by the DLL's version. If parsing
								// that fails, the error is written to UnhandledExceptions.txt and
								// the executable's version is used instead.
								version = new Version(GetMSODLLVersion().FileVersion);
							}
							catch (Exception ex)
							{
								File.AppendAllText(MyProject.Application.Info.DirectoryPath + "\\UnhandledExceptions.txt", DateAndTime.Now.ToString("s") + ":: " + Process.GetCurrentProcess().ProcessName + " - Current Method: frmMain.LoadOverrides\r\n\t" + ex.Message + "\r\n\r\n\r\n");
								version = GetOutlookVersion();
							}
							if (version == null)
							{
								// Returning here also skips setting lblOverrides visibility at the
								// end of the method.
								return;
							}
							// Builds the path from major.minor. Version 16.0.x opens
							// "16.0\Outlook\AutoDiscover" under the Office key.
							using (RegistryKey autoDiscoverKey = officeKey.OpenSubKey(version.Major.ToString() + "." + version.Minor + "\\Outlook\\AutoDiscover"))
							{
								if (autoDiscoverKey != null)
								{
									object preferLocalXml = autoDiscoverKey.GetValue("preferLocalXML");
									if (preferLocalXml != null)
									{
										try
										{
											chkPreferLocalXML.Checked = Conversions.ToBoolean(preferLocalXml);
										}
										catch (Exception)
										{
										}
									}
									object excludeHttpRedirect = autoDiscoverKey.GetValue("ExcludeHttpRedirect");
									if (excludeHttpRedirect != null)
									{
										try
										{
											chkExcludeHttpRedirect.Checked = Conversions.ToBoolean(excludeHttpRedirect);
										}
										catch (Exception)
										{
										}
									}
									object excludeHttpsAutoDiscoverDomain = autoDiscoverKey.GetValue("ExcludeHttpsAutoDiscoverDomain");
									if (excludeHttpsAutoDiscoverDomain != null)
									{
										try
										{
											chkExcludeHttpsAutoDiscoverDomain.Checked = Conversions.ToBoolean(excludeHttpsAutoDiscoverDomain);
										}
										catch (Exception)
										{
										}
									}
									object excludeHttpsRootDomain = autoDiscoverKey.GetValue("ExcludeHttpsRootDomain");
									if (excludeHttpsRootDomain != null)
									{
										try
										{
											chkExcludeHttpsRootDomain.Checked = Conversions.ToBoolean(excludeHttpsRootDomain);
										}
										catch (Exception)
										{
										}
									}
									object excludeScpLookup = autoDiscoverKey.GetValue("ExcludeScpLookup");
									if (excludeScpLookup != null)
									{
										try
										{
											chkExcludeScpLookup.Checked = Conversions.ToBoolean(excludeScpLookup);
										}
										catch (Exception)
										{
										}
									}
									object excludeSrvRecord = autoDiscoverKey.GetValue("ExcludeSrvRecord");
									if (excludeSrvRecord != null)
									{
										try
										{
											chkExcludeSrvRecord.Checked = Conversions.ToBoolean(excludeSrvRecord);
										}
										catch (Exception)
										{
										}
									}
									object excludeLastKnownGoodUrl = autoDiscoverKey.GetValue("ExcludeLastKnownGoodURL");
									if (excludeLastKnownGoodUrl != null)
									{
										try
										{
											chkExcludeLastKnownGoodURL.Checked = Conversions.ToBoolean(excludeLastKnownGoodUrl);
										}
										catch (Exception)
										{
										}
									}
									object excludeExplicitO365Endpoint = autoDiscoverKey.GetValue("ExcludeExplicitO365Endpoint");
									if (excludeExplicitO365Endpoint != null)
									{
										try
										{
											chkExcludeExplicitO365Endpoint.Checked = Conversions.ToBoolean(excludeExplicitO365Endpoint);
										}
										catch (Exception)
										{
										}
									}
									object showCertErrors = autoDiscoverKey.GetValue("ShowCertErrors");
									if (showCertErrors != null)
									{
										try
										{
											chkShowCertErrors.Checked = Conversions.ToBoolean(showCertErrors);
										}
										catch (Exception)
										{
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any other failure shows its message in a dialog and replaces the whole log text
				// with the exception details.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, "Error loading Outlook AutoDiscover Overrides");
				txtLog.Text = ex.ToString();
			}
			// This runs whether or not loading succeeded, except after the early return above.
			lblOverrides.Visible = OverrideExists();
		}

		private void Log(string msg = "")
		{
			// Calls from other threads are re-posted to the UI thread with Invoke and return
			// immediately. Invoke blocks until the UI thread has written the line.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => Log(msg)));
				return;
			}
			if (txtLog.TextLength > 0)
			{
				// Moves the caret to the last character before appending, so new lines go at the
				// end.
				txtLog.SelectionStart = checked(txtLog.TextLength - 1);
			}
			string timestamp = DateTime.Now.ToString("s") + " :: ";
			// Each line gets a sortable timestamp. Line breaks inside the message are followed by
			// three tabs, so "a\r\nb" is written as "<time> :: a", then a line holding three tabs
			// and "b".
			txtLog.AppendText(timestamp + msg.Replace("\r\n", "\r\n" + new string('\t', 3)) + "\r\n");
		}
	}
}
