using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace GuardoBO.Service
{
    public static class IPHelper
    {
        private const string ZoneMapDomains = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains";
        private const int TrustedSitesZone = 2;

        /// <summary>
        /// The product's sites: domain, host and scheme, as the program's links use them.
        /// </summary>
        private static readonly string[,] Sites =
        {
            { "vendor.example", "portal", "https" },
            { "vendor-site.example", "www", "http" },
            { "help-portal.example", "www", "http" }
        };

        /// <summary>
        /// Puts the product's sites in the current user's Trusted Sites zone, so the help and
        /// portal pages open without zone prompts.
        /// </summary>
        public static void AddSitesToTrustedSites()
        {
            try
            {
                for (int i = 0; i < Sites.GetLength(0); i++)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ZoneMapDomains + @"\" + Sites[i, 0] + @"\" + Sites[i, 1]))
                    {
                        key.SetValue(Sites[i, 2], TrustedSitesZone, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog("IPHelper", "AddSitesToTrustedSites", ex.Message, EventLogEntryType.Warning);
            }
        }
    }
}
