namespace AutoDiscoverXMLTool
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmMain : global::System.Windows.Forms.Form
    {
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            tabsMain = new global::System.Windows.Forms.TabControl();
            pageGetXml = new global::System.Windows.Forms.TabPage();
            Panel8 = new global::System.Windows.Forms.Panel();
            txtAuthenticateAs = new global::System.Windows.Forms.TextBox();
            Label9 = new global::System.Windows.Forms.Label();
            Label33 = new global::System.Windows.Forms.Label();
            btnGetXml = new global::System.Windows.Forms.Button();
            txtPassword = new global::System.Windows.Forms.TextBox();
            lblX500RequiresHostname = new global::System.Windows.Forms.Label();
            lblOverrides = new global::System.Windows.Forms.Label();
            Label4 = new global::System.Windows.Forms.Label();
            txtMailboxID = new global::System.Windows.Forms.TextBox();
            Label3 = new global::System.Windows.Forms.Label();
            Label1 = new global::System.Windows.Forms.Label();
            lblMailboxIDHint = new global::System.Windows.Forms.Label();
            lblUsernameHint = new global::System.Windows.Forms.Label();
            lblOutlookInstallInfo = new global::System.Windows.Forms.Label();
            pageMainAdvancedOptions = new global::System.Windows.Forms.TabPage();
            tabsAdvanced = new global::System.Windows.Forms.TabControl();
            pageAdvancedGeneral = new global::System.Windows.Forms.TabPage();
            btnGetXmlAdvanced = new global::System.Windows.Forms.Button();
            grpUseSpecificOutlookVersion = new global::System.Windows.Forms.GroupBox();
            txtMSOVersion = new global::System.Windows.Forms.TextBox();
            cboOfficeFileVersion = new global::System.Windows.Forms.ComboBox();
            cboOutlookVersion = new global::System.Windows.Forms.ComboBox();
            lblMapiHttpSupported = new global::System.Windows.Forms.Label();
            Label12 = new global::System.Windows.Forms.Label();
            txtUserAgent = new global::System.Windows.Forms.TextBox();
            Label10 = new global::System.Windows.Forms.Label();
            chkUseCustomUserAgent = new global::System.Windows.Forms.CheckBox();
            Label34 = new global::System.Windows.Forms.Label();
            chkSendLocalOutlookVersion = new global::System.Windows.Forms.CheckBox();
            grpAutoDiscoverHost = new global::System.Windows.Forms.GroupBox();
            txtAutoDiscoverHost = new global::System.Windows.Forms.TextBox();
            Label2 = new global::System.Windows.Forms.Label();
            Label7 = new global::System.Windows.Forms.Label();
            chkAutoResolveURL = new global::System.Windows.Forms.CheckBox();
            chkMapiHttp = new global::System.Windows.Forms.CheckBox();
            lblOutlookSupportsMapiHTTP = new global::System.Windows.Forms.Label();
            lblAutoResolveHint = new global::System.Windows.Forms.Label();
            pageAdvancedOverrides = new global::System.Windows.Forms.TabPage();
            Panel33 = new global::System.Windows.Forms.Panel();
            Panel34 = new global::System.Windows.Forms.Panel();
            Label11 = new global::System.Windows.Forms.Label();
            Panel35 = new global::System.Windows.Forms.Panel();
            Button1 = new global::System.Windows.Forms.Button();
            chkExcludeCachedXmlFiles = new global::System.Windows.Forms.CheckBox();
            Panel30 = new global::System.Windows.Forms.Panel();
            Panel31 = new global::System.Windows.Forms.Panel();
            Label32 = new global::System.Windows.Forms.Label();
            Panel32 = new global::System.Windows.Forms.Panel();
            Button5 = new global::System.Windows.Forms.Button();
            chkShowCertErrors = new global::System.Windows.Forms.CheckBox();
            Panel27 = new global::System.Windows.Forms.Panel();
            Panel28 = new global::System.Windows.Forms.Panel();
            Label31 = new global::System.Windows.Forms.Label();
            Panel29 = new global::System.Windows.Forms.Panel();
            Button2 = new global::System.Windows.Forms.Button();
            chkMapiHttpDisabled = new global::System.Windows.Forms.CheckBox();
            Panel24 = new global::System.Windows.Forms.Panel();
            Panel25 = new global::System.Windows.Forms.Panel();
            Label28 = new global::System.Windows.Forms.Label();
            Panel26 = new global::System.Windows.Forms.Panel();
            Label30 = new global::System.Windows.Forms.Label();
            btnExcludeExplicitO365Endpoint = new global::System.Windows.Forms.Button();
            chkExcludeExplicitO365Endpoint = new global::System.Windows.Forms.CheckBox();
            Panel21 = new global::System.Windows.Forms.Panel();
            Panel22 = new global::System.Windows.Forms.Panel();
            Label27 = new global::System.Windows.Forms.Label();
            Panel23 = new global::System.Windows.Forms.Panel();
            btnExcludeLastKnownGoodURL = new global::System.Windows.Forms.Button();
            chkExcludeLastKnownGoodURL = new global::System.Windows.Forms.CheckBox();
            Label29 = new global::System.Windows.Forms.Label();
            Panel18 = new global::System.Windows.Forms.Panel();
            Panel19 = new global::System.Windows.Forms.Panel();
            Label26 = new global::System.Windows.Forms.Label();
            Panel20 = new global::System.Windows.Forms.Panel();
            btnExcludeSrvRecord = new global::System.Windows.Forms.Button();
            chkExcludeSrvRecord = new global::System.Windows.Forms.CheckBox();
            Panel15 = new global::System.Windows.Forms.Panel();
            Panel16 = new global::System.Windows.Forms.Panel();
            Label25 = new global::System.Windows.Forms.Label();
            Panel17 = new global::System.Windows.Forms.Panel();
            btnExcludeScpLookup = new global::System.Windows.Forms.Button();
            chkExcludeScpLookup = new global::System.Windows.Forms.CheckBox();
            Panel12 = new global::System.Windows.Forms.Panel();
            Panel13 = new global::System.Windows.Forms.Panel();
            Label24 = new global::System.Windows.Forms.Label();
            Panel14 = new global::System.Windows.Forms.Panel();
            btnExcludeHttpsRootDomain = new global::System.Windows.Forms.Button();
            chkExcludeHttpsRootDomain = new global::System.Windows.Forms.CheckBox();
            Panel9 = new global::System.Windows.Forms.Panel();
            Panel10 = new global::System.Windows.Forms.Panel();
            Label23 = new global::System.Windows.Forms.Label();
            Panel11 = new global::System.Windows.Forms.Panel();
            btnExcludeHttpsAutoDiscoverDomain = new global::System.Windows.Forms.Button();
            chkExcludeHttpsAutoDiscoverDomain = new global::System.Windows.Forms.CheckBox();
            Panel5 = new global::System.Windows.Forms.Panel();
            Panel6 = new global::System.Windows.Forms.Panel();
            Label22 = new global::System.Windows.Forms.Label();
            Panel7 = new global::System.Windows.Forms.Panel();
            btnExcludeHttpRedirect = new global::System.Windows.Forms.Button();
            chkExcludeHttpRedirect = new global::System.Windows.Forms.CheckBox();
            Panel2 = new global::System.Windows.Forms.Panel();
            Panel4 = new global::System.Windows.Forms.Panel();
            lblNoDomainsFound = new global::System.Windows.Forms.Label();
            btnScanForLocalXML = new global::System.Windows.Forms.Button();
            Label18 = new global::System.Windows.Forms.Label();
            grpLocalXML = new global::System.Windows.Forms.Panel();
            cboLocalXmlDomains = new global::System.Windows.Forms.ComboBox();
            btnLoadLocalXML = new global::System.Windows.Forms.Button();
            Label21 = new global::System.Windows.Forms.Label();
            Panel3 = new global::System.Windows.Forms.Panel();
            btnPreferLocalXML = new global::System.Windows.Forms.Button();
            chkPreferLocalXML = new global::System.Windows.Forms.CheckBox();
            Panel36 = new global::System.Windows.Forms.Panel();
            btnReloadOverrides = new global::System.Windows.Forms.Button();
            LinkLabel1 = new global::System.Windows.Forms.LinkLabel();
            Label17 = new global::System.Windows.Forms.Label();
            pageAdvancedMisc = new global::System.Windows.Forms.TabPage();
            Label14 = new global::System.Windows.Forms.Label();
            txtHTTPHeaders = new global::System.Windows.Forms.TextBox();
            Label15 = new global::System.Windows.Forms.Label();
            Label6 = new global::System.Windows.Forms.Label();
            pageLog = new global::System.Windows.Forms.TabPage();
            txtLog = new global::System.Windows.Forms.TextBox();
            pageXML = new global::System.Windows.Forms.TabPage();
            lblSeconds = new global::System.Windows.Forms.Label();
            txtAutoRequery = new global::System.Windows.Forms.NumericUpDown();
            chkAutoRequery = new global::System.Windows.Forms.CheckBox();
            btnGetXmlFromReturn = new global::System.Windows.Forms.Button();
            txtXML = new global::System.Windows.Forms.TextBox();
            pageXMLGrid = new global::System.Windows.Forms.TabPage();
            gridXML = new global::System.Windows.Forms.PropertyGrid();
            pageWebResponse = new global::System.Windows.Forms.TabPage();
            grpResponseHeaders = new global::System.Windows.Forms.GroupBox();
            SplitContainer1 = new global::System.Windows.Forms.SplitContainer();
            listHeaderNames = new global::System.Windows.Forms.ListBox();
            btnCopyHeaders = new global::System.Windows.Forms.Button();
            listHeaderValues = new global::System.Windows.Forms.ListBox();
            Label8 = new global::System.Windows.Forms.Label();
            grpResponseObject = new global::System.Windows.Forms.GroupBox();
            gridResponse = new global::System.Windows.Forms.PropertyGrid();
            EP = new global::System.Windows.Forms.ErrorProvider(components);
            Panel1 = new global::System.Windows.Forms.Panel();
            ComboBox1 = new global::System.Windows.Forms.ComboBox();
            PictureBox1 = new global::System.Windows.Forms.PictureBox();
            Label19 = new global::System.Windows.Forms.Label();
            Label20 = new global::System.Windows.Forms.Label();
            Button3 = new global::System.Windows.Forms.Button();
            lnkEllerixWWW = new global::System.Windows.Forms.LinkLabel();
            Label5 = new global::System.Windows.Forms.Label();
            StatusStrip1 = new global::System.Windows.Forms.StatusStrip();
            statMain = new global::System.Windows.Forms.ToolStripStatusLabel();
            timerStatus = new global::System.Windows.Forms.Timer(components);
            timerAutoQuery = new global::System.Windows.Forms.Timer(components);
            progAutoQuery = new global::System.Windows.Forms.ProgressBar();
            tabsMain.SuspendLayout();
            pageGetXml.SuspendLayout();
            pageMainAdvancedOptions.SuspendLayout();
            tabsAdvanced.SuspendLayout();
            pageAdvancedGeneral.SuspendLayout();
            grpUseSpecificOutlookVersion.SuspendLayout();
            grpAutoDiscoverHost.SuspendLayout();
            pageAdvancedOverrides.SuspendLayout();
            Panel33.SuspendLayout();
            Panel34.SuspendLayout();
            Panel35.SuspendLayout();
            Panel30.SuspendLayout();
            Panel31.SuspendLayout();
            Panel32.SuspendLayout();
            Panel27.SuspendLayout();
            Panel28.SuspendLayout();
            Panel29.SuspendLayout();
            Panel24.SuspendLayout();
            Panel25.SuspendLayout();
            Panel26.SuspendLayout();
            Panel21.SuspendLayout();
            Panel22.SuspendLayout();
            Panel23.SuspendLayout();
            Panel18.SuspendLayout();
            Panel19.SuspendLayout();
            Panel20.SuspendLayout();
            Panel15.SuspendLayout();
            Panel16.SuspendLayout();
            Panel17.SuspendLayout();
            Panel12.SuspendLayout();
            Panel13.SuspendLayout();
            Panel14.SuspendLayout();
            Panel9.SuspendLayout();
            Panel10.SuspendLayout();
            Panel11.SuspendLayout();
            Panel5.SuspendLayout();
            Panel6.SuspendLayout();
            Panel7.SuspendLayout();
            Panel2.SuspendLayout();
            Panel4.SuspendLayout();
            grpLocalXML.SuspendLayout();
            Panel3.SuspendLayout();
            Panel36.SuspendLayout();
            pageAdvancedMisc.SuspendLayout();
            pageLog.SuspendLayout();
            pageXML.SuspendLayout();
            (txtAutoRequery as System.ComponentModel.ISupportInitialize).BeginInit();
            pageXMLGrid.SuspendLayout();
            pageWebResponse.SuspendLayout();
            grpResponseHeaders.SuspendLayout();
            (SplitContainer1 as System.ComponentModel.ISupportInitialize).BeginInit();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            grpResponseObject.SuspendLayout();
            (EP as System.ComponentModel.ISupportInitialize).BeginInit();
            (PictureBox1 as System.ComponentModel.ISupportInitialize).BeginInit();
            StatusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tabsMain
            // 
            tabsMain.Controls.Add(pageGetXml);
            tabsMain.Controls.Add(pageMainAdvancedOptions);
            tabsMain.Controls.Add(pageLog);
            tabsMain.Controls.Add(pageXML);
            tabsMain.Controls.Add(pageXMLGrid);
            tabsMain.Controls.Add(pageWebResponse);
            tabsMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tabsMain.Location = new global::System.Drawing.Point(0, 72);
            tabsMain.Name = "tabsMain";
            tabsMain.SelectedIndex = 0;
            tabsMain.Size = new global::System.Drawing.Size(595, 490);
            tabsMain.TabIndex = 0;
            // 
            // pageGetXml
            // 
            pageGetXml.Controls.Add(Panel8);
            pageGetXml.Controls.Add(txtAuthenticateAs);
            pageGetXml.Controls.Add(Label9);
            pageGetXml.Controls.Add(Label33);
            pageGetXml.Controls.Add(btnGetXml);
            pageGetXml.Controls.Add(txtPassword);
            pageGetXml.Controls.Add(lblX500RequiresHostname);
            pageGetXml.Controls.Add(lblOverrides);
            pageGetXml.Controls.Add(Label4);
            pageGetXml.Controls.Add(txtMailboxID);
            pageGetXml.Controls.Add(Label3);
            pageGetXml.Controls.Add(Label1);
            pageGetXml.Controls.Add(lblMailboxIDHint);
            pageGetXml.Controls.Add(lblUsernameHint);
            pageGetXml.Controls.Add(lblOutlookInstallInfo);
            pageGetXml.Location = new global::System.Drawing.Point(4, 22);
            pageGetXml.Name = "pageGetXml";
            pageGetXml.Padding = new global::System.Windows.Forms.Padding(3);
            pageGetXml.Size = new global::System.Drawing.Size(587, 464);
            pageGetXml.TabIndex = 0;
            pageGetXml.Text = "Get AutoDiscover XML";
            pageGetXml.UseVisualStyleBackColor = true;
            // 
            // Panel8
            // 
            Panel8.Anchor = (( global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
            Panel8.BackColor = global::System.Drawing.Color.Silver;
            Panel8.Location = new global::System.Drawing.Point(587, -4);
            Panel8.Name = "Panel8";
            Panel8.Size = new global::System.Drawing.Size(2, 471);
            Panel8.TabIndex = 10;
            // 
            // txtAuthenticateAs
            // 
            txtAuthenticateAs.Location = new global::System.Drawing.Point(205, 185);
            txtAuthenticateAs.Name = "txtAuthenticateAs";
            txtAuthenticateAs.Size = new global::System.Drawing.Size(283, 20);
            txtAuthenticateAs.TabIndex = 3;
            // 
            // Label9
            // 
            Label9.Font = new global::System.Drawing.Font("Segoe UI", 11.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label9.Location = new global::System.Drawing.Point(3, 3);
            Label9.Name = "Label9";
            Label9.Size = new global::System.Drawing.Size(588, 139);
            Label9.TabIndex = 1;
            Label9.Text = resources.GetString("Label9.Text");
            // 
            // Label33
            // 
            Label33.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            Label33.AutoSize = true;
            Label33.Cursor = global::System.Windows.Forms.Cursors.Hand;
            Label33.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Underline, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label33.ForeColor = global::System.Drawing.Color.Blue;
            Label33.Location = new global::System.Drawing.Point(10, 441);
            Label33.Name = "Label33";
            Label33.Size = new global::System.Drawing.Size(325, 13);
            Label33.TabIndex = 8;
            Label33.Text = "Use of this tool binds you to this license agreement...click to review.";
            // 
            // btnGetXml
            // 
            btnGetXml.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            btnGetXml.Location = new global::System.Drawing.Point(419, 416);
            btnGetXml.Name = "btnGetXml";
            btnGetXml.Size = new global::System.Drawing.Size(157, 38);
            btnGetXml.TabIndex = 6;
            btnGetXml.Text = "Get &XML";
            btnGetXml.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            txtPassword.Location = new global::System.Drawing.Point(205, 211);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new global::System.Drawing.Size(283, 20);
            txtPassword.TabIndex = 4;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // lblX500RequiresHostname
            // 
            lblX500RequiresHostname.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            lblX500RequiresHostname.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblX500RequiresHostname.ForeColor = global::System.Drawing.Color.Red;
            lblX500RequiresHostname.Location = new global::System.Drawing.Point(419, 320);
            lblX500RequiresHostname.Name = "lblX500RequiresHostname";
            lblX500RequiresHostname.Size = new global::System.Drawing.Size(157, 93);
            lblX500RequiresHostname.TabIndex = 0;
            lblX500RequiresHostname.Text = "Use of an X500 value requires an explicitly configured AutoDiscover hostname to be used in the Advanced Options tab.";
            lblX500RequiresHostname.Visible = false;
            // 
            // lblOverrides
            // 
            lblOverrides.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            lblOverrides.AutoSize = true;
            lblOverrides.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblOverrides.ForeColor = global::System.Drawing.Color.Red;
            lblOverrides.Location = new global::System.Drawing.Point(10, 401);
            lblOverrides.Name = "lblOverrides";
            lblOverrides.Size = new global::System.Drawing.Size(239, 34);
            lblOverrides.TabIndex = 0;
            lblOverrides.Text = "Note: Registry overrides exist on this host." + "\r" + "\n" + "Modify using the \'Advanced Options\' tab.";
            lblOverrides.Visible = false;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new global::System.Drawing.Point(66, 214);
            Label4.Name = "Label4";
            Label4.Size = new global::System.Drawing.Size(56, 13);
            Label4.TabIndex = 0;
            Label4.Text = "Password:";
            // 
            // txtMailboxID
            // 
            txtMailboxID.Location = new global::System.Drawing.Point(205, 159);
            txtMailboxID.Name = "txtMailboxID";
            txtMailboxID.Size = new global::System.Drawing.Size(283, 20);
            txtMailboxID.TabIndex = 0;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new global::System.Drawing.Point(66, 188);
            Label3.Name = "Label3";
            Label3.Size = new global::System.Drawing.Size(84, 13);
            Label3.TabIndex = 0;
            Label3.Text = "Authenticate as:";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new global::System.Drawing.Point(66, 162);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(116, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Mailbox SMTP or X500";
            // 
            // lblMailboxIDHint
            // 
            lblMailboxIDHint.AutoSize = true;
            lblMailboxIDHint.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            lblMailboxIDHint.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblMailboxIDHint.ForeColor = global::System.Drawing.Color.Gray;
            lblMailboxIDHint.Location = new global::System.Drawing.Point(202, 182);
            lblMailboxIDHint.Name = "lblMailboxIDHint";
            lblMailboxIDHint.Size = new global::System.Drawing.Size(306, 67);
            lblMailboxIDHint.TabIndex = 8;
            lblMailboxIDHint.Text = "must be a value in one of the following 2 formats:" + "\r" + "\n" + "username@domain.com" + "\r" + "\n" + "/o=ExchangeOrg/ou=Admin Group/cn=recipients/cn=mailbo" + "x" + "\r" + "\n" + "\r" + "\n" + "(click or TAB to dismiss)";
            lblMailboxIDHint.Visible = false;
            // 
            // lblUsernameHint
            // 
            lblUsernameHint.AutoSize = true;
            lblUsernameHint.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            lblUsernameHint.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblUsernameHint.ForeColor = global::System.Drawing.Color.Gray;
            lblUsernameHint.Location = new global::System.Drawing.Point(202, 208);
            lblUsernameHint.Name = "lblUsernameHint";
            lblUsernameHint.Size = new global::System.Drawing.Size(242, 67);
            lblUsernameHint.TabIndex = 8;
            lblUsernameHint.Text = "must be a value in one of the following 2 formats:" + "\r" + "\n" + "user@domain.com" + "\r" + "\n" + "DOMAIN\\username" + "\r" + "\n" + "\r" + "\n" + "(click or TAB to dismiss)";
            lblUsernameHint.Visible = false;
            // 
            // lblOutlookInstallInfo
            // 
            lblOutlookInstallInfo.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblOutlookInstallInfo.ForeColor = global::System.Drawing.Color.Gray;
            lblOutlookInstallInfo.Location = new global::System.Drawing.Point(7, 269);
            lblOutlookInstallInfo.Name = "lblOutlookInstallInfo";
            lblOutlookInstallInfo.Size = new global::System.Drawing.Size(574, 51);
            lblOutlookInstallInfo.TabIndex = 9;
            lblOutlookInstallInfo.Tag = "Outlook on this host supports mapiHTTP: ";
            lblOutlookInstallInfo.Text = "Installed Outlook version: " + "\r" + "\n" + "Outlook.exe v{0}" + "\r" + "\n" + "(MS Office) MSO.dll v{1}";
            lblOutlookInstallInfo.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageMainAdvancedOptions
            // 
            pageMainAdvancedOptions.Controls.Add(tabsAdvanced);
            pageMainAdvancedOptions.Location = new global::System.Drawing.Point(4, 22);
            pageMainAdvancedOptions.Name = "pageMainAdvancedOptions";
            pageMainAdvancedOptions.Padding = new global::System.Windows.Forms.Padding(3);
            pageMainAdvancedOptions.Size = new global::System.Drawing.Size(587, 464);
            pageMainAdvancedOptions.TabIndex = 5;
            pageMainAdvancedOptions.Text = "Advanced Options";
            pageMainAdvancedOptions.UseVisualStyleBackColor = true;
            // 
            // tabsAdvanced
            // 
            tabsAdvanced.Controls.Add(pageAdvancedGeneral);
            tabsAdvanced.Controls.Add(pageAdvancedOverrides);
            tabsAdvanced.Controls.Add(pageAdvancedMisc);
            tabsAdvanced.Dock = global::System.Windows.Forms.DockStyle.Left;
            tabsAdvanced.Location = new global::System.Drawing.Point(3, 3);
            tabsAdvanced.Name = "tabsAdvanced";
            tabsAdvanced.SelectedIndex = 0;
            tabsAdvanced.Size = new global::System.Drawing.Size(581, 458);
            tabsAdvanced.TabIndex = 0;
            // 
            // pageAdvancedGeneral
            // 
            pageAdvancedGeneral.Controls.Add(btnGetXmlAdvanced);
            pageAdvancedGeneral.Controls.Add(grpUseSpecificOutlookVersion);
            pageAdvancedGeneral.Controls.Add(chkSendLocalOutlookVersion);
            pageAdvancedGeneral.Controls.Add(grpAutoDiscoverHost);
            pageAdvancedGeneral.Controls.Add(chkAutoResolveURL);
            pageAdvancedGeneral.Controls.Add(chkMapiHttp);
            pageAdvancedGeneral.Controls.Add(lblOutlookSupportsMapiHTTP);
            pageAdvancedGeneral.Controls.Add(lblAutoResolveHint);
            pageAdvancedGeneral.Location = new global::System.Drawing.Point(4, 22);
            pageAdvancedGeneral.Name = "pageAdvancedGeneral";
            pageAdvancedGeneral.Padding = new global::System.Windows.Forms.Padding(3);
            pageAdvancedGeneral.Size = new global::System.Drawing.Size(573, 432);
            pageAdvancedGeneral.TabIndex = 0;
            pageAdvancedGeneral.Text = "General";
            pageAdvancedGeneral.UseVisualStyleBackColor = true;
            // 
            // btnGetXmlAdvanced
            // 
            btnGetXmlAdvanced.Location = new global::System.Drawing.Point(410, 384);
            btnGetXmlAdvanced.Name = "btnGetXmlAdvanced";
            btnGetXmlAdvanced.Size = new global::System.Drawing.Size(157, 38);
            btnGetXmlAdvanced.TabIndex = 12;
            btnGetXmlAdvanced.Text = "Get &XML";
            btnGetXmlAdvanced.UseVisualStyleBackColor = true;
            // 
            // grpUseSpecificOutlookVersion
            // 
            grpUseSpecificOutlookVersion.Controls.Add(txtMSOVersion);
            grpUseSpecificOutlookVersion.Controls.Add(cboOfficeFileVersion);
            grpUseSpecificOutlookVersion.Controls.Add(cboOutlookVersion);
            grpUseSpecificOutlookVersion.Controls.Add(lblMapiHttpSupported);
            grpUseSpecificOutlookVersion.Controls.Add(Label12);
            grpUseSpecificOutlookVersion.Controls.Add(txtUserAgent);
            grpUseSpecificOutlookVersion.Controls.Add(Label10);
            grpUseSpecificOutlookVersion.Controls.Add(chkUseCustomUserAgent);
            grpUseSpecificOutlookVersion.Controls.Add(Label34);
            grpUseSpecificOutlookVersion.Enabled = false;
            grpUseSpecificOutlookVersion.Location = new global::System.Drawing.Point(49, 192);
            grpUseSpecificOutlookVersion.Name = "grpUseSpecificOutlookVersion";
            grpUseSpecificOutlookVersion.Size = new global::System.Drawing.Size(494, 186);
            grpUseSpecificOutlookVersion.TabIndex = 11;
            grpUseSpecificOutlookVersion.TabStop = false;
            grpUseSpecificOutlookVersion.Text = "Use Specific Outlook Version";
            // 
            // txtMSOVersion
            // 
            txtMSOVersion.Enabled = false;
            txtMSOVersion.Font = new global::System.Drawing.Font("Arial", 9.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtMSOVersion.Location = new global::System.Drawing.Point(190, 41);
            txtMSOVersion.Name = "txtMSOVersion";
            txtMSOVersion.Size = new global::System.Drawing.Size(192, 21);
            txtMSOVersion.TabIndex = 14;
            // 
            // cboOfficeFileVersion
            // 
            cboOfficeFileVersion.DropDownWidth = 400;
            cboOfficeFileVersion.Enabled = false;
            cboOfficeFileVersion.FormattingEnabled = true;
            cboOfficeFileVersion.Location = new global::System.Drawing.Point(190, 41);
            cboOfficeFileVersion.Name = "cboOfficeFileVersion";
            cboOfficeFileVersion.Size = new global::System.Drawing.Size(212, 21);
            cboOfficeFileVersion.TabIndex = 1;
            // 
            // cboOutlookVersion
            // 
            cboOutlookVersion.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOutlookVersion.FormattingEnabled = true;
            cboOutlookVersion.Items.AddRange(new object[] {
            "Outlook 2007",
            "Outlook 2010",
            "Outlook 2013",
            "Outlook 2016"});
            cboOutlookVersion.Location = new global::System.Drawing.Point(190, 19);
            cboOutlookVersion.Name = "cboOutlookVersion";
            cboOutlookVersion.Size = new global::System.Drawing.Size(212, 21);
            cboOutlookVersion.TabIndex = 1;
            // 
            // lblMapiHttpSupported
            // 
            lblMapiHttpSupported.Image = (global::System.Drawing.Image)resources.GetObject("lblMapiHttpSupported.Image");
            lblMapiHttpSupported.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            lblMapiHttpSupported.Location = new global::System.Drawing.Point(408, 44);
            lblMapiHttpSupported.Name = "lblMapiHttpSupported";
            lblMapiHttpSupported.Size = new global::System.Drawing.Size(76, 16);
            lblMapiHttpSupported.TabIndex = 0;
            lblMapiHttpSupported.Text = "mapiHTTP";
            lblMapiHttpSupported.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            lblMapiHttpSupported.Visible = false;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new global::System.Drawing.Point(31, 44);
            Label12.Name = "Label12";
            Label12.Size = new global::System.Drawing.Size(133, 13);
            Label12.TabIndex = 0;
            Label12.Text = "MS Office Version (mso.dll)";
            // 
            // txtUserAgent
            // 
            txtUserAgent.Enabled = false;
            txtUserAgent.Location = new global::System.Drawing.Point(84, 84);
            txtUserAgent.Name = "txtUserAgent";
            txtUserAgent.Size = new global::System.Drawing.Size(373, 20);
            txtUserAgent.TabIndex = 0;
            txtUserAgent.Text = "Microsoft Office/14.0 (Windows NT 6.1; Microsoft Outlook 14.0.7146; Pro)";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new global::System.Drawing.Point(31, 22);
            Label10.Name = "Label10";
            Label10.Size = new global::System.Drawing.Size(122, 13);
            Label10.TabIndex = 0;
            Label10.Text = "Outlook Product Version";
            // 
            // chkUseCustomUserAgent
            // 
            chkUseCustomUserAgent.AutoSize = true;
            chkUseCustomUserAgent.Checked = true;
            chkUseCustomUserAgent.CheckState = global::System.Windows.Forms.CheckState.Checked;
            chkUseCustomUserAgent.Location = new global::System.Drawing.Point(65, 66);
            chkUseCustomUserAgent.Name = "chkUseCustomUserAgent";
            chkUseCustomUserAgent.Size = new global::System.Drawing.Size(252, 17);
            chkUseCustomUserAgent.TabIndex = 2;
            chkUseCustomUserAgent.Text = "Set UserAgent based on Outlook version above";
            chkUseCustomUserAgent.UseVisualStyleBackColor = true;
            // 
            // Label34
            // 
            Label34.AutoSize = true;
            Label34.Font = new global::System.Drawing.Font("Segoe UI", 8.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label34.ForeColor = global::System.Drawing.Color.Gray;
            Label34.Location = new global::System.Drawing.Point(81, 105);
            Label34.Name = "Label34";
            Label34.Size = new global::System.Drawing.Size(382, 65);
            Label34.TabIndex = 13;
            Label34.Text = resources.GetString("Label34.Text");
            // 
            // chkSendLocalOutlookVersion
            // 
            chkSendLocalOutlookVersion.AutoSize = true;
            chkSendLocalOutlookVersion.Checked = true;
            chkSendLocalOutlookVersion.CheckState = global::System.Windows.Forms.CheckState.Checked;
            chkSendLocalOutlookVersion.Location = new global::System.Drawing.Point(38, 169);
            chkSendLocalOutlookVersion.Name = "chkSendLocalOutlookVersion";
            chkSendLocalOutlookVersion.Size = new global::System.Drawing.Size(317, 17);
            chkSendLocalOutlookVersion.TabIndex = 10;
            chkSendLocalOutlookVersion.Text = "Send locally installed Outlook version in AutoDiscover request";
            chkSendLocalOutlookVersion.UseVisualStyleBackColor = true;
            // 
            // grpAutoDiscoverHost
            // 
            grpAutoDiscoverHost.Controls.Add(txtAutoDiscoverHost);
            grpAutoDiscoverHost.Controls.Add(Label2);
            grpAutoDiscoverHost.Controls.Add(Label7);
            grpAutoDiscoverHost.Enabled = false;
            grpAutoDiscoverHost.Location = new global::System.Drawing.Point(49, 40);
            grpAutoDiscoverHost.Name = "grpAutoDiscoverHost";
            grpAutoDiscoverHost.Size = new global::System.Drawing.Size(494, 100);
            grpAutoDiscoverHost.TabIndex = 9;
            grpAutoDiscoverHost.TabStop = false;
            grpAutoDiscoverHost.Text = "Explicitly Defined AutoDiscover Hostname";
            // 
            // txtAutoDiscoverHost
            // 
            txtAutoDiscoverHost.Location = new global::System.Drawing.Point(148, 19);
            txtAutoDiscoverHost.Name = "txtAutoDiscoverHost";
            txtAutoDiscoverHost.Size = new global::System.Drawing.Size(327, 20);
            txtAutoDiscoverHost.TabIndex = 1;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new global::System.Drawing.Point(9, 22);
            Label2.Name = "Label2";
            Label2.Size = new global::System.Drawing.Size(133, 13);
            Label2.TabIndex = 0;
            Label2.Text = "AutoDiscover Host or URL";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label7.ForeColor = global::System.Drawing.Color.Gray;
            Label7.Location = new global::System.Drawing.Point(145, 42);
            Label7.Name = "Label7";
            Label7.Size = new global::System.Drawing.Size(253, 39);
            Label7.TabIndex = 7;
            Label7.Text = "leave blank for Office365" + "\r" + "\n" + "if only a server name is used it will be wrapped with " + "\r" + "\n" + "https://host/autodiscover/autodiscover.xml";
            // 
            // chkAutoResolveURL
            // 
            chkAutoResolveURL.AutoSize = true;
            chkAutoResolveURL.Checked = true;
            chkAutoResolveURL.CheckState = global::System.Windows.Forms.CheckState.Checked;
            chkAutoResolveURL.Location = new global::System.Drawing.Point(39, 17);
            chkAutoResolveURL.Name = "chkAutoResolveURL";
            chkAutoResolveURL.Size = new global::System.Drawing.Size(201, 17);
            chkAutoResolveURL.TabIndex = 8;
            chkAutoResolveURL.Text = "Auto-resolve AutoDiscover hostname";
            chkAutoResolveURL.UseVisualStyleBackColor = true;
            // 
            // chkMapiHttp
            // 
            chkMapiHttp.AutoSize = true;
            chkMapiHttp.Checked = true;
            chkMapiHttp.CheckState = global::System.Windows.Forms.CheckState.Checked;
            chkMapiHttp.Location = new global::System.Drawing.Point(38, 146);
            chkMapiHttp.Name = "chkMapiHttp";
            chkMapiHttp.Size = new global::System.Drawing.Size(153, 17);
            chkMapiHttp.TabIndex = 2;
            chkMapiHttp.Text = "Request mapiHTTP details";
            chkMapiHttp.UseVisualStyleBackColor = true;
            // 
            // lblOutlookSupportsMapiHTTP
            // 
            lblOutlookSupportsMapiHTTP.AutoSize = true;
            lblOutlookSupportsMapiHTTP.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblOutlookSupportsMapiHTTP.ForeColor = global::System.Drawing.Color.Gray;
            lblOutlookSupportsMapiHTTP.Location = new global::System.Drawing.Point(197, 147);
            lblOutlookSupportsMapiHTTP.Name = "lblOutlookSupportsMapiHTTP";
            lblOutlookSupportsMapiHTTP.Size = new global::System.Drawing.Size(227, 13);
            lblOutlookSupportsMapiHTTP.TabIndex = 0;
            lblOutlookSupportsMapiHTTP.Tag = "Outlook on this host supports mapiHTTP: ";
            lblOutlookSupportsMapiHTTP.Text = "Outlook on this host supports mapiHTTP: False";
            // 
            // lblAutoResolveHint
            // 
            lblAutoResolveHint.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblAutoResolveHint.ForeColor = global::System.Drawing.Color.Gray;
            lblAutoResolveHint.Location = new global::System.Drawing.Point(55, 35);
            lblAutoResolveHint.Name = "lblAutoResolveHint";
            lblAutoResolveHint.Size = new global::System.Drawing.Size(282, 70);
            lblAutoResolveHint.TabIndex = 0;
            lblAutoResolveHint.Tag = "Outlook on this host supports mapiHTTP: ";
            lblAutoResolveHint.Text = resources.GetString("lblAutoResolveHint.Text");
            lblAutoResolveHint.Visible = false;
            // 
            // pageAdvancedOverrides
            // 
            pageAdvancedOverrides.AutoScroll = true;
            pageAdvancedOverrides.Controls.Add(Panel33);
            pageAdvancedOverrides.Controls.Add(Panel30);
            pageAdvancedOverrides.Controls.Add(Panel27);
            pageAdvancedOverrides.Controls.Add(Panel24);
            pageAdvancedOverrides.Controls.Add(Panel21);
            pageAdvancedOverrides.Controls.Add(Panel18);
            pageAdvancedOverrides.Controls.Add(Panel15);
            pageAdvancedOverrides.Controls.Add(Panel12);
            pageAdvancedOverrides.Controls.Add(Panel9);
            pageAdvancedOverrides.Controls.Add(Panel5);
            pageAdvancedOverrides.Controls.Add(Panel2);
            pageAdvancedOverrides.Controls.Add(Panel36);
            pageAdvancedOverrides.Controls.Add(LinkLabel1);
            pageAdvancedOverrides.Controls.Add(Label17);
            pageAdvancedOverrides.Location = new global::System.Drawing.Point(4, 22);
            pageAdvancedOverrides.Name = "pageAdvancedOverrides";
            pageAdvancedOverrides.Padding = new global::System.Windows.Forms.Padding(3);
            pageAdvancedOverrides.Size = new global::System.Drawing.Size(573, 432);
            pageAdvancedOverrides.TabIndex = 1;
            pageAdvancedOverrides.Text = "Overrides";
            pageAdvancedOverrides.UseVisualStyleBackColor = true;
            // 
            // Panel33
            // 
            Panel33.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel33.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel33.Controls.Add(Panel34);
            Panel33.Controls.Add(Panel35);
            Panel33.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel33.Location = new global::System.Drawing.Point(3, 435);
            Panel33.MaximumSize = new global::System.Drawing.Size(0, 312);
            Panel33.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel33.Name = "Panel33";
            Panel33.Size = new global::System.Drawing.Size(550, 30);
            Panel33.TabIndex = 13;
            // 
            // Panel34
            // 
            Panel34.AutoSize = true;
            Panel34.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel34.Controls.Add(Label11);
            Panel34.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel34.Location = new global::System.Drawing.Point(0, 28);
            Panel34.Name = "Panel34";
            Panel34.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel34.Size = new global::System.Drawing.Size(548, 0);
            Panel34.TabIndex = 4;
            // 
            // Label11
            // 
            Label11.Anchor = (( global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
            Label11.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label11.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label11.Location = new global::System.Drawing.Point(64, 8);
            Label11.Name = "Label11";
            Label11.Size = new global::System.Drawing.Size(438, 0);
            Label11.TabIndex = 1;
            Label11.Text = resources.GetString("Label11.Text");
            // 
            // Panel35
            // 
            Panel35.AutoSize = true;
            Panel35.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel35.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel35.Controls.Add(Button1);
            Panel35.Controls.Add(chkExcludeCachedXmlFiles);
            Panel35.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel35.Location = new global::System.Drawing.Point(0, 0);
            Panel35.Name = "Panel35";
            Panel35.Size = new global::System.Drawing.Size(548, 28);
            Panel35.TabIndex = 3;
            // 
            // Button1
            // 
            Button1.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            Button1.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            Button1.Image = (global::System.Drawing.Image)resources.GetObject("Button1.Image");
            Button1.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            Button1.Location = new global::System.Drawing.Point(3, 2);
            Button1.Name = "Button1";
            Button1.Size = new global::System.Drawing.Size(25, 23);
            Button1.TabIndex = 1;
            Button1.UseVisualStyleBackColor = true;
            // 
            // chkExcludeCachedXmlFiles
            // 
            chkExcludeCachedXmlFiles.AutoSize = true;
            chkExcludeCachedXmlFiles.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeCachedXmlFiles.Name = "chkExcludeCachedXmlFiles";
            chkExcludeCachedXmlFiles.Size = new global::System.Drawing.Size(150, 17);
            chkExcludeCachedXmlFiles.TabIndex = 0;
            chkExcludeCachedXmlFiles.Text = "Exclude Cached XML files";
            chkExcludeCachedXmlFiles.UseVisualStyleBackColor = true;
            // 
            // Panel30
            // 
            Panel30.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel30.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel30.Controls.Add(Panel31);
            Panel30.Controls.Add(Panel32);
            Panel30.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel30.Location = new global::System.Drawing.Point(3, 405);
            Panel30.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel30.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel30.Name = "Panel30";
            Panel30.Size = new global::System.Drawing.Size(550, 30);
            Panel30.TabIndex = 11;
            // 
            // Panel31
            // 
            Panel31.AutoSize = true;
            Panel31.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel31.Controls.Add(Label32);
            Panel31.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel31.Location = new global::System.Drawing.Point(0, 28);
            Panel31.Name = "Panel31";
            Panel31.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel31.Size = new global::System.Drawing.Size(548, 0);
            Panel31.TabIndex = 4;
            // 
            // Label32
            // 
            Label32.AutoSize = true;
            Label32.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label32.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label32.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label32.Location = new global::System.Drawing.Point(64, 8);
            Label32.Name = "Label32";
            Label32.Size = new global::System.Drawing.Size(438, 135);
            Label32.TabIndex = 1;
            Label32.Text = resources.GetString("Label32.Text");
            // 
            // Panel32
            // 
            Panel32.AutoSize = true;
            Panel32.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel32.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel32.Controls.Add(Button5);
            Panel32.Controls.Add(chkShowCertErrors);
            Panel32.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel32.Location = new global::System.Drawing.Point(0, 0);
            Panel32.Name = "Panel32";
            Panel32.Size = new global::System.Drawing.Size(548, 28);
            Panel32.TabIndex = 3;
            // 
            // Button5
            // 
            Button5.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            Button5.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            Button5.Image = (global::System.Drawing.Image)resources.GetObject("Button5.Image");
            Button5.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            Button5.Location = new global::System.Drawing.Point(3, 2);
            Button5.Name = "Button5";
            Button5.Size = new global::System.Drawing.Size(25, 23);
            Button5.TabIndex = 1;
            Button5.UseVisualStyleBackColor = true;
            // 
            // chkShowCertErrors
            // 
            chkShowCertErrors.AutoSize = true;
            chkShowCertErrors.Location = new global::System.Drawing.Point(34, 6);
            chkShowCertErrors.Name = "chkShowCertErrors";
            chkShowCertErrors.Size = new global::System.Drawing.Size(99, 17);
            chkShowCertErrors.TabIndex = 0;
            chkShowCertErrors.Tag = "ad";
            chkShowCertErrors.Text = "ShowCertErrors";
            chkShowCertErrors.UseVisualStyleBackColor = true;
            // 
            // Panel27
            // 
            Panel27.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel27.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel27.Controls.Add(Panel28);
            Panel27.Controls.Add(Panel29);
            Panel27.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel27.Location = new global::System.Drawing.Point(3, 375);
            Panel27.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel27.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel27.Name = "Panel27";
            Panel27.Size = new global::System.Drawing.Size(550, 30);
            Panel27.TabIndex = 10;
            // 
            // Panel28
            // 
            Panel28.AutoSize = true;
            Panel28.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel28.Controls.Add(Label31);
            Panel28.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel28.Location = new global::System.Drawing.Point(0, 28);
            Panel28.Name = "Panel28";
            Panel28.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel28.Size = new global::System.Drawing.Size(548, 0);
            Panel28.TabIndex = 4;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label31.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label31.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label31.Location = new global::System.Drawing.Point(64, 8);
            Label31.Name = "Label31";
            Label31.Size = new global::System.Drawing.Size(412, 120);
            Label31.TabIndex = 1;
            Label31.Text = resources.GetString("Label31.Text");
            // 
            // Panel29
            // 
            Panel29.AutoSize = true;
            Panel29.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel29.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel29.Controls.Add(Button2);
            Panel29.Controls.Add(chkMapiHttpDisabled);
            Panel29.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel29.Location = new global::System.Drawing.Point(0, 0);
            Panel29.Name = "Panel29";
            Panel29.Size = new global::System.Drawing.Size(548, 28);
            Panel29.TabIndex = 3;
            // 
            // Button2
            // 
            Button2.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            Button2.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            Button2.Image = (global::System.Drawing.Image)resources.GetObject("Button2.Image");
            Button2.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            Button2.Location = new global::System.Drawing.Point(3, 2);
            Button2.Name = "Button2";
            Button2.Size = new global::System.Drawing.Size(25, 23);
            Button2.TabIndex = 1;
            Button2.UseVisualStyleBackColor = true;
            // 
            // chkMapiHttpDisabled
            // 
            chkMapiHttpDisabled.AutoSize = true;
            chkMapiHttpDisabled.Location = new global::System.Drawing.Point(34, 6);
            chkMapiHttpDisabled.Name = "chkMapiHttpDisabled";
            chkMapiHttpDisabled.Size = new global::System.Drawing.Size(110, 17);
            chkMapiHttpDisabled.TabIndex = 0;
            chkMapiHttpDisabled.Tag = "ex";
            chkMapiHttpDisabled.Text = "MapiHttpDisabled";
            chkMapiHttpDisabled.UseVisualStyleBackColor = true;
            // 
            // Panel24
            // 
            Panel24.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel24.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel24.Controls.Add(Panel25);
            Panel24.Controls.Add(Panel26);
            Panel24.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel24.Location = new global::System.Drawing.Point(3, 345);
            Panel24.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel24.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel24.Name = "Panel24";
            Panel24.Size = new global::System.Drawing.Size(550, 30);
            Panel24.TabIndex = 9;
            // 
            // Panel25
            // 
            Panel25.AutoSize = true;
            Panel25.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel25.Controls.Add(Label28);
            Panel25.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel25.Location = new global::System.Drawing.Point(0, 28);
            Panel25.Name = "Panel25";
            Panel25.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel25.Size = new global::System.Drawing.Size(548, 0);
            Panel25.TabIndex = 4;
            // 
            // Label28
            // 
            Label28.AutoSize = true;
            Label28.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label28.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label28.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label28.Location = new global::System.Drawing.Point(64, 8);
            Label28.Name = "Label28";
            Label28.Size = new global::System.Drawing.Size(438, 135);
            Label28.TabIndex = 1;
            Label28.Text = resources.GetString("Label28.Text");
            // 
            // Panel26
            // 
            Panel26.AutoSize = true;
            Panel26.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel26.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel26.Controls.Add(Label30);
            Panel26.Controls.Add(btnExcludeExplicitO365Endpoint);
            Panel26.Controls.Add(chkExcludeExplicitO365Endpoint);
            Panel26.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel26.Location = new global::System.Drawing.Point(0, 0);
            Panel26.Name = "Panel26";
            Panel26.Size = new global::System.Drawing.Size(548, 28);
            Panel26.TabIndex = 3;
            // 
            // Label30
            // 
            Label30.Dock = global::System.Windows.Forms.DockStyle.Right;
            Label30.Font = new global::System.Drawing.Font("Segoe UI", 8.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label30.ForeColor = global::System.Drawing.Color.DimGray;
            Label30.Location = new global::System.Drawing.Point(245, 0);
            Label30.Name = "Label30";
            Label30.Size = new global::System.Drawing.Size(303, 28);
            Label30.TabIndex = 3;
            Label30.Text = "(only Outlook 2016 version 16.0.6741.2017 and later versions)";
            Label30.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExcludeExplicitO365Endpoint
            // 
            btnExcludeExplicitO365Endpoint.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeExplicitO365Endpoint.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeExplicitO365Endpoint.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeExplicitO365Endpoint.Image");
            btnExcludeExplicitO365Endpoint.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeExplicitO365Endpoint.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeExplicitO365Endpoint.Name = "btnExcludeExplicitO365Endpoint";
            btnExcludeExplicitO365Endpoint.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeExplicitO365Endpoint.TabIndex = 1;
            btnExcludeExplicitO365Endpoint.UseVisualStyleBackColor = true;
            // 
            // chkExcludeExplicitO365Endpoint
            // 
            chkExcludeExplicitO365Endpoint.AutoSize = true;
            chkExcludeExplicitO365Endpoint.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeExplicitO365Endpoint.Name = "chkExcludeExplicitO365Endpoint";
            chkExcludeExplicitO365Endpoint.Size = new global::System.Drawing.Size(165, 17);
            chkExcludeExplicitO365Endpoint.TabIndex = 0;
            chkExcludeExplicitO365Endpoint.Tag = "ad";
            chkExcludeExplicitO365Endpoint.Text = "ExcludeExplicitO365Endpoint";
            chkExcludeExplicitO365Endpoint.UseVisualStyleBackColor = true;
            // 
            // Panel21
            // 
            Panel21.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel21.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel21.Controls.Add(Panel22);
            Panel21.Controls.Add(Panel23);
            Panel21.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel21.Location = new global::System.Drawing.Point(3, 315);
            Panel21.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel21.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel21.Name = "Panel21";
            Panel21.Size = new global::System.Drawing.Size(550, 30);
            Panel21.TabIndex = 8;
            // 
            // Panel22
            // 
            Panel22.AutoSize = true;
            Panel22.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel22.Controls.Add(Label27);
            Panel22.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel22.Location = new global::System.Drawing.Point(0, 28);
            Panel22.Name = "Panel22";
            Panel22.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel22.Size = new global::System.Drawing.Size(548, 0);
            Panel22.TabIndex = 4;
            // 
            // Label27
            // 
            Label27.AutoSize = true;
            Label27.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label27.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label27.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label27.Location = new global::System.Drawing.Point(64, 8);
            Label27.Name = "Label27";
            Label27.Size = new global::System.Drawing.Size(438, 135);
            Label27.TabIndex = 1;
            Label27.Text = resources.GetString("Label27.Text");
            // 
            // Panel23
            // 
            Panel23.AutoSize = true;
            Panel23.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel23.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel23.Controls.Add(btnExcludeLastKnownGoodURL);
            Panel23.Controls.Add(chkExcludeLastKnownGoodURL);
            Panel23.Controls.Add(Label29);
            Panel23.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel23.Location = new global::System.Drawing.Point(0, 0);
            Panel23.Name = "Panel23";
            Panel23.Size = new global::System.Drawing.Size(548, 28);
            Panel23.TabIndex = 3;
            // 
            // btnExcludeLastKnownGoodURL
            // 
            btnExcludeLastKnownGoodURL.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeLastKnownGoodURL.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeLastKnownGoodURL.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeLastKnownGoodURL.Image");
            btnExcludeLastKnownGoodURL.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeLastKnownGoodURL.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeLastKnownGoodURL.Name = "btnExcludeLastKnownGoodURL";
            btnExcludeLastKnownGoodURL.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeLastKnownGoodURL.TabIndex = 1;
            btnExcludeLastKnownGoodURL.UseVisualStyleBackColor = true;
            // 
            // chkExcludeLastKnownGoodURL
            // 
            chkExcludeLastKnownGoodURL.AutoSize = true;
            chkExcludeLastKnownGoodURL.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeLastKnownGoodURL.Name = "chkExcludeLastKnownGoodURL";
            chkExcludeLastKnownGoodURL.Size = new global::System.Drawing.Size(165, 17);
            chkExcludeLastKnownGoodURL.TabIndex = 0;
            chkExcludeLastKnownGoodURL.Tag = "ad";
            chkExcludeLastKnownGoodURL.Text = "ExcludeLastKnownGoodURL";
            chkExcludeLastKnownGoodURL.UseVisualStyleBackColor = true;
            // 
            // Label29
            // 
            Label29.Dock = global::System.Windows.Forms.DockStyle.Right;
            Label29.Font = new global::System.Drawing.Font("Segoe UI", 8.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label29.ForeColor = global::System.Drawing.Color.DimGray;
            Label29.Location = new global::System.Drawing.Point(188, 0);
            Label29.Name = "Label29";
            Label29.Size = new global::System.Drawing.Size(360, 28);
            Label29.TabIndex = 2;
            Label29.Text = "(only applies to Outlook 2010 version 14.0.7140.5001 and later versions)";
            Label29.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Panel18
            // 
            Panel18.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel18.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel18.Controls.Add(Panel19);
            Panel18.Controls.Add(Panel20);
            Panel18.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel18.Location = new global::System.Drawing.Point(3, 285);
            Panel18.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel18.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel18.Name = "Panel18";
            Panel18.Size = new global::System.Drawing.Size(550, 30);
            Panel18.TabIndex = 7;
            // 
            // Panel19
            // 
            Panel19.AutoSize = true;
            Panel19.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel19.Controls.Add(Label26);
            Panel19.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel19.Location = new global::System.Drawing.Point(0, 28);
            Panel19.Name = "Panel19";
            Panel19.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel19.Size = new global::System.Drawing.Size(548, 0);
            Panel19.TabIndex = 4;
            // 
            // Label26
            // 
            Label26.AutoSize = true;
            Label26.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label26.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label26.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label26.Location = new global::System.Drawing.Point(64, 8);
            Label26.Name = "Label26";
            Label26.Size = new global::System.Drawing.Size(438, 135);
            Label26.TabIndex = 1;
            Label26.Text = resources.GetString("Label26.Text");
            // 
            // Panel20
            // 
            Panel20.AutoSize = true;
            Panel20.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel20.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel20.Controls.Add(btnExcludeSrvRecord);
            Panel20.Controls.Add(chkExcludeSrvRecord);
            Panel20.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel20.Location = new global::System.Drawing.Point(0, 0);
            Panel20.Name = "Panel20";
            Panel20.Size = new global::System.Drawing.Size(548, 28);
            Panel20.TabIndex = 3;
            // 
            // btnExcludeSrvRecord
            // 
            btnExcludeSrvRecord.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeSrvRecord.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeSrvRecord.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeSrvRecord.Image");
            btnExcludeSrvRecord.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeSrvRecord.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeSrvRecord.Name = "btnExcludeSrvRecord";
            btnExcludeSrvRecord.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeSrvRecord.TabIndex = 1;
            btnExcludeSrvRecord.UseVisualStyleBackColor = true;
            // 
            // chkExcludeSrvRecord
            // 
            chkExcludeSrvRecord.AutoSize = true;
            chkExcludeSrvRecord.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeSrvRecord.Name = "chkExcludeSrvRecord";
            chkExcludeSrvRecord.Size = new global::System.Drawing.Size(115, 17);
            chkExcludeSrvRecord.TabIndex = 0;
            chkExcludeSrvRecord.Tag = "ad";
            chkExcludeSrvRecord.Text = "ExcludeSrvRecord";
            chkExcludeSrvRecord.UseVisualStyleBackColor = true;
            // 
            // Panel15
            // 
            Panel15.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel15.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel15.Controls.Add(Panel16);
            Panel15.Controls.Add(Panel17);
            Panel15.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel15.Location = new global::System.Drawing.Point(3, 255);
            Panel15.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel15.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel15.Name = "Panel15";
            Panel15.Size = new global::System.Drawing.Size(550, 30);
            Panel15.TabIndex = 6;
            // 
            // Panel16
            // 
            Panel16.AutoSize = true;
            Panel16.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel16.Controls.Add(Label25);
            Panel16.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel16.Location = new global::System.Drawing.Point(0, 28);
            Panel16.Name = "Panel16";
            Panel16.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel16.Size = new global::System.Drawing.Size(548, 0);
            Panel16.TabIndex = 4;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label25.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label25.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label25.Location = new global::System.Drawing.Point(64, 8);
            Label25.Name = "Label25";
            Label25.Size = new global::System.Drawing.Size(438, 135);
            Label25.TabIndex = 1;
            Label25.Text = resources.GetString("Label25.Text");
            // 
            // Panel17
            // 
            Panel17.AutoSize = true;
            Panel17.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel17.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel17.Controls.Add(btnExcludeScpLookup);
            Panel17.Controls.Add(chkExcludeScpLookup);
            Panel17.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel17.Location = new global::System.Drawing.Point(0, 0);
            Panel17.Name = "Panel17";
            Panel17.Size = new global::System.Drawing.Size(548, 28);
            Panel17.TabIndex = 3;
            // 
            // btnExcludeScpLookup
            // 
            btnExcludeScpLookup.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeScpLookup.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeScpLookup.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeScpLookup.Image");
            btnExcludeScpLookup.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeScpLookup.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeScpLookup.Name = "btnExcludeScpLookup";
            btnExcludeScpLookup.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeScpLookup.TabIndex = 1;
            btnExcludeScpLookup.UseVisualStyleBackColor = true;
            // 
            // chkExcludeScpLookup
            // 
            chkExcludeScpLookup.AutoSize = true;
            chkExcludeScpLookup.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeScpLookup.Name = "chkExcludeScpLookup";
            chkExcludeScpLookup.Size = new global::System.Drawing.Size(119, 17);
            chkExcludeScpLookup.TabIndex = 0;
            chkExcludeScpLookup.Tag = "ad";
            chkExcludeScpLookup.Text = "ExcludeScpLookup";
            chkExcludeScpLookup.UseVisualStyleBackColor = true;
            // 
            // Panel12
            // 
            Panel12.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel12.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel12.Controls.Add(Panel13);
            Panel12.Controls.Add(Panel14);
            Panel12.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel12.Location = new global::System.Drawing.Point(3, 225);
            Panel12.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel12.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel12.Name = "Panel12";
            Panel12.Size = new global::System.Drawing.Size(550, 30);
            Panel12.TabIndex = 5;
            // 
            // Panel13
            // 
            Panel13.AutoSize = true;
            Panel13.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel13.Controls.Add(Label24);
            Panel13.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel13.Location = new global::System.Drawing.Point(0, 28);
            Panel13.Name = "Panel13";
            Panel13.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel13.Size = new global::System.Drawing.Size(548, 0);
            Panel13.TabIndex = 4;
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label24.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label24.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label24.Location = new global::System.Drawing.Point(64, 8);
            Label24.Name = "Label24";
            Label24.Size = new global::System.Drawing.Size(438, 135);
            Label24.TabIndex = 1;
            Label24.Text = resources.GetString("Label24.Text");
            // 
            // Panel14
            // 
            Panel14.AutoSize = true;
            Panel14.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel14.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel14.Controls.Add(btnExcludeHttpsRootDomain);
            Panel14.Controls.Add(chkExcludeHttpsRootDomain);
            Panel14.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel14.Location = new global::System.Drawing.Point(0, 0);
            Panel14.Name = "Panel14";
            Panel14.Size = new global::System.Drawing.Size(548, 28);
            Panel14.TabIndex = 3;
            // 
            // btnExcludeHttpsRootDomain
            // 
            btnExcludeHttpsRootDomain.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeHttpsRootDomain.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeHttpsRootDomain.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeHttpsRootDomain.Image");
            btnExcludeHttpsRootDomain.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeHttpsRootDomain.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeHttpsRootDomain.Name = "btnExcludeHttpsRootDomain";
            btnExcludeHttpsRootDomain.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeHttpsRootDomain.TabIndex = 1;
            btnExcludeHttpsRootDomain.UseVisualStyleBackColor = true;
            // 
            // chkExcludeHttpsRootDomain
            // 
            chkExcludeHttpsRootDomain.AutoSize = true;
            chkExcludeHttpsRootDomain.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeHttpsRootDomain.Name = "chkExcludeHttpsRootDomain";
            chkExcludeHttpsRootDomain.Size = new global::System.Drawing.Size(148, 17);
            chkExcludeHttpsRootDomain.TabIndex = 0;
            chkExcludeHttpsRootDomain.Tag = "ad";
            chkExcludeHttpsRootDomain.Text = "ExcludeHttpsRootDomain";
            chkExcludeHttpsRootDomain.UseVisualStyleBackColor = true;
            // 
            // Panel9
            // 
            Panel9.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel9.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel9.Controls.Add(Panel10);
            Panel9.Controls.Add(Panel11);
            Panel9.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel9.Location = new global::System.Drawing.Point(3, 195);
            Panel9.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel9.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel9.Name = "Panel9";
            Panel9.Size = new global::System.Drawing.Size(550, 30);
            Panel9.TabIndex = 4;
            // 
            // Panel10
            // 
            Panel10.AutoSize = true;
            Panel10.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel10.Controls.Add(Label23);
            Panel10.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel10.Location = new global::System.Drawing.Point(0, 28);
            Panel10.Name = "Panel10";
            Panel10.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel10.Size = new global::System.Drawing.Size(548, 0);
            Panel10.TabIndex = 4;
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label23.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label23.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label23.Location = new global::System.Drawing.Point(64, 8);
            Label23.Name = "Label23";
            Label23.Size = new global::System.Drawing.Size(438, 135);
            Label23.TabIndex = 1;
            Label23.Text = resources.GetString("Label23.Text");
            // 
            // Panel11
            // 
            Panel11.AutoSize = true;
            Panel11.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel11.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel11.Controls.Add(btnExcludeHttpsAutoDiscoverDomain);
            Panel11.Controls.Add(chkExcludeHttpsAutoDiscoverDomain);
            Panel11.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel11.Location = new global::System.Drawing.Point(0, 0);
            Panel11.Name = "Panel11";
            Panel11.Size = new global::System.Drawing.Size(548, 28);
            Panel11.TabIndex = 3;
            // 
            // btnExcludeHttpsAutoDiscoverDomain
            // 
            btnExcludeHttpsAutoDiscoverDomain.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeHttpsAutoDiscoverDomain.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeHttpsAutoDiscoverDomain.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeHttpsAutoDiscoverDomain.Image");
            btnExcludeHttpsAutoDiscoverDomain.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeHttpsAutoDiscoverDomain.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeHttpsAutoDiscoverDomain.Name = "btnExcludeHttpsAutoDiscoverDomain";
            btnExcludeHttpsAutoDiscoverDomain.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeHttpsAutoDiscoverDomain.TabIndex = 1;
            btnExcludeHttpsAutoDiscoverDomain.UseVisualStyleBackColor = true;
            // 
            // chkExcludeHttpsAutoDiscoverDomain
            // 
            chkExcludeHttpsAutoDiscoverDomain.AutoSize = true;
            chkExcludeHttpsAutoDiscoverDomain.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeHttpsAutoDiscoverDomain.Name = "chkExcludeHttpsAutoDiscoverDomain";
            chkExcludeHttpsAutoDiscoverDomain.Size = new global::System.Drawing.Size(189, 17);
            chkExcludeHttpsAutoDiscoverDomain.TabIndex = 0;
            chkExcludeHttpsAutoDiscoverDomain.Tag = "ad";
            chkExcludeHttpsAutoDiscoverDomain.Text = "ExcludeHttpsAutoDiscoverDomain";
            chkExcludeHttpsAutoDiscoverDomain.UseVisualStyleBackColor = true;
            // 
            // Panel5
            // 
            Panel5.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel5.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel5.Controls.Add(Panel6);
            Panel5.Controls.Add(Panel7);
            Panel5.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel5.Location = new global::System.Drawing.Point(3, 165);
            Panel5.MaximumSize = new global::System.Drawing.Size(0, 191);
            Panel5.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel5.Name = "Panel5";
            Panel5.Size = new global::System.Drawing.Size(550, 30);
            Panel5.TabIndex = 3;
            // 
            // Panel6
            // 
            Panel6.AutoSize = true;
            Panel6.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel6.Controls.Add(Label22);
            Panel6.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel6.Location = new global::System.Drawing.Point(0, 28);
            Panel6.Name = "Panel6";
            Panel6.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel6.Size = new global::System.Drawing.Size(548, 0);
            Panel6.TabIndex = 4;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label22.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label22.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label22.Location = new global::System.Drawing.Point(64, 8);
            Label22.Name = "Label22";
            Label22.Size = new global::System.Drawing.Size(438, 135);
            Label22.TabIndex = 1;
            Label22.Text = resources.GetString("Label22.Text");
            // 
            // Panel7
            // 
            Panel7.AutoSize = true;
            Panel7.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel7.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel7.Controls.Add(btnExcludeHttpRedirect);
            Panel7.Controls.Add(chkExcludeHttpRedirect);
            Panel7.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel7.Location = new global::System.Drawing.Point(0, 0);
            Panel7.Name = "Panel7";
            Panel7.Size = new global::System.Drawing.Size(548, 28);
            Panel7.TabIndex = 3;
            // 
            // btnExcludeHttpRedirect
            // 
            btnExcludeHttpRedirect.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnExcludeHttpRedirect.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnExcludeHttpRedirect.Image = (global::System.Drawing.Image)resources.GetObject("btnExcludeHttpRedirect.Image");
            btnExcludeHttpRedirect.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnExcludeHttpRedirect.Location = new global::System.Drawing.Point(3, 2);
            btnExcludeHttpRedirect.Name = "btnExcludeHttpRedirect";
            btnExcludeHttpRedirect.Size = new global::System.Drawing.Size(25, 23);
            btnExcludeHttpRedirect.TabIndex = 1;
            btnExcludeHttpRedirect.UseVisualStyleBackColor = true;
            // 
            // chkExcludeHttpRedirect
            // 
            chkExcludeHttpRedirect.AutoSize = true;
            chkExcludeHttpRedirect.Location = new global::System.Drawing.Point(34, 6);
            chkExcludeHttpRedirect.Name = "chkExcludeHttpRedirect";
            chkExcludeHttpRedirect.Size = new global::System.Drawing.Size(124, 17);
            chkExcludeHttpRedirect.TabIndex = 0;
            chkExcludeHttpRedirect.Tag = "ad";
            chkExcludeHttpRedirect.Text = "ExcludeHttpRedirect";
            chkExcludeHttpRedirect.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            Panel2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            Panel2.Controls.Add(Panel4);
            Panel2.Controls.Add(Panel3);
            Panel2.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel2.Location = new global::System.Drawing.Point(3, 135);
            Panel2.MaximumSize = new global::System.Drawing.Size(0, 332);
            Panel2.MinimumSize = new global::System.Drawing.Size(0, 30);
            Panel2.Name = "Panel2";
            Panel2.Size = new global::System.Drawing.Size(550, 30);
            Panel2.TabIndex = 2;
            // 
            // Panel4
            // 
            Panel4.AutoSize = true;
            Panel4.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel4.Controls.Add(lblNoDomainsFound);
            Panel4.Controls.Add(btnScanForLocalXML);
            Panel4.Controls.Add(Label18);
            Panel4.Controls.Add(grpLocalXML);
            Panel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            Panel4.Location = new global::System.Drawing.Point(0, 28);
            Panel4.Name = "Panel4";
            Panel4.Padding = new global::System.Windows.Forms.Padding(64, 8, 8, 0);
            Panel4.Size = new global::System.Drawing.Size(548, 0);
            Panel4.TabIndex = 4;
            // 
            // lblNoDomainsFound
            // 
            lblNoDomainsFound.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            lblNoDomainsFound.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblNoDomainsFound.ForeColor = global::System.Drawing.Color.Red;
            lblNoDomainsFound.Location = new global::System.Drawing.Point(398, -111);
            lblNoDomainsFound.Name = "lblNoDomainsFound";
            lblNoDomainsFound.Size = new global::System.Drawing.Size(125, 15);
            lblNoDomainsFound.TabIndex = 3;
            lblNoDomainsFound.Text = "No domains found";
            lblNoDomainsFound.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            lblNoDomainsFound.Visible = false;
            // 
            // btnScanForLocalXML
            // 
            btnScanForLocalXML.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            btnScanForLocalXML.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            btnScanForLocalXML.Location = new global::System.Drawing.Point(398, -96);
            btnScanForLocalXML.Name = "btnScanForLocalXML";
            btnScanForLocalXML.Size = new global::System.Drawing.Size(124, 23);
            btnScanForLocalXML.TabIndex = 2;
            btnScanForLocalXML.Text = "Scan for Domains";
            btnScanForLocalXML.UseVisualStyleBackColor = true;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label18.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label18.ForeColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            Label18.Location = new global::System.Drawing.Point(64, 8);
            Label18.Name = "Label18";
            Label18.Size = new global::System.Drawing.Size(480, 180);
            Label18.TabIndex = 1;
            Label18.Text = resources.GetString("Label18.Text");
            // 
            // grpLocalXML
            // 
            grpLocalXML.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            grpLocalXML.Controls.Add(cboLocalXmlDomains);
            grpLocalXML.Controls.Add(btnLoadLocalXML);
            grpLocalXML.Controls.Add(Label21);
            grpLocalXML.Enabled = false;
            grpLocalXML.Location = new global::System.Drawing.Point(64, -82);
            grpLocalXML.Name = "grpLocalXML";
            grpLocalXML.Size = new global::System.Drawing.Size(476, 77);
            grpLocalXML.TabIndex = 3;
            // 
            // cboLocalXmlDomains
            // 
            cboLocalXmlDomains.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboLocalXmlDomains.FormattingEnabled = true;
            cboLocalXmlDomains.Location = new global::System.Drawing.Point(246, 21);
            cboLocalXmlDomains.Name = "cboLocalXmlDomains";
            cboLocalXmlDomains.Size = new global::System.Drawing.Size(212, 21);
            cboLocalXmlDomains.TabIndex = 1;
            // 
            // btnLoadLocalXML
            // 
            btnLoadLocalXML.Font = new global::System.Drawing.Font("Segoe UI", 9.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            btnLoadLocalXML.Location = new global::System.Drawing.Point(245, 48);
            btnLoadLocalXML.Name = "btnLoadLocalXML";
            btnLoadLocalXML.Size = new global::System.Drawing.Size(214, 23);
            btnLoadLocalXML.TabIndex = 2;
            btnLoadLocalXML.Text = "Load XML for selected domain";
            btnLoadLocalXML.UseVisualStyleBackColor = true;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Location = new global::System.Drawing.Point(13, 24);
            Label21.Name = "Label21";
            Label21.Size = new global::System.Drawing.Size(213, 13);
            Label21.TabIndex = 0;
            Label21.Text = "List of configured domains using this feature";
            // 
            // Panel3
            // 
            Panel3.AutoSize = true;
            Panel3.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Panel3.BackColor = global::System.Drawing.Color.Gainsboro;
            Panel3.Controls.Add(btnPreferLocalXML);
            Panel3.Controls.Add(chkPreferLocalXML);
            Panel3.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel3.Location = new global::System.Drawing.Point(0, 0);
            Panel3.Name = "Panel3";
            Panel3.Size = new global::System.Drawing.Size(548, 28);
            Panel3.TabIndex = 3;
            // 
            // btnPreferLocalXML
            // 
            btnPreferLocalXML.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            btnPreferLocalXML.Font = new global::System.Drawing.Font("Wingdings 2", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            btnPreferLocalXML.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnPreferLocalXML.Image = (global::System.Drawing.Image)My.Resources.Resources.navigate_right;
            btnPreferLocalXML.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnPreferLocalXML.Location = new global::System.Drawing.Point(3, 2);
            btnPreferLocalXML.Name = "btnPreferLocalXML";
            btnPreferLocalXML.Size = new global::System.Drawing.Size(25, 23);
            btnPreferLocalXML.TabIndex = 1;
            btnPreferLocalXML.UseVisualStyleBackColor = true;
            // 
            // chkPreferLocalXML
            // 
            chkPreferLocalXML.AutoSize = true;
            chkPreferLocalXML.Location = new global::System.Drawing.Point(34, 6);
            chkPreferLocalXML.Name = "chkPreferLocalXML";
            chkPreferLocalXML.Size = new global::System.Drawing.Size(102, 17);
            chkPreferLocalXML.TabIndex = 0;
            chkPreferLocalXML.Tag = "ad";
            chkPreferLocalXML.Text = "PreferLocalXML";
            chkPreferLocalXML.UseVisualStyleBackColor = true;
            // 
            // Panel36
            // 
            Panel36.Controls.Add(btnReloadOverrides);
            Panel36.Dock = global::System.Windows.Forms.DockStyle.Top;
            Panel36.Location = new global::System.Drawing.Point(3, 109);
            Panel36.Name = "Panel36";
            Panel36.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 4);
            Panel36.Size = new global::System.Drawing.Size(550, 26);
            Panel36.TabIndex = 14;
            // 
            // btnReloadOverrides
            // 
            btnReloadOverrides.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            btnReloadOverrides.Dock = global::System.Windows.Forms.DockStyle.Right;
            btnReloadOverrides.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            btnReloadOverrides.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            btnReloadOverrides.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            btnReloadOverrides.Location = new global::System.Drawing.Point(373, 0);
            btnReloadOverrides.Name = "btnReloadOverrides";
            btnReloadOverrides.Size = new global::System.Drawing.Size(177, 22);
            btnReloadOverrides.TabIndex = 2;
            btnReloadOverrides.Text = "Reload all overrides";
            btnReloadOverrides.UseVisualStyleBackColor = true;
            // 
            // LinkLabel1
            // 
            LinkLabel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            LinkLabel1.LinkBehavior = global::System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            LinkLabel1.Location = new global::System.Drawing.Point(3, 87);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new global::System.Drawing.Size(550, 22);
            LinkLabel1.TabIndex = 12;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "https://support.microsoft.com/en-us/help/3211279/outlook-2016-implementation-of" + "-autodiscover";
            // 
            // Label17
            // 
            Label17.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label17.Font = new global::System.Drawing.Font("Segoe UI", 10.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label17.Location = new global::System.Drawing.Point(3, 3);
            Label17.Name = "Label17";
            Label17.Size = new global::System.Drawing.Size(550, 84);
            Label17.TabIndex = 2;
            Label17.Text = resources.GetString("Label17.Text");
            // 
            // pageAdvancedMisc
            // 
            pageAdvancedMisc.Controls.Add(Label14);
            pageAdvancedMisc.Controls.Add(txtHTTPHeaders);
            pageAdvancedMisc.Controls.Add(Label15);
            pageAdvancedMisc.Controls.Add(Label6);
            pageAdvancedMisc.Location = new global::System.Drawing.Point(4, 22);
            pageAdvancedMisc.Name = "pageAdvancedMisc";
            pageAdvancedMisc.Padding = new global::System.Windows.Forms.Padding(3);
            pageAdvancedMisc.Size = new global::System.Drawing.Size(573, 432);
            pageAdvancedMisc.TabIndex = 2;
            pageAdvancedMisc.Text = "Misc";
            pageAdvancedMisc.UseVisualStyleBackColor = true;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label14.ForeColor = global::System.Drawing.Color.Gray;
            Label14.Location = new global::System.Drawing.Point(164, 162);
            Label14.Name = "Label14";
            Label14.Size = new global::System.Drawing.Size(253, 39);
            Label14.TabIndex = 8;
            Label14.Text = "Use a format of name = value, one per line." + "\r" + "\n" + "Example:  X-CustomHeader = 1" + "\r" + "\n" + "Spaces around the \'=\' sign are optional and ignored.";
            // 
            // txtHTTPHeaders
            // 
            txtHTTPHeaders.Location = new global::System.Drawing.Point(167, 68);
            txtHTTPHeaders.Multiline = true;
            txtHTTPHeaders.Name = "txtHTTPHeaders";
            txtHTTPHeaders.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
            txtHTTPHeaders.Size = new global::System.Drawing.Size(377, 91);
            txtHTTPHeaders.TabIndex = 2;
            txtHTTPHeaders.WordWrap = false;
            // 
            // Label15
            // 
            Label15.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label15.Location = new global::System.Drawing.Point(28, 16);
            Label15.Name = "Label15";
            Label15.Size = new global::System.Drawing.Size(516, 38);
            Label15.TabIndex = 0;
            Label15.Text = "AutoDiscover queries are simple HTTP requests.  Use the following textbox to add" + " any custom HTTP request headers as needed.";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new global::System.Drawing.Point(28, 71);
            Label6.Name = "Label6";
            Label6.Size = new global::System.Drawing.Size(128, 13);
            Label6.TabIndex = 0;
            Label6.Text = "Additional HTTP Headers";
            // 
            // pageLog
            // 
            pageLog.Controls.Add(txtLog);
            pageLog.Location = new global::System.Drawing.Point(4, 22);
            pageLog.Name = "pageLog";
            pageLog.Padding = new global::System.Windows.Forms.Padding(8);
            pageLog.Size = new global::System.Drawing.Size(587, 464);
            pageLog.TabIndex = 1;
            pageLog.Text = "Log";
            pageLog.UseVisualStyleBackColor = true;
            // 
            // txtLog
            // 
            txtLog.Dock = global::System.Windows.Forms.DockStyle.Fill;
            txtLog.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtLog.Location = new global::System.Drawing.Point(8, 8);
            txtLog.Multiline = true;
            txtLog.Name = "txtLog";
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
            txtLog.Size = new global::System.Drawing.Size(571, 448);
            txtLog.TabIndex = 0;
            txtLog.WordWrap = false;
            // 
            // pageXML
            // 
            pageXML.Controls.Add(progAutoQuery);
            pageXML.Controls.Add(lblSeconds);
            pageXML.Controls.Add(txtAutoRequery);
            pageXML.Controls.Add(chkAutoRequery);
            pageXML.Controls.Add(btnGetXmlFromReturn);
            pageXML.Controls.Add(txtXML);
            pageXML.Location = new global::System.Drawing.Point(4, 22);
            pageXML.Name = "pageXML";
            pageXML.Padding = new global::System.Windows.Forms.Padding(8, 8, 8, 48);
            pageXML.Size = new global::System.Drawing.Size(587, 464);
            pageXML.TabIndex = 2;
            pageXML.Text = "Returned XML";
            pageXML.UseVisualStyleBackColor = true;
            // 
            // lblSeconds
            // 
            lblSeconds.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            lblSeconds.AutoSize = true;
            lblSeconds.Location = new global::System.Drawing.Point(341, 434);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new global::System.Drawing.Size(47, 13);
            lblSeconds.TabIndex = 20;
            lblSeconds.Text = "seconds";
            // 
            // txtAutoRequery
            // 
            txtAutoRequery.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            txtAutoRequery.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtAutoRequery.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtAutoRequery.Location = new global::System.Drawing.Point(243, 429);
            txtAutoRequery.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            txtAutoRequery.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            txtAutoRequery.Name = "txtAutoRequery";
            txtAutoRequery.Size = new global::System.Drawing.Size(92, 25);
            txtAutoRequery.TabIndex = 19;
            txtAutoRequery.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            txtAutoRequery.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkAutoRequery
            // 
            chkAutoRequery.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            chkAutoRequery.AutoSize = true;
            chkAutoRequery.Location = new global::System.Drawing.Point(146, 433);
            chkAutoRequery.Name = "chkAutoRequery";
            chkAutoRequery.Size = new global::System.Drawing.Size(91, 17);
            chkAutoRequery.TabIndex = 18;
            chkAutoRequery.Text = "Auto-Requery";
            chkAutoRequery.UseVisualStyleBackColor = true;
            // 
            // btnGetXmlFromReturn
            // 
            btnGetXmlFromReturn.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            btnGetXmlFromReturn.Location = new global::System.Drawing.Point(422, 421);
            btnGetXmlFromReturn.Name = "btnGetXmlFromReturn";
            btnGetXmlFromReturn.Size = new global::System.Drawing.Size(157, 38);
            btnGetXmlFromReturn.TabIndex = 17;
            btnGetXmlFromReturn.Text = "Get &XML";
            btnGetXmlFromReturn.UseVisualStyleBackColor = true;
            // 
            // txtXML
            // 
            txtXML.Dock = global::System.Windows.Forms.DockStyle.Fill;
            txtXML.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            txtXML.Location = new global::System.Drawing.Point(8, 8);
            txtXML.Multiline = true;
            txtXML.Name = "txtXML";
            txtXML.ReadOnly = true;
            txtXML.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
            txtXML.Size = new global::System.Drawing.Size(571, 408);
            txtXML.TabIndex = 1;
            txtXML.WordWrap = false;
            // 
            // pageXMLGrid
            // 
            pageXMLGrid.Controls.Add(gridXML);
            pageXMLGrid.Location = new global::System.Drawing.Point(4, 22);
            pageXMLGrid.Name = "pageXMLGrid";
            pageXMLGrid.Padding = new global::System.Windows.Forms.Padding(3);
            pageXMLGrid.Size = new global::System.Drawing.Size(587, 464);
            pageXMLGrid.TabIndex = 4;
            pageXMLGrid.Text = "XML Property Explorer";
            pageXMLGrid.UseVisualStyleBackColor = true;
            // 
            // gridXML
            // 
            gridXML.Dock = global::System.Windows.Forms.DockStyle.Fill;
            gridXML.HelpVisible = false;
            gridXML.Location = new global::System.Drawing.Point(3, 3);
            gridXML.Name = "gridXML";
            gridXML.PropertySort = global::System.Windows.Forms.PropertySort.NoSort;
            gridXML.Size = new global::System.Drawing.Size(581, 458);
            gridXML.TabIndex = 1;
            gridXML.ToolbarVisible = false;
            // 
            // pageWebResponse
            // 
            pageWebResponse.Controls.Add(grpResponseHeaders);
            pageWebResponse.Controls.Add(grpResponseObject);
            pageWebResponse.Location = new global::System.Drawing.Point(4, 22);
            pageWebResponse.Name = "pageWebResponse";
            pageWebResponse.Padding = new global::System.Windows.Forms.Padding(3);
            pageWebResponse.Size = new global::System.Drawing.Size(587, 464);
            pageWebResponse.TabIndex = 3;
            pageWebResponse.Text = "HTTP Response";
            pageWebResponse.UseVisualStyleBackColor = true;
            // 
            // grpResponseHeaders
            // 
            grpResponseHeaders.Controls.Add(SplitContainer1);
            grpResponseHeaders.Dock = global::System.Windows.Forms.DockStyle.Fill;
            grpResponseHeaders.Location = new global::System.Drawing.Point(281, 3);
            grpResponseHeaders.Name = "grpResponseHeaders";
            grpResponseHeaders.Size = new global::System.Drawing.Size(303, 458);
            grpResponseHeaders.TabIndex = 1;
            grpResponseHeaders.TabStop = false;
            grpResponseHeaders.Text = "Response Headers";
            // 
            // SplitContainer1
            // 
            SplitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            SplitContainer1.Location = new global::System.Drawing.Point(3, 16);
            SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            SplitContainer1.Panel1.Controls.Add(listHeaderNames);
            SplitContainer1.Panel1.Controls.Add(btnCopyHeaders);
            // 
            // SplitContainer1.Panel2
            // 
            SplitContainer1.Panel2.Controls.Add(listHeaderValues);
            SplitContainer1.Panel2.Controls.Add(Label8);
            SplitContainer1.Size = new global::System.Drawing.Size(297, 439);
            SplitContainer1.SplitterDistance = 138;
            SplitContainer1.TabIndex = 0;
            // 
            // listHeaderNames
            // 
            listHeaderNames.Dock = global::System.Windows.Forms.DockStyle.Fill;
            listHeaderNames.FormattingEnabled = true;
            listHeaderNames.HorizontalScrollbar = true;
            listHeaderNames.Location = new global::System.Drawing.Point(0, 23);
            listHeaderNames.Name = "listHeaderNames";
            listHeaderNames.Size = new global::System.Drawing.Size(138, 416);
            listHeaderNames.TabIndex = 0;
            // 
            // btnCopyHeaders
            // 
            btnCopyHeaders.Dock = global::System.Windows.Forms.DockStyle.Top;
            btnCopyHeaders.Location = new global::System.Drawing.Point(0, 0);
            btnCopyHeaders.Name = "btnCopyHeaders";
            btnCopyHeaders.Size = new global::System.Drawing.Size(138, 23);
            btnCopyHeaders.TabIndex = 1;
            btnCopyHeaders.Text = "Copy to Clipboard";
            btnCopyHeaders.UseVisualStyleBackColor = true;
            // 
            // listHeaderValues
            // 
            listHeaderValues.Dock = global::System.Windows.Forms.DockStyle.Fill;
            listHeaderValues.FormattingEnabled = true;
            listHeaderValues.HorizontalScrollbar = true;
            listHeaderValues.Location = new global::System.Drawing.Point(0, 23);
            listHeaderValues.Name = "listHeaderValues";
            listHeaderValues.Size = new global::System.Drawing.Size(155, 416);
            listHeaderValues.TabIndex = 0;
            // 
            // Label8
            // 
            Label8.Dock = global::System.Windows.Forms.DockStyle.Top;
            Label8.Location = new global::System.Drawing.Point(0, 0);
            Label8.Name = "Label8";
            Label8.Size = new global::System.Drawing.Size(155, 23);
            Label8.TabIndex = 1;
            Label8.Text = " ";
            // 
            // grpResponseObject
            // 
            grpResponseObject.Controls.Add(gridResponse);
            grpResponseObject.Dock = global::System.Windows.Forms.DockStyle.Left;
            grpResponseObject.Location = new global::System.Drawing.Point(3, 3);
            grpResponseObject.Name = "grpResponseObject";
            grpResponseObject.Size = new global::System.Drawing.Size(278, 458);
            grpResponseObject.TabIndex = 1;
            grpResponseObject.TabStop = false;
            grpResponseObject.Text = "HTTP Response";
            // 
            // gridResponse
            // 
            gridResponse.Dock = global::System.Windows.Forms.DockStyle.Fill;
            gridResponse.Location = new global::System.Drawing.Point(3, 16);
            gridResponse.Name = "gridResponse";
            gridResponse.PropertySort = global::System.Windows.Forms.PropertySort.Alphabetical;
            gridResponse.Size = new global::System.Drawing.Size(272, 439);
            gridResponse.TabIndex = 0;
            // 
            // EP
            // 
            EP.ContainerControl = this;
            // 
            // Panel1
            // 
            Panel1.Location = new global::System.Drawing.Point(247, 3);
            Panel1.Name = "Panel1";
            Panel1.Size = new global::System.Drawing.Size(200, 71);
            Panel1.TabIndex = 2;
            Panel1.Visible = false;
            // 
            // ComboBox1
            // 
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new global::System.Drawing.Point(470, 27);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new global::System.Drawing.Size(212, 21);
            ComboBox1.TabIndex = 1;
            ComboBox1.Visible = false;
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            PictureBox1.Image = (global::System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new global::System.Drawing.Point(410, -1);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new global::System.Drawing.Size(181, 63);
            PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label19.Location = new global::System.Drawing.Point(3, 51);
            Label19.Name = "Label19";
            Label19.Size = new global::System.Drawing.Size(403, 13);
            Label19.TabIndex = 0;
            Label19.Text = "This utility is used to send requests to an Exchange server for AutoDiscover XML info.";
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label20.ForeColor = global::System.Drawing.Color.Gray;
            Label20.Location = new global::System.Drawing.Point(188, 7);
            Label20.Name = "Label20";
            Label20.Size = new global::System.Drawing.Size(253, 39);
            Label20.TabIndex = 7;
            Label20.Text = "leave blank for Office365" + "\r" + "\n" + "if only a server name is used it will be wrapped with " + "\r" + "\n" + "https://host/autodiscover/autodiscover.xml";
            Label20.Visible = false;
            // 
            // Button3
            // 
            Button3.Font = new global::System.Drawing.Font("Wingdings 3", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(2));
            Button3.ForeColor = global::System.Drawing.SystemColors.HotTrack;
            Button3.Location = new global::System.Drawing.Point(191, 15);
            Button3.Name = "Button3";
            Button3.Size = new global::System.Drawing.Size(25, 23);
            Button3.TabIndex = 1;
            Button3.Text = "u";
            Button3.UseVisualStyleBackColor = true;
            Button3.Visible = false;
            // 
            // lnkEllerixWWW
            // 
            lnkEllerixWWW.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            lnkEllerixWWW.Font = new global::System.Drawing.Font("Segoe UI", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            lnkEllerixWWW.Location = new global::System.Drawing.Point(410, 50);
            lnkEllerixWWW.Name = "lnkEllerixWWW";
            lnkEllerixWWW.Size = new global::System.Drawing.Size(181, 17);
            lnkEllerixWWW.TabIndex = 9;
            lnkEllerixWWW.TabStop = true;
            lnkEllerixWWW.Text = "www.ellerix.com";
            lnkEllerixWWW.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new global::System.Drawing.Font("Segoe UI", 16F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label5.ForeColor = global::System.Drawing.Color.SteelBlue;
            Label5.Location = new global::System.Drawing.Point(1, 15);
            Label5.Name = "Label5";
            Label5.Size = new global::System.Drawing.Size(253, 30);
            Label5.TabIndex = 0;
            Label5.Text = "AutoDiscover XML Tool";
            // 
            // StatusStrip1
            // 
            StatusStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            statMain});
            StatusStrip1.Location = new global::System.Drawing.Point(0, 562);
            StatusStrip1.Name = "StatusStrip1";
            StatusStrip1.Size = new global::System.Drawing.Size(595, 22);
            StatusStrip1.TabIndex = 10;
            StatusStrip1.Text = "StatusStrip1";
            // 
            // statMain
            // 
            statMain.BackColor = global::System.Drawing.SystemColors.Control;
            statMain.Name = "statMain";
            statMain.Size = new global::System.Drawing.Size(0, 17);
            // 
            // timerStatus
            // 
            timerStatus.Interval = 500;
            // 
            // timerAutoQuery
            // 
            timerAutoQuery.Interval = 250;
            // 
            // progAutoQuery
            // 
            progAutoQuery.Location = new global::System.Drawing.Point(146, 456);
            progAutoQuery.Name = "progAutoQuery";
            progAutoQuery.Size = new global::System.Drawing.Size(242, 2);
            progAutoQuery.Style = global::System.Windows.Forms.ProgressBarStyle.Continuous;
            progAutoQuery.TabIndex = 21;
            progAutoQuery.Value = 100;
            progAutoQuery.Visible = false;
            // 
            // frmMain
            // 
            AcceptButton = btnGetXml;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            BackColor = global::System.Drawing.Color.White;
            ClientSize = new global::System.Drawing.Size(595, 584);
            Controls.Add(Label5);
            Controls.Add(ComboBox1);
            Controls.Add(lnkEllerixWWW);
            Controls.Add(Button3);
            Controls.Add(Label20);
            Controls.Add(Label19);
            Controls.Add(PictureBox1);
            Controls.Add(Panel1);
            Controls.Add(tabsMain);
            Controls.Add(StatusStrip1);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new global::System.Drawing.Size(611, 597);
            Name = "frmMain";
            Padding = new global::System.Windows.Forms.Padding(0, 72, 0, 0);
            Text = "AutoDiscover XML Tool - Ellerix Inc. (c)";
            tabsMain.ResumeLayout(false);
            pageGetXml.ResumeLayout(false);
            pageGetXml.PerformLayout();
            pageMainAdvancedOptions.ResumeLayout(false);
            tabsAdvanced.ResumeLayout(false);
            pageAdvancedGeneral.ResumeLayout(false);
            pageAdvancedGeneral.PerformLayout();
            grpUseSpecificOutlookVersion.ResumeLayout(false);
            grpUseSpecificOutlookVersion.PerformLayout();
            grpAutoDiscoverHost.ResumeLayout(false);
            grpAutoDiscoverHost.PerformLayout();
            pageAdvancedOverrides.ResumeLayout(false);
            Panel33.ResumeLayout(false);
            Panel33.PerformLayout();
            Panel34.ResumeLayout(false);
            Panel35.ResumeLayout(false);
            Panel35.PerformLayout();
            Panel30.ResumeLayout(false);
            Panel30.PerformLayout();
            Panel31.ResumeLayout(false);
            Panel31.PerformLayout();
            Panel32.ResumeLayout(false);
            Panel32.PerformLayout();
            Panel27.ResumeLayout(false);
            Panel27.PerformLayout();
            Panel28.ResumeLayout(false);
            Panel28.PerformLayout();
            Panel29.ResumeLayout(false);
            Panel29.PerformLayout();
            Panel24.ResumeLayout(false);
            Panel24.PerformLayout();
            Panel25.ResumeLayout(false);
            Panel25.PerformLayout();
            Panel26.ResumeLayout(false);
            Panel26.PerformLayout();
            Panel21.ResumeLayout(false);
            Panel21.PerformLayout();
            Panel22.ResumeLayout(false);
            Panel22.PerformLayout();
            Panel23.ResumeLayout(false);
            Panel23.PerformLayout();
            Panel18.ResumeLayout(false);
            Panel18.PerformLayout();
            Panel19.ResumeLayout(false);
            Panel19.PerformLayout();
            Panel20.ResumeLayout(false);
            Panel20.PerformLayout();
            Panel15.ResumeLayout(false);
            Panel15.PerformLayout();
            Panel16.ResumeLayout(false);
            Panel16.PerformLayout();
            Panel17.ResumeLayout(false);
            Panel17.PerformLayout();
            Panel12.ResumeLayout(false);
            Panel12.PerformLayout();
            Panel13.ResumeLayout(false);
            Panel13.PerformLayout();
            Panel14.ResumeLayout(false);
            Panel14.PerformLayout();
            Panel9.ResumeLayout(false);
            Panel9.PerformLayout();
            Panel10.ResumeLayout(false);
            Panel10.PerformLayout();
            Panel11.ResumeLayout(false);
            Panel11.PerformLayout();
            Panel5.ResumeLayout(false);
            Panel5.PerformLayout();
            Panel6.ResumeLayout(false);
            Panel6.PerformLayout();
            Panel7.ResumeLayout(false);
            Panel7.PerformLayout();
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            Panel4.ResumeLayout(false);
            Panel4.PerformLayout();
            grpLocalXML.ResumeLayout(false);
            grpLocalXML.PerformLayout();
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            Panel36.ResumeLayout(false);
            pageAdvancedMisc.ResumeLayout(false);
            pageAdvancedMisc.PerformLayout();
            pageLog.ResumeLayout(false);
            pageLog.PerformLayout();
            pageXML.ResumeLayout(false);
            pageXML.PerformLayout();
            (txtAutoRequery as System.ComponentModel.ISupportInitialize).EndInit();
            pageXMLGrid.ResumeLayout(false);
            pageWebResponse.ResumeLayout(false);
            grpResponseHeaders.ResumeLayout(false);
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            (SplitContainer1 as System.ComponentModel.ISupportInitialize).EndInit();
            SplitContainer1.ResumeLayout(false);
            grpResponseObject.ResumeLayout(false);
            (EP as System.ComponentModel.ISupportInitialize).EndInit();
            (PictureBox1 as System.ComponentModel.ISupportInitialize).EndInit();
            StatusStrip1.ResumeLayout(false);
            StatusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
