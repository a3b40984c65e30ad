using System;
using System.Collections.Generic;
using GuardoBO.Types;
using Microsoft.Win32;

namespace GuardoBO.Service
{
    /// <summary>
    /// Reads the Windows services the protection watches from the service registry
    /// (HKLM\SYSTEM\CurrentControlSet\Services).
    /// </summary>
    public static class ServiceHelper
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";

        /// <summary>
        /// The Windows components the protection can not work without: the firewall it blocks
        /// through and the event log it reads failed logins from.
        /// </summary>
        private static readonly string[] RequiredComponents = { "MpsSvc", "EventLog" };

        public static List<ServiceInfo> GetFTPServiceInfo()
        {
            return GetServiceInfo("FTPSVC", "MSFTPSVC");
        }

        public static List<ServiceInfo> GetRDPServiceInfo()
        {
            return GetServiceInfo("TermService");
        }

        public static List<ServiceInfo> GetIISServiceInfo()
        {
            return GetServiceInfo("W3SVC");
        }

        public static List<ServiceInfo> GetApplicationServiceInfo()
        {
            return GetServiceInfo("EventLog");
        }

        /// <summary>
        /// The default SQL Server instance and every named one (MSSQL$name).
        /// </summary>
        public static List<ServiceInfo> GetSQLServiceInfo()
        {
            List<string> names = new List<string>();
            names.Add("MSSQLSERVER");
            try
            {
                using (RegistryKey services = Registry.LocalMachine.OpenSubKey(ServicesKey))
                {
                    if (services != null)
                    {
                        foreach (string name in services.GetSubKeyNames())
                        {
                            if (name.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase))
                            {
                                names.Add(name);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return GetServiceInfo(names.ToArray());
        }

        /// <summary>
        /// True when any Windows component the protection needs is missing.
        /// </summary>
        public static bool IsAnyRequiredWindowsComponents()
        {
            foreach (string name in RequiredComponents)
            {
                if (!IsServiceInstalled(name))
                {
                    return true;
                }
            }
            return false;
        }

        internal static bool IsServiceInstalled(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + name))
            {
                return key != null;
            }
        }

        /// <summary>
        /// One entry per installed service of the given names, or one None entry for the first
        /// name when none is installed, so [0] always exists.
        /// </summary>
        private static List<ServiceInfo> GetServiceInfo(params string[] names)
        {
            List<ServiceInfo> list = new List<ServiceInfo>();
            foreach (string name in names)
            {
                ServiceInfo info = ReadService(name);
                if (info.FinalStatusCode != EnmDashItemStatus.None)
                {
                    list.Add(info);
                }
            }
            if (list.Count == 0)
            {
                list.Add(ReadService(names[0]));
            }
            return list;
        }

        /// <summary>
        /// Status from the service's start type: None when not installed, Disable when disabled,
        /// Inactive for a manual start, Active for an automatic one, NoAccess when unreadable.
        /// </summary>
        private static ServiceInfo ReadService(string name)
        {
            ServiceInfo info = new ServiceInfo();
            info.ServiceName = name;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + name))
                {
                    if (key == null)
                    {
                        info.FinalStatusCode = EnmDashItemStatus.None;
                        return info;
                    }
                    int start = Convert.ToInt32(key.GetValue("Start", 3));
                    info.FinalStatusCode = start == 4 ? EnmDashItemStatus.Disable
                        : start == 3 ? EnmDashItemStatus.Inactive
                        : EnmDashItemStatus.Active;
                }
            }
            catch (Exception)
            {
                info.FinalStatusCode = EnmDashItemStatus.NoAccess;
            }
            return info;
        }
    }
}
