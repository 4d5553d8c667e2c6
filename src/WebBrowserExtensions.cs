using System.Windows.Forms;

namespace AutoDiscoverXMLTool
{
    internal static class WebBrowserExtensions
    {
        /// <summary>
        /// Brings the sign-in dialog that holds the browser to the front, on the browser's own
        /// thread.
        /// </summary>
        internal static void ShowLogin(this WebBrowser wb)
        {
            if (wb.InvokeRequired)
            {
                wb.Invoke(new MethodInvoker(wb.ShowLogin));
                return;
            }
            wb.FindForm()?.Activate();
        }
    }
}
