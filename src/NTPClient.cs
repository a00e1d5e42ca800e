/*
 * Sends one 48-byte client request to an NTP server over UDP port 123 and turns the server's
 * transmit timestamp into local time. Any send or receive failure, including the 3-second receive
 * timeout, returns the NTP epoch in UTC instead of throwing.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace ServerConnectionTester
{
    public static class NTPClient
    {
        public static DateTime GetNetworkTime(string ntpServer)
        {
            byte[] ntpData = new byte[48];
            ntpData[0] = 0x1B; // LI = 0, wersja 3, tryb 3 (klient)

            try
            {
                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = 3000;
                    client.Connect(ntpServer, 123);
                    client.Send(ntpData, ntpData.Length);
                    IPEndPoint remote = null;
                    ntpData = client.Receive(ref remote);
                }
            }
            catch (Exception)
            {
                return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            }

            // czas nadania serwera: sekundy i ułamek od 1900-01-01, bajty 40..47
            ulong seconds = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | ntpData[43];
            ulong fraction = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | ntpData[47];
            // The fraction counts units of 1/2^32 second. For example, a fraction of 0x80000000
            // gives 0x80000000*1000/2^32 = 500 ms, and ulong holds the intermediate product
            // without overflow.
            ulong milliseconds = seconds * 1000 + fraction * 1000 / 0x100000000UL;
            // Success returns Local kind while the failure path returns Utc kind.
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds).ToLocalTime();
        }
    }
}
