/*
 * A window that validates an address and loads its whois page into an embedded browser. The
 * address comes from the Address property, which is looked up once when the window loads. When
 * IsStandAlone is set, it can also come from the address box and its button, which Enter presses.
 * A successful lookup copies the new value into Address, the box and the title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelbeTor
{
    /// <summary>
    /// Shows the whois page of one address. Stand-alone it takes the address from its own box.
    /// </summary>
    public class frmWhois : XtraForm
    {
        private IContainer components = null;
        private PanelControl panelAddress;
        private TextEdit AddressBox;
        private SimpleButton btnLookup;
        private WebBrowser WhoisBrowser;

        /// <summary>
        /// Address looked up when the window loads.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// When true the address box and its button are shown.
        /// </summary>
        public bool IsStandAlone { get; set; }

        public frmWhois()
        {
            InitializeComponent();
        }

        private void frmWhois_Load(object sender, EventArgs e)
        {
            // IsStandAlone is read only here, so it must be set before the window is shown. A
            // blank Address leaves the browser empty.
            panelAddress.Visible = IsStandAlone;
            LookupAddress(Address);
        }

        private void btnLookup_Click(object sender, EventArgs e)
        {
            LookupAddress(AddressBox.Text.Trim());
        }

        /// <summary>
        /// Same checks and page as the dashboard's lookup: blank is ignored, anything that is not an
        /// IPv4/IPv6 address gets a warning.
        /// </summary>
        private void LookupAddress(string address)
        {
            if (!string.IsNullOrWhiteSpace(address))
            {
                IPAddress parsedAddress;
                if (!IPAddress.TryParse(address, out parsedAddress) || parsedAddress == null)
                {
                    XtraMessageBox.Show("Please select a valid IP Adress!", "Invalid IP Address",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Address = address;
                    AddressBox.Text = address;
                    Text = "Whois " + address;
                    WhoisBrowser.Navigate("http://whois.domaintools.com/" + address);
                }
            }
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
            this.panelAddress = new PanelControl();
            this.AddressBox = new TextEdit();
            this.btnLookup = new SimpleButton();
            this.WhoisBrowser = new WebBrowser();
            ((ISupportInitialize)(this.panelAddress)).BeginInit();
            this.panelAddress.SuspendLayout();
            ((ISupportInitialize)(this.AddressBox.Properties)).BeginInit();
            this.SuspendLayout();
            this.panelAddress.Controls.Add(this.btnLookup);
            this.panelAddress.Controls.Add(this.AddressBox);
            this.panelAddress.Dock = DockStyle.Top;
            this.panelAddress.Location = new Point(0, 0);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new Size(784, 40);
            this.panelAddress.TabIndex = 0;
            this.AddressBox.Location = new Point(8, 10);
            this.AddressBox.Name = "AddressBox";
            this.AddressBox.Size = new Size(220, 20);
            this.AddressBox.TabIndex = 0;
            this.btnLookup.Image = global::BelbeTor.Properties.Resources.IPQuery32;
            this.btnLookup.Location = new Point(236, 4);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new Size(110, 32);
            this.btnLookup.TabIndex = 1;
            this.btnLookup.Text = "Whois";
            this.btnLookup.Click += new EventHandler(this.btnLookup_Click);
            this.WhoisBrowser.Dock = DockStyle.Fill;
            this.WhoisBrowser.Location = new Point(0, 40);
            this.WhoisBrowser.Name = "WhoisBrowser";
            this.WhoisBrowser.ScriptErrorsSuppressed = true;
            this.WhoisBrowser.Size = new Size(784, 522);
            this.WhoisBrowser.TabIndex = 1;
            this.AcceptButton = this.btnLookup;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.WhoisBrowser);
            this.Controls.Add(this.panelAddress);
            this.Name = "frmWhois";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Whois";
            this.Load += new EventHandler(this.frmWhois_Load);
            ((ISupportInitialize)(this.panelAddress)).EndInit();
            this.panelAddress.ResumeLayout(false);
            ((ISupportInitialize)(this.AddressBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
