/*
 * Holds shared constants: server choice labels, port numbers, a fixed command frame and two
 * certificate byte arrays. The certificates are read from embedded resources during static
 * initialization, so a failure there surfaces as a TypeInitializationException.
 */
using System.IO;
using System.Reflection;

namespace ServerConnectionTester
{
    public static class ConstData
    {
        public static readonly string[] itemsComoboxServer = { "Produkcyjne", "Testowe" };

        public const int PORT_NUMBER_443 = 443;
        public const int PORT_NUMBER_5062 = 5062;
        public const int PORT_NUMBER_4433 = 4433;

        // Samopodpisane certyfikaty zastępcze kas EAW1901767101 (produkcja) i ZAE1801000107 (test), hasło = clientID
        public static readonly byte[] manufacturingCertificatePFX = readCertificate("EAW1901767101.pfx");
        public static readonly byte[] testingCertificatePFX = readCertificate("ZAE1801000107.pfx");

        // STX, długość (2 bajty), komenda 0x0070 - sprawdzenie firmware, ETX
        public static readonly byte[] checkFirmwareFrame = { 0x02, 0x00, 0x02, 0x00, 0x70, 0x03 };

        /// <summary>
        /// The resource name is the file name prefixed with the namespace and folder. If that
        /// resource is missing, the stream is null and CopyTo throws.
        /// </summary>
        private static byte[] readCertificate(string fileName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ServerConnectionTester.Certificates." + fileName))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                // ToArray copies the buffered bytes, so each certificate field gets its own array.
                return memoryStream.ToArray();
            }
        }
    }
}
