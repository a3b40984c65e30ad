// Stand-in for DevExpress.XtraEditors' editors, labels, buttons and panels of DevExpress's Windows Forms
// controls, each built on the System.Windows.Forms control that does the same job.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Hands a control's SuperTip (or plain tooltip text) to the shared tooltip controller.</summary>
    internal static class SuperTips
    {
        internal static void Attach(Control control, SuperToolTip superTip, string toolTip)
        {
            if (superTip == null && !string.IsNullOrEmpty(toolTip))
            {
                superTip = new SuperToolTip();
                superTip.Items.Add(toolTip);
            }
            ToolTipController.DefaultController.SetSuperTip(control, superTip);
        }

        internal static void ApplyFont(Control control, AppearanceObject appearance)
        {
            if (appearance.Options.UseFont && appearance.Font != null) control.Font = appearance.Font;
        }
    }

    public class LabelControl : Label
    {
        private SuperToolTip superTip;

        public LabelControl()
        {
            AutoSize = true;
        }

        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Attach(this, value, null); } }
    }

    public class SimpleButton : Button
    {
        private SuperToolTip superTip;

        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Attach(this, value, null); } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    /// <summary>A text box; Text is its EditValue.</summary>
    public class TextEdit : TextBox
    {
        private SuperToolTip superTip;

        public TextEdit()
        {
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public IDXMenuManager MenuManager { get; set; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Attach(this, value, null); } }

        public object EditValue
        {
            // In this stub, EditValue always reads back as the text string, so an assigned number
            // comes back as a string. DevExpress's TextEdit returns the object that was assigned.
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        private void ApplyProperties()
        {
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            PasswordChar = Properties.PasswordChar;
            ReadOnly = Properties.ReadOnly;
            CharacterCasing = Properties.CharacterCasing;
            SuperTips.ApplyFont(this, Properties.Appearance);
        }
    }

    /// <summary>A number box; the value stays within Properties.MinValue..MaxValue when those are set.</summary>
    public class SpinEdit : NumericUpDown
    {
        private SuperToolTip superTip;

        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public IDXMenuManager MenuManager { get; set; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Attach(this, value, null); } }

        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value); }
        }

        private void ApplyProperties()
        {
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Minimum = limited ? Properties.MinValue : decimal.MinValue;
            Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : decimal.MaxValue;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            ReadOnly = Properties.ReadOnly;
            SuperTips.ApplyFont(this, Properties.Appearance);
        }
    }

    public class CheckEdit : CheckBox
    {
        private SuperToolTip superTip;
        private string toolTip = "";

        public CheckEdit()
        {
            Properties.PropertiesChanged += (s, e) => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public IDXMenuManager MenuManager { get; set; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SuperTips.Attach(this, value, toolTip); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; SuperTips.Attach(this, superTip, toolTip); } }
    }

    /// <summary>A time picker; EditValue is the DateTime.</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
        public IDXMenuManager MenuManager { get; set; }

        public object EditValue
        {
            get { return Value; }
            // A null or DBNull EditValue becomes the current time in this stub. DevExpress's
            // TimeEdit keeps null and shows an empty editor.
            set { Value = value == null || value == DBNull.Value ? DateTime.Now : Convert.ToDateTime(value); }
        }

        private void ApplyProperties()
        {
            string format = Properties.DisplayFormat.FormatString;
            Format = string.IsNullOrEmpty(format) ? DateTimePickerFormat.Time : DateTimePickerFormat.Custom;
            CustomFormat = format;
            SuperTips.ApplyFont(this, Properties.Appearance);
        }
    }

    /// <summary>A drop-down list of Properties.Items; HideTextEditor makes it pick-only.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public IDXMenuManager MenuManager { get; set; }

        private void ApplyProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (!Items.Cast<object>().SequenceEqual(Properties.Items))
            {
                int index = SelectedIndex;
                Items.Clear();
                Items.AddRange(Properties.Items.ToArray());
                SelectedIndex = index < Items.Count ? index : -1;
            }
            SuperTips.ApplyFont(this, Properties.Appearance);
        }
    }
}
