using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using BellaLia.Service;

namespace BellaLia.Helper
{
    internal class IPHelper
    {
        private const string UnknownAddress = "Unknown";

        /// <summary>
        /// isPublic false gives this machine's LAN address; true the public address as the echo
        /// service named by the PublicIPEchoUrl setting reports it. Any failure gives "Unknown".
        /// </summary>
        public static string GetIPAddress(bool isPublic)
        {
            try
            {
                return isPublic ? GetPublicIPAddress() : GetLocalIPAddress();
            }
            catch (Exception ex)
            {
                LoggerService.logger.Warn($"Unable to read the {(isPublic ? "public" : "local")} IP address: {ex.Message}");
                return UnknownAddress;
            }
        }

        private static string GetLocalIPAddress()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(nic => nic.GetIPProperties().UnicastAddresses)
                .Select(unicast => unicast.Address)
                .FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip));
            return address?.ToString() ?? UnknownAddress;
        }

        private static string GetPublicIPAddress()
        {
            string? echoUrl = ConfigurationManager.AppSettings["PublicIPEchoUrl"];
            if (string.IsNullOrWhiteSpace(echoUrl))
            {
                return UnknownAddress;
            }

            var request = (HttpWebRequest)WebRequest.Create(echoUrl);
            request.Timeout = 5000;
            using var response = request.GetResponse();
            using var reader = new StreamReader(response.GetResponseStream());
            string text = reader.ReadToEnd().Trim();
            return IPAddress.TryParse(text, out var address) ? address.ToString() : UnknownAddress;
        }
    }
}
