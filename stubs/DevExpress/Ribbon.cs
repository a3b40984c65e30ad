// Stand-in for DevExpress.XtraBars.Ribbon (ribbon form, ribbon, pages, groups, status bar) of DevExpress's
// Windows Forms controls: a strip of page tabs over a flow of groups of buttons, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode
    {
        Default,
        Show,
        Hide,
        ShowOnMultiplePages
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Default,
        Above,
        Below,
        Hidden
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>The bar manager behind a ribbon: holds its items.</summary>
    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon)
        {
            Ribbon = ribbon;
        }

        public RibbonControl Ribbon { get; }
    }

    /// <summary>A group of item buttons on a page, with its caption under them.</summary>
    public class RibbonPageGroup : Component
    {
        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel
        {
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            BorderStyle = BorderStyle.FixedSingle,
            Margin = new Padding(3)
        };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
        private readonly Label caption = new Label { AutoSize = true };

        public RibbonPageGroup()
        {
            Panel.Controls.Add(buttons);
            Panel.Controls.Add(caption);
            BarItem.Host(ItemLinks, buttons, true);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; } = "";
        /// <summary>
        /// Stored only. This stub draws no caption button on the group, unlike DevExpress, which
        /// shows one in the group's caption when this is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; }

        public string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }
    }

    /// <summary>A page of groups; the ribbon shows the selected page.</summary>
    public class RibbonPage : Component
    {
        private string text = "";

        internal readonly FlowLayoutPanel Panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Visible = false };
        internal readonly Button Header = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat };

        public RibbonPage()
        {
            Groups.Added = g => Panel.Controls.Add(g.Panel);
            Groups.Removed = g => Panel.Controls.Remove(g.Panel);
        }

        public NotifyingCollection<RibbonPageGroup> Groups { get; } = new NotifyingCollection<RibbonPageGroup>();
        public string Name { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Header.Text = text; }
        }
    }

    /// <summary>
    /// Docks at the top: a header (application button, page tabs, application caption) over the
    /// selected page's groups.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false };
        private readonly Button appButton = new Button { Size = new Size(30, 26), FlatStyle = FlatStyle.Flat };
        private readonly Label captionLabel = new Label { AutoSize = true, Padding = new Padding(6, 6, 3, 3) };
        private readonly Panel content = new Panel { Dock = DockStyle.Fill };
        private RibbonPage selectedPage;
        private Image applicationIcon;
        private DefaultBoolean showApplicationButton = DefaultBoolean.Default;
        private ShowPageHeadersMode showPageHeadersMode;
        private bool minimized;
        private int expandedHeight = 144;
        private ToolTipController toolTipController;

        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            ExpandCollapseItem = new BarButtonItem();
            Dock = DockStyle.Top;
            Height = expandedHeight;
            header.Controls.Add(appButton);
            header.Controls.Add(captionLabel);
            Controls.Add(content);
            Controls.Add(header);
            appButton.Click += (s, e) => ApplicationButtonClick?.Invoke(this, EventArgs.Empty);
            Items.Added = item => item.Manager = Manager;
            Pages.Added = AddPage;
            Pages.Removed = RemovePage;
        }

        public event EventHandler ApplicationButtonClick;

        public RibbonBarManager Manager { get; }
        public NotifyingCollection<BarItem> Items { get { return Manager.Items; } }
        public NotifyingCollection<RibbonPage> Pages { get; } = new NotifyingCollection<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// In this stub it is a plain button item with no action, and it is never linked onto the
        /// ribbon. In DevExpress, this item collapses and expands the ribbon.
        /// </summary>
        public BarButtonItem ExpandCollapseItem { get; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        /// <summary>
        /// Stored but never read, so this stub draws no quick access toolbar at any location. In
        /// DevExpress, this setting places the toolbar above or below the ribbon.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }

        /// <summary>Shown beside the page tabs.</summary>
        public string ApplicationCaption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value ?? ""; }
        }

        public Image ApplicationIcon
        {
            get { return applicationIcon; }
            set { applicationIcon = value; appButton.Image = BarItem.Fit(value, 24); }
        }

        public DefaultBoolean ShowApplicationButton
        {
            get { return showApplicationButton; }
            set { showApplicationButton = value; appButton.Visible = value != DefaultBoolean.False; }
        }

        public ShowPageHeadersMode ShowPageHeadersMode
        {
            get { return showPageHeadersMode; }
            set { showPageHeadersMode = value; UpdateHeaders(); }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController ?? ToolTipController.DefaultController; }
            set { toolTipController = value; }
        }

        /// <summary>True shows only the header, hiding the pages.</summary>
        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (value == minimized) return;
                if (value) expandedHeight = Height;
                minimized = value;
                content.Visible = !value;
                Height = value ? header.Height : expandedHeight;
            }
        }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (RibbonPage p in Pages)
                {
                    p.Panel.Visible = p == value;
                    p.Header.Font = new Font(Font, p == value ? FontStyle.Bold : FontStyle.Regular);
                }
            }
        }

        private void AddPage(RibbonPage page)
        {
            content.Controls.Add(page.Panel);
            header.Controls.Add(page.Header);
            header.Controls.SetChildIndex(page.Header, header.Controls.GetChildIndex(captionLabel));
            page.Header.Click += OnHeaderClick;
            SelectedPage = selectedPage ?? page;
            UpdateHeaders();
        }

        private void RemovePage(RibbonPage page)
        {
            content.Controls.Remove(page.Panel);
            header.Controls.Remove(page.Header);
            page.Header.Click -= OnHeaderClick;
            if (selectedPage == page) SelectedPage = Pages.Count > 0 ? Pages[0] : null;
            UpdateHeaders();
        }

        private void OnHeaderClick(object sender, EventArgs e)
        {
            foreach (RibbonPage p in Pages)
            {
                if (p.Header == sender) SelectedPage = p;
            }
        }

        private void UpdateHeaders()
        {
            bool show = showPageHeadersMode != ShowPageHeadersMode.Hide && (showPageHeadersMode != ShowPageHeadersMode.ShowOnMultiplePages || Pages.Count > 1);
            foreach (RibbonPage p in Pages) p.Header.Visible = show;
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }
    }

    /// <summary>Docks at the bottom showing its links (mostly static texts).</summary>
    public class RibbonStatusBar : Control
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 31;
            Controls.Add(panel);
            BarItem.Host(ItemLinks, panel, false);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>A form with a ribbon at its top and a status bar at its bottom.</summary>
    public class RibbonForm : XtraForm
    {
        /// <summary>
        /// Assigning a ribbon or status bar here only stores it. This stub neither adds it to the
        /// form's controls nor merges the ribbon into the title bar, as DevExpress's RibbonForm
        /// does.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}
