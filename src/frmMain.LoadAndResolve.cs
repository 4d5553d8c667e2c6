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
		/// <summary>
		/// The DNS library is reused if it is already loaded in the AppDomain, and otherwise loaded
		/// from embedded resource bytes. The static constructor runs before any instance exists, so
		/// _dnsModule is set before the AssemblyResolve handler can ask for it.
		/// </summary>
		static frmMain()
		{
			_ol2007Versions = new HashSet<VersionEx>();
			_ol2010Versions = new HashSet<VersionEx>();
			_ol2013Versions = new HashSet<VersionEx>();
			_ol2016Versions = new HashSet<VersionEx>();
			_ol2003Versions = new HashSet<VersionEx>();
			if (AppDomain.CurrentDomain.GetAssemblies().Any(asm => asm.FullName.ToLower().Contains("heijden")))
			{
				_dnsModule = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(asm => asm.FullName.ToLower().Contains("heijden"));
			}
			else
			{
				_dnsModule = AppDomain.CurrentDomain.Load(My.Resources.Resources.Heijden_Dns);
			}
		}

		public frmMain()
		{
			Load += frmMain_Load;
			xmlScrollPos = 0.0;
			_tokenCache = new Dictionary<string, (string, string, DateTime)>(StringComparer.OrdinalIgnoreCase);
			waitCount = 1;
			_timerAutoRequeryCount = 0;
			InitializeComponent();
			AppDomain currentDomain = AppDomain.CurrentDomain;
			// Any assembly request whose name starts with "heijden", in any case, gets the
			// assembly the static constructor picked. Other requests get null and resolve as
			// usual. This must be hooked up before any method that uses Heijden.DNS types first
			// runs.
			currentDomain.AssemblyResolve += (object s, ResolveEventArgs a) => a.Name.ToLower().StartsWith("heijden") ? _dnsModule : null;
		}

		/// <summary>
		/// Only the first up interface that has both a gateway and DNS servers is used, in the
		/// order GetAllNetworkInterfaces gives them. If none qualifies, the list is empty.
		/// </summary>
		private List<IPAddress> GetDNSipAddresses()
		{
			List<IPAddress> list = new List<IPAddress>();
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			foreach (NetworkInterface networkInterface in allNetworkInterfaces.Where(n => n.OperationalStatus == OperationalStatus.Up))
			{
				IPInterfaceProperties iPProperties = networkInterface.GetIPProperties();
				if (iPProperties.GatewayAddresses.Count != 0 && iPProperties.DnsAddresses.Count != 0)
				{
					list.AddRange(iPProperties.DnsAddresses.Select(ip => new IPAddress(ip.GetAddressBytes())));
					return list;
				}
			}
			return list;
		}

		/// <summary>
		/// Candidates are returned in the order they are added. A cloud match returns a one-entry
		/// list at once and skips every later step. Otherwise the order is SCP, cached files, root
		/// domain, autodiscover-prefixed domain, redirect tests, then SRV targets. This throws when
		/// no DNS servers are found, and returns an empty list when the mailbox ID has no '@'.
		/// </summary>
		private List<AutoDiscoverHost> ResolveAutoDiscoverURLs()
		{
			List<AutoDiscoverHost> list = new List<AutoDiscoverHost>();
			Log("Getting a list of AutoDiscover urls to use...");
			Log("Getting currently configured DNS servers from host...");
			List<IPAddress> list2 = GetDNSipAddresses();
			foreach (IPAddress item in list2)
			{
				Log("    DNS IP: " + item.ToString());
			}
			if (list2.Count == 0)
			{
				throw new Exception("Unable to determine DNS server addresses from the local host.  Check the network adapters and that network connectivity exists.");
			}
			// InStr is 1-based and returns 0 when '@' is absent, so any result above 0 means an
			// '@' is present.
			if (!Operators.ConditionalCompareObjectGreater(Strings.InStr(txtMailboxID.Text, "@", CompareMethod.Binary), 0, false))
			{
				Log("Unable to use AutoResolver for the URL selection because the provided mailbox ID is not an email address.  Please provide an explicit AutoDiscover URL or host in the advanced options.");
				return list;
			}
			Log("Attempting to determine the AutoDiscover endpoint to use.");
			string text = txtMailboxID.Text.Split(new char[1] { '@' })[1].Trim();
			if (!chkExcludeExplicitO365Endpoint.Checked)
			{
				Log("Checking to see of mailbox ID is Office 365");
				if (text.IndexOf("onmicrosoft.com") > 0)
				{
					Log("Mailbox SMTP ends with 'onmicrosoft.com'.  Using host 'autodiscover-s.outlook.com' for query.");
					list.Add(new AutoDiscoverHost("https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml", "O365", "Explicit Office 365 Endpoint"));
					return list;
				}
				Log("Checking MX record for '" + text + "' to determine if it is Office 365.");
				Heijden.DNS.Resolver resolver = new Heijden.DNS.Resolver(list2.Select(ip => new IPEndPoint(ip, 53)).ToArray());
				Heijden.DNS.Response response = resolver.Query(text, Heijden.DNS.QType.MX);
				Log("MX query returned " + Conversions.ToString(response.Answers.Count) + " records");
				if (response != null && response.Answers.Count != 0)
				{
					foreach (Heijden.DNS.AnswerRR answer in response.Answers)
					{
						Heijden.DNS.RecordMX recordMX = (Heijden.DNS.RecordMX)answer.RECORD;
						Log("    " + recordMX.EXCHANGE);
						// The first matching MX record ends the whole method.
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
				List<string> list3 = null;
				try
				{
					// A null result triggers one retry with the mail domain, but an empty list
					// does not. An exception is appended to UnhandledExceptions.txt in the
					// application folder and handled the same as finding nothing.
					list3 = ScpLookup.SCP.GetScpUrls(text, string.Empty, Log);
					if (list3 == null)
					{
						Log("Re-checking local domain SCP records using mail domain as endpoint.");
						list3 = ScpLookup.SCP.GetScpUrls(text, text, Log);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					File.AppendAllText(MyProject.Application.Info.DirectoryPath + "\\UnhandledExceptions.txt", DateAndTime.Now.ToString("s") + ":: " + Process.GetCurrentProcess().ProcessName + " - Current Method: frmMain.ResolveAutoDiscoverURLs\r\n\t" + ex2.Message + "\r\n\r\n\r\n");
					ProjectData.ClearProjectError();
				}
				if (list3 != null && list3.Count != 0)
				{
					list.Add(new AutoDiscoverHost(list3[0], "SCP", "Service Connection Point (SCP)"));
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
				string text2 = Path.Combine(Interaction.Environ("localappdata"), "Microsoft\\Outlook");
				if (Directory.Exists(text2))
				{
					// The regex is not anchored, so it matches anywhere in the full path, but it
					// still needs 32 hex characters right before " - AutoDiscover.xml".
					string[] array = Directory.GetFiles(text2, "* - autodiscover.xml").Where(f => Regex.IsMatch(f, "[a-f0-9]{32} - AutoDiscover.xml", RegexOptions.IgnoreCase)).ToArray();
					Log("    Found " + Conversions.ToString(array.Count()) + " files");
					string[] array2 = array;
					foreach (string text3 in array2)
					{
						try
						{
							string input = File.ReadAllText(text3);
							// Only cache files whose AutoDiscoverSMTPAddress ends in "@" plus the
							// domain count. The domain is placed into the pattern as is, so each
							// '.' in it matches any character.
							if (!string.IsNullOrEmpty(input) && Regex.IsMatch(input, "<AutoDiscoverSMTPAddress>[^<]+@" + text + "<", RegexOptions.IgnoreCase))
							{
								Match match = Regex.Match(input, "<owaurl[^>]+>(?<url>[^<]+)", RegexOptions.IgnoreCase);
								if (match.Success)
								{
									Match match2 = Regex.Match(match.Groups["url"].Value, "(?:https?://|^)(?<host>[^/]+)", RegexOptions.IgnoreCase);
									if (match2.Success)
									{
										string text4 = "https://" + match2.Groups["host"].Value + "/autodiscover/autodiscover.xml";
										if (!list.Contains(new AutoDiscoverHost(text4, "CACHED", "Cached URL")))
										{
											list.Add(new AutoDiscoverHost(text4, "CACHED", "Cached URL"));
											Log("        Added " + match2.Groups["host"].Value + " as an AutoDiscover host from: " + Path.GetFileName(text3));
										}
									}
								}
							}
						}
						catch (Exception ex3)
						{
							ProjectData.SetProjectError(ex3);
							Exception ex4 = ex3;
							ProjectData.ClearProjectError();
						}
					}
				}
				Log("End of cached files analysis");
			}
			if (chkExcludeHttpsRootDomain.Checked)
			{
				Log("Skipping AutoDiscover queries to " + text + " due to registry option: ExcludeHttpsRootDomain");
			}
			else
			{
				// The https root URL can be added twice, once tagged ROOT here and once tagged
				// REDIRECT below, unless one of the options is set.
				list.Add(new AutoDiscoverHost("https://" + text + "/autodiscover/autodiscover.xml", "ROOT", "Root Domain"));
			}
			if (chkExcludeHttpsAutoDiscoverDomain.Checked)
			{
				Log("Skipping AutoDiscover queries to autodiscover." + text + " due to registry option: ExcludeHttpsAutoDiscoverDomain");
			}
			else
			{
				list.Add(new AutoDiscoverHost("https://autodiscover." + text + "/autodiscover/autodiscover.xml", "AUTOD", "AutoDiscover Prefixed Domain"));
			}
			if (chkExcludeHttpRedirect.Checked)
			{
				Log("Skipping XML redirection tests due to registry option: ExcludeHttpRedirect");
			}
			else
			{
				Log("Adding http://" + text + "/autodiscover/autodiscover.xml to list of redirection test hosts");
				Log("Adding https://" + text + "/autodiscover/autodiscover.xml to list of redirection test hosts");
				list.Add(new AutoDiscoverHost("http://" + text + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("http://autodiscover." + text + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("https://" + text + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
				list.Add(new AutoDiscoverHost("https://autodiscover." + text + "/autodiscover/autodiscover.xml", "REDIRECT", "XML Redirect"));
			}
			if (chkExcludeSrvRecord.Checked)
			{
				Log("Skipping SRV lookup due to registry option: ExcludeSrvRecord");
			}
			else
			{
				Heijden.DNS.Resolver resolver2 = new Heijden.DNS.Resolver(list2.Select(ip => new IPEndPoint(ip, 53)).ToArray());
				// The query name is "_autodiscover._tcp." plus the domain, such as
				// "_autodiscover._tcp.contoso.com". Targets are added in answer order, and SRV
				// priority and weight are not used.
				Heijden.DNS.Response response2 = resolver2.Query("_autodiscover._tcp." + text, Heijden.DNS.QType.SRV);
				Log("SRV query returned " + Conversions.ToString(response2.Answers.Count) + " records");
				foreach (Heijden.DNS.RecordSRV item2 in response2.Answers.Select(answer => answer.RECORD))
				{
					Log("    " + item2.TARGET);
					list.Add(new AutoDiscoverHost("https://" + item2.TARGET + "/autodiscover/autodiscover.xml", "SRV", "SRV Record Lookup"));
				}
			}
			return list;
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// This raises the per-host connection limit above the .NET Framework client default of
			// 2, so parallel requests to one host are not queued.
			ServicePointManager.DefaultConnectionLimit = 20;
			try
			{
				if (GetOutlook().Exists)
				{
					lblOutlookSupportsMapiHTTP.Text = Conversions.ToString(Operators.ConcatenateObject(lblOutlookSupportsMapiHTTP.Tag, (object)OutlookSupportsMapiHttp(null)));
					Version version = GetOutlookVersion();
					FileVersionInfo mSODLLVersion = GetMSODLLVersion();
					string text = "";
					switch (version.Major)
					{
					case 12:
						text = "Outlook 2007";
						break;
					case 14:
						text = "Outlook 2010";
						break;
					case 15:
						text = "Outlook 2013";
						break;
					case 16:
						text = "Outlook 2016";
						break;
					default:
						// Majors below 12 are labelled 2003 or earlier. Major 13 and majors above
						// 16 get the unreleased label.
						text = ((version.Major >= 12) ? "Outlook 2019? (Unreleased)" : "Outlook 2003 (or earlier)");
						break;
					}
					lblOutlookInstallInfo.Text = "Installed: " + text + (IsOutlook64bit() ? " (64bit)" : " (32bit)") + "\r\nOutlook.exe: v" + version.ToString() + "\r\nMSO.dll: v" + mSODLLVersion.FileVersion;
					// new Version throws on a null or malformed file version, and the catch then
					// reports Outlook as not installed.
					Version version2 = new Version(GetMSODLLVersion().FileVersion);
					Version version3 = new Version(MyProject.Computer.Info.OSVersion);
					if (version2 != null && version2.Major != 0)
					{
						// For MSO.dll 16.0.4266 on Windows 10 this gives "Microsoft Office/16.0
						// (Windows NT 10.0; Microsoft Outlook 16.0.4266; Pro)".
						txtUserAgent.Text = $"Microsoft Office/{version2.Major}.{version2.Minor} (Windows NT {version3.Major}.{version3.Minor}; Microsoft Outlook {version2.Major}.{version2.Minor}.{version2.Build}; Pro)";
					}
					else
					{
						// The {0} holes here are literal zeros, giving "Microsoft Office/0.0 (...;
						// Microsoft Outlook 0.0.0; Pro)".
						txtUserAgent.Text = $"Microsoft Office/{0}.{0} (Windows NT {version3.Major}.{version3.Minor}; Microsoft Outlook {0}.{0}.{0}; Pro)";
					}
				}
				else
				{
					lblOutlookInstallInfo.Text = "Outlook does not appear to be installed on this host.";
					lblOutlookSupportsMapiHTTP.Text = "Cannot determine if Outlook is installed";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				lblOutlookInstallInfo.Text = "Outlook does not appear to be installed on this host.";
				lblOutlookSupportsMapiHTTP.Text = "Cannot determine if Outlook is installed";
				ProjectData.ClearProjectError();
			}
			try
			{
				LoadOverrides();
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				Exception ex4 = ex3;
				Log(ex4.ToString());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Overrides are read from HKCU. The Office version comes from MSO.dll, or from Outlook.exe
		/// if that version cannot be parsed. Each value is applied on its own, and a value that
		/// cannot convert to Boolean leaves its checkbox as it was. The early return when the
		/// version is null also skips the lblOverrides update.
		/// </summary>
		private void LoadOverrides()
		{
			try
			{
				if (GetOutlook().Exists)
				{
					using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Exchange", writable: false))
					{
						if (registryKey != null)
						{
							// With the default of false, a missing MapiHttpDisabled value unchecks
							// the box. Missing values under the AutoDiscover key leave their boxes
							// unchanged.
							object value = registryKey.GetValue("MapiHttpDisabled", false);
							if (value != null)
							{
								chkMapiHttpDisabled.Checked = Conversions.ToBoolean(value);
							}
						}
					}
					using (RegistryKey registryKey2 = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", writable: false))
					{
						if (registryKey2 != null)
						{
							Version version;
							try
							{
								version = new Version(GetMSODLLVersion().FileVersion);
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								Exception ex2 = ex;
								File.AppendAllText(MyProject.Application.Info.DirectoryPath + "\\UnhandledExceptions.txt", DateAndTime.Now.ToString("s") + ":: " + Process.GetCurrentProcess().ProcessName + " - Current Method: frmMain.LoadOverrides\r\n\t" + ex2.Message + "\r\n\r\n\r\n");
								version = GetOutlookVersion();
								ProjectData.ClearProjectError();
							}
							if (version == null)
							{
								return;
							}
							// For example, version 16.0.x opens "16.0\Outlook\AutoDiscover" under
							// Software\Microsoft\Office.
							using (RegistryKey registryKey3 = registryKey2.OpenSubKey(version.Major.ToString() + "." + version.Minor + "\\Outlook\\AutoDiscover"))
							{
								if (registryKey3 != null)
								{
									object value2 = registryKey3.GetValue("preferLocalXML");
									if (value2 != null)
									{
										try
										{
											chkPreferLocalXML.Checked = Conversions.ToBoolean(value2);
										}
										catch (Exception ex3)
										{
											ProjectData.SetProjectError(ex3);
											Exception ex4 = ex3;
											ProjectData.ClearProjectError();
										}
									}
									object value3 = registryKey3.GetValue("ExcludeHttpRedirect");
									if (value3 != null)
									{
										try
										{
											chkExcludeHttpRedirect.Checked = Conversions.ToBoolean(value3);
										}
										catch (Exception ex5)
										{
											ProjectData.SetProjectError(ex5);
											Exception ex6 = ex5;
											ProjectData.ClearProjectError();
										}
									}
									object value4 = registryKey3.GetValue("ExcludeHttpsAutoDiscoverDomain");
									if (value4 != null)
									{
										try
										{
											chkExcludeHttpsAutoDiscoverDomain.Checked = Conversions.ToBoolean(value4);
										}
										catch (Exception ex7)
										{
											ProjectData.SetProjectError(ex7);
											Exception ex8 = ex7;
											ProjectData.ClearProjectError();
										}
									}
									object value5 = registryKey3.GetValue("ExcludeHttpsRootDomain");
									if (value5 != null)
									{
										try
										{
											chkExcludeHttpsRootDomain.Checked = Conversions.ToBoolean(value5);
										}
										catch (Exception ex9)
										{
											ProjectData.SetProjectError(ex9);
											Exception ex10 = ex9;
											ProjectData.ClearProjectError();
										}
									}
									object value6 = registryKey3.GetValue("ExcludeScpLookup");
									if (value6 != null)
									{
										try
										{
											chkExcludeScpLookup.Checked = Conversions.ToBoolean(value6);
										}
										catch (Exception ex11)
										{
											ProjectData.SetProjectError(ex11);
											Exception ex12 = ex11;
											ProjectData.ClearProjectError();
										}
									}
									object value7 = registryKey3.GetValue("ExcludeSrvRecord");
									if (value7 != null)
									{
										try
										{
											chkExcludeSrvRecord.Checked = Conversions.ToBoolean(value7);
										}
										catch (Exception ex13)
										{
											ProjectData.SetProjectError(ex13);
											Exception ex14 = ex13;
											ProjectData.ClearProjectError();
										}
									}
									object value8 = registryKey3.GetValue("ExcludeLastKnownGoodURL");
									if (value8 != null)
									{
										try
										{
											chkExcludeLastKnownGoodURL.Checked = Conversions.ToBoolean(value8);
										}
										catch (Exception ex15)
										{
											ProjectData.SetProjectError(ex15);
											Exception ex16 = ex15;
											ProjectData.ClearProjectError();
										}
									}
									object value9 = registryKey3.GetValue("ExcludeExplicitO365Endpoint");
									if (value9 != null)
									{
										try
										{
											chkExcludeExplicitO365Endpoint.Checked = Conversions.ToBoolean(value9);
										}
										catch (Exception ex17)
										{
											ProjectData.SetProjectError(ex17);
											Exception ex18 = ex17;
											ProjectData.ClearProjectError();
										}
									}
									object value10 = registryKey3.GetValue("ShowCertErrors");
									if (value10 != null)
									{
										try
										{
											chkShowCertErrors.Checked = Conversions.ToBoolean(value10);
										}
										catch (Exception ex19)
										{
											ProjectData.SetProjectError(ex19);
											Exception ex20 = ex19;
											ProjectData.ClearProjectError();
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex21)
			{
				ProjectData.SetProjectError(ex21);
				Exception ex22 = ex21;
				Interaction.MsgBox(ex22.Message, MsgBoxStyle.Exclamation, "Error loading Outlook AutoDiscover Overrides");
				txtLog.Text = ex22.ToString();
				ProjectData.ClearProjectError();
			}
			lblOverrides.Visible = OverrideExists();
		}

		/// <summary>
		/// Calls from worker threads are passed to the UI thread with Invoke, which blocks until
		/// the line is appended. Line breaks inside msg are followed by three tabs so continuation
		/// lines stand out under the timestamped line.
		/// </summary>
		private void Log(string msg = "")
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => Log(msg)));
				return;
			}
			// The guard keeps TextLength - 1 from going negative under the checked subtraction.
			if (txtLog.TextLength > 0)
			{
				txtLog.SelectionStart = checked(txtLog.TextLength - 1);
			}
			string text = DateTime.Now.ToString("s") + " :: ";
			txtLog.AppendText(text + msg.Replace("\r\n", "\r\n" + new string('\t', 3)) + "\r\n");
		}
	}
}
