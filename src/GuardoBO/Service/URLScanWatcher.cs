using System;
using System.Collections.Generic;
using System.IO;

namespace GuardoBO.Service
{
    /// <summary>
    /// Reads and edits URLScan 3.1's own files (urlscan.dll and urlscan.ini in the inetsrv\urlscan
    /// folder of the Windows system folder).
    /// </summary>
    public static class URLScanWatcher
    {
        private const string OptionsSection = "[Options]";

        private static string URLScanFolder
        {
            get { return Path.Combine(Path.Combine(Environment.SystemDirectory, "inetsrv"), "urlscan"); }
        }

        public static string URLScanDllFilePath
        {
            get { return Path.Combine(URLScanFolder, "urlscan.dll"); }
        }

        private static string URLScanIniFilePath
        {
            get { return Path.Combine(URLScanFolder, "urlscan.ini"); }
        }

        /// <summary>
        /// True when both URLScan's filter DLL and its ini file exist.
        /// </summary>
        public static bool IsURLScan31Installed
        {
            get
            {
                return !string.IsNullOrEmpty(Environment.SystemDirectory)
                    && File.Exists(URLScanDllFilePath)
                    && File.Exists(URLScanIniFilePath);
            }
        }

        /// <summary>
        /// Sets name=value in the [Options] section of urlscan.ini, adding the line (and the
        /// section) when missing. Does nothing when URLScan is not installed.
        /// </summary>
        public static void URLScanSetProperty(string name, string value)
        {
            if (!IsURLScan31Installed)
            {
                return;
            }

            List<string> lines = new List<string>(File.ReadAllLines(URLScanIniFilePath));
            int section = lines.FindIndex(l => l.Trim().Equals(OptionsSection, StringComparison.OrdinalIgnoreCase));
            if (section < 0)
            {
                lines.Add(OptionsSection);
                section = lines.Count - 1;
            }

            int insertAt = section + 1;
            for (int i = section + 1; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    break;
                }
                if (line.Length > 0)
                {
                    insertAt = i + 1;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = name + "=" + value;
                    File.WriteAllLines(URLScanIniFilePath, lines.ToArray());
                    return;
                }
            }
            lines.Insert(insertAt, name + "=" + value);
            File.WriteAllLines(URLScanIniFilePath, lines.ToArray());
        }

        /// <summary>
        /// When URLScan is installed, turns on the daily logging the protection service reads and
        /// applies the program's audit-only setting.
        /// </summary>
        public static void OptimizeUrlScanIfInstalled()
        {
            if (!IsURLScan31Installed)
            {
                return;
            }

            try
            {
                URLScanSetProperty("EnableLogging", "1");
                URLScanSetProperty("PerDayLogging", "1");
                URLScanSetProperty("protectionMODE", SettingsHelper.Config.IsAuditOnlyMode ? "Audit_ONLY" : string.Empty);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog("URLScanWatcher", "OptimizeUrlScanIfInstalled", ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }
    }
}
