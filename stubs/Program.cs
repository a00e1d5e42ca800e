// Stand-in for servers that can't be reached from here, on 127.0.0.1 only: the Ministry of Finance's
// WebApi (e-kasy / test-e-kasy.mf.gov.pl:443) and Event Hubs (crr-eh01/eh02-prd/tst.mf.gov.pl:443),
// its CPD service (esb / esb-te.mf.gov.pl:5062), the firmware update server (:4433) and the
// NTP servers tempus1/tempus2.gum.gov.pl (UDP 123). Each answer is computed from the request.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ServerConnectionTester.Stubs
{
    public static class Program
    {
        private const int timeoutInSec = 86340;
        private static readonly X509Certificate2 serverCertificate = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(AppContext.BaseDirectory, "server.pfx"), "");
        private static readonly byte[] sasKey = RandomNumberGenerator.GetBytes(32);

        public static void Main()
        {
            Task.WaitAll(answerTime(), listen(443, answerAzure), listen(5062, answerCPD), listen(4433, answerUpdate));
        }

        private static async Task listen(int port, Func<SslStream, Task> answer)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = serve(client, answer);
            }
        }

        private static async Task serve(TcpClient client, Func<SslStream, Task> answer)
        {
            using (client)
            using (SslStream sslStream = new SslStream(client.GetStream()))
            {
                try
                {
                    // asks for the register's certificate without requiring one
                    await sslStream.AuthenticateAsServerAsync(new SslServerAuthenticationOptions
                    {
                        ServerCertificate = serverCertificate,
                        ClientCertificateRequired = true,
                        RemoteCertificateValidationCallback = (sender, certificate, chain, errors) => true
                    });
                    await answer(sslStream);
                    await sslStream.ShutdownAsync();
                }
                catch (Exception)
                {
                    // the client broke the connection off
                }
            }
        }

        private static async Task answerAzure(SslStream stream)
        {
            string head = await readHead(stream);
            string host = header(head, "Host");
            Match eventHub = Regex.Match(requestPath(head), "^POST /repository1/publishers/([^/?]+)/messages(\\?.*)?$");
            if (eventHub.Success)
            {
                if (header(head, "Expect") == "100-continue")
                {
                    await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                }
                await stream.ReadExactlyAsync(new byte[int.Parse("0" + header(head, "Content-Length"))]);
                await respond(stream, authorized(head, host, eventHub.Groups[1].Value) ? "201 Created" : "401 Unauthorized", "");
            }
            else if (requestPath(head) != "GET /api/Repository/EventHubSasToken")
            {
                await respond(stream, "404 Not Found", "");
            }
            else if (stream.RemoteCertificate == null)
            {
                await respond(stream, "403 Forbidden", "");
            }
            else
            {
                string publisher = new X509Certificate2(stream.RemoteCertificate).GetNameInfo(X509NameType.SimpleName, false);
                string hub = "https://crr-eh01-" + (host.StartsWith("test-") ? "tst" : "prd") + ".mf.gov.pl";
                string sr = HttpUtility.UrlEncode(hub + "/repository1/Publishers/" + publisher);
                long se = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + timeoutInSec;
                await respond(stream, "200 OK", "{\"eventHubSasToken\":{\"urlToSend\":\"" + hub + "/repository1/publishers/" + publisher + "/messages\",\"sasValue\":\"SharedAccessSignature sr="
                    + sr + "&sig=" + signature(sr, se) + "&se=" + se + "&skn=SendPolicy\",\"timeoutInSec\":" + timeoutInSec + "}}");
            }
        }

        private static async Task answerCPD(SslStream stream)
        {
            string head = await readHead(stream);
            if (!requestPath(head).StartsWith("GET /api/SerwerCPD/Command?commandId="))
            {
                await respond(stream, "404 Not Found", "");
            }
            else if (stream.RemoteCertificate == null)
            {
                await respond(stream, "403 Forbidden", "");
            }
            else
            {
                // no command waiting for this register
                await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 204 No Content\r\nX-Backside-Transport: OK OK\r\nConnection: close\r\n\r\n"));
            }
        }

        // frame: STX 0x02, 2-byte big-endian length, command and data, ETX 0x03; answer: the command echoed, then ACK 0x06 or NAK 0x15
        private static async Task answerUpdate(SslStream stream)
        {
            byte[] start = new byte[3];
            await stream.ReadExactlyAsync(start);
            int length = start[1] << 8 | start[2];
            byte[] rest = new byte[start[0] == 0x02 ? length + 1 : 0];
            await stream.ReadExactlyAsync(rest);
            byte[] command = length >= 2 && rest.Length > 0 ? new[] { rest[0], rest[1] } : new byte[2];
            bool accepted = rest.Length > 0 && rest[length] == 0x03 && command[0] == 0x00 && command[1] == 0x70 && stream.RemoteCertificate != null;
            await stream.WriteAsync(new byte[] { 0x02, 0x00, 0x03, command[0], command[1], (byte)(accepted ? 0x06 : 0x15), 0x03 });
        }

        // an SNTP server: mode 4, stratum 1, the request's transmit time as originate time, now as receive and transmit times
        private static async Task answerTime()
        {
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123)))
            {
                while (true)
                {
                    UdpReceiveResult request = await server.ReceiveAsync();
                    if (request.Buffer.Length < 48 || (request.Buffer[0] & 0x07) != 3)
                    {
                        continue;
                    }
                    // Apart from mode, version, stratum and the three timestamps, the reply stays
                    // zero, including reference identifier and reference timestamp, which a real
                    // stratum 1 SNTP server fills in.
                    byte[] answer = new byte[48];
                    answer[0] = (byte)(request.Buffer[0] & 0x38 | 4);
                    answer[1] = 1;
                    Array.Copy(request.Buffer, 40, answer, 24, 8);
                    TimeSpan sinceEpoch = DateTime.UtcNow - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    byte[] now = BitConverter.GetBytes((ulong)sinceEpoch.TotalSeconds << 32 | (ulong)(sinceEpoch.TotalSeconds % 1 * 0x100000000));
                    Array.Reverse(now);
                    now.CopyTo(answer, 32);
                    now.CopyTo(answer, 40);
                    await server.SendAsync(answer, request.RemoteEndPoint);
                }
            }
        }

        // the SharedAccessSignature that the WebApi issues for this hub and publisher, not yet expired
        private static bool authorized(string head, string host, string publisher)
        {
            Match sas = Regex.Match(header(head, "Authorization"), "^SharedAccessSignature sr=([^&]+)&sig=([^&]+)&se=(\\d+)");
            string sr = HttpUtility.UrlEncode("https://" + host + "/repository1/Publishers/" + publisher);
            return sas.Success && sas.Groups[1].Value == sr && sas.Groups[2].Value == signature(sr, long.Parse(sas.Groups[3].Value))
                && long.Parse(sas.Groups[3].Value) >= DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private static string signature(string sr, long se)
        {
            return HttpUtility.UrlEncode(Convert.ToBase64String(HMACSHA256.HashData(sasKey, Encoding.UTF8.GetBytes(sr + "\n" + se))));
        }

        private static async Task<string> readHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            byte[] one = new byte[1];
            while (!head.ToString().EndsWith("\r\n\r\n") && await stream.ReadAsync(one) == 1)
            {
                head.Append((char)one[0]);
            }
            return head.ToString();
        }

        // "METHOD /path?query" of the request line, also when its target is an absolute URL
        private static string requestPath(string head)
        {
            string[] requestLine = head.Split(' ', 3);
            string target = requestLine.Length < 3 ? "" : requestLine[1];
            return requestLine[0] + " " + (target.StartsWith("https://") ? new Uri(target).PathAndQuery : target);
        }

        private static string header(string head, string name)
        {
            return Regex.Match(head, "^" + name + ":\\s*(.*?)\r$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value;
        }

        private static async Task respond(Stream stream, string status, string body)
        {
            await stream.WriteAsync(Encoding.UTF8.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body));
        }
    }
}
