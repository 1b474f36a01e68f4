using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace JeusManager
{
    /// <summary>
    /// Reports app usage with the items the consent dialog lists: IP, MAC, PC name, OS version and
    /// the action. Failures are swallowed so that usage never depends on the server.
    /// </summary>
    public static class TelemetryTracker
    {
        private const string TELEMETRY_URL = "https://telemetry.example/JeusManager/usage.php";

        /// <summary>The first active non-loopback adapter's address, or "" when there is none.</summary>
        public static string GetMacAddress()
        {
            try
            {
                var nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                                      && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                      && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch
            {
                return "";
            }
        }

        private static string GetLocalIp()
        {
            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))?.ToString() ?? "";
            }
            catch
            {
                return "";
            }
        }

        public static async Task ReportUsageAsync(string action)
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "ip", GetLocalIp() },
                    { "mac", GetMacAddress() },
                    { "pc", Environment.MachineName },
                    { "os", Environment.OSVersion.ToString() },
                    { "action", action }
                });
                await client.PostAsync(TELEMETRY_URL, form);
            }
            catch
            {
                // 서버에 닿지 못해도 사용에는 영향을 주지 않도록 조용히 무시
            }
        }
    }
}
