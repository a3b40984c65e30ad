/*
 * Clicks web-link items on frmMain's ribbon and on the licence dialog. Each form is created but
 * never shown, and PATH points at an empty folder, so every link fails to open. The test checks
 * that exactly one message appears and that it starts with that link's own text. PATH is saved
 * first and restored in finally, because it is process-wide and later tests depend on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// The web links of frmMain's ribbon and the licence dialog's portal buttons. Mono's
    /// Process.Start of a URL hands it to xdg-open, gnome-open or kfmclient found on PATH; the test
    /// leaves none on PATH, so no browser opens and each link shows its message.
    /// </summary>
    public class LinkTests
    {
        [Theory]
        [InlineData("frmMain", "biWebSite", "Web sitesine erişilemiyor")]
        [InlineData("frmMain", "biSupport", "Destek sitesine erişilemiyor")]
        [InlineData("frmMain", "biFaqOnline", "Sorular Cevalar sitesine erişilemiyor")]
        [InlineData("frmMain", "biStayInformedEguardo", "online-shares sitesine erişilemiyor")]
        [InlineData("frmMain", "biRecommendEguardoToFriends", "Sosyal medya siteleri yüklenemedi")]
        [InlineData("frmMain", "biLiveChat", "Sosyal medya siteleri yüklenemedi")]
        [InlineData("frmMain", "biAskQuestion", "Impossible de se connecter a www.help-portal.example")]
        [InlineData("frmActivation", "barHelp", "Impossible de se connecter a www.help-portal.example")]
        [InlineData("frmActivation", "barBtnRequestLicense", "Please Go to http://portal.vendor.example/Create/")]
        [InlineData("frmActivation", "barBtnPasswordSettings", "Please Go to https://portal.vendor.example/Install/")]
        [InlineData("frmActivation", "barBtnRemoveAllLicenses", "Please Go to https://portal.vendor.example/RemoveLicenses/")]
        [InlineData("frmActivation", "barBtnCheckLicense", "Please Go to https://portal.vendor.example/LicenseTest/")]
        [InlineData("frmActivation", "barBtnReloadLicense", "Please Go to https://portal.vendor.example/Reload/")]
        public void LinkWithoutABrowserShowsItsMessage(string form, string item, string message)
        {
            TestDatabase.Reset();
            string path = Environment.GetEnvironmentVariable("PATH");
            // CreateDirectory returns the folder even if it already exists; nothing is ever put in
            // it, so no opener can be found on PATH.
            string noOpener = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "belbetor-no-browser")).FullName;
            Environment.SetEnvironmentVariable("PATH", noOpener);
            try
            {
                // Each row builds only the form named in its first column, which owns the item
                // named in its second column.
                using (UiDriver ui = new UiDriver())
                using (Form owner = form == "frmMain" ? (Form)new frmMain() : new frmActivation())
                {
                    SplashScreenManager.CloseForm(false);

                    Reach.Field<BarButtonItem>(owner, item).PerformClick();

                    // Single fails if the click showed no message or more than one.
                    Assert.StartsWith(message, ui.Messages.Single());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
