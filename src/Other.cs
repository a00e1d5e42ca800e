/*
 * Two standalone helpers: one sends a JSON POST and discards the reply, and the other warns the
 * user when no network is available.
 */
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace ServerConnectionTester
{
    public static class Other
    {
        public static void realizePost(string url, string content)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            // The length is the UTF-8 byte count, not the character count; for example, "ł" takes
            // two bytes.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse waits for the reply and throws WebException on error statuses.
            request.GetResponse().Dispose();
        }

        public static void CheckForInternetConnectionInfo()
        {
            // This only detects an active interface, not actual internet reachability.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show("Brak połączenia z siecią. Sprawdź połączenie internetowe komputera.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
