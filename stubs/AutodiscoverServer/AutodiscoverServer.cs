// Stand-in for an Exchange Autodiscover service, so that the tool can be tried and tested on this
// machine. It listens on 127.0.0.1 only, accepts BASIC sign-in with the credentials given at its
// start (it offers Negotiate and NTLM, which it never accepts), and builds each Autodiscover reply
// from the request. GET answers the tool's redirect checks as configured at its start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace AutodiscoverStandIn
{
    public sealed class AutodiscoverServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _credentials;
        private readonly string _redirect;
        private readonly string _redirectTarget;

        /// <param name="port">0 takes a free port.</param>
        /// <param name="redirect">What GET answers: "302" (Location), "redirectUrl" or "redirectAddr"
        /// (XML with that action), or null (404).</param>
        public AutodiscoverServer(int port, string userName, string password, string redirect = null, string redirectTarget = null)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _credentials = userName + ":" + password;
            _redirect = redirect;
            _redirectTarget = redirectTarget;
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>The headers of the last POST that reached the service.</summary>
        public Dictionary<string, string> LastPostHeaders { get; private set; }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: AutodiscoverServer.exe PORT USER PASSWORD [302|redirectUrl|redirectAddr TARGET]");
                return;
            }
            var server = new AutodiscoverServer(int.Parse(args[0]), args[1], args[2], args.ElementAtOrDefault(3), args.ElementAtOrDefault(4));
            server.Start();
            Console.WriteLine("Autodiscover stand-in at http://localhost:" + server.Port + "/autodiscover/autodiscover.xml");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = _listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Stop();

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                client.ReceiveTimeout = 10000;
                try
                {
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        // A TLS handshake or other non-HTTP bytes end the connection at once.
                        int b = stream.ReadByte();
                        if (b < 0 || b > 126 || b < 32 && b != '\r' && b != '\n')
                            return;
                        head.Append((char)b);
                    }
                    string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] requestLine = lines[0].Split(' ');
                    var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                        .GroupBy(p => p[0].Trim(), StringComparer.OrdinalIgnoreCase)
                        .ToDictionary(g => g.Key, g => g.Last()[1].Trim(), StringComparer.OrdinalIgnoreCase);
                    if (headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    // Only Content-Length sets how much body is read. A chunked body, which an
                    // ordinary HTTP server would accept, gives an empty request here.
                    var body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length;)
                        read += stream.Read(body, read, body.Length - read);

                    if (!requestLine[1].Equals("/autodiscover/autodiscover.xml", StringComparison.OrdinalIgnoreCase))
                        Respond(stream, "404 Not Found", "", "");
                    else if (requestLine[0] == "POST")
                        Post(stream, headers, Encoding.UTF8.GetString(body));
                    else if (_redirect == "302")
                        Respond(stream, "302 Found", "Location: " + _redirectTarget + "\r\n", "");
                    else if (_redirect == "redirectUrl" || _redirect == "redirectAddr")
                        Respond(stream, "200 OK", "", Envelope(
                            "<Account><Action>" + _redirect + "</Action><" + _redirect + ">" + SecurityElement.Escape(_redirectTarget) + "</" + _redirect + "></Account>"));
                    else
                        Respond(stream, "404 Not Found", "", "");
                }
                catch (IOException)
                {
                }
            }
        }

        private void Post(Stream stream, Dictionary<string, string> headers, string request)
        {
            LastPostHeaders = headers;
            headers.TryGetValue("Authorization", out string authorization);
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)
                || Encoding.GetEncoding("ISO-8859-1").GetString(Convert.FromBase64String(authorization.Substring(6).Trim())) != _credentials)
            {
                Respond(stream, "401 Unauthorized", "WWW-Authenticate: Negotiate\r\nWWW-Authenticate: NTLM\r\n", "");
                return;
            }

            string host = headers.TryGetValue("Host", out string h) ? h : "localhost";
            string email = Regex.Match(request, "<EMailAddress>([^<]+)<", RegexOptions.IgnoreCase).Groups[1].Value;
            string legacyDn = Regex.Match(request, "<LegacyDN>([^<]+)<", RegexOptions.IgnoreCase).Groups[1].Value;
            string name = email.Length != 0 ? email.Split('@')[0] : Regex.Match(legacyDn, "cn=([^/]+)$", RegexOptions.IgnoreCase).Groups[1].Value;
            if (email.Length == 0)
                email = name + "@" + host.Split(':')[0];
            if (legacyDn.Length == 0)
                legacyDn = "/o=StandIn/ou=Exchange Administrative Group/cn=Recipients/cn=" + name;

            host = SecurityElement.Escape(host);
            email = SecurityElement.Escape(email);
            string mapiHttp = headers.ContainsKey("X-MapiHTTPCapability")
                ? "<Protocol Type=\"mapiHttp\" Version=\"1\"><MailStore><InternalUrl>http://" + host + "/mapi/emsmdb/?MailboxId=" + email + "</InternalUrl></MailStore>"
                  + "<AddressBook><InternalUrl>http://" + host + "/mapi/nspi/?MailboxId=" + email + "</InternalUrl></AddressBook></Protocol>"
                : "";
            Respond(stream, "200 OK", "", Envelope(
                "<User><DisplayName>" + SecurityElement.Escape(name) + "</DisplayName><LegacyDN>" + SecurityElement.Escape(legacyDn) + "</LegacyDN>"
                + "<AutoDiscoverSMTPAddress>" + email + "</AutoDiscoverSMTPAddress></User>"
                + "<Account><AccountType>email</AccountType><Action>settings</Action>"
                + "<Protocol><Type>EXCH</Type><Server>" + host + "</Server><ASUrl>http://" + host + "/EWS/Exchange.asmx</ASUrl></Protocol>"
                + "<Protocol><Type>EXPR</Type><Server>" + host + "</Server><SSL>Off</SSL><AuthPackage>Basic</AuthPackage></Protocol>"
                + "<Protocol><Type>WEB</Type><Internal><OWAUrl AuthenticationMethod=\"Basic\">http://" + host + "/owa/</OWAUrl></Internal></Protocol>"
                + mapiHttp + "</Account>"));
        }

        private static string Envelope(string response) =>
            "<Autodiscover xmlns=\"http://schemas.microsoft.com/exchange/autodiscover/responseschema/2006\">"
            + "<Response xmlns=\"http://schemas.microsoft.com/exchange/autodiscover/outlook/responseschema/2006a\">" + response + "</Response></Autodiscover>";

        private static void Respond(Stream stream, string status, string headers, string body)
        {
            byte[] content = Encoding.UTF8.GetBytes(body.Length != 0 ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + XDocument.Parse(body) : body);
            Write(stream, "HTTP/1.1 " + status + "\r\n" + headers + (body.Length != 0 ? "Content-Type: text/xml\r\n" : "")
                + "Content-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(content, 0, content.Length);
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
