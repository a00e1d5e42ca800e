/*
 * Sends one request over TLS with a client certificate and returns all the server sends until it
 * closes the connection. RunClient wraps a path into an HTTP GET and decodes the whole reply,
 * headers included, as UTF-8. RunClientUpdate passes a raw frame and returns raw bytes. Both go
 * through exchange, which opens a new connection for each call.
 */
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ServerConnectionTester
{
    public class SslTcpClient
    {
        public string RunClient(string serverName, string clientID, string message, int port, byte[] certificate)
        {
            string request = "GET https://" + serverName + message + " HTTP/1.1\r\nHost: " + serverName + "\r\nConnection: close\r\n\r\n";
            return Encoding.UTF8.GetString(exchange(serverName, clientID, Encoding.UTF8.GetBytes(request), port, certificate));
        }

        public byte[] RunClientUpdate(string serverName, string clientID, byte[] frame, int port, byte[] certificate)
        {
            return exchange(serverName, clientID, frame, port, certificate);
        }

        private byte[] exchange(string serverName, string clientID, byte[] data, int port, byte[] certificate)
        {
            using (TcpClient client = new TcpClient(serverName, port))
            using (SslStream sslStream = new SslStream(client.GetStream(), false, validateServerCertificate))
            using (MemoryStream answer = new MemoryStream())
            {
                // clientID is used as the password of the PFX bytes.
                X509Certificate2 clientCertificate = new X509Certificate2(certificate, clientID);
                // Only TLS 1.2 is offered and revocation is not checked; a false result from
                // validateServerCertificate makes this throw AuthenticationException.
                sslStream.AuthenticateAsClient(serverName, new X509CertificateCollection { clientCertificate }, SslProtocols.Tls12, false);
                sslStream.Write(data);
                sslStream.Flush();
                // Blocks until the server closes its side, since CopyTo reads to the end of the
                // stream.
                sslStream.CopyTo(answer);
                return answer.ToArray();
            }
        }

        // Serwer musi przedstawić zaufany certyfikat wystawiony na nazwę lub adres IP, z którym się łączymy
        private static bool validateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
