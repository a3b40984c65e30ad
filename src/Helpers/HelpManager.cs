/*
 * Opens the online help page with the shell's default handler, and shows a warning box instead if
 * the launch throws.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;

namespace BelbeTor.Helpers
{
    public class HelpManager
    {
        internal static void OpenHelp()
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.help-portal.example/help");
            }
            catch
            {
                // Any exception from Process.Start lands here; the warning box replaces the
                // exception, so callers never see a failure.
                XtraMessageBox.Show(
                    "Impossible de se connecter a www.help-portal.example, verifier que Internet explorer est bien installé, et reessayer s'il vous plait. \r\n\r\n\r\nMerci",
                    "GUARDO-ERROR №898",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
    }
}
