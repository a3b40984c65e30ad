// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask (the editors' settings objects) of
// DevExpress's Windows Forms controls: plain settings that the editors built on System.Windows.Forms apply.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; the editor that owns them applies each change (after EndInit while initializing).</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private int initCount;

        internal event EventHandler PropertiesChanged;

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            initCount = Math.Max(0, initCount - 1);
            OnChanged();
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            OnChanged();
        }

        protected void OnChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private bool readOnly;
        private CharacterCasing characterCasing;

        /// <summary>0: no limit.</summary>
        public int MaxLength { get { return maxLength; } set { Set(ref maxLength, value); } }
        public char PasswordChar { get { return passwordChar; } set { Set(ref passwordChar, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { Set(ref characterCasing, value); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { Set(ref textEditStyle, value); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;
        private bool isFloatValue = true;

        /// <summary>MinValue and MaxValue both 0: no limits.</summary>
        public decimal MinValue { get { return minValue; } set { Set(ref minValue, value); } }
        public decimal MaxValue { get { return maxValue; } set { Set(ref maxValue, value); } }
        public bool IsFloatValue { get { return isFloatValue; } set { Set(ref isFloatValue, value); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption { get { return caption; } set { Set(ref caption, value ?? ""); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Shown by a grid column as link cells.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Glyph
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>A button of an editor; spin, combo and time editors draw their own.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;

        public void AddRange(object[] items)
        {
            foreach (object item in items) Items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}
