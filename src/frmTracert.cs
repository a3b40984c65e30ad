/*
 * Runs the system tracert command with no window and streams both its standard output and its
 * error output into a read-only text box. Load starts the process and begins asynchronous line
 * reads. Each line arrives on a worker thread and is posted to the UI thread before it is
 * appended. Closing the window unhooks the handlers, kills a trace that is still running and
 * disposes the process. TraceArguments is read in Load, so it must be set before the form is
 * shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GuardoBO.Service;

namespace BelbeTor
{
    /// <summary>
    /// Runs tracert with TraceArguments and shows its output line by line as it arrives.
    /// </summary>
    public class frmTracert : XtraForm
    {
        private IContainer components = null;
        private TextBox txtOutput;
        private Process traceProcess;

        /// <summary>
        /// Command line given to tracert, usually the address to trace.
        /// </summary>
        public string TraceArguments { get; set; }

        public frmTracert()
        {
            InitializeComponent();
        }

        private void frmTracert_Load(object sender, EventArgs e)
        {
            Text = "Traceroute " + TraceArguments;
            // TraceArguments is passed to tracert unchanged, as its whole command line.
            ProcessStartInfo psi = new ProcessStartInfo("tracert", TraceArguments);
            // Streams can only be redirected when UseShellExecute is off.
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;

            traceProcess = new Process();
            traceProcess.StartInfo = psi;
            traceProcess.OutputDataReceived += OnTraceDataReceived;
            traceProcess.ErrorDataReceived += OnTraceDataReceived;
            try
            {
                traceProcess.Start();
                // Both reads must begin after Start; until they do, no DataReceived events are
                // raised.
                traceProcess.BeginOutputReadLine();
                traceProcess.BeginErrorReadLine();
            }
            catch (Exception ex)
            {
                // If Start fails, for example because the program cannot be found, the process is
                // dropped so that FormClosing skips it. The message goes both to the window and to
                // the log.
                traceProcess.Dispose();
                traceProcess = null;
                txtOutput.AppendText(ex.Message + Environment.NewLine);
                LogManager.WriteLog("frmTracert", "frmTracert_Load", ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Called on a reader thread; the line is appended on the UI thread.
        /// </summary>
        private void OnTraceDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of a stream. Without a window handle BeginInvoke cannot
            // post, so such lines are dropped.
            if (e.Data == null || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            try
            {
                BeginInvoke(new Action<string>(AppendLine), e.Data);
            }
            catch (InvalidOperationException)
            {
                // The window closed between the check and the call.
            }
        }

        private void AppendLine(string line)
        {
            if (!IsDisposed)
            {
                txtOutput.AppendText(line + Environment.NewLine);
            }
        }

        private void frmTracert_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (traceProcess == null)
            {
                return;
            }
            traceProcess.OutputDataReceived -= OnTraceDataReceived;
            traceProcess.ErrorDataReceived -= OnTraceDataReceived;
            try
            {
                // HasExited and Kill can throw InvalidOperationException once the process is gone.
                // That exception is ignored so the handlers stay unhooked and disposal still
                // happens.
                if (!traceProcess.HasExited)
                {
                    traceProcess.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
            traceProcess.Dispose();
            traceProcess = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtOutput = new TextBox();
            this.SuspendLayout();
            this.txtOutput.BackColor = Color.Black;
            this.txtOutput.Dock = DockStyle.Fill;
            this.txtOutput.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtOutput.ForeColor = Color.LightGray;
            this.txtOutput.Location = new Point(0, 0);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = ScrollBars.Vertical;
            this.txtOutput.Size = new Size(624, 362);
            this.txtOutput.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 362);
            this.Controls.Add(this.txtOutput);
            this.Name = "frmTracert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Traceroute";
            this.FormClosing += new FormClosingEventHandler(this.frmTracert_FormClosing);
            this.Load += new EventHandler(this.frmTracert_Load);
            this.ResumeLayout(false);
        }
    }
}
