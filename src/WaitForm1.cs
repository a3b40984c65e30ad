/*
 * Builds a small fixed-size wait form in code: a bold "Please Wait" caption, a "Loading ..." line
 * and a marquee progress bar stacked one under the other.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace BelbeTor
{
    /// <summary>
    /// The "please wait" form shown through SplashScreenManager during slow actions.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        private Label labelCaption;
        private Label labelDescription;
        private ProgressBar progressBar1;

        public WaitForm1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelCaption = new Label();
            this.labelDescription = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.labelCaption.Font = new Font(this.Font, FontStyle.Bold);
            this.labelCaption.Location = new Point(12, 10);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new Size(222, 16);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Please Wait";
            this.labelDescription.Location = new Point(12, 28);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(222, 16);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "Loading ...";
            this.progressBar1.Location = new Point(12, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(222, 10);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(246, 72);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelCaption);
            this.Name = "WaitForm1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
    }
}
