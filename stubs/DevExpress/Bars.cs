// Stand-in for DevExpress.XtraBars (bar items, links, popup menus) of DevExpress's Windows Forms controls:
// each link of an item shows as a System.Windows.Forms control or menu item that raises ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A collection that tells its owner of each item added or removed.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal Action<T> Added;
        internal Action<T> Removed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            Removed?.Invoke(item);
        }

        protected override void ClearItems()
        {
            List<T> old = this.ToList();
            base.ClearItems();
            foreach (T item in old) Removed?.Invoke(item);
        }
    }

    /// <summary>Holds the items of a ribbon or popup menus.</summary>
    public class BarManager : Component, IDXMenuManager
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
    }

    /// <summary>One place an item shows (a ribbon group, status bar, sub item or popup menu).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItemLinkCollection : NotifyingCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            Add(link);
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>
    /// A command with a caption and glyphs. Every control showing one of its links follows Caption,
    /// Glyph, Enabled, Visibility and SuperTip, and a click on it raises ItemClick.
    /// </summary>
    public class BarItem : Component
    {
        private readonly List<Control> controls = new List<Control>();
        private string caption = "";
        private Image glyph;
        private Image largeGlyph;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private SuperToolTip superTip;

        public BarItem()
        {
        }

        public BarItem(BarManager manager, string caption)
        {
            Caption = caption;
            Manager = manager;
            manager?.Items.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; UpdateControls(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateControls(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; UpdateControls(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateControls(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateControls(); } }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                foreach (Control c in controls) ToolTipController.DefaultController.SetSuperTip(c, value);
            }
        }

        internal bool IsVisible
        {
            get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; }
        }

        /// <summary>Clicks the item as a user would: raises ItemClick.</summary>
        public void PerformClick()
        {
            OnClick(null);
        }

        internal virtual void OnClick(BarItemLink link)
        {
            if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        /// <summary>The control that shows a link in a ribbon group (large) or a status bar.</summary>
        internal Control CreateLinkControl(BarItemLink link, bool large)
        {
            Control c = CreateControl(link, large);
            controls.Add(c);
            c.Disposed += (s, e) => controls.Remove(c);
            if (superTip != null) ToolTipController.DefaultController.SetSuperTip(c, superTip);
            UpdateControl(c);
            return c;
        }

        internal virtual Control CreateControl(BarItemLink link, bool large)
        {
            Button b = new Button();
            b.Tag = large;
            b.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            b.Click += (s, e) => OnClick(link);
            return b;
        }

        internal virtual void UpdateControl(Control c)
        {
            c.Text = caption;
            c.Visible = IsVisible;
            c.Enabled = enabled;
            Button b = c as Button;
            if (b == null) return;
            bool large = (bool)b.Tag;
            b.Image = large ? Fit(largeGlyph ?? glyph, 32) : Fit(glyph ?? largeGlyph, 16);
            Size text = TextRenderer.MeasureText(caption, b.Font);
            b.Size = large ? new Size(Math.Max(64, text.Width + 12), 70) : new Size(text.Width + (b.Image == null ? 12 : 32), 24);
        }

        /// <summary>Makes a menu entry for a link, as popup menus and sub items show it.</summary>
        internal virtual ToolStripMenuItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(caption, Fit(glyph ?? largeGlyph, 16));
            m.Enabled = enabled;
            m.Click += (s, e) => OnClick(link);
            return m;
        }

        internal void UpdateControls()
        {
            foreach (Control c in controls) UpdateControl(c);
        }

        internal static Image Fit(Image image, int size)
        {
            if (image == null || (image.Width <= size && image.Height <= size)) return image;
            return new Bitmap(image, size, size);
        }

        /// <summary>Shows each link of the collection as a control in target, following adds and removes.</summary>
        internal static void Host(BarItemLinkCollection links, Control target, bool large)
        {
            Dictionary<BarItemLink, Control> shown = new Dictionary<BarItemLink, Control>();
            links.Added = link =>
            {
                Control c = link.Item.CreateLinkControl(link, large);
                shown[link] = c;
                target.Controls.Add(c);
                target.Controls.SetChildIndex(c, links.IndexOf(link));
            };
            links.Removed = link =>
            {
                Control c;
                if (shown.TryGetValue(link, out c)) c.Dispose();
                shown.Remove(link);
            };
        }

        internal static ToolStripItem[] CreateMenuItems(IEnumerable<BarItemLink> links)
        {
            return links.Where(l => l.Item.IsVisible).Select(l => (ToolStripItem)l.Item.CreateMenuItem(l)).ToArray();
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption) : base(manager, caption)
        {
        }
    }

    /// <summary>A text shown as a label.</summary>
    public class BarStaticItem : BarItem
    {
        private StringAlignment textAlignment;

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; UpdateControls(); }
        }

        internal override Control CreateControl(BarItemLink link, bool large)
        {
            Label l = new Label { AutoSize = true, Padding = new Padding(3, 6, 3, 3) };
            l.Click += (s, e) => OnClick(link);
            return l;
        }

        internal override void UpdateControl(Control c)
        {
            base.UpdateControl(c);
            ((Label)c).TextAlign = textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : textAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
        }
    }

    /// <summary>A button that drops down the list of its links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo.Added = info => ItemLinks.Add(info.Item);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public NotifyingCollection<LinkPersistInfo> LinksPersistInfo { get; } = new NotifyingCollection<LinkPersistInfo>();

        internal override Control CreateControl(BarItemLink link, bool large)
        {
            Control c = base.CreateControl(link, large);
            c.Click += (s, e) =>
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.AddRange(CreateMenuItems(ItemLinks));
                menu.Closed += (ms, me) => menu.BeginInvoke(new Action(menu.Dispose));
                menu.Show(c, new Point(0, c.Height));
            };
            return c;
        }

        internal override ToolStripMenuItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem m = base.CreateMenuItem(link);
            m.DropDownItems.AddRange(CreateMenuItems(ItemLinks));
            return m;
        }
    }

    /// <summary>An editor in a bar; its box keeps EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; } = 100;

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; UpdateControls(); }
        }

        /// <summary>
        /// This stub always shows a plain TextBox and ignores Edit, unlike DevExpress, where the
        /// bar shows the editor that the Edit repository item describes.
        /// </summary>
        internal override Control CreateControl(BarItemLink link, bool large)
        {
            TextBox t = new TextBox { Width = Width };
            t.TextChanged += (s, e) => editValue = t.Text;
            return t;
        }

        internal override void UpdateControl(Control c)
        {
            c.Visible = IsVisible;
            c.Enabled = Enabled;
            string text = editValue == null ? "" : editValue.ToString();
            if (c.Text != text) c.Text = text;
        }
    }

    /// <summary>A context menu of links shown at a point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }

        /// <summary>Shows the visible links at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            if (menu == null) menu = new ContextMenuStrip();
            menu.Items.Clear();
            menu.Items.AddRange(BarItem.CreateMenuItems(ItemLinks));
            menu.Show(point);
        }

        public void ShowPopup(BarManager manager, Point point)
        {
            if (manager != null) Manager = manager;
            ShowPopup(point);
        }

        public void BeginInit()
        {
            menu?.SuspendLayout();
        }

        public void EndInit()
        {
            menu?.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
