// Shared plumbing of the DevExpress grid and tree stand-ins (GridControl, TreeList), plain WinForms: the hosted
// DataGridView, the "loading" label, and reading/writing a field of a row object (property or DataRowView column).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    internal static class GridHost
    {
        /// <summary>A virtual-mode DataGridView filling owner; its mouse and key events are raised as the owner's.</summary>
        public static DataGridView Create(Control owner, Action<EventArgs> click, Action<EventArgs> doubleClick,
            Action<MouseEventArgs> mouseClick, Action<MouseEventArgs> mouseDown, Action<MouseEventArgs> mouseUp,
            Action<MouseEventArgs> mouseMove, Action<EventArgs> mouseLeave, Action<KeyEventArgs> keyDown,
            Action<KeyEventArgs> keyUp, Action<KeyPressEventArgs> keyPress)
        {
            var g = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None,
            };
            // The DataGridView covers the whole owner, so its mouse points are the owner's points.
            g.Click += (s, e) => click(e);
            g.DoubleClick += (s, e) => doubleClick(e);
            g.MouseClick += (s, e) => mouseClick(e);
            g.MouseDown += (s, e) => mouseDown(e);
            g.MouseUp += (s, e) => mouseUp(e);
            g.MouseMove += (s, e) => mouseMove(e);
            g.MouseLeave += (s, e) => mouseLeave(e);
            g.KeyDown += (s, e) => keyDown(e);
            g.KeyUp += (s, e) => keyUp(e);
            g.KeyPress += (s, e) => keyPress(e);
            owner.Controls.Add(g);
            return g;
        }

        /// <summary>Shows or hides a centred "Loading..." label over owner.</summary>
        public static void ShowLoading(Control owner, ref Label label, bool show)
        {
            if (label == null)
            {
                if (!show) return;
                label = new Label { Text = "Loading...", AutoSize = true, BorderStyle = BorderStyle.FixedSingle, Padding = new Padding(8), BackColor = SystemColors.Info };
                owner.Controls.Add(label);
            }
            label.Location = new Point(Math.Max(0, (owner.Width - label.Width) / 2), Math.Max(0, (owner.Height - label.Height) / 2));
            label.Visible = show;
            if (show) label.BringToFront();
        }
    }

    /// <summary>Reads the rows of a data source and the fields of a row.</summary>
    internal class RowData
    {
        private readonly Dictionary<Type, PropertyDescriptorCollection> _props = new Dictionary<Type, PropertyDescriptorCollection>();
        private IBindingList _bound;
        private readonly Action _changed;

        public RowData(Action changed) { _changed = changed; }

        public IList List { get; private set; }

        /// <summary>Takes the rows of an IList (List, BindingList, ...), a DataTable (its DefaultView) or an IListSource; true when the list changed.</summary>
        public bool SetSource(object source)
        {
            IList list;
            if (source is DataTable) list = ((DataTable)source).DefaultView;
            else if (source is IListSource) list = ((IListSource)source).GetList();
            else if (source is IList) list = (IList)source;
            else if (source is IEnumerable) list = ((IEnumerable)source).Cast<object>().ToList();
            else list = null;
            if (list == List) return false;
            if (_bound != null) _bound.ListChanged -= Bound_ListChanged;
            List = list;
            _bound = list as IBindingList;
            if (_bound != null) _bound.ListChanged += Bound_ListChanged;
            _props.Clear();
            return true;
        }

        private void Bound_ListChanged(object sender, ListChangedEventArgs e) { _changed(); }

        /// <summary>Field descriptors of the rows (from the list, else from its first row).</summary>
        public PropertyDescriptorCollection ItemProperties()
        {
            if (List is ITypedList) return ((ITypedList)List).GetItemProperties(null);
            return List != null && List.Count > 0 && List[0] != null ? Properties(List[0]) : null;
        }

        public PropertyDescriptorCollection Properties(object row)
        {
            if (row is ICustomTypeDescriptor) return TypeDescriptor.GetProperties(row);
            PropertyDescriptorCollection p;
            if (!_props.TryGetValue(row.GetType(), out p)) _props[row.GetType()] = p = TypeDescriptor.GetProperties(row.GetType());
            return p;
        }

        public object Read(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            return Properties(row)[field]?.GetValue(row);
        }

        /// <summary>Writes a field (converted to its type); false when the field is missing, read-only or the value does not fit.</summary>
        public bool Write(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return false;
            var drv = row as DataRowView;
            if (drv != null)
            {
                if (!drv.Row.Table.Columns.Contains(field)) return false;
                drv[field] = value ?? DBNull.Value;
                return true;
            }
            var pd = Properties(row)[field];
            if (pd == null || pd.IsReadOnly) return false;
            var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            object v = null;
            if (value == null || value is DBNull) { if (t == pd.PropertyType && t.IsValueType) return false; }
            else if (t.IsInstanceOfType(value)) v = value;
            else
            {
                try { v = t.IsEnum ? Enum.Parse(t, Convert.ToString(value)) : Convert.ChangeType(value, t); }
                catch (Exception) { return false; }
            }
            pd.SetValue(row, v);
            return true;
        }

        public bool IsReadOnly(string field)
        {
            var pd = ItemProperties()?[field];
            return pd != null && pd.IsReadOnly;
        }

        public Type FieldType(string field) { return ItemProperties()?[field]?.PropertyType; }
    }
}
