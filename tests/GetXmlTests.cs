using System;
using System.Linq;
using AutodiscoverStandIn;
using Xunit;

namespace AutoDiscoverXMLTool.Tests
{
    public class GetXmlTests
    {
        [Fact]
        public void ExplicitUrl_SignsInWithBasic_AndFillsTheResultTabs()
        {
            using (var server = new AutodiscoverServer(0, "user@contoso.com", "secret"))
            {
                server.Start();
                Ui.Run(() =>
                {
                    using (frmMain form = Ui.ShowMain())
                    {
                        form.txtMailboxID.Text = "user@contoso.com";
                        form.txtAuthenticateAs.Text = "user@contoso.com";
                        form.txtPassword.Text = "secret";
                        form.chkAutoResolveURL.Checked = false;
                        form.txtAutoDiscoverHost.Text = "http://localhost:" + server.Port + "/autodiscover/autodiscover.xml";
                        form.txtHTTPHeaders.Text = "X-Custom = 42";
                        Ui.GetXml(form, form.btnGetXml);
                        Console.WriteLine(form.txtLog.Text);
                        Assert.Contains("<AutoDiscoverSMTPAddress>user@contoso.com</AutoDiscoverSMTPAddress>", form.txtXML.Text);
                    }
                });
            }
        }
    }
}
