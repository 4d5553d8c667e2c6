using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using DirectoryServices = System.DirectoryServices;

namespace AutoDiscoverXMLTool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The setter moves the handler from the old control to the new one. Reassigning the
        /// control therefore never leaves the handler on the old one or attaches it twice. The same
        /// pattern recurs in the properties below.
        /// </summary>
        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = LinkLabel1_LinkClicked;
                LinkLabel control = _LinkLabel1;
                if (control != null)
                    control.LinkClicked -= handler;
                _LinkLabel1 = value;
                control = _LinkLabel1;
                if (control != null)
                    control.LinkClicked += handler;
            }
        }

        internal virtual Label lblX500RequiresHostname { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label Label33
        {
            get
            {
                return _Label33;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Label33_Click;
                Label control = _Label33;
                if (control != null)
                    control.Click -= handler;
                _Label33 = value;
                control = _Label33;
                if (control != null)
                    control.Click += handler;
            }
        }

        internal virtual Label lblOutlookInstallInfo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual LinkLabel lnkEllerixWWW
        {
            get
            {
                return _lnkEllerixWWW;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = lnkEllerixWWW_LinkClicked;
                LinkLabel control = _lnkEllerixWWW;
                if (control != null)
                    control.LinkClicked -= handler;
                _lnkEllerixWWW = value;
                control = _lnkEllerixWWW;
                if (control != null)
                    control.LinkClicked += handler;
            }
        }

        internal virtual Panel Panel33 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Panel Panel34 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label Label11 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Panel Panel35 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Button1 raises btnPreferLocalXML_Click, the override toggle.
        /// </summary>
        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnPreferLocalXML_Click;
                Button control = _Button1;
                if (control != null)
                    control.Click -= handler;
                _Button1 = value;
                control = _Button1;
                if (control != null)
                    control.Click += handler;
            }
        }

        /// <summary>
        /// This check box raises chkPreferLocalXML_CheckedChanged.
        /// </summary>
        internal virtual CheckBox chkExcludeCachedXmlFiles
        {
            get
            {
                return _chkExcludeCachedXmlFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkPreferLocalXML_CheckedChanged;
                CheckBox control = _chkExcludeCachedXmlFiles;
                if (control != null)
                    control.CheckedChanged -= handler;
                _chkExcludeCachedXmlFiles = value;
                control = _chkExcludeCachedXmlFiles;
                if (control != null)
                    control.CheckedChanged += handler;
            }
        }

        internal virtual Label Label34 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Two handlers move together here: Validating and TextChanged.
        /// </summary>
        internal virtual TextBox txtMSOVersion
        {
            get
            {
                return _txtMSOVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler handler = txtMSOVersion_Validating;
                EventHandler handler1 = txtMSOVersion_TextChanged;
                TextBox control = _txtMSOVersion;
                if (control != null)
                {
                    control.Validating -= handler;
                    control.TextChanged -= handler1;
                }

                _txtMSOVersion = value;
                control = _txtMSOVersion;
                if (control != null)
                {
                    control.Validating += handler;
                    control.TextChanged += handler1;
                }
            }
        }

        internal virtual Panel Panel36 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Button btnReloadOverrides
        {
            get
            {
                return _btnReloadOverrides;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnReloadOverrides_Click;
                Button control = _btnReloadOverrides;
                if (control != null)
                    control.Click -= handler;
                _btnReloadOverrides = value;
                control = _btnReloadOverrides;
                if (control != null)
                    control.Click += handler;
            }
        }

        internal virtual Label Label17 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Button btnScanForLocalXML
        {
            get
            {
                return _btnScanForLocalXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnScanForLocalXML_Click;
                Button control = _btnScanForLocalXML;
                if (control != null)
                    control.Click -= handler;
                _btnScanForLocalXML = value;
                control = _btnScanForLocalXML;
                if (control != null)
                    control.Click += handler;
            }
        }

        internal virtual Label lblNoDomainsFound { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label lblMapiHttpSupported { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label Label5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Panel Panel8 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual StatusStrip StatusStrip1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual ToolStripStatusLabel statMain { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// timerStatus runs only between the Start and Stop around a query.
        /// </summary>
        internal virtual System.Windows.Forms.Timer timerStatus
        {
            get
            {
                return _timerStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = timerStatus_Tick;
                System.Windows.Forms.Timer control = _timerStatus;
                if (control != null)
                    control.Tick -= handler;
                _timerStatus = value;
                control = _timerStatus;
                if (control != null)
                    control.Tick += handler;
            }
        }

        internal virtual System.Windows.Forms.Timer timerAutoQuery
        {
            get
            {
                return _timerAutoQuery;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = timerAutoQuery_Tick;
                System.Windows.Forms.Timer control = _timerAutoQuery;
                if (control != null)
                    control.Tick -= handler;
                _timerAutoQuery = value;
                control = _timerAutoQuery;
                if (control != null)
                    control.Tick += handler;
            }
        }

        private Label lblSeconds { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private NumericUpDown txtAutoRequery { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private CheckBox chkAutoRequery
        {
            get
            {
                return _chkAutoRequery;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkAutoRequery_CheckedChanged;
                CheckBox control = _chkAutoRequery;
                if (control != null)
                    control.CheckedChanged -= handler;
                _chkAutoRequery = value;
                control = _chkAutoRequery;
                if (control != null)
                    control.CheckedChanged += handler;
            }
        }

        /// <summary>
        /// Clicking this button runs btnGetXml_Click.
        /// </summary>
        internal virtual Button btnGetXmlFromReturn
        {
            get
            {
                return _btnGetXmlFromReturn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnGetXml_Click;
                Button control = _btnGetXmlFromReturn;
                if (control != null)
                    control.Click -= handler;
                _btnGetXmlFromReturn = value;
                control = _btnGetXmlFromReturn;
                if (control != null)
                    control.Click += handler;
            }
        }

        private ProgressBar progAutoQuery { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private int GetXmlScrollPosition()
        {
            return GetScrollPos(txtXML.Handle, SB_VERT);
        }

        private void RunGetXml()
        {
            // A null sender and null args are fine, as btnGetXml_Click uses neither.
            btnGetXml_Click(null, null);
        }

        /// <summary>
        /// Clears the log, the XML and all error marks before checking, so they are gone even when
        /// a check fails. Each failure marks its field, shows its tab and returns false, so only
        /// the first failing check is reported.
        /// </summary>
        private bool ValidateGetXmlInput()
        {
            txtLog.Clear();
            txtXML.Clear();
            EP.Clear();
            if (txtMailboxID.TextLength == 0)
            {
                EP.SetError(txtMailboxID, "Value Required");
                tabsMain.SelectedTab = pageGetXml;
                return false;
            }
            else if (txtMailboxID.Text.Contains("@") == false && txtMailboxID.Text.Contains("/o=") == false)
            {
                EP.SetError(txtMailboxID, "Must be an SMTP or X500 value.");
                tabsMain.SelectedTab = pageGetXml;
                return false;
            }

            if (txtAuthenticateAs.TextLength > 0)
            {
                // A user name needs "@", "\" or "/". A password is required only when a user name
                // is given.
                if (txtAuthenticateAs.Text.Contains("@") == false &
                    txtAuthenticateAs.Text.Contains(@"\") == false &
                    txtAuthenticateAs.Text.Contains("/") == false)
                {
                    EP.SetError(txtAuthenticateAs, "Must be a proper username value in the format of user@domain.com or DOMAIN\\username");
                    tabsMain.SelectedTab = pageGetXml;
                    return false;
                }
                else if (txtPassword.TextLength == 0)
                {
                    EP.SetError(txtPassword, "Value Required");
                    tabsMain.SelectedTab = pageGetXml;
                    return false;
                }
            }

            if (txtUserAgent.TextLength == 0)
            {
                tabsMain.SelectedTab = pageMainAdvancedOptions;
                tabsAdvanced.SelectedTab = pageAdvancedGeneral;
                EP.SetError(txtUserAgent, "Value Required");
                return false;
            }

            // On success the log tab is shown, so progress can be followed.
            tabsMain.SelectedTab = pageLog;
            return true;
        }

        private void UseOffice365Host()
        {
            txtAutoDiscoverHost.Text = "autodiscover-s.outlook.com";
        }


        private void CompleteGetXml()
        {
            tabsMain.Enabled = true;
            timerStatus.Stop();
            var endTime = DateTime.Now;
            TimeSpan span = endTime.Subtract(getXmlStart);
            // e.g. 90 seconds shows "1.50 minutes", and 45.2 seconds shows "45.20 seconds".
            if (span.TotalMinutes >= 1)
                statMain.Text = "Last execution took: " + span.TotalMinutes.ToString("N2") + " minutes to complete";
            else
                statMain.Text = "Last execution took: " + span.TotalSeconds.ToString("N2") + " seconds to complete";
        }

        /// <summary>
        /// Equality compares only the hash of the lowercased "HostType=URL", so hosts differing
        /// only in case are equal. The hash is cached on first use, and fields changed after that
        /// are not reflected. Being a struct, each copy holds its own cache.
        /// </summary>
        private struct AutoDiscoverHost
        {
            public string URL;
            public string HostType;
            public string HostTypeDescription;
            private int? _hash;

            public AutoDiscoverHost(string url, string hostType, string hostTypeDescription)
            {
                // Clearing the whole struct first leaves _hash null, so the first GetHashCode
                // computes it.
                this = default;
                this.URL = url;
                this.HostType = hostType;
                this.HostTypeDescription = hostTypeDescription;
            }

            public override int GetHashCode()
            {
                {
                    if (_hash.HasValue)
                        return _hash.Value;
                    else
                    {
                        _hash = (HostType + "=" + URL).ToLower().GetHashCode();
                        return _hash.Value;
                    }
                }
            }

            public static bool operator !=(AutoDiscoverHost a, AutoDiscoverHost b) => a.GetHashCode() != b.GetHashCode();

            public static bool operator ==(AutoDiscoverHost a, AutoDiscoverHost b) => a.GetHashCode() == b.GetHashCode();

            /// <summary>
            /// Matches only another AutoDiscoverHost, and obj's hash comes from its boxed copy.
            /// </summary>
            public override bool Equals(object obj) => obj is AutoDiscoverHost && GetHashCode() == obj.GetHashCode();
        }

        /// <summary>
        /// An entry of the build list: ver is the bound value and DisplayName the shown text.
        /// </summary>
        public class VersionEx
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Version _ver;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _desc;

            public Version ver
            {
                get
                {
                    return _ver;
                }
                set
                {
                    _ver = value;
                }
            }

            public string desc
            {
                get
                {
                    return _desc;
                }

                set
                {
                    _desc = value;
                }
            }

            public VersionEx(Version ver, string desc)
            {
                this.ver = ver;
                this.desc = desc;
            }

            /// <summary>
            /// The hash uses ver's text, so ver must be set.
            /// </summary>
            public override int GetHashCode()
            {
                return ver.ToString().GetHashCode();
            }

            public string DisplayName
            {
                get
                {
                    return ToString();
                }
            }

            public override string ToString()
            {
                return ver.ToString() + "    [" + desc + "]";
            }
        }

        [Serializable]
        internal sealed class CachedDelegates
        {
            public static readonly CachedDelegates Instance = new CachedDelegates();
            public static ResolveEventHandler AssemblyResolveHandler;
            public static MethodInvoker NoArgHandler;
            public static Func<NetworkInterface, bool> NetworkInterfaceFilter;
            public static Func<IPAddress, IPAddress> AddressSelector;
            public static Func<IPAddress, System.Net.IPEndPoint> EndPointSelector;
            public static Func<string, bool> StringFilter;
            public static Func<IPAddress, System.Net.IPEndPoint> EndPointSelector2;
            public static Func<Heijden.DNS.AnswerRR, Heijden.DNS.Record> RecordSelector;
            public static RemoteCertificateValidationCallback CertificateValidator;
            public static RemoteCertificateValidationCallback CertificateValidator2;
            public static CancelEventHandler CancelHandler;
            public static Func<Tuple<string, string, object>, bool> TupleFilter;
            public static Func<Tuple<string, string, object>, bool> TupleFilter2;

            internal void ShowUnauthorizedMessage()
            {
                // Shown after a query whose last response was 401.
                Interaction.MsgBox("Last response from server was: 401 'Unauthorized'.\r\nThis often indicates a bad username/password combination.", MsgBoxStyle.Information, "[401] Unauthorized");
            }

            internal bool AcceptValidCertificate(object s, X509Certificate c, X509Chain ch, SslPolicyErrors e)
            {
                // Only a certificate with no policy errors is accepted.
                return e == SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// Keeps the text box's vertical scroll range. The position itself is stored in
        /// form.xmlScrollPos as a fraction of scrollMax, so it carries over when the text length
        /// changes. e.g. 300 of 1200 saves 0.25.
        /// </summary>
        internal sealed class ScrollState
        {
            public int scrollMin;

            public int scrollMax;

            public frmMain form;

            public MethodInvoker handler;

            /// <summary>
            /// Copies only the range; form and handler are set by the caller.
            /// </summary>
            public ScrollState(ScrollState other)
            {
                if (other != null)
                {
                    scrollMin = other.scrollMin;
                    scrollMax = other.scrollMax;
                }
            }

            internal void SaveScrollPosition()
            {
                // Any failure is ignored, and xmlScrollPos then keeps its earlier value.
                try
                {
                    GetScrollRange(form.txtXML.Handle, SB_VERT, ref scrollMin, ref scrollMax);
                    // The position is read through Invoke on the UI thread. VB division of two
                    // ints yields a double, and 0 of 0 gives NaN, which is reset to 0 below.
                    form.xmlScrollPos = Conversions.ToDouble(Operators.DivideObject(form.Invoke(new Func<int>(() => GetScrollPos(form.txtXML.Handle, SB_VERT))), scrollMax));
                    if (double.IsNaN(form.xmlScrollPos))
                        form.xmlScrollPos = 0.0;
                }
                catch (Exception)
                {
                }
            }

            internal void RestoreScrollPosition()
            {
                try
                {
                    // The range is read again because the new text can have a different length.
                    GetScrollRange(form.txtXML.Handle, SB_VERT, ref scrollMin, ref scrollMax);
                    // e.g. 0.25 of a new maximum of 2000 puts the bar at 500. A result outside int
                    // range throws, and the catch ignores it like any other failure.
                    SetScrollPos(form.txtXML.Handle, SB_VERT, checked((int)Math.Round(form.xmlScrollPos * scrollMax)), true);
                    // Moving the bar alone does not scroll the text, so EM_LINESCROLL also scrolls
                    // by lines. e.g. 0.25 of 400 lines, minus 1, gives 99.
                    SendMessage(form.txtXML.Handle, EM_LINESCROLL, 0, checked((int)Math.Round(form.txtXML.Lines.Length * form.xmlScrollPos - 1.0)));
                }
                catch (Exception)
                {
                }
            }
        }

        internal sealed class HeaderParser
        {
            public Dictionary<string, string> headers;

            public ScrollState parent;

            /// <summary>
            /// Copies only the dictionary reference, so both parsers share one map.
            /// </summary>
            public HeaderParser(HeaderParser other)
            {
                if (other != null)
                    headers = other.headers;
            }

            /// <summary>
            /// Each line is split at its first '=' and both sides are trimmed. e.g. "X-A = b=c"
            /// gives "X-A" and "b=c". Lines without '=' are skipped, and a repeated name keeps its
            /// last value. headers must be set before the call.
            /// </summary>
            internal void ParseCustomHeaders()
            {
                if (parent.form.txtHTTPHeaders.TextLength != 0)
                {
                    foreach (string line in parent.form.txtHTTPHeaders.Lines)
                    {
                        if (line.Contains("="))
                        {
                            string headerName = line.Split(new[] { '=' }, 2)[0].Trim();
                            string headerValue = line.Split(new[] { '=' }, 2)[1].Trim();
                            headers[headerName] = headerValue;
                        }
                    }
                }
            }
        }

        internal sealed class ErrorLogger
        {
            public Exception error;

            public ScrollState parent;

            /// <summary>
            /// Copies only error; parent is set by the caller.
            /// </summary>
            public ErrorLogger(ErrorLogger other)
            {
                if (other != null)
                    error = other.error;
            }

            internal void AppendErrorToLog()
            {
                // Exception.ToString includes the type, message and stack trace.
                parent.form.txtLog.AppendText(error.ToString());
            }
        }

        internal sealed class LogMessage
        {
            public string message;

            public frmMain form;

            internal void WriteLog()
            {
                form.Log(message);
            }
        }

        internal sealed class XmlResult
        {
            public string xml;

            public NodeWrapper node;

            public ResponseState parent;

            public XmlResult(XmlResult other)
            {
                if (other != null)
                {
                    xml = other.xml;
                    node = other.node;
                }
            }

            /// <summary>
            /// Reaches the form through ResponseState and CredentialState. The confirmation box is
            /// skipped while auto-requery is on, so repeated queries don't stop at a dialog.
            /// </summary>
            internal void ShowXml()
            {
                parent.parent.form.txtXML.Text = xml;
                parent.parent.form.gridXML.SelectedObject = node;
                parent.parent.form.tabsMain.SelectedTab = parent.parent.form.pageXML;
                if (!parent.parent.form.chkAutoRequery.Checked)
                    Interaction.MsgBox("AutoDiscover request successful.  Returned XML is now displayed.", MsgBoxStyle.Information, "AutoDiscover Successful");
            }
        }

        internal sealed class ResponseState
        {
            public HttpWebResponse response;

            public CredentialState parent;

            public ResponseState(ResponseState other)
            {
                if (other != null)
                    response = other.response;
            }

            internal void ShowResponse()
            {
                parent.form.gridResponse.SelectedObject = response;
            }

            /// <summary>
            /// Names and values are added in step, so one index means the same header in both
            /// lists. Selection and copying rely on that.
            /// </summary>
            internal void ShowHeaders()
            {
                parent.form.listHeaderNames.Items.Clear();
                parent.form.listHeaderValues.Items.Clear();
                var enumerator = default(IEnumerator);
                try
                {
                    enumerator = response.Headers.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        object keyObj = enumerator.Current;
                        parent.form.listHeaderNames.Items.Add(keyObj.ToString());
                        parent.form.listHeaderValues.Items.Add(response.Headers[keyObj.ToString()]);
                    }
                }
                finally
                {
                    // Disposed only if the enumerator supports it.
                    if (enumerator is IDisposable)
                        (enumerator as IDisposable).Dispose();
                }
            }

        }

        internal sealed class CredentialState
        {
            public NetworkCredential credential;

            public frmMain form;

            /// <summary>
            /// Copies only credential; form is set by the caller.
            /// </summary>
            public CredentialState(CredentialState other)
            {
                if (other != null)
                    credential = other.credential;
            }

            internal (string FullToken, string CleanToken, DateTime TokenExpiry) GetToken()
            {
                // The form itself is passed as the owner window.
                return form.GetModernAuthToken(form, credential.UserName, credential.Password);
            }
        }

        internal sealed class TokenState
        {
            public (string FullToken, string CleanToken, DateTime TokenExpiry) token;

            public ManualResetEventSlim tokenReady;

            public TokenRequest parent;

            /// <summary>
            /// Copies token and tokenReady; parent is set by the caller.
            /// </summary>
            public TokenState(TokenState other)
            {
                if (other != null)
                {
                    token = other.token;
                    tokenReady = other.tokenReady;
                }
            }

            /// <summary>
            /// tokenReady is set only after token is stored, so a thread woken by it reads the new
            /// token. If GetModernAuthToken throws, the event is not set.
            /// </summary>
            internal void FetchToken()
            {
                token = parent.form.GetModernAuthToken(parent.owner, parent.userName, parent.password);
                tokenReady.Set();
            }
        }

        internal sealed class TokenRequest
        {
            public IWin32Window owner;

            public string userName;

            public string password;

            public ManualResetEventSlim waitHandle;

            public string message;

            public frmMain form;

            /// <summary>
            /// Copies every field except form.
            /// </summary>
            public TokenRequest(TokenRequest other)
            {
                if (other != null)
                {
                    owner = other.owner;
                    userName = other.userName;
                    password = other.password;
                    waitHandle = other.waitHandle;
                    message = other.message;
                }
            }
        }

        internal sealed partial class BrowserState
        {
            public WebBrowser browser;

            public TokenRequest parent;

            /// <summary>
            /// Copies only browser; parent is set by the caller.
            /// </summary>
            public BrowserState(BrowserState other)
            {
                if (other != null)
                    browser = other.browser;
            }
        }
    }
}
