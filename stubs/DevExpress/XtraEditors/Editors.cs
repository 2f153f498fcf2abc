// Stand-in for the DevExpress.XtraEditors editors (BaseEdit, TextEdit, SpinEdit), their repository items
// (DevExpress.XtraEditors.Repository) and editor buttons (DevExpress.XtraEditors.Controls), drawn with plain
// WinForms: an editor is a TextBox or NumericUpDown that holds an EditValue and raises EditValueChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor: holds EditValue, raises EditValueChanged; its settings are in a repository item.</summary>
    public abstract class BaseEdit : Control
    {
        protected RepositoryItem fProperties;
        private object _editValue;

        protected BaseEdit() { CreateRepositoryItem(); }

        protected virtual void CreateRepositoryItem() { }

        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public BorderStyles BorderStyle { get; set; }
    }

    /// <summary>Text editor: a TextBox whose text is the EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        private bool _syncing;

        public TextEdit()
        {
            Controls.Add(Box);
            Box.TextChanged += (s, e) => { if (!_syncing) OnBoxTextChanged(); OnTextChanged(e); };
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.Click += (s, e) => OnClick(e);
            Box.GotFocus += (s, e) => OnGotFocus(e);
            Box.LostFocus += (s, e) => OnLostFocus(e);
        }

        public override string Text { get { return Box.Text; } set { Box.Text = value; } }

        public int SelectionStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }

        /// <summary>Typed text: a text editor takes it as its value.</summary>
        protected virtual void OnBoxTextChanged()
        {
            _syncing = true;
            EditValue = Box.Text;
            _syncing = false;
        }

        /// <summary>The text shown for a value.</summary>
        protected virtual string GetDisplayText(object editValue) { return Convert.ToString(editValue); }

        protected override void OnEditValueChanged()
        {
            if (!_syncing)
            {
                _syncing = true;
                Box.Text = GetDisplayText(EditValue);
                _syncing = false;
            }
            base.OnEditValueChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!Box.Focused) Box.Focus();
        }
    }

    /// <summary>Numeric editor with up/down buttons (NumericUpDown); Properties sets step and range.</summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown _box = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 4 };

        public SpinEdit()
        {
            Controls.Add(_box);
            Properties.Changed = () =>
            {
                _box.Increment = Properties.Increment;
                _box.Minimum = Properties.MinValue < Properties.MaxValue ? Properties.MinValue : decimal.MinValue;
                _box.Maximum = Properties.MinValue < Properties.MaxValue ? Properties.MaxValue : decimal.MaxValue;
            };
            _box.ValueChanged += (s, e) => base.EditValue = _box.Value;
            _box.KeyDown += (s, e) => OnKeyDown(e);
        }

        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemSpinEdit(); }

        public RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)fProperties; } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                decimal d;
                if (value == null || !decimal.TryParse(Convert.ToString(value), out d)) { base.EditValue = value; return; }
                _box.Value = Math.Max(_box.Minimum, Math.Min(_box.Maximum, d));
                base.EditValue = _box.Value;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _box.Focus();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
    public enum ButtonPredefines { Combo, Ellipsis }

    /// <summary>A button shown in a button editor.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
        public int Width { get; set; } = -1;
    }

    /// <summary>Buttons of an editor; raises CollectionChanged on each change.</summary>
    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public event CollectionChangeEventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, item));
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, item));
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor kind; a grid cell or a column creates its in-place editor from it.</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>A new editor with these settings.</summary>
        public virtual BaseEdit CreateEditor() { return new TextEdit(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Check box settings (a grid shows such a column as check boxes).</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        /// <summary>Field values meaning checked / unchecked.</summary>
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        internal bool IsChecked(object value) { return Equals(Convert.ToString(value), Convert.ToString(ValueChecked)); }
    }

    /// <summary>Settings of editors that carry buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    /// <summary>Spin editor settings: step and range.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal Action Changed;
        private decimal _increment = 1, _min, _max;
        public decimal Increment { get { return _increment; } set { _increment = value; Changed?.Invoke(); } }
        public decimal MinValue { get { return _min; } set { _min = value; Changed?.Invoke(); } }
        public decimal MaxValue { get { return _max; } set { _max = value; Changed?.Invoke(); } }

        public override BaseEdit CreateEditor()
        {
            var e = new SpinEdit();
            e.Properties.Increment = Increment;
            e.Properties.MinValue = MinValue;
            e.Properties.MaxValue = MaxValue;
            return e;
        }
    }
}
