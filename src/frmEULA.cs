/*
 * Shows a license agreement loaded from an embedded RTF resource. OK stays disabled until the
 * accept box is checked, and clicking it writes a flag under the current user's registry key
 * before closing with an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AutoDiscoverXMLTool
{
    public class frmEULA : Form
    {
        private System.ComponentModel.IContainer components;
        internal Button btnOK;
        internal CheckBox chkAccept;
        internal RichTextBox txtRTF;

        public frmEULA()
        {
            Load += frmEULA_Load;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            btnOK = new Button();
            chkAccept = new CheckBox();
            txtRTF = new RichTextBox();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Enabled = false;
            btnOK.Location = new Point(465, 459);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // chkAccept
            // 
            chkAccept.AutoSize = true;
            chkAccept.Location = new Point(12, 465);
            chkAccept.Name = "chkAccept";
            chkAccept.Size = new Size(231, 17);
            chkAccept.TabIndex = 1;
            chkAccept.Text = "I accept the terms of this license agreement";
            chkAccept.UseVisualStyleBackColor = true;
            chkAccept.CheckedChanged += chkAccept_CheckedChanged;
            // 
            // txtRTF
            // 
            txtRTF.BorderStyle = BorderStyle.None;
            txtRTF.Location = new Point(12, 12);
            txtRTF.Name = "txtRTF";
            txtRTF.Size = new Size(528, 441);
            txtRTF.TabIndex = 2;
            txtRTF.Text = "";
            // 
            // frmEULA
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(552, 494);
            Controls.Add(txtRTF);
            Controls.Add(chkAccept);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmEULA";
            Text = "License Agreement";
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmEULA_Load(object sender, EventArgs e)
        {
            txtRTF.Rtf = My.Resources.Resources.eula;
        }

        private void chkAccept_CheckedChanged(object sender, EventArgs e)
        {
            // Tracks the checkbox both ways, so unchecking disables OK again.
            btnOK.Enabled = chkAccept.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens or creates the key; if it returns null the write is skipped, but
            // the dialog still closes with OK.
            Registry.CurrentUser.CreateSubKey(@"Software\Ellerix\AutoDiscoverTool")?.SetValue("EULAShown", 1);
            DialogResult = DialogResult.OK;
        }
    }
}
