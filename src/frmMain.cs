/*
 * Holds the main form's state: the last HTTP response, a cache of header name/value pairs with
 * expiry times, detected Outlook details, shared sets of Outlook build versions, the form's
 * control references and native scroll-bar imports. The Outlook fields start null, and the
 * response and cache fields start empty, so each must be filled before code that reads them can
 * rely on a value. The user32 imports work together: GetScrollRange and GetScrollPos read a
 * window's vertical scroll state, and SendMessage with EM_LINESCROLL scrolls an edit control's
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AutoDiscoverXMLTool
{
    public partial class frmMain : Form
    {
        public static Assembly _dnsModule;
        /// <summary>
        /// Win32 edit-control message 0xB6: sent through SendMessage, wParam is the number of
        /// characters to scroll horizontally and lParam the number of lines to scroll vertically,
        /// positive down and negative up.
        /// </summary>
        private const int EM_LINESCROLL = 182;
        /// <summary>
        /// Selects the vertical bar in the nBar argument of GetScrollPos, SetScrollPos and
        /// GetScrollRange.
        /// </summary>
        private const int SB_VERT = 0x1;
        private DateTime getXmlStart;
        private double xmlScrollPos;
        /// <summary>
        /// Null until a response is stored, so readers must check for null before using it.
        /// </summary>
        private HttpWebResponse _lastResponse = null;
        /// <summary>
        /// Keys compare with OrdinalIgnoreCase, so "Contoso.com" and "contoso.com" hit the same
        /// entry and a second Add with either spelling throws. Each value pairs a header name and
        /// value with the time the entry expires.
        /// </summary>
        private Dictionary<string, (string HeaderName, string HeaderValue, DateTime ExpireTime)> _tokenCache = new Dictionary<string, (string, string, DateTime)>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Nullable so there are three states: null means support has not been determined yet,
        /// while true and false are settled answers.
        /// </summary>
        private bool? _OutlookSupportsMapiHttp = null;
        /// <summary>
        /// Both stay null until an Outlook install is found, so callers must test for null before
        /// reading its path or version.
        /// </summary>
        private FileInfo _outlook = null;
        private Version _outlookVersion = null;

        // Define Office builds
        private static HashSet<VersionEx> _ol2007Versions = new HashSet<VersionEx>(new VersionExComparer());
        /// <summary>
        /// These sets are static, so every frmMain instance shares them. Membership is decided by
        /// VersionExComparer rather than VersionEx's own equality, so two builds count as one entry
        /// whenever that comparer calls them equal.
        /// </summary>
        private static HashSet<VersionEx> _ol2010Versions = new HashSet<VersionEx>(new VersionExComparer());
        private static HashSet<VersionEx> _ol2013Versions = new HashSet<VersionEx>(new VersionExComparer());
        private static HashSet<VersionEx> _ol2016Versions = new HashSet<VersionEx>(new VersionExComparer());
        private static HashSet<VersionEx> _ol2003Versions = new HashSet<VersionEx>(new VersionExComparer());

        private bool _cboOfficeVersionListShowing = false;

        private object waitCount = new object();
        /// <summary>
        /// Starts at zero with the form.
        /// </summary>
        private int _timerAutoRequeryCount;

        private IContainer components;

        /// <summary>
        /// None of the control fields has an initializer, so each is null until the form's
        /// initialization code creates it.
        /// </summary>
        private TabControl _tabsMain;
        private TabPage _pageGetXml;
        private Button _btnGetXml;
        private TextBox _txtHTTPHeaders;
        private Label _Label6;
        private TextBox _txtUserAgent;
        private TextBox _txtPassword;
        private TextBox _txtAuthenticateAs;
        private TextBox _txtAutoDiscoverHost;
        private Label _Label4;
        private TextBox _txtMailboxID;
        private Label _Label3;
        private Label _Label2;
        private Label _Label1;
        private TabPage _pageLog;
        private TextBox _txtLog;
        private TabPage _pageXML;
        private TextBox _txtXML;
        private TabPage _pageWebResponse;
        private PropertyGrid _gridResponse;
        private CheckBox _chkMapiHttp;
        private GroupBox _grpResponseHeaders;
        private GroupBox _grpResponseObject;
        private Label _Label7;
        private Label _lblOutlookSupportsMapiHTTP;
        private ErrorProvider _EP;
        private SplitContainer _SplitContainer1;
        private ListBox _listHeaderNames;
        private Button _btnCopyHeaders;
        private ListBox _listHeaderValues;
        private Label _Label8;
        private TabPage _pageXMLGrid;
        private PropertyGrid _gridXML;
        private Label _Label9;
        private Label _lblMailboxIDHint;
        private Label _lblUsernameHint;
        private TabPage _pageMainAdvancedOptions;
        private TabControl _tabsAdvanced;
        private TabPage _pageAdvancedGeneral;
        private GroupBox _grpUseSpecificOutlookVersion;
        private Label _Label10;
        private CheckBox _chkSendLocalOutlookVersion;
        private GroupBox _grpAutoDiscoverHost;
        private CheckBox _chkAutoResolveURL;
        private Label _lblAutoResolveHint;
        private TabPage _pageAdvancedOverrides;
        private PictureBox _PictureBox1;
        private Panel _Panel1;
        private ComboBox _cboOfficeFileVersion;
        private ComboBox _cboOutlookVersion;
        private Label _Label12;
        private Button _btnGetXmlAdvanced;
        private CheckBox _chkUseCustomUserAgent;
        private TabPage _pageAdvancedMisc;
        private Label _Label14;
        private Label _Label15;
        private Label _lblOverrides;
        private CheckBox _chkPreferLocalXML;
        private Panel _Panel2;
        private Panel _Panel4;
        private Button _btnLoadLocalXML;
        private ComboBox _cboLocalXmlDomains;
        private Label _Label18;
        private Label _Label21;
        private Panel _Panel3;
        private Button _btnPreferLocalXML;
        private Button _Button3;
        private Label _Label20;
        private Label _Label19;
        private ComboBox _ComboBox1;
        private Panel _Panel5;
        private Panel _Panel6;
        private Label _Label22;
        private Panel _Panel7;
        private Button _btnExcludeHttpRedirect;
        private CheckBox _chkExcludeHttpRedirect;
        private Panel _Panel24;
        private Panel _Panel25;
        private Label _Label28;
        private Panel _Panel26;
        private Label _Label30;
        private Button _btnExcludeExplicitO365Endpoint;
        private CheckBox _chkExcludeExplicitO365Endpoint;
        private Panel _Panel21;
        private Panel _Panel22;
        private Label _Label27;
        private Panel _Panel23;
        private Label _Label29;
        private Button _btnExcludeLastKnownGoodURL;
        private CheckBox _chkExcludeLastKnownGoodURL;
        private Panel _Panel18;
        private Panel _Panel19;
        private Label _Label26;
        private Panel _Panel20;
        private Button _btnExcludeSrvRecord;
        private CheckBox _chkExcludeSrvRecord;
        private Panel _Panel15;
        private Panel _Panel16;
        private Label _Label25;
        private Panel _Panel17;
        private Button _btnExcludeScpLookup;
        private CheckBox _chkExcludeScpLookup;
        private Panel _Panel12;
        private Panel _Panel13;
        private Label _Label24;
        private Panel _Panel14;
        private Button _btnExcludeHttpsRootDomain;
        private CheckBox _chkExcludeHttpsRootDomain;
        private Panel _Panel9;
        private Panel _Panel10;
        private Label _Label23;
        private Panel _Panel11;
        private Button _btnExcludeHttpsAutoDiscoverDomain;
        private CheckBox _chkExcludeHttpsAutoDiscoverDomain;
        private Panel _grpLocalXML;
        private Panel _Panel30;
        private Panel _Panel31;
        private Label _Label32;
        private Panel _Panel32;
        private Button _Button5;
        private CheckBox _chkShowCertErrors;
        private Panel _Panel27;
        private Panel _Panel28;
        private Label _Label31;
        private Panel _Panel29;
        private Button _Button2;
        private CheckBox _chkMapiHttpDisabled;
        private LinkLabel _LinkLabel1;
        private Label _lblX500RequiresHostname;
        private Label _Label33;
        private Label _lblOutlookInstallInfo;
        private LinkLabel _lnkEllerixWWW;
        private Panel _Panel33;
        private Panel _Panel34;
        private Label _Label11;
        private Panel _Panel35;
        private Button _Button1;
        private CheckBox _chkExcludeCachedXmlFiles;
        private Label _Label34;
        private TextBox _txtMSOVersion;
        private Panel _Panel36;
        private Button _btnReloadOverrides;
        private Label _Label17;
        private Button _btnScanForLocalXML;
        private Label _lblNoDomainsFound;
        private Label _lblMapiHttpSupported;
        private Label _Label5;
        private Panel _Panel8;
        private StatusStrip _StatusStrip1;
        private ToolStripStatusLabel _statMain;
        /// <summary>
        /// Timer resolves to System.Windows.Forms.Timer, the only Timer among the imported
        /// namespaces, so Tick handlers run on the UI thread and may touch controls directly.
        /// </summary>
        private Timer _timerStatus;
        private Timer _timerAutoQuery;
        private Label _lblSeconds;
        /// <summary>
        /// A NumericUpDown despite the txt prefix, so its Value is a decimal, clamped to the
        /// control's Minimum and Maximum.
        /// </summary>
        private NumericUpDown _txtAutoRequery;
        private CheckBox _chkAutoRequery;
        private Button _btnGetXmlFromReturn;
        private ProgressBar _progAutoQuery;

        /// <summary>
        /// Moves only the scroll box and returns its previous position. It does not scroll an edit
        /// control's text, which is why EM_LINESCROLL through SendMessage is also declared.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetScrollPos")] // SetScrollPos
        public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// Returns the scroll box position for the chosen bar, or zero if the call fails, so zero
        /// alone cannot tell failure from the top position.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetScrollPos")] // GetScrollPos
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// Declared with int parameters, matching the EM_LINESCROLL use where both wParam and
        /// lParam are small signed counts. For example, wParam 0 and lParam -3 scroll the text up
        /// three lines.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Fills minPos and maxPos by reference. SetLastError lets Marshal.GetLastWin32Error report
        /// why it returned false, and ExactSpelling stops the runtime from searching for A or W
        /// variants, which this string-free function does not have. For example, a range of 0 to
        /// 200 with position 50 puts the scroll box a quarter of the way down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetScrollRange", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool GetScrollRange(IntPtr hWnd, int nBar, ref int minPos, ref int maxPos);
    }
}
