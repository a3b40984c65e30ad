// Stand-in for DevExpress.XtraEditors' XtraForm, XtraUserControl and XtraMessageBox of DevExpress's Windows
// Forms controls: the plain System.Windows.Forms form, user control and message box.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    /// <summary>Shows Mono's MessageBox, or asks ShowHandler when one is set (tests answer boxes with it).</summary>
    public static class XtraMessageBox
    {
        /// <summary>When set, called with text, caption and buttons instead of showing a box.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> ShowHandler;

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (ShowHandler != null) return ShowHandler(text, caption, buttons);
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
