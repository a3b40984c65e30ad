using System.Windows.Forms;
using Xunit;

namespace BelbeTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutLicenceTheStartEndsAtTheLicenceDialogAndCloses()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                bool dialogShown = false;
                ui.OnOpen<frmActivation>(dialog => { dialogShown = true; dialog.Close(); });

                Application.Run(new frmMain());

                Assert.True(dialogShown);
                Assert.True(ui.SawMessage("can not be used without a valid license"));
            }
        }
    }
}
