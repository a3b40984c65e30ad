using System.Drawing;

namespace BelbeTor
{
    partial class frmActivation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components. Disposing it here releases them
            // together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivation));
            this.RibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPasswordSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRequestLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnInstall = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemLicenseManagerTools = new DevExpress.XtraBars.BarSubItem();
            this.barBtnReloadLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRemoveAllLicenses = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCheckLicense = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelActivation = new DevExpress.XtraEditors.PanelControl();
            this.txtMachineKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.txtKEK = new DevExpress.XtraEditors.TextEdit();
            this.lblKEK = new DevExpress.XtraEditors.LabelControl();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.txtNoComputers = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtSGVersion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrialEnd = new DevExpress.XtraEditors.TextEdit();
            this.lblTrialEnd = new DevExpress.XtraEditors.LabelControl();
            this.txtTrialStart = new DevExpress.XtraEditors.TextEdit();
            this.lblTrialStart = new DevExpress.XtraEditors.LabelControl();
            this.txtLicDate = new DevExpress.XtraEditors.TextEdit();
            this.lblLicDate = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtNameSurname = new DevExpress.XtraEditors.TextEdit();
            this.lblNameSurname = new DevExpress.XtraEditors.LabelControl();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.panel = new DevExpress.XtraEditors.PanelControl();
            this.txtLicenseType = new DevExpress.XtraEditors.TextEdit();
            this.lblLicType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActivation)).BeginInit();
            this.panelActivation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKEK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoComputers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSGVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrialEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrialStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameSurname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationIcon = global::BelbeTor.Properties.Resources.EguardoLogo64;
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.ExpandCollapseItem.Name = "";
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RibbonControl.ExpandCollapseItem,
            this.barHelp,
            this.barBtnPasswordSettings,
            this.barBtnRequestLicense,
            this.barBtnInstall,
            this.barSubItemLicenseManagerTools,
            this.barBtnRemoveAllLicenses,
            this.barBtnCheckLicense,
            this.barBtnReloadLicense});
            this.RibbonControl.Location = new System.Drawing.Point(0, 0);
            this.RibbonControl.MaxItemId = 11;
            this.RibbonControl.Name = "RibbonControl";
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.RibbonControl.ShowToolbarCustomizeItem = false;
            this.RibbonControl.Size = new System.Drawing.Size(427, 144);
            this.RibbonControl.StatusBar = this.ribbonStatusBar;
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // barHelp
            // 
            this.barHelp.Caption = "&Help";
            this.barHelp.Glyph = global::BelbeTor.Properties.Resources.Help32;
            this.barHelp.Id = 2;
            this.barHelp.LargeGlyph = global::BelbeTor.Properties.Resources.Help32;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barBtnPasswordSettings
            // 
            this.barBtnPasswordSettings.Caption = "&Edit Setting";
            this.barBtnPasswordSettings.Glyph = global::BelbeTor.Properties.Resources.Password;
            this.barBtnPasswordSettings.Id = 4;
            this.barBtnPasswordSettings.LargeGlyph = global::BelbeTor.Properties.Resources.Password;
            this.barBtnPasswordSettings.Name = "barBtnPasswordSettings";
            this.barBtnPasswordSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNewInstall_ItemClick);
            // 
            // barBtnRequestLicense
            // 
            this.barBtnRequestLicense.Caption = "&Request License";
            this.barBtnRequestLicense.Glyph = global::BelbeTor.Properties.Resources.NewCustomer32;
            this.barBtnRequestLicense.Id = 5;
            this.barBtnRequestLicense.LargeGlyph = global::BelbeTor.Properties.Resources.NewCustomer32;
            this.barBtnRequestLicense.Name = "barBtnRequestLicense";
            this.barBtnRequestLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRequestLicense_ItemClick);
            // 
            // barBtnInstall
            // 
            this.barBtnInstall.Caption = "&Uninstall License";
            this.barBtnInstall.Glyph = global::BelbeTor.Properties.Resources.UninstallLicense32;
            this.barBtnInstall.Id = 6;
            this.barBtnInstall.LargeGlyph = global::BelbeTor.Properties.Resources.UninstallLicense32;
            this.barBtnInstall.Name = "barBtnInstall";
            toolTipTitleItem3.Text = "Remove License Key(Deactivation)";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "By clicking this button, product key will be deactivated. While this operation is" +
    " in progress data will not be corrupted.";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.barBtnInstall.SuperTip = superToolTip2;
            this.barBtnInstall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRemove_ItemClick);
            // 
            // barSubItemLicenseManagerTools
            // 
            this.barSubItemLicenseManagerTools.Caption = "Administrator Tools";
            this.barSubItemLicenseManagerTools.Glyph = global::BelbeTor.Properties.Resources.Basket32;
            this.barSubItemLicenseManagerTools.Id = 7;
            this.barSubItemLicenseManagerTools.LargeGlyph = global::BelbeTor.Properties.Resources.Basket32;
            this.barSubItemLicenseManagerTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnReloadLicense),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRemoveAllLicenses),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCheckLicense)});
            this.barSubItemLicenseManagerTools.Name = "barSubItemLicenseManagerTools";
            // 
            // barBtnReloadLicense
            // 
            this.barBtnReloadLicense.Caption = "Reload Ldap";
            this.barBtnReloadLicense.Id = 10;
            this.barBtnReloadLicense.Name = "barBtnReloadLicense";
            this.barBtnReloadLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnReLoadLicense_ItemClick);
            // 
            // barBtnRemoveAllLicenses
            // 
            this.barBtnRemoveAllLicenses.Caption = "Remove All Local &Licenses";
            this.barBtnRemoveAllLicenses.Id = 8;
            this.barBtnRemoveAllLicenses.Name = "barBtnRemoveAllLicenses";
            this.barBtnRemoveAllLicenses.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRemoveAllLicenses_ItemClick);
            // 
            // barBtnCheckLicense
            // 
            this.barBtnCheckLicense.Caption = "A&uto License Test";
            this.barBtnCheckLicense.Id = 9;
            this.barBtnCheckLicense.Name = "barBtnCheckLicense";
            this.barBtnCheckLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLicenseTest_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage2";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItemLicenseManagerTools);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnRequestLicense);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnPasswordSettings);
            this.ribbonPageGroup1.ItemLinks.Add(this.barBtnInstall);
            this.ribbonPageGroup1.ItemLinks.Add(this.barHelp);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 555);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.RibbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(427, 31);
            // 
            // panelActivation
            // 
            this.panelActivation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelActivation.Controls.Add(this.txtMachineKey);
            this.panelActivation.Controls.Add(this.labelControl1);
            this.panelActivation.Controls.Add(this.btnActivate);
            this.panelActivation.Controls.Add(this.txtKEK);
            this.panelActivation.Controls.Add(this.lblKEK);
            this.panelActivation.Location = new System.Drawing.Point(3, 144);
            this.panelActivation.Name = "panelActivation";
            this.panelActivation.Size = new System.Drawing.Size(421, 106);
            this.panelActivation.TabIndex = 2;
            // 
            // txtMachineKey
            // 
            this.txtMachineKey.EditValue = "";
            this.txtMachineKey.Location = new System.Drawing.Point(153, 43);
            this.txtMachineKey.MenuManager = this.RibbonControl;
            this.txtMachineKey.Name = "txtMachineKey";
            this.txtMachineKey.Properties.MaxLength = 50;
            this.txtMachineKey.Properties.PasswordChar = '*';
            this.txtMachineKey.Size = new System.Drawing.Size(257, 20);
            this.txtMachineKey.TabIndex = 1;
            this.txtMachineKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKEK_KeyPress);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Installation Machine:";
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(153, 72);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(257, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate License";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // txtKEK
            // 
            this.txtKEK.EditValue = "";
            this.txtKEK.Location = new System.Drawing.Point(153, 18);
            this.txtKEK.MenuManager = this.RibbonControl;
            this.txtKEK.Name = "txtKEK";
            this.txtKEK.Properties.MaxLength = 20;
            this.txtKEK.Properties.NullText = "Enter the 20 character product key";
            this.txtKEK.Size = new System.Drawing.Size(257, 20);
            this.txtKEK.TabIndex = 0;
            // 
            // lblKEK
            // 
            this.lblKEK.Location = new System.Drawing.Point(10, 21);
            this.lblKEK.Name = "lblKEK";
            this.lblKEK.Size = new System.Drawing.Size(58, 13);
            this.lblKEK.TabIndex = 0;
            this.lblKEK.Text = "Product Key:";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.txtNoComputers);
            this.panel4.Controls.Add(this.labelControl4);
            this.panel4.Controls.Add(this.txtSGVersion);
            this.panel4.Controls.Add(this.labelControl3);
            this.panel4.Controls.Add(this.txtTrialEnd);
            this.panel4.Controls.Add(this.lblTrialEnd);
            this.panel4.Controls.Add(this.txtTrialStart);
            this.panel4.Controls.Add(this.lblTrialStart);
            this.panel4.Controls.Add(this.txtLicDate);
            this.panel4.Controls.Add(this.lblLicDate);
            this.panel4.Controls.Add(this.txtEmail);
            this.panel4.Controls.Add(this.lblEmail);
            this.panel4.Controls.Add(this.txtNameSurname);
            this.panel4.Controls.Add(this.lblNameSurname);
            this.panel4.Controls.Add(this.txtCompany);
            this.panel4.Controls.Add(this.lblCustomerName);
            this.panel4.Location = new System.Drawing.Point(3, 309);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(421, 240);
            this.panel4.TabIndex = 3;
            // 
            // txtNoComputers
            // 
            this.txtNoComputers.Location = new System.Drawing.Point(153, 131);
            this.txtNoComputers.MenuManager = this.RibbonControl;
            this.txtNoComputers.Name = "txtNoComputers";
            this.txtNoComputers.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtNoComputers.Properties.Appearance.Options.UseFont = true;
            this.txtNoComputers.Properties.ReadOnly = true;
            this.txtNoComputers.Size = new System.Drawing.Size(257, 20);
            this.txtNoComputers.TabIndex = 8;
            this.txtNoComputers.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 134);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(95, 13);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "Customer Company:";
            // 
            // txtSGVersion
            // 
            this.txtSGVersion.Location = new System.Drawing.Point(153, 211);
            this.txtSGVersion.MenuManager = this.RibbonControl;
            this.txtSGVersion.Name = "txtSGVersion";
            this.txtSGVersion.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtSGVersion.Properties.Appearance.Options.UseFont = true;
            this.txtSGVersion.Properties.ReadOnly = true;
            this.txtSGVersion.Size = new System.Drawing.Size(257, 20);
            this.txtSGVersion.TabIndex = 11;
            this.txtSGVersion.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 214);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(35, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "Trial End";
            // 
            // txtTrialEnd
            // 
            this.txtTrialEnd.Location = new System.Drawing.Point(153, 185);
            this.txtTrialEnd.MenuManager = this.RibbonControl;
            this.txtTrialEnd.Name = "txtTrialEnd";
            this.txtTrialEnd.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtTrialEnd.Properties.Appearance.Options.UseFont = true;
            this.txtTrialEnd.Properties.ReadOnly = true;
            this.txtTrialEnd.Size = new System.Drawing.Size(257, 20);
            this.txtTrialEnd.TabIndex = 10;
            this.txtTrialEnd.TabStop = false;
            // 
            // lblTrialEnd
            // 
            this.lblTrialEnd.Location = new System.Drawing.Point(10, 188);
            this.lblTrialEnd.Name = "lblTrialEnd";
            this.lblTrialEnd.Size = new System.Drawing.Size(67, 13);
            this.lblTrialEnd.TabIndex = 12;
            this.lblTrialEnd.Text = "Trial Start  :";
            // 
            // txtTrialStart
            // 
            this.txtTrialStart.Location = new System.Drawing.Point(153, 157);
            this.txtTrialStart.MenuManager = this.RibbonControl;
            this.txtTrialStart.Name = "txtTrialStart";
            this.txtTrialStart.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtTrialStart.Properties.Appearance.Options.UseFont = true;
            this.txtTrialStart.Properties.ReadOnly = true;
            this.txtTrialStart.Size = new System.Drawing.Size(257, 20);
            this.txtTrialStart.TabIndex = 9;
            this.txtTrialStart.TabStop = false;
            // 
            // lblTrialStart
            // 
            this.lblTrialStart.Location = new System.Drawing.Point(10, 160);
            this.lblTrialStart.Name = "lblTrialStart";
            this.lblTrialStart.Size = new System.Drawing.Size(73, 13);
            this.lblTrialStart.TabIndex = 10;
            this.lblTrialStart.Text = "Customer Email:";
            // 
            // txtLicDate
            // 
            this.txtLicDate.Location = new System.Drawing.Point(153, 103);
            this.txtLicDate.MenuManager = this.RibbonControl;
            this.txtLicDate.Name = "txtLicDate";
            this.txtLicDate.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtLicDate.Properties.Appearance.Options.UseFont = true;
            this.txtLicDate.Properties.ReadOnly = true;
            this.txtLicDate.Size = new System.Drawing.Size(257, 20);
            this.txtLicDate.TabIndex = 7;
            this.txtLicDate.TabStop = false;
            // 
            // lblLicDate
            // 
            this.lblLicDate.Location = new System.Drawing.Point(10, 106);
            this.lblLicDate.Name = "lblLicDate";
            this.lblLicDate.Size = new System.Drawing.Size(74, 13);
            this.lblLicDate.TabIndex = 6;
            this.lblLicDate.Text = "Customer Info:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(153, 75);
            this.txtEmail.MenuManager = this.RibbonControl;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtEmail.Properties.Appearance.Options.UseFont = true;
            this.txtEmail.Properties.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(257, 20);
            this.txtEmail.TabIndex = 6;
            this.txtEmail.TabStop = false;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(10, 78);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(70, 13);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Machine Key:";
            // 
            // txtNameSurname
            // 
            this.txtNameSurname.Location = new System.Drawing.Point(153, 47);
            this.txtNameSurname.MenuManager = this.RibbonControl;
            this.txtNameSurname.Name = "txtNameSurname";
            this.txtNameSurname.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtNameSurname.Properties.Appearance.Options.UseFont = true;
            this.txtNameSurname.Properties.ReadOnly = true;
            this.txtNameSurname.Size = new System.Drawing.Size(257, 20);
            this.txtNameSurname.TabIndex = 5;
            this.txtNameSurname.TabStop = false;
            // 
            // lblNameSurname
            // 
            this.lblNameSurname.Location = new System.Drawing.Point(10, 50);
            this.lblNameSurname.Name = "lblNameSurname";
            this.lblNameSurname.Size = new System.Drawing.Size(68, 13);
            this.lblNameSurname.TabIndex = 2;
            this.lblNameSurname.Text = "No Computers:";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(153, 19);
            this.txtCompany.MenuManager = this.RibbonControl;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtCompany.Properties.Appearance.Options.UseFont = true;
            this.txtCompany.Properties.ReadOnly = true;
            this.txtCompany.Size = new System.Drawing.Size(257, 20);
            this.txtCompany.TabIndex = 4;
            this.txtCompany.TabStop = false;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(10, 22);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(131, 13);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "Product Access Manager: ";
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.txtLicenseType);
            this.panel.Controls.Add(this.lblLicType);
            this.panel.Location = new System.Drawing.Point(3, 255);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(421, 49);
            this.panel.TabIndex = 4;
            // 
            // txtLicenseType
            // 
            this.txtLicenseType.Location = new System.Drawing.Point(153, 14);
            this.txtLicenseType.MenuManager = this.RibbonControl;
            this.txtLicenseType.Name = "txtLicenseType";
            this.txtLicenseType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtLicenseType.Properties.Appearance.Options.UseFont = true;
            this.txtLicenseType.Properties.ReadOnly = true;
            this.txtLicenseType.Size = new System.Drawing.Size(257, 20);
            this.txtLicenseType.TabIndex = 3;
            this.txtLicenseType.TabStop = false;
            // 
            // lblLicType
            // 
            this.lblLicType.Location = new System.Drawing.Point(10, 17);
            this.lblLicType.Name = "lblLicType";
            this.lblLicType.Size = new System.Drawing.Size(62, 13);
            this.lblLicType.TabIndex = 14;
            this.lblLicType.Text = "License Type:";
            // 
            // frmActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 586);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelActivation);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.RibbonControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivation";
            this.Ribbon = this.RibbonControl;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "License Activation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActivation_FormClosing);
            this.Load += new System.EventHandler(this.frmActivation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelActivation)).EndInit();
            this.panelActivation.ResumeLayout(false);
            this.panelActivation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKEK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoComputers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSGVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrialEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrialStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameSurname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The logic in frmActivation refers to these controls by name, so renaming one here
        /// requires matching changes there.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Collapsed and restored at runtime. Its height drives the vertical shift of panel and
        /// panel4 and the change in form height.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelActivation;
        /// <summary>
        /// The designer limits input to 20 characters, matching the length check in
        /// ActivateLicense.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtKEK;
        private DevExpress.XtraEditors.LabelControl lblKEK;
        private DevExpress.XtraEditors.PanelControl panel4;
        private DevExpress.XtraEditors.TextEdit txtTrialEnd;
        private DevExpress.XtraEditors.LabelControl lblTrialEnd;
        private DevExpress.XtraEditors.TextEdit txtTrialStart;
        private DevExpress.XtraEditors.LabelControl lblTrialStart;
        private DevExpress.XtraEditors.TextEdit txtLicDate;
        private DevExpress.XtraEditors.LabelControl lblLicDate;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtNameSurname;
        private DevExpress.XtraEditors.LabelControl lblNameSurname;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.PanelControl panel;
        private DevExpress.XtraEditors.TextEdit txtLicenseType;
        private DevExpress.XtraEditors.LabelControl lblLicType;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraEditors.TextEdit txtSGVersion;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtNoComputers;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtMachineKey;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem barBtnPasswordSettings;
        private DevExpress.XtraBars.BarButtonItem barBtnRequestLicense;
        /// <summary>
        /// Caption reads Uninstall License and its click runs barBtnRemove_ItemClick.
        /// Get_LicenseInfo shows it or barBtnRequestLicense, never both.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barBtnInstall;
        private DevExpress.XtraBars.BarSubItem barSubItemLicenseManagerTools;
        private DevExpress.XtraBars.BarButtonItem barBtnRemoveAllLicenses;
        private DevExpress.XtraBars.BarButtonItem barBtnCheckLicense;
        private DevExpress.XtraBars.BarButtonItem barBtnReloadLicense;
    }
}
