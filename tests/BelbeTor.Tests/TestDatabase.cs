using System;
using System.Configuration;
using System.IO;
using GuardoBO.Service;

namespace BelbeTor.Tests
{
    /// <summary>
    /// Gives each test a new database, made by DbHelper from the shipped schema.
    /// </summary>
    internal static class TestDatabase
    {
        public static void Reset()
        {
            DbHelper.Dispose();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]));
            SettingsHelper.RefreshConfig();
        }
    }
}
