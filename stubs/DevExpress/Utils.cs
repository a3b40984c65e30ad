// Stand-in for DevExpress.Utils (tooltips, appearance, formats) of DevExpress's Windows Forms controls,
// built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>How a value is turned into text: a .NET format string.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            }
            return value.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    /// <summary>Looks of a control or element; read by the controls that paint with it.</summary>
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    #region Tooltips

    public class BaseToolTipItem
    {
        public string Text { get; set; } = "";
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            ToolTipItem item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipTitleItem AddTitle(string text)
        {
            ToolTipTitleItem item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }
    }

    /// <summary>A tooltip of a title and text lines.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.Select(i => i.Text));
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, SuperToolTip superTip)
        {
            Object = obj;
            SuperTip = superTip;
        }

        public object Object { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(ToolTipControlInfo info)
        {
            Info = info;
        }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }
        public bool AutoHide { get; set; } = true;
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>
    /// Shows the SuperTip of the controls given to SetSuperTip when the pointer rests on them, after
    /// GetActiveObjectInfo (a null Info there shows nothing) and BeforeShow.
    /// </summary>
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly Dictionary<Control, SuperToolTip> tips = new Dictionary<Control, SuperToolTip>();
        private readonly Dictionary<Control, DefaultBoolean> allowHtml = new Dictionary<Control, DefaultBoolean>();
        private ToolTip toolTip;

        public static ToolTipController DefaultController
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        /// <summary>
        /// The value is kept per control, but nothing in this stub reads it. Tips are always shown
        /// as plain text, unlike DevExpress, which renders HTML tags in the tip when this is True.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            if (!allowHtml.ContainsKey(control) && !tips.ContainsKey(control)) control.Disposed += OnControlDisposed;
            allowHtml[control] = value;
        }

        /// <summary>Gives a control its tooltip (null removes it).</summary>
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            bool known = tips.ContainsKey(control);
            if (superTip == null)
            {
                tips.Remove(control);
                if (known)
                {
                    control.MouseHover -= OnMouseHover;
                    control.MouseLeave -= OnMouseLeave;
                }
                return;
            }
            if (!known)
            {
                if (!allowHtml.ContainsKey(control)) control.Disposed += OnControlDisposed;
                control.MouseHover += OnMouseHover;
                control.MouseLeave += OnMouseLeave;
            }
            tips[control] = superTip;
        }

        /// <summary>Shows the control's tooltip as the pointer would; false when none is shown.</summary>
        public bool ShowHint(Control control)
        {
            SuperToolTip tip;
            if (control == null || !tips.TryGetValue(control, out tip)) return false;
            ToolTipControllerGetActiveObjectInfoEventArgs info = new ToolTipControllerGetActiveObjectInfoEventArgs(new ToolTipControlInfo(control, tip));
            GetActiveObjectInfo?.Invoke(this, info);
            if (info.Info == null || info.Info.SuperTip == null) return false;
            ToolTipControllerShowEventArgs show = new ToolTipControllerShowEventArgs { SuperTip = info.Info.SuperTip };
            BeforeShow?.Invoke(this, show);
            if (toolTip == null) toolTip = new ToolTip();
            // The title and text items are joined into plain lines for a standard ToolTip. This
            // drops LeftIndent and any title styling, unlike a DevExpress super tooltip, which
            // draws the title apart from the items.
            string text = show.SuperTip.ToString();
            if (show.AutoHide)
            {
                toolTip.Show(text, control, 0, control.Height, 5000);
            }
            else
            {
                toolTip.Show(text, control, 0, control.Height);
            }
            return true;
        }

        private void OnControlDisposed(object sender, EventArgs e)
        {
            tips.Remove((Control)sender);
            allowHtml.Remove((Control)sender);
        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            ShowHint(sender as Control);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (toolTip != null) toolTip.Hide((Control)sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The form's component that hands on to the shared ToolTipController.DefaultController.</summary>
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public ToolTipController DefaultController
        {
            get { return ToolTipController.DefaultController; }
        }

        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            DefaultController.SetAllowHtmlText(control, value);
        }
    }

    #endregion
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Gives controls (grids) the menus of a ribbon or bar manager.</summary>
    public interface IDXMenuManager
    {
    }
}
