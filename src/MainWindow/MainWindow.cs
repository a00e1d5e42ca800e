/*
 * Runs connectivity checks against a set of remote services and shows each result as a coloured
 * status label on the form. The selected combo box entry picks the host names, client IDs and
 * certificates: the first entry of ConstData.itemsComoboxServer gets one set, and any other entry
 * gets the alternate set. Each check first resets its own label, then calls SslTcpClient,
 * Other.realizePost or NTPClient synchronously on the UI thread. Application.DoEvents calls let
 * the neutral label repaint before each blocking call. The "check all" button runs every check in
 * a fixed sequence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServerConnectionTester
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The constructor binds the environment list, hooks the selection handler and fills the
        /// URL labels for the initial selection.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            comboBoxServer.DataSource = ConstData.itemsComoboxServer;
            // The handler is attached only after DataSource is set, so binding the list does not
            // run setUrlLabel while the data is still being set up.
            comboBoxServer.SelectedIndexChanged += ComboBoxServer_SelectedIndexChanged;

            labelVersion.Text = "V1.07";
            // Selecting index 0 may raise no change event if binding already selected it, so
            // setUrlLabel is called directly below to fill the URL labels in every case.
            comboBoxServer.SelectedIndex = 0;
            setUrlLabel();
        }

        #region Connection check region
        private void buttonWebApi_Click(object sender, EventArgs e)
        {
            checkWebApiConnection();
        }

        private void buttonCPD_Click(object sender, EventArgs e)
        {
            checkCPDConnection();
        }

        private void buttonGetNTP_Click(object sender, EventArgs e)
        {
            checkNTPsConnection();
        }

        private void buttonEventHub_Click(object sender, EventArgs e)
        {
            // One button covers both event hubs. The second check runs even if the first one fails
            // or shows a message box.
            checkEventHubConnection1();
            checkEventHubConnection2();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            checkUpdateServer();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            resetLabel();
        }

        private void ComboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            setUrlLabel();
        }

        /// <summary>
        /// Runs every check in sequence after clearing all status labels. DoEvents after each step
        /// repaints the previous result before the next blocking network call starts. The sequence
        /// is WebApi, EventHub 1 and 2, CPD, Update, then NTP.
        /// </summary>
        private void buttonALL_Click(object sender, EventArgs e)
        {
            resetLabel();
            Application.DoEvents();
            checkWebApiConnection();
            Application.DoEvents();
            checkEventHubConnection1();
            Application.DoEvents();
            checkEventHubConnection2();
            Application.DoEvents();
            checkCPDConnection();
            Application.DoEvents();
            checkUpdateServer();
            Application.DoEvents();
            checkNTPsConnection();
            Application.DoEvents();
        }

        private void checkWebApiConnection()
        {
            // Each of these three values comes from the same test: the first list entry selects
            // the first operand, and any other entry selects the second.
            string clientID = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "EAW1901767101" : "ZAE1801000107";
            string server_url = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "e-kasy.mf.gov.pl" : "test-e-kasy.mf.gov.pl";
            byte[] certificate = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? ConstData.manufacturingCertificatePFX : ConstData.testingCertificatePFX;
            string message = "/api/Repository/EventHubSasToken";
            labelWebApi.Text = "Brak informacji";
            labelWebApi.BackColor = SystemColors.Control;
            Application.DoEvents();

            // answer starts empty, so if RunClient throws, the message box is shown and the check
            // below still falls through to FAIL.
            string answer = "";
            try
            {
                SslTcpClient tcpClient = new SslTcpClient();
                answer = tcpClient.RunClient(server_url, clientID, message, ConstData.PORT_NUMBER_443, certificate);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd nawiązania połączenia z: " + server_url + "\n" +
                "Błąd: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Any reply containing "OK" counts as success. This includes a full "HTTP/1.1 200 OK"
            // status line.
            if (answer.Contains("HTTP/1.1 200 OK\r\n") || answer.Contains("OK"))
            {
                labelWebApi.Text = "OK";
                labelWebApi.BackColor = Color.Green;
            }
            else
            {
                labelWebApi.Text = "FAIL";
                labelWebApi.BackColor = Color.Red;
                // The connectivity helper is called only on the failure path.
                Other.CheckForInternetConnectionInfo();
            }
        }

        /// <summary>
        /// This check treats an HTTP 401 from the event hub as proof that the hub was reached: the
        /// request itself is expected to be refused.
        /// </summary>
        private void checkEventHubConnection1()
        {
            string url = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "https://crr-eh01-prd.mf.gov.pl/repository1/publishers/EAW1901767015/messages" : "https://crr-eh01-tst.mf.gov.pl/repository1/publishers/ZAE1801000102/messages?api-version=2016-07";
            string content = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "{\"eventHubSasToken\":{\"urlToSend\":\"https://crr-eh01-prd.mf.gov.pl/repository1/publishers/EAW1901767015/messages\",\"sasValue\":\"SharedAccessSignature sr=https%3a%2f%2fcrr-eh01-prd.mf.gov.pl%2frepository1%2fPublishers%2fEAW1901767015&sig=<SAS_SIGNATURE>&se=1572594782&skn=SendPolicy\",\"timeoutInSec\":86340}}" : "{\"eventHubSasToken\":{\"urlToSend\":\"https://crr-eh01-tst.mf.gov.pl/repository1/publishers/ZAE1801000102/messages?api-version=2016-07\",\"sasValue\":\"SharedAccessSignature sr=https%3a%2f%2fcrr-eh01-tst.mf.gov.pl%2frepository1%2fPublishers%2fZAE1801000102&sig=<SAS_SIGNATURE>&se=1531053969&skn=SendPolicy\",\"timeoutInSec\":86340}}";
            labelEventHub1.Text = "Brak informacji";
            labelEventHub1.BackColor = SystemColors.Control;
            Application.DoEvents();

            try
            {
                // If the post completes without throwing, no branch below runs, and the label
                // keeps the neutral text set above.
                Other.realizePost(url, content);
            }
            catch (Exception ex)
            {
                // In .NET, WebException messages embed the status code in parentheses, for example
                // "(401) Unauthorized". Matching that text marks the hub as reachable and skips
                // the error dialog.
                if (ex.Message.Contains("(401)"))
                {
                    labelEventHub1.Text = "OK";
                    labelEventHub1.BackColor = Color.Green;
                    return;
                }
                labelEventHub1.Text = "FAIL";
                labelEventHub1.BackColor = Color.Red;
                Other.CheckForInternetConnectionInfo();

                MessageBox.Show("Wystąpił błąd POST: " + url + "\n" +
                "Błąd: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Works the same way as checkEventHubConnection1, but against the second event hub, using
        /// its own URL and payload pair.
        /// </summary>
        private void checkEventHubConnection2()
        {
            string url = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "https://crr-eh02-prd.mf.gov.pl/repository1/publishers/EAW1901767015/messages" : "https://crr-eh02-tst.mf.gov.pl/repository1/publishers/ZAE1801000140/messages";
            string content = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "{\"eventHubSasToken\":{\"urlToSend\":\"https://crr-eh02-prd.mf.gov.pl/repository1/publishers//EAW1901767015/messages\",\"sasValue\":\"SharedAccessSignature sr=https%3a%2f%2fcrr-eh02-prd.mf.gov.pl%2frepository1%2fPublishers%2fEAW1901767015&sig=<SAS_SIGNATURE>&se=1543595561&skn=SendPolicy\",\"timeoutInSec\":86340}}" : "{\"eventHubSasToken\":{\"urlToSend\":\"https://crr-eh02-tst.mf.gov.pl/repository1/publishers/ZAE1801000140/messages\",\"sasValue\":\"SharedAccessSignature sr=https%3a%2f%2fcrr-eh02-tst.mf.gov.pl%2frepository1%2fPublishers%2fZAE1801000140&sig=<SAS_SIGNATURE>&se=1543595561&skn=SendPolicy\",\"timeoutInSec\":86340}}";
            labelEventHub2.Text = "Brak informacji";
            labelEventHub2.BackColor = SystemColors.Control;
            Application.DoEvents();

            try
            {
                Other.realizePost(url, content);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("(401)"))
                {
                    labelEventHub2.Text = "OK";
                    labelEventHub2.BackColor = Color.Green;
                    return;
                }
                labelEventHub2.Text = "FAIL";
                labelEventHub2.BackColor = Color.Red;
                Other.CheckForInternetConnectionInfo();

                MessageBox.Show("Wystąpił błąd POST: " + url + "\n" +
                "Błąd: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void checkCPDConnection()
        {
            string clientID = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "EAW1901767101" : "ZAE1801000107";
            string server_url = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "esb.mf.gov.pl" : "esb-te.mf.gov.pl";
            byte[] certificate = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? ConstData.manufacturingCertificatePFX : ConstData.testingCertificatePFX;
            // The port is placed in front of the request path as ":port", so the text passed to
            // RunClient carries its own port as well as the numeric port argument.
            string message = ":" + ConstData.PORT_NUMBER_5062.ToString() + "/api/SerwerCPD/Command?commandId=TCS.ZAE1801000107.2018-12-04T16%3A50%3A03.341Z";
            string answer = "";

            labelCPD.Text = "Brak informacji";
            labelCPD.BackColor = SystemColors.Control;
            Application.DoEvents();

            try
            {
                SslTcpClient tcpClient = new SslTcpClient();
                answer = tcpClient.RunClient(server_url, clientID, message, ConstData.PORT_NUMBER_5062, certificate);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd nawiązania połączenia z: " + server_url + "\n" +
                "Błąd: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Three reply shapes count as success: a 204 with an OK backside header, a 200 with a
            // FAIL backside header, or any text containing "OK". A reply is enough to show the
            // server answered.
            if (answer.Contains("HTTP/1.1 204 No Content\r\nX-Backside-Transport: OK OK") || answer.Contains("HTTP/1.1 200 OK\r\nX-Backside-Transport: FAIL FAIL") || answer.Contains("OK"))
            {
                labelCPD.Text = "OK";
                labelCPD.BackColor = Color.Green;
            }
            else
            {
                labelCPD.Text = "FAIL";
                labelCPD.BackColor = Color.Red;
                Other.CheckForInternetConnectionInfo();
            }
        }

        /// <summary>
        /// Both time queries finish before the labels are reset, so the neutral text appears only
        /// after both network waits are over.
        /// </summary>
        private void checkNTPsConnection()
        {
            DateTime timeNTP1 = NTPClient.GetNetworkTime("tempus1.gum.gov.pl");
            DateTime timeNTP2 = NTPClient.GetNetworkTime("tempus2.gum.gov.pl");

            labelNTP1.Text = "Brak informacji";
            labelNTP1.BackColor = SystemColors.Control;
            labelNTP2.Text = "Brak informacji";
            labelNTP2.BackColor = SystemColors.Control;
            Application.DoEvents();

            // The raw returned times are shown even on failure, so a failed query shows the
            // 1900-01-01 value here.
            labelTimeNTP1.Text = timeNTP1.ToString();
            labelTimeNTP2.Text = timeNTP2.ToString();
            // A result equal to 1900-01-01 00:00 UTC is treated as a failed query. Any other
            // value, however far off, counts as OK.
            if (timeNTP1 != new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc))
            {
                  labelNTP1.Text = "OK";
                  labelNTP1.BackColor = Color.Green;
            }
            else
            {
                  labelNTP1.Text = "FAIL";
                  labelNTP1.BackColor = Color.Red;
            }

            if (timeNTP2 != new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc))
            {
                  labelNTP2.Text = "OK";
                  labelNTP2.BackColor = Color.Green;
            }
            else
            {
                  labelNTP2.Text = "FAIL";
                  labelNTP2.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Sends a fixed ConstData frame over TLS and judges success by three bytes at fixed
        /// offsets in the binary reply.
        /// </summary>
        private void checkUpdateServer()
        {
            string clientID = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? "EAW1901767101" : "ZAE1801000107";
            // The UPDATE_SERVER_IP environment variable overrides the default address. An empty
            // but defined variable is still used, because ?? only replaces null.
            string server_url = Environment.GetEnvironmentVariable("UPDATE_SERVER_IP") ?? "203.0.113.145";
            byte[] certificate = comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0] ? ConstData.manufacturingCertificatePFX : ConstData.testingCertificatePFX;
            labelUpdate.Text = "Brak informacji";
            labelUpdate.BackColor = SystemColors.Control;
            Application.DoEvents();

            try
            {
                SslTcpClient tcpClient = new SslTcpClient();
                byte[] answer = tcpClient.RunClientUpdate(server_url, clientID, ConstData.checkFirmwareFrame, ConstData.PORT_NUMBER_4433, certificate);
                // A reply shorter than six bytes throws IndexOutOfRangeException. The catch below
                // reports it, and the label keeps its neutral text instead of FAIL.
                if (answer[3] == 0x00 && answer[4] == 0x70 && answer[5] == 0x06)
                {
                    labelUpdate.Text = "OK";
                    labelUpdate.BackColor = Color.Green;
                }
                else
                {
                    labelUpdate.Text = "FAIL";
                    labelUpdate.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                // Unlike the WebApi and CPD checks, an exception here leaves the label neutral
                // rather than setting it to FAIL.
                MessageBox.Show("Wystąpił błąd nawiązania połączenia z: " + server_url + "\n" +
                "Błąd: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears only the seven status labels. The NTP time labels and URL labels keep their last
        /// values.
        /// </summary>
        private void resetLabel()
        {
            labelWebApi.Text = "Brak informacji";
            labelWebApi.BackColor = SystemColors.Control;
            labelEventHub1.Text = "Brak informacji";
            labelEventHub1.BackColor = SystemColors.Control;
            labelEventHub2.Text = "Brak informacji";
            labelEventHub2.BackColor = SystemColors.Control;
            labelCPD.Text = "Brak informacji";
            labelCPD.BackColor = SystemColors.Control;
            labelUpdate.Text = "Brak informacji";
            labelUpdate.BackColor = SystemColors.Control;
            labelNTP1.Text = "Brak informacji";
            labelNTP1.BackColor = SystemColors.Control;
            labelNTP2.Text = "Brak informacji";
            labelNTP2.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Called at startup and on every selection change. It requires SelectedItem to be
        /// non-null, because ToString is called on it.
        /// </summary>
        private void setUrlLabel()
        {
            if (comboBoxServer.SelectedItem.ToString() == ConstData.itemsComoboxServer[0])
            {
                labelWebApiUrl.Text = "Url: e-kasy.mf.gov.pl:" + ConstData.PORT_NUMBER_443.ToString();
                labelCpdUrl.Text = "Url: esb.mf.gov.pl:" + ConstData.PORT_NUMBER_5062.ToString();
                // The first entry shows two event hub hosts on two lines. The alternate branch
                // below shows only the first hub.
                labelEventHubUrl.Text = "Url: https://crr-eh01-prd.mf.gov.pl" + "\n" + "Url: https://crr-eh02-prd.mf.gov.pl";
            }
            else
            {
                labelWebApiUrl.Text = "Url: test-e-kasy.mf.gov.pl:" + ConstData.PORT_NUMBER_443.ToString();
                labelCpdUrl.Text = "Url: esb-te.mf.gov.pl:" + ConstData.PORT_NUMBER_5062.ToString();
                labelEventHubUrl.Text = "Url: https://crr-eh01-tst.mf.gov.pl";
            }
            
            // The update and NTP labels are the same for every combo box entry.
            labelUpdateUrl.Text = "Url: firmware-update.example IP: 203.0.113.145:" + ConstData.PORT_NUMBER_4433.ToString();
            labelNtp1Url.Text = "Url: tempus1.gum.gov.pl";
            labelNtp2Url.Text = "Url: tempus2.gum.gov.pl";
        }
        #endregion
    }
}
