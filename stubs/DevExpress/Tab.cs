// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage) of DevExpress's Windows Forms controls,
// built on TabControl and TabPage.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control whose TabPages may hide a page (PageVisible) and show it again in its place.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool initializing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        /// <summary>
        /// Hides the TabControl's own TabPages, so code that reaches this stub through a TabControl
        /// reference sees only the visible pages. The real XtraTabControl does not derive from
        /// TabControl.
        /// </summary>
        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            SyncPages();
        }

        /// <summary>Shows the visible pages, in order, keeping the selected one.</summary>
        internal void SyncPages()
        {
            if (initializing) return;
            XtraTabPage selected = SelectedTabPage;
            base.TabPages.Clear();
            foreach (XtraTabPage page in TabPages)
            {
                if (page.PageVisible) base.TabPages.Add(page);
            }
            if (selected != null && selected.PageVisible) SelectedTab = selected;
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                page.Owner = owner;
                Items.Add(page);
            }
            owner.SyncPages();
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.SyncPages();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.SyncPages();
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Owner { get; set; }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                pageVisible = value;
                Owner?.SyncPages();
            }
        }
    }
}
