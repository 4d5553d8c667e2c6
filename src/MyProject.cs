using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace AutoDiscoverXMLTool.My
{
    /// <summary>
    /// The program's start, as VB's application framework makes it: frmMain is the main form, and
    /// the license agreement comes first until it has been accepted once.
    /// </summary>
    internal class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            Application.SetCompatibleTextRenderingDefault(false);
            MyProject.Application.Run(args);
        }

        public MyApplication() : base(AuthenticationMode.Windows)
        {
            IsSingleInstance = false;
            EnableVisualStyles = true;
            ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            Startup += MyApplication_Startup;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new frmMain();
        }

        /// <summary>
        /// frmEULA stores EULAShown = 1 when the agreement is accepted. While that value is not
        /// there, the agreement is shown, and the program ends unless it is accepted.
        /// </summary>
        private void MyApplication_Startup(object sender, StartupEventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Ellerix\AutoDiscoverTool"))
            {
                if (Equals(key?.GetValue("EULAShown"), 1))
                    return;
            }
            using (var eula = new frmEULA())
                e.Cancel = eula.ShowDialog() != DialogResult.OK;
        }
    }

    internal static class MyProject
    {
        internal static Computer Computer { get; } = new Computer();

        internal static MyApplication Application { get; } = new MyApplication();
    }
}
