using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AutoDiscoverXMLTool
{
    public partial class frmMain : Form
    {
        internal virtual TabControl tabsMain
        {
            get
            {
                return _tabsMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tabsMain_SelectedIndexChanged;
                var control = _tabsMain;
                if( control is object )
                    control.SelectedIndexChanged -= handler;
                _tabsMain = value;
                control = _tabsMain;
                if( control is object )
                    control.SelectedIndexChanged += handler;
            }
        }

        internal virtual TabPage pageGetXml
        {
            get
            {
                return _pageGetXml;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageGetXml = value;
            }
        }

        internal virtual Button btnGetXml
        {
            get
            {
                return _btnGetXml;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnGetXml_Click;
                var control = _btnGetXml;
                if( control is object )
                    control.Click -= handler;
                _btnGetXml = value;
                control = _btnGetXml;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual TextBox txtHTTPHeaders
        {
            get
            {
                return _txtHTTPHeaders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtHTTPHeaders = value;
            }
        }

        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual TextBox txtUserAgent
        {
            get
            {
                return _txtUserAgent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtUserAgent = value;
            }
        }

        internal virtual TextBox txtPassword
        {
            get
            {
                return _txtPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPassword = value;
            }
        }

        internal virtual TextBox txtAuthenticateAs
        {
            get
            {
                return _txtAuthenticateAs;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = txtAuthenticateAs_Enter;
                EventHandler handler1 = txtAuthenticateAs_GotFocus;
                EventHandler handler2 = txtAuthenticateAs_Leave;
                var control = _txtAuthenticateAs;
                if( control is object )
                {
                    control.Enter -= handler;
                    control.GotFocus -= handler1;
                    control.Leave -= handler2;
                }

                _txtAuthenticateAs = value;
                control = _txtAuthenticateAs;
                if( control is object )
                {
                    control.Enter += handler;
                    control.GotFocus += handler1;
                    control.Leave += handler2;
                }
            }
        }

        internal virtual TextBox txtAutoDiscoverHost
        {
            get
            {
                return _txtAutoDiscoverHost;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtAutoDiscoverHost = value;
            }
        }

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual TextBox txtMailboxID
        {
            get
            {
                return _txtMailboxID;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = txtMailboxID_Enter;
                EventHandler handler1 = txtMailboxID_Leave;
                EventHandler handler2 = txtMailboxID_LostFocus;
                var control = _txtMailboxID;
                if( control is object )
                {
                    control.Enter -= handler;
                    control.Leave -= handler1;
                    control.LostFocus -= handler2;
                }

                _txtMailboxID = value;
                control = _txtMailboxID;
                if( control is object )
                {
                    control.Enter += handler;
                    control.Leave += handler1;
                    control.LostFocus += handler2;
                }
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual TabPage pageLog
        {
            get
            {
                return _pageLog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageLog = value;
            }
        }

        internal virtual TextBox txtLog
        {
            get
            {
                return _txtLog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtLog = value;
            }
        }

        internal virtual TabPage pageXML
        {
            get
            {
                return _pageXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageXML = value;
            }
        }

        internal virtual TextBox txtXML
        {
            get
            {
                return _txtXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtXML = value;
            }
        }

        internal virtual TabPage pageWebResponse
        {
            get
            {
                return _pageWebResponse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageWebResponse = value;
            }
        }

        internal virtual PropertyGrid gridResponse
        {
            get
            {
                return _gridResponse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gridResponse = value;
            }
        }

        internal virtual CheckBox chkMapiHttp
        {
            get
            {
                return _chkMapiHttp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkMapiHttp_CheckedChanged;
                var control = _chkMapiHttp;
                if( control is object )
                    control.CheckedChanged -= handler;
                _chkMapiHttp = value;
                control = _chkMapiHttp;
                if( control is object )
                    control.CheckedChanged += handler;
            }
        }

        internal virtual GroupBox grpResponseHeaders
        {
            get
            {
                return _grpResponseHeaders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpResponseHeaders = value;
            }
        }

        internal virtual GroupBox grpResponseObject
        {
            get
            {
                return _grpResponseObject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpResponseObject = value;
            }
        }

        internal virtual Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual Label lblOutlookSupportsMapiHTTP
        {
            get
            {
                return _lblOutlookSupportsMapiHTTP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblOutlookSupportsMapiHTTP = value;
            }
        }

        internal virtual ErrorProvider EP
        {
            get
            {
                return _EP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _EP = value;
            }
        }

        internal virtual SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        internal virtual ListBox listHeaderNames
        {
            get
            {
                return _listHeaderNames;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = listHeaderNames_SelectedIndexChanged;
                var control = _listHeaderNames;
                if( control is object )
                    control.SelectedIndexChanged -= handler;
                _listHeaderNames = value;
                control = _listHeaderNames;
                if( control is object )
                    control.SelectedIndexChanged += handler;
            }
        }

        internal virtual Button btnCopyHeaders
        {
            get
            {
                return _btnCopyHeaders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCopyHeaders_Click;
                var control = _btnCopyHeaders;
                if( control is object )
                    control.Click -= handler;
                _btnCopyHeaders = value;
                control = _btnCopyHeaders;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual ListBox listHeaderValues
        {
            get
            {
                return _listHeaderValues;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = listHeaderNames_SelectedIndexChanged;
                var control = _listHeaderValues;
                if( control is object )
                    control.SelectedIndexChanged -= handler;
                _listHeaderValues = value;
                control = _listHeaderValues;
                if( control is object )
                    control.SelectedIndexChanged += handler;
            }
        }

        internal virtual Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual TabPage pageXMLGrid
        {
            get
            {
                return _pageXMLGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageXMLGrid = value;
            }
        }

        internal virtual PropertyGrid gridXML
        {
            get
            {
                return _gridXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gridXML = value;
            }
        }

        internal virtual Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual Label lblMailboxIDHint
        {
            get
            {
                return _lblMailboxIDHint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lblMailboxIDHint_Click;
                var control = _lblMailboxIDHint;
                if( control is object )
                    control.Click -= handler;
                _lblMailboxIDHint = value;
                control = _lblMailboxIDHint;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual Label lblUsernameHint
        {
            get
            {
                return _lblUsernameHint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lblUsernameHint_Click;
                var control = _lblUsernameHint;
                if( control is object )
                    control.Click -= handler;
                _lblUsernameHint = value;
                control = _lblUsernameHint;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual TabPage pageMainAdvancedOptions
        {
            get
            {
                return _pageMainAdvancedOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageMainAdvancedOptions = value;
            }
        }

        internal virtual TabControl tabsAdvanced
        {
            get
            {
                return _tabsAdvanced;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tabsAdvanced = value;
            }
        }

        internal virtual TabPage pageAdvancedGeneral
        {
            get
            {
                return _pageAdvancedGeneral;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageAdvancedGeneral = value;
            }
        }

        internal virtual GroupBox grpUseSpecificOutlookVersion
        {
            get
            {
                return _grpUseSpecificOutlookVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpUseSpecificOutlookVersion = value;
            }
        }

        internal virtual Label Label10
        {
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        internal virtual CheckBox chkSendLocalOutlookVersion
        {
            get
            {
                return _chkSendLocalOutlookVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkSendLocalOutlookVersion_CheckedChanged;
                var control = _chkSendLocalOutlookVersion;
                if( control is object )
                    control.CheckedChanged -= handler;
                _chkSendLocalOutlookVersion = value;
                control = _chkSendLocalOutlookVersion;
                if( control is object )
                    control.CheckedChanged += handler;
            }
        }

        internal virtual GroupBox grpAutoDiscoverHost
        {
            get
            {
                return _grpAutoDiscoverHost;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpAutoDiscoverHost = value;
            }
        }

        internal virtual CheckBox chkAutoResolveURL
        {
            get
            {
                return _chkAutoResolveURL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkAutoResolveURL_CheckedChanged;
                var control = _chkAutoResolveURL;
                if( control is object )
                    control.CheckedChanged -= handler;
                _chkAutoResolveURL = value;
                control = _chkAutoResolveURL;
                if( control is object )
                    control.CheckedChanged += handler;
            }
        }

        internal virtual Label lblAutoResolveHint
        {
            get
            {
                return _lblAutoResolveHint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAutoResolveHint = value;
            }
        }

        internal virtual TabPage pageAdvancedOverrides
        {
            get
            {
                return _pageAdvancedOverrides;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageAdvancedOverrides = value;
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual ComboBox cboOfficeFileVersion
        {
            get
            {
                return _cboOfficeFileVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cboOfficeFileVersion_DropDown;
                EventHandler handler1 = cboOfficeFileVersion_DropDownClosed;
                EventHandler handler2 = cboOfficeFileVersion_Enter;
                EventHandler handler3 = cboOfficeFileVersion_SelectedIndexChanged;
                var control = _cboOfficeFileVersion;
                if( control is object )
                {
                    control.DropDown -= handler;
                    control.DropDownClosed -= handler1;
                    control.Enter -= handler2;
                    control.SelectedIndexChanged -= handler3;
                }

                _cboOfficeFileVersion = value;
                control = _cboOfficeFileVersion;
                if( control is object )
                {
                    control.DropDown += handler;
                    control.DropDownClosed += handler1;
                    control.Enter += handler2;
                    control.SelectedIndexChanged += handler3;
                }
            }
        }

        internal virtual ComboBox cboOutlookVersion
        {
            get
            {
                return _cboOutlookVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = cboOutlookVersion_SelectedIndexChanged;
                var control = _cboOutlookVersion;
                if( control is object )
                    control.SelectedIndexChanged -= handler;
                _cboOutlookVersion = value;
                control = _cboOutlookVersion;
                if( control is object )
                    control.SelectedIndexChanged += handler;
            }
        }

        internal virtual Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual Button btnGetXmlAdvanced
        {
            get
            {
                return _btnGetXmlAdvanced;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnGetXml_Click;
                var control = _btnGetXmlAdvanced;
                if( control is object )
                    control.Click -= handler;
                _btnGetXmlAdvanced = value;
                control = _btnGetXmlAdvanced;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual CheckBox chkUseCustomUserAgent
        {
            get
            {
                return _chkUseCustomUserAgent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkUseCustomUserAgent_CheckedChanged;
                var control = _chkUseCustomUserAgent;
                if( control is object )
                    control.CheckedChanged -= handler;
                _chkUseCustomUserAgent = value;
                control = _chkUseCustomUserAgent;
                if( control is object )
                    control.CheckedChanged += handler;
            }
        }

        internal virtual TabPage pageAdvancedMisc
        {
            get
            {
                return _pageAdvancedMisc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pageAdvancedMisc = value;
            }
        }

        internal virtual Label Label14
        {
            get
            {
                return _Label14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label14 = value;
            }
        }

        internal virtual Label Label15
        {
            get
            {
                return _Label15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label15 = value;
            }
        }

        internal virtual Label lblOverrides
        {
            get
            {
                return _lblOverrides;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblOverrides = value;
            }
        }

        internal virtual CheckBox chkPreferLocalXML
        {
            get
            {
                return _chkPreferLocalXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = chkPreferLocalXML_CheckedChanged;
                var control = _chkPreferLocalXML;
                if( control is object )
                    control.CheckedChanged -= handler;
                _chkPreferLocalXML = value;
                control = _chkPreferLocalXML;
                if( control is object )
                    control.CheckedChanged += handler;
            }
        }

        internal virtual Panel Panel2
        {
            get
            {
                return _Panel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel2 = value;
            }
        }

        internal virtual Panel Panel4
        {
            get
            {
                return _Panel4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel4 = value;
            }
        }

        internal virtual Button btnLoadLocalXML
        {
            get
            {
                return _btnLoadLocalXML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnLoadLocalXML_Click;
                var control = _btnLoadLocalXML;
                if( control is object )
                    control.Click -= handler;
                _btnLoadLocalXML = value;
                control = _btnLoadLocalXML;
                if( control is object )
                    control.Click += handler;
            }
        }

        internal virtual ComboBox cboLocalXmlDomains
        {
            get
            {
                return _cboLocalXmlDomains;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cboLocalXmlDomains = value;
            }
        }

        internal virtual Label Label18
        {
            get
            {
                return _Label18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label18 = value;
            }
        }
    }
}
