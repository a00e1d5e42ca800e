using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ServerConnectionTester.Tests
{
    public class MainWindowTests
    {
        private static MainWindow showWindow()
        {
            MainWindow window = new MainWindow();
            window.Show();
            return window;
        }

        private static T find<T>(Form window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartShowsVersionEnvironmentsAndProductionUrls()
        {
            using (MainWindow window = showWindow())
            {
                ComboBox comboBoxServer = find<ComboBox>(window, "comboBoxServer");
                Assert.Equal("V1.07", find<Label>(window, "labelVersion").Text);
                Assert.Equal(2, comboBoxServer.Items.Count);
                Assert.Equal(0, comboBoxServer.SelectedIndex);
                Assert.Equal("Url: e-kasy.mf.gov.pl:443", find<Label>(window, "labelWebApiUrl").Text);
                Assert.Equal("Url: esb.mf.gov.pl:5062", find<Label>(window, "labelCpdUrl").Text);
                Assert.Equal("Url: tempus1.gum.gov.pl", find<Label>(window, "labelNtp1Url").Text);
            }
        }

        [Fact]
        public void ChoosingTestEnvironmentSwitchesUrls()
        {
            using (MainWindow window = showWindow())
            {
                find<ComboBox>(window, "comboBoxServer").SelectedIndex = 1;
                Assert.Equal("Url: test-e-kasy.mf.gov.pl:443", find<Label>(window, "labelWebApiUrl").Text);
                Assert.Equal("Url: esb-te.mf.gov.pl:5062", find<Label>(window, "labelCpdUrl").Text);
            }
        }

        private static void assertOK(Form window, string labelName)
        {
            Label label = find<Label>(window, labelName);
            Assert.Equal("OK", label.Text);
            Assert.Equal(Color.Green, label.BackColor);
        }

        [Fact]
        public void WebApiCheckIsOK()
        {
            using (MainWindow window = showWindow())
            {
                find<Button>(window, "buttonWebApi").PerformClick();
                assertOK(window, "labelWebApi");
            }
        }

        [Fact]
        public void CPDCheckInTestEnvironmentIsOK()
        {
            using (MainWindow window = showWindow())
            {
                find<ComboBox>(window, "comboBoxServer").SelectedIndex = 1;
                find<Button>(window, "buttonCPD").PerformClick();
                assertOK(window, "labelCPD");
            }
        }

        [Fact]
        public void UpdateCheckIsOK()
        {
            using (MainWindow window = showWindow())
            {
                find<Button>(window, "buttonUpdate").PerformClick();
                assertOK(window, "labelUpdate");
            }
        }

        [Fact]
        public void RunClientThrowsWhenNothingListens()
        {
            Assert.ThrowsAny<SocketException>(() => new SslTcpClient().RunClient("127.0.0.1", "EAW1901767101", "/", 1, ConstData.manufacturingCertificatePFX));
        }
    }
}
