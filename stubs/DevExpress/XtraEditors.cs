// DevExpress replacement: a small working stand-in for the DevExpress editors the module uses,
// each built over the nearest Windows Forms control. Written from the module's calls; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }
    public enum BorderStyles { Default, NoBorder }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    /// <summary>
    /// EditMask is kept, but no editor in this stub reads it. DevExpress editors apply the mask to
    /// what the user types.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    public class CheckedListBoxItem
    {
        CheckState checkState;

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            this.checkState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; CheckStateChanged?.Invoke(this, EventArgs.Empty); }
        }

        internal event EventHandler CheckStateChanged;

        public override string ToString() { return Description; }
    }

    /// <summary>The items of a list editor; the editor follows every change.</summary>
    public class ListItemCollection : Collection<object>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable items)
        {
            foreach (var item in items) Items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An editor's Properties: what its owner reads when initialised and when ReadOnly or MaxLength change.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        bool readOnly, initializing;
        int maxLength;
        RepositoryItem vistaTimeProperties;

        internal event EventHandler Changed;

        /// <summary>
        /// The buttons are stored but never drawn by this stub. DevExpress shows them inside the
        /// editor.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ListItemCollection Items { get; } = new ListItemCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ImageList SmallImages { get; set; }
        public string Caption { get; set; }
        public bool AutoWidth { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        /// <summary>
        /// MinValue is fixed and read-only in this stub. In DevExpress the date editor's MinValue
        /// can be set.
        /// </summary>
        public DateTime MinValue { get { return DateTime.MinValue; } }

        public RepositoryItem VistaTimeProperties
        {
            get { return vistaTimeProperties ?? (vistaTimeProperties = new RepositoryItem()); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnChanged(); }
        }

        void OnChanged()
        {
            if (!initializing) Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            OnChanged();
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum HotTrackSelectMode { SelectItemOnClick, SelectItemOnHotTrack, SelectItemOnHotTrackEx }

    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        bool showCaption = true;

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Invalidate(); }
        }

        public override string Text
        {
            // With ShowCaption off, Text reads as empty in this stub. In DevExpress the caption is
            // only hidden and Text keeps its value.
            get { return ShowCaption ? base.Text : string.Empty; }
            set { base.Text = value; }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// EditValue is just the Text in this stub, so reading it always gives a string whatever
        /// was assigned. DevExpress keeps the assigned object itself.
        /// </summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        void ApplyProperties()
        {
            ReadOnly = Properties.ReadOnly;
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// Clicking the link in this stub opens nothing. The DevExpress HyperLinkEdit starts the link
    /// by default.
    /// </summary>
    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            Properties.Changed += delegate
            {
                if (Properties.Appearance.Options.UseBackColor) BackColor = Properties.Appearance.BackColor;
                BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties.Changed += delegate
            {
                // A MaxValue of 0 leaves NumericUpDown's default Maximum of 100 in place. In
                // DevExpress a MinValue and MaxValue of 0 remove the limits.
                if (Properties.MaxValue != 0) Maximum = Properties.MaxValue;
                DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += delegate
            {
                Text = Properties.Caption;
                AutoSize = Properties.AutoWidth;
                if (Properties.Appearance.Options.UseFont) Font = Properties.Appearance.Font;
            };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }
    }

    /// <summary>
    /// A date and time editor that may be empty: EditValue is null or a DateTime, and
    /// DateTime.MinValue shows as empty too.
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        object editValue;
        bool setting, droppedDown;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            DropDown += delegate { droppedDown = true; };
            Properties.Changed += delegate { ShowValue(); };
            ShowValue();
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                setting = true;
                if (value is DateTime && (DateTime)value >= MinDate && (DateTime)value <= MaxDate) Value = (DateTime)value;
                setting = false;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get { return editValue is DateTime ? (DateTime)editValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        void ShowValue()
        {
            var format = Properties.DisplayFormat.FormatString;
            var culture = CultureInfo.CurrentCulture.DateTimeFormat;
            CustomFormat = DateTime == DateTime.MinValue ? " "
                : format == "g" || string.IsNullOrEmpty(format) ? culture.ShortDatePattern + " " + culture.ShortTimePattern : format;
            Invalidate();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (!setting) EditValue = Value;
        }

        /// <summary>Mono hides its drop-down calendar without raising CloseUp, then gives the picker the focus back.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (droppedDown) OnCloseUp(e);
        }

        /// <summary>An empty editor takes the drop-down's date when it closes, so "Today" fills it.</summary>
        protected override void OnCloseUp(EventArgs eventargs)
        {
            droppedDown = false;
            base.OnCloseUp(eventargs);
            if (DateTime == DateTime.MinValue) EditValue = Value;
        }
    }

    /// <summary>
    /// A drop-down list; setting Text to a listed label selects it, and any other text is shown
    /// as it is, in a box the user can't type into, until an item is chosen.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Items.Changed += delegate
            {
                base.Items.Clear();
                base.Items.AddRange(Properties.Items.ToArray());
            };
            // In this stub ReadOnly disables the whole box, and clearing ReadOnly never enables it
            // again. DevExpress keeps a read-only editor enabled but not editable.
            Properties.Changed += delegate { if (Properties.ReadOnly) Enabled = false; };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public BarManager MenuManager { get; set; }

        /// <summary>
        /// This stub has only a getter. The DevExpress EditValue can be set as well.
        /// </summary>
        public virtual object EditValue
        {
            get { return SelectedItem; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                var index = value == null ? -1 : base.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == value);
                var unlisted = index < 0 && !string.IsNullOrEmpty(value);
                DropDownStyle = unlisted ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                SelectedIndex = index;
                if (unlisted) base.Text = value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0) DropDownStyle = ComboBoxStyle.DropDownList;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DropDownStyle == ComboBoxStyle.DropDown && e.KeyCode == Keys.Delete) e.Handled = e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (DropDownStyle == ComboBoxStyle.DropDown) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { ImageIndex = -1; }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() { return Description; }
    }

    /// <summary>A drop-down list of ImageComboBoxItems drawn with their images; EditValue is the selected item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public override object EditValue
        {
            get { var item = SelectedItem as ImageComboBoxItem; return item == null ? null : item.Value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = (ImageComboBoxItem)base.Items[e.Index];
                Painting.DrawImageAndText(e, Properties.SmallImages, item.ImageIndex, item.Description, Font);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// A read-only box listing the ticked items; a click drops down a checked list whose ticks
    /// write the items' CheckState, and ticks set in code show in it.
    /// </summary>
    public class CheckedComboBoxEdit : TextBox
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill };
        readonly Form dropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
        bool ticking;

        public CheckedComboBoxEdit()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            dropDown.Controls.Add(list);
            dropDown.Deactivate += delegate { dropDown.Hide(); };
            list.LostFocus += delegate { dropDown.Hide(); };
            Properties.Items.Changed += delegate { FillList(); };
            list.ItemCheck += (s, e) =>
            {
                ticking = true;
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                ticking = false;
            };
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        void FillList()
        {
            list.Items.Clear();
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                item.CheckStateChanged -= Item_CheckStateChanged;
                item.CheckStateChanged += Item_CheckStateChanged;
                list.Items.Add(item, item.CheckState);
            }
            ShowChecked();
        }

        void Item_CheckStateChanged(object sender, EventArgs e)
        {
            var index = list.Items.IndexOf(sender);
            if (!ticking && index >= 0) list.SetItemCheckState(index, ((CheckedListBoxItem)sender).CheckState);
            ShowChecked();
        }

        void ShowChecked()
        {
            Text = string.Join(", ", Properties.Items.Cast<CheckedListBoxItem>()
                .Where(i => i.CheckState == CheckState.Checked).Select(i => i.Description));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (dropDown.Visible)
            {
                dropDown.Hide();
                return;
            }
            dropDown.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), new Size(Width, Math.Min(200, Math.Max(1, list.Items.Count) * list.ItemHeight + 6)));
            dropDown.Show(FindForm());
            list.Focus();
        }
    }

    public class ListBoxItem
    {
        public ListBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }

        public int ImageIndex { get; set; }
    }

    public class ImageListBoxItemCollection : IEnumerable
    {
        readonly ListBox.ObjectCollection items;

        internal ImageListBoxItemCollection(ListBox.ObjectCollection items) { this.items = items; }

        public int Count { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } }

        public void Add(object value, int imageIndex) { items.Add(new ImageListBoxItem(value, imageIndex)); }
        public void Add(ImageListBoxItem item) { items.Add(item); }
        public void Clear() { items.Clear(); }
        public void RemoveAt(int index) { items.RemoveAt(index); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A list box whose rows show their value's text beside an image of ImageList.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public ImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
            Items = new ImageListBoxItemCollection(base.Items);
        }

        public new ImageListBoxItemCollection Items { get; }
        public ImageList ImageList { get; set; }
        public int ItemCount { get { return base.Items.Count; } }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { SelectedIndex = value == null ? -1 : base.Items.IndexOf(value); }
        }

        public void UnSelectAll() { ClearSelected(); }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var index = IndexFromPoint(e.Location);
            if (HotTrackSelectMode != HotTrackSelectMode.SelectItemOnClick && index >= 0 && index != SelectedIndex) SelectedIndex = index;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = base.Items[e.Index] as ImageListBoxItem;
                Painting.DrawImageAndText(e, ImageList, item == null ? -1 : item.ImageIndex, Convert.ToString(base.Items[e.Index]), Font);
            }
            e.DrawFocusRectangle();
        }
    }

    static class Painting
    {
        internal static void DrawImageAndText(DrawItemEventArgs e, ImageList images, int imageIndex, string text, Font font)
        {
            var x = e.Bounds.X + 2;
            if (images != null && imageIndex >= 0 && imageIndex < images.Images.Count)
            {
                e.Graphics.DrawImage(images.Images[imageIndex], x, e.Bounds.Y + (e.Bounds.Height - images.ImageSize.Height) / 2);
                x += images.ImageSize.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, text, font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height),
                e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
