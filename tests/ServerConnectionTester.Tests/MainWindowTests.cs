/*
 * xUnit tests drive MainWindow through its controls, looked up by name, by clicking buttons with
 * PerformClick and then checking label text and background colour. Assertions follow the click
 * directly, so they hold only if the window finishes each check before the click returns. A few
 * tests call SslTcpClient and NTPClient directly instead of going through the window. The checks
 * that must report OK depend on the servers the window contacts answering.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Windows.Forms;
using Xunit;

namespace ServerConnectionTester.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The seven status labels that buttonALL is expected to set to OK and buttonReset to
        /// clear.
        /// </summary>
        private static readonly string[] statusLabels = { "labelWebApi", "labelEventHub1", "labelEventHub2", "labelCPD", "labelUpdate", "labelNTP1", "labelNTP2" };

        private static MainWindow showWindow()
        {
            MainWindow window = new MainWindow();
            window.Show();
            // an error box after a failed check closes itself, so that the test fails instead of waiting
            Timer closeErrorBoxes = new Timer { Interval = 2000, Enabled = true };
            // This Windows Forms timer ticks only while messages are pumped, such as during a
            // modal message box, and then every 2 seconds closes all open forms except the window
            // under test.
            closeErrorBoxes.Tick += (sender, e) =>
            {
                // The forms are copied to a list first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form != window)
                    {
                        form.Close();
                    }
                }
            };
            // Disposing the window also stops the timer, so it does not keep closing forms in
            // later tests.
            window.Disposed += (sender, e) => closeErrorBoxes.Dispose();
            return window;
        }

        private static T find<T>(Form window, string name) where T : Control
        {
            // Searches all nested controls; an unknown name throws IndexOutOfRangeException and a
            // control of another type throws InvalidCastException.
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
        public void RunClientThrowsWhenNothingListensOrCertificateIsForAnotherName()
        {
            // Nothing listens on loopback port 1, so the connect itself fails; ThrowsAny also
            // accepts subclasses of SocketException.
            Assert.ThrowsAny<SocketException>(() => new SslTcpClient().RunClient("127.0.0.1", "EAW1901767101", "/", 1, ConstData.manufacturingCertificatePFX));
            // The TCP connection succeeds but validateServerCertificate rejects the certificate,
            // which must surface as exactly AuthenticationException.
            Assert.Throws<AuthenticationException>(() => new SslTcpClient().RunClient("tempus1.gum.gov.pl", "EAW1901767101", "/", 443, ConstData.manufacturingCertificatePFX));
        }

        [Fact]
        public void EventHubCheckIsOK()
        {
            using (MainWindow window = showWindow())
            {
                find<Button>(window, "buttonEventHub").PerformClick();
                assertOK(window, "labelEventHub1");
                assertOK(window, "labelEventHub2");
            }
        }

        [Fact]
        public void GetTimeShowsNTPTimes()
        {
            using (MainWindow window = showWindow())
            {
                find<Button>(window, "buttonGetNTP").PerformClick();
                assertOK(window, "labelNTP1");
                assertOK(window, "labelNTP2");
                // The label must hold a time that DateTime.Parse reads in the current culture,
                // within one minute either way of the local clock.
                Assert.InRange(DateTime.Parse(find<Label>(window, "labelTimeNTP1").Text), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
                Assert.InRange(DateTime.Parse(find<Label>(window, "labelTimeNTP2").Text), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }
        }

        [Fact]
        public void CheckAllThenReset()
        {
            using (MainWindow window = showWindow())
            {
                find<Button>(window, "buttonALL").PerformClick();
                foreach (string labelName in statusLabels)
                {
                    assertOK(window, labelName);
                }
                find<Button>(window, "buttonReset").PerformClick();
                foreach (string labelName in statusLabels)
                {
                    // After reset each label shows the text meaning that there is no information
                    // yet, whatever it showed before.
                    Assert.Equal("Brak informacji", find<Label>(window, labelName).Text);
                }
            }
        }

        [Fact]
        public void GetNetworkTimeOfUnresolvedNameIsFailValue()
        {
            // The .invalid top-level name never resolves, so the call must return 1900-01-01 UTC
            // instead of throwing.
            Assert.Equal(new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc), NTPClient.GetNetworkTime("nonexistent.invalid"));
        }
    }
}
