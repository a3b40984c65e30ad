/*
 * A start-up splash form whose status label is set from outside. ProcessCommand receives commands
 * through the splash-screen framework and, for SetStatusText, shows the argument as the current
 * step. The marquee bar animates without any progress value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace BelbeTor
{
    /// <summary>
    /// Start-up splash. frmMain sends SetStatusText with the step it is on.
    /// </summary>
    public class frmSplash : SplashScreen
    {
        private PictureBox pictureLogo;
        private Label labelStatus;
        private ProgressBar progressBar1;

        public frmSplash()
        {
            InitializeComponent();
        }

        #region Overrides

        public override void ProcessCommand(Enum cmd, object arg)
        {
            // The base handler runs first. A SetStatusText command with a null argument clears the
            // label.
            base.ProcessCommand(cmd, arg);
            if (cmd is SplashScreenCommand && (SplashScreenCommand)cmd == SplashScreenCommand.SetStatusText)
            {
                labelStatus.Text = arg == null ? string.Empty : arg.ToString();
            }
        }

        #endregion

        public enum SplashScreenCommand
        {
            SetStatusText
        }

        private void InitializeComponent()
        {
            this.pictureLogo = new PictureBox();
            this.labelStatus = new Label();
            this.progressBar1 = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            this.pictureLogo.Image = global::BelbeTor.Properties.Resources.EguardoLogo64;
            this.pictureLogo.Location = new Point(12, 12);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new Size(64, 64);
            this.pictureLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabIndex = 0;
            this.pictureLogo.TabStop = false;
            this.labelStatus.Location = new Point(88, 30);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(250, 28);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Starting...";
            this.progressBar1.Location = new Point(12, 90);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(326, 12);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 114);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.pictureLogo);
            this.Name = "frmSplash";
            this.Text = "frmSplash";
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
