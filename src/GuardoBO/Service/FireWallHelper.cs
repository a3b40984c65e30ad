using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Security;
using GuardoBO.Types;
using Microsoft.Win32;

namespace GuardoBO.Service
{
    public static class FireWallHelper
    {
        private const string FirewallServiceName = "MpsSvc";
        private const string StandardProfileKey = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";

        /// <summary>
        /// Windows Firewall's state from the registry: Disable when the firewall service is not
        /// installed, Active or Inactive from the standard profile's EnableFirewall, NoAccess when
        /// the keys can not be read.
        /// </summary>
        public static EnmDashItemStatus GetFirewallStatus()
        {
            try
            {
                if (!ServiceHelper.IsServiceInstalled(FirewallServiceName))
                {
                    return EnmDashItemStatus.Disable;
                }
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(StandardProfileKey))
                {
                    object enabled = key == null ? null : key.GetValue("EnableFirewall");
                    if (enabled == null)
                    {
                        return EnmDashItemStatus.Unknown;
                    }
                    return Convert.ToInt32(enabled) == 0 ? EnmDashItemStatus.Inactive : EnmDashItemStatus.Active;
                }
            }
            catch (SecurityException)
            {
                return EnmDashItemStatus.NoAccess;
            }
            catch (UnauthorizedAccessException)
            {
                return EnmDashItemStatus.NoAccess;
            }
        }

        /// <summary>
        /// True for an IPv4 address (four dotted parts), an IPv6 address, or a port number
        /// (1-65535) given as digits only.
        /// </summary>
        public static bool TestIP(string ip)
        {
            if (string.IsNullOrWhiteSpace(ip))
            {
                return false;
            }
            ip = ip.Trim();

            if (ip.Contains(".") || ip.Contains(":"))
            {
                IPAddress address;
                if (!IPAddress.TryParse(ip, out address))
                {
                    return false;
                }
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.Split('.').Length == 4;
                }
                return address.AddressFamily == AddressFamily.InterNetworkV6;
            }

            foreach (char c in ip)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            int port;
            return int.TryParse(ip, NumberStyles.None, CultureInfo.InvariantCulture, out port) && port >= 1 && port <= 65535;
        }
    }
}
