// Stand-in for DevExpress.XtraEditors.LookUpEdit with its repository item, columns and popup form
// (DevExpress.XtraEditors.Popup), drawn with plain WinForms: a TextBox whose drop-down is a borderless form listing
// the rows of Properties.DataSource; choosing a row sets EditValue to the row's ValueMember field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>How a popup was closed.</summary>
    public enum PopupCloseMode { Normal, Cancel, Immediate }

    /// <summary>The text of a lookup editor after a typed key.</summary>
    public class KeyPressHelper
    {
        public KeyPressHelper(string text) { Text = text; }
        public string Text { get; }
    }

    /// <summary>Lookup editor: typed text searches the rows of Properties.DataSource, the popup lists them.</summary>
    public class LookUpEdit : TextEdit
    {
        public LookUpEdit()
        {
            Box.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar)) return;
                string text = Box.Text.Remove(Box.SelectionStart, Box.SelectionLength).Insert(Box.SelectionStart, e.KeyChar.ToString());
                e.Handled = true;
                ProcessText(new KeyPressHelper(text), true, e.KeyChar, true);
            };
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape && IsPopupOpen) { ClosePopup(PopupCloseMode.Cancel); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter && IsPopupOpen) { ClosePopup(PopupCloseMode.Normal); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter && Box.Text.Length > 0) ProcessNewValueCore(false, Box.Text);
            };
            // The popup does not take the focus; leaving the editor for anything but the popup closes it.
            Box.LostFocus += (s, e) => BeginInvoke(new Action(() => { if (IsPopupOpen && !PopupForm.ContainsFocus) ClosePopup(PopupCloseMode.Cancel); }));
        }

        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemLookUpEdit(); }

        public RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)fProperties; } }

        public PopupBaseForm PopupForm { get; private set; }
        public bool IsPopupOpen { get { return PopupForm != null && PopupForm.Visible; } }

        /// <summary>Raised when the popup has opened.</summary>
        public event EventHandler Popup;

        public virtual void ShowPopup()
        {
            if (PopupForm == null || PopupForm.IsDisposed) PopupForm = CreatePopupForm();
            (PopupForm as PopupLookUpEditForm)?.LayoutChanged();
            PopupForm.Size = CalcPopupFormSize();
            PopupForm.Location = PointToScreen(new Point(0, Height));
            PopupForm.Show(FindForm());
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }

        internal void ClosePopup(PopupCloseMode mode)
        {
            if (!IsPopupOpen) return;
            var form = PopupForm as PopupLookUpEditForm;
            object newValue = form != null ? form.SelectedValue : EditValue;
            PopupForm.Hide();
            UpdateEditValueOnClose(mode, mode == PopupCloseMode.Normal, newValue, EditValue);
            OnPopupClosed(mode);
        }

        protected virtual PopupBaseForm CreatePopupForm() { return new PopupLookUpEditForm(this); }

        /// <summary>As wide as the editor (or PopupWidth), tall enough for the rows (at most 10 lines).</summary>
        protected virtual Size CalcPopupFormSize()
        {
            int rows = Math.Min(10, Math.Max(1, Properties.Rows().Count));
            return new Size(Math.Max(Width, Properties.PopupWidth), rows * 18 + 26);
        }

        protected virtual void OnPopupClosed(PopupCloseMode closeMode) { }

        protected virtual void UpdateEditValueOnClose(PopupCloseMode closeMode, bool acceptValue, object newValue, object oldValue)
        {
            if (acceptValue) EditValue = newValue;
        }

        /// <summary>Text that is no display text of any row: accepted as the value as it is.</summary>
        protected virtual bool ProcessNewValueCore(bool partital, string text)
        {
            EditValue = text;
            return true;
        }

        /// <summary>Typed text: shown, and the first row whose display text starts with it is picked in the popup.</summary>
        protected virtual void ProcessText(KeyPressHelper helper, bool canImmediatePopup, char pressedKey, bool partialSearch)
        {
            Box.Text = helper.Text;
            Box.SelectionStart = helper.Text.Length;
            if (canImmediatePopup && !IsPopupOpen) ShowPopup();
            (PopupForm as PopupLookUpEditForm)?.Find(helper.Text);
        }

        /// <summary>Typed text is searched (ProcessText), it is no value yet.</summary>
        protected override void OnBoxTextChanged() { }

        /// <summary>The display text of the chosen key, or the value itself when no row has that key.</summary>
        protected override string GetDisplayText(object editValue)
        {
            object display = editValue == null ? null : Properties.GetDisplayValueByKeyValue(editValue);
            return Convert.ToString(display ?? editValue);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A column of a lookup editor's popup.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; }
        public string Caption { get; }
        public int Width { get; set; } = 100;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Lookup settings: the row source, its key and display fields, the popup columns.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly RowData _data = new RowData(() => { });

        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public int PopupWidth { get; set; }
        public int MaxLength { get; set; }

        internal IList Rows()
        {
            _data.SetSource(DataSource);
            return _data.List ?? new object[0];
        }

        internal object Field(object row, string field) { return string.IsNullOrEmpty(field) ? row : _data.Read(row, field); }

        public virtual object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in Rows())
                if (Convert.ToString(Field(row, DisplayMember)) == displayText) return Field(row, ValueMember);
            return null;
        }

        public virtual object GetDisplayValueByKeyValue(object keyValue)
        {
            foreach (var row in Rows())
                if (Equals(Convert.ToString(Field(row, ValueMember)), Convert.ToString(keyValue))) return Field(row, DisplayMember);
            return null;
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>A borderless drop-down form of a popup editor.</summary>
    public class PopupBaseForm : Form
    {
        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public void HidePopupForm() { Hide(); }
    }

    /// <summary>Selection state of a lookup popup.</summary>
    public class PopupLookUpEditFormViewInfo
    {
        private readonly ListView _list;
        internal PopupLookUpEditFormViewInfo(ListView list) { _list = list; }

        public int SelectedIndex
        {
            get { return _list.SelectedIndices.Count > 0 ? _list.SelectedIndices[0] : -1; }
            set { if (value >= 0 && value < _list.Items.Count) _list.Items[value].Selected = true; }
        }
    }

    /// <summary>Popup of a lookup editor: a list of its rows in the popup columns (or the display field).</summary>
    public class PopupLookUpEditForm : PopupBaseForm
    {
        private readonly LookUpEdit _owner;
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Activation = ItemActivation.OneClick };

        public PopupLookUpEditForm(LookUpEdit owner)
        {
            _owner = owner;
            ViewInfo = new PopupLookUpEditFormViewInfo(_list);
            Controls.Add(_list);
            _list.ItemActivate += (s, e) => _owner.ClosePopup(PopupCloseMode.Normal);
            _list.MouseMove += (s, e) => OnMouseMove(e);
            _list.MouseLeave += (s, e) => OnMouseLeave(e);
            Deactivate += (s, e) => _owner.ClosePopup(PopupCloseMode.Cancel);
            LayoutChanged();
        }

        public PopupLookUpEditFormViewInfo ViewInfo { get; }

        internal object SelectedValue
        {
            get
            {
                var rows = _owner.Properties.Rows();
                int i = ViewInfo.SelectedIndex;
                return i >= 0 && i < rows.Count ? _owner.Properties.Field(rows[i], _owner.Properties.ValueMember) : _owner.EditValue;
            }
        }

        /// <summary>Refills the list from the editor's rows.</summary>
        protected internal void LayoutChanged()
        {
            var p = _owner.Properties;
            _list.BeginUpdate();
            _list.Columns.Clear();
            _list.Items.Clear();
            var cols = p.Columns.Count > 0 ? p.Columns : new List<LookUpColumnInfo> { new LookUpColumnInfo(p.DisplayMember, p.DisplayMember) };
            foreach (var c in cols) _list.Columns.Add(c.Caption, c.Width);
            foreach (var row in p.Rows())
                _list.Items.Add(new ListViewItem(cols.Select(c => Convert.ToString(p.Field(row, c.FieldName))).ToArray()));
            _list.EndUpdate();
        }

        /// <summary>Recomputes the size from the editor.</summary>
        protected void CalcFormSizeCore() { Size = new Size(Math.Max(_owner.Width, _owner.Properties.PopupWidth), Math.Min(10, Math.Max(1, _list.Items.Count)) * 18 + 26); }

        internal void Find(string text)
        {
            var item = _list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                || i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)));
            if (item == null) return;
            item.Selected = true;
            item.EnsureVisible();
        }
    }
}
