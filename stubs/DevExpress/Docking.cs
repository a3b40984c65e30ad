// Stand-in for DevExpress.XtraBars.Docking and Docking2010 (dock manager, dock panels, header buttons) of
// DevExpress's Windows Forms controls: panels docked to a side of their form, whose layout (names,
// visibility, sides, sizes, order) is saved to and read from plain XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    /// <summary>
    /// This stub only stores these options and never reads them. DevExpress uses them to allow or
    /// forbid floating and to show or hide the header's auto-hide and maximize buttons.
    /// </summary>
    public class DockPanelOptions
    {
        public bool AllowFloating { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
    }

    /// <summary>A button in a dock panel's header; a click raises the panel's CustomButtonClick.</summary>
    public class CustomHeaderButton : IButton
    {
        public CustomHeaderButton(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; set; }
    }

    /// <summary>
    /// A panel docked to a side of its manager's form, with a header showing Text, the custom header
    /// buttons and a close button, over its ControlContainer.
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 22 };
        private readonly Label title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private DockingStyle dock = DockingStyle.Left;
        private Form floatForm;

        public DockPanel()
        {
            Button close = new Button { Text = "X", Width = 22, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, Padding = Padding.Empty };
            close.Click += (s, e) => Close();
            header.Controls.Add(title);
            header.Controls.Add(close);
            Controls.Add(header);
            BorderStyle = BorderStyle.FixedSingle;
            base.Dock = DockStyle.Left;
            CustomHeaderButtons.Added = AddHeaderButton;
        }

        public event ButtonEventHandler CustomButtonClick;

        public Guid ID { get; set; }
        public DockManager DockManager { get; internal set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public NotifyingCollection<IButton> CustomHeaderButtons { get; } = new NotifyingCollection<IButton>();

        /// <summary>False after Close until a layout shows the panel again.</summary>
        internal bool IsOpen { get; set; } = true;

        public override string Text
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public ControlContainer ControlContainer
        {
            get { return Controls.OfType<ControlContainer>().FirstOrDefault(); }
        }

        /// <summary>Hides the panel.</summary>
        public void Close()
        {
            IsOpen = false;
            Visible = false;
        }

        /// <summary>Moves the panel into a floating window of its own.</summary>
        public void MakeFloat()
        {
            if (floatForm != null) return;
            Form owner = FindForm();
            Parent?.Controls.Remove(this);
            Dock = DockingStyle.Float;
            floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text };
            floatForm.ClientSize = Size;
            Location = Point.Empty;
            floatForm.Controls.Add(this);
            SizeChanged += FitFloatForm;
            if (owner != null && owner.Visible) floatForm.Show(owner);
        }

        /// <summary>Docks the panel to a side of the manager's form; index 0 is the outermost place.</summary>
        public void DockTo(DockingStyle style, int index)
        {
            Control host = DockManager?.Form ?? Parent;
            LeaveFloat();
            if (host == null) return;
            if (Parent != host) host.Controls.Add(this);
            Dock = style;
            host.Controls.SetChildIndex(this, Math.Max(0, host.Controls.Count - 1 - index));
            IsOpen = true;
            Visible = true;
        }

        /// <summary>Docks the panel beside the given one on the same side.</summary>
        public void DockAsTab(DockPanel panel, int index)
        {
            // This stub only docks the panel beside the given one on the same side. DevExpress's
            // DockAsTab joins the two panels into one tabbed container.
            Control host = panel.Parent;
            LeaveFloat();
            if (host == null) return;
            if (Parent != host) host.Controls.Add(this);
            Dock = panel.Dock;
            host.Controls.SetChildIndex(this, Math.Max(0, host.Controls.GetChildIndex(panel) - index));
            IsOpen = true;
            Visible = true;
        }

        private void LeaveFloat()
        {
            if (floatForm == null) return;
            SizeChanged -= FitFloatForm;
            floatForm.Controls.Remove(this);
            floatForm.Dispose();
            floatForm = null;
        }

        private void FitFloatForm(object sender, EventArgs e)
        {
            if (floatForm != null) floatForm.ClientSize = Size;
        }

        private void AddHeaderButton(IButton button)
        {
            Button b = new Button { Text = button.Caption, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat, Padding = Padding.Empty };
            b.Width = TextRenderer.MeasureText(b.Text, b.Font).Width + 12;
            b.Click += (s, e) => CustomButtonClick?.Invoke(this, new ButtonEventArgs(button));
            header.Controls.Add(b);
            title.BringToFront();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
            }
        }
    }

    /// <summary>Keeps the form's root dock panels on it and saves or restores their layout.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private ContainerControl form;

        public DockManager()
        {
            RootPanels.Added = p =>
            {
                p.DockManager = this;
                if (form != null && p.Parent == null) form.Controls.Add(p);
            };
        }

        public DockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public NotifyingCollection<DockPanel> RootPanels { get; } = new NotifyingCollection<DockPanel>();

        public ContainerControl Form
        {
            get { return form; }
            set { form = value; ForceInitialize(); }
        }

        /// <summary>Puts every root panel that has no place yet on the form.</summary>
        public void ForceInitialize()
        {
            if (form == null) return;
            foreach (DockPanel p in RootPanels)
            {
                if (p.Parent == null && p.Dock != DockingStyle.Float) form.Controls.Add(p);
            }
        }

        public void BeginInit()
        {
            form?.SuspendLayout();
        }

        public void EndInit()
        {
            form?.ResumeLayout(true);
        }

        public void SaveLayoutToXml(string path)
        {
            using (FileStream s = File.Create(path)) SaveLayoutToStream(s);
        }

        public void RestoreLayoutFromXml(string path)
        {
            using (FileStream s = File.OpenRead(path)) RestoreLayoutFromStream(s);
        }

        /// <summary>Writes each root panel's name, visibility, side, size and place.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XElement root = new XElement("DockLayout");
            for (int i = 0; i < RootPanels.Count; i++)
            {
                DockPanel p = RootPanels[i];
                root.Add(new XElement("Panel",
                    new XAttribute("Index", i),
                    new XAttribute("Name", p.Name ?? ""),
                    new XAttribute("Visible", p.IsOpen),
                    new XAttribute("Dock", p.Dock),
                    new XAttribute("Width", p.Width),
                    new XAttribute("Height", p.Height),
                    new XAttribute("ChildIndex", p.Parent == null ? -1 : p.Parent.Controls.GetChildIndex(p))));
            }
            root.Save(stream);
        }

        /// <summary>Reads a layout written by SaveLayoutToStream; panels match by name, else by index.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            // The stub reads only Panel elements in the shape its own SaveLayoutToStream writes. A
            // layout saved by DevExpress, which uses its own serializer format, would match no
            // Panel element here.
            XElement root = XElement.Load(stream);
            List<KeyValuePair<DockPanel, int>> order = new List<KeyValuePair<DockPanel, int>>();
            foreach (XElement e in root.Elements("Panel"))
            {
                string name = (string)e.Attribute("Name");
                int index = (int)e.Attribute("Index");
                DockPanel p = !string.IsNullOrEmpty(name) && RootPanels.Count(r => r.Name == name) == 1
                    ? RootPanels.First(r => r.Name == name)
                    : index < RootPanels.Count ? RootPanels[index] : null;
                if (p == null) continue;
                DockingStyle style = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)e.Attribute("Dock"));
                if (style == DockingStyle.Float)
                {
                    p.MakeFloat();
                }
                else
                {
                    p.DockTo(style, 0);
                }
                p.Size = new Size((int)e.Attribute("Width"), (int)e.Attribute("Height"));
                bool open = (bool)e.Attribute("Visible");
                p.IsOpen = open;
                p.Visible = open;
                order.Add(new KeyValuePair<DockPanel, int>(p, (int)e.Attribute("ChildIndex")));
            }
            foreach (KeyValuePair<DockPanel, int> o in order.OrderBy(o => o.Value))
            {
                if (o.Value >= 0 && o.Key.Parent != null) o.Key.Parent.Controls.SetChildIndex(o.Key, o.Value);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public interface IButton
    {
        string Caption { get; }
    }

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button)
        {
            Button = button;
        }

        public IButton Button { get; }
    }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
}
