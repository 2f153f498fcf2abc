// Stand-in for the labelled editors of the control library TORREBEX.Controls / HSUCF.Controls (the real library is
// not available): a title label on the left, the editor in the middle and an optional unit or lock label on the
// right, with the validation contract (IHSControlValidate). hsLabelComboBox lists rows (Items or a DataSource read
// by KeyName/VisibleColumnNames, filtered by Excludes/Includes) in an hsLookUpEdite, a DevExpress LookUpEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using HSUCF.Controls;

namespace TORREBEX.Controls
{
    /// <summary>带标题标签的编辑控件基类，含非空与 HSValidating 校验</summary>
    public abstract class hsLabelEditBase : UserControl, IHSControlValidate
    {
        private readonly hsLabel label = new hsLabel { Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label rightLabel = new Label { Dock = DockStyle.Right, Width = 0, TextAlign = ContentAlignment.MiddleCenter };
        private Control editor;
        private bool valid = true;

        protected hsLabelEditBase()
        {
            BackColor = OSkinManager.BackColor;
            ForeColor = OSkinManager.TextColor;
            label.ForeColor = OSkinManager.TextColor;
            label.DisableColor = OSkinManager.Of("disable");
            Controls.Add(rightLabel);
            Controls.Add(label);
        }

        /// <summary>放入编辑框（填满标签之间的区域）</summary>
        protected void SetEditor(Control control)
        {
            if (editor != null) Controls.Remove(editor);
            editor = control;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Leave += (s, e) => { if (EnableInstantValidation) SetValid(DoValidate(out _)); };
        }

        /// <summary>右侧的单位/锁标签</summary>
        protected Label RightLabel => rightLabel;

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public int LabelWidth
        {
            get { return label.Width; }
            set { label.Width = value; label.Visible = value > 0; }
        }

        public hsLabel GetLabel() => label;

        /// <summary>是否允许为空；不允许时空值校验失败</summary>
        public bool AllowEmpty { get; set; } = true;

        /// <summary>校验失败时的提示</summary>
        public string ErrorMessage { get; set; }

        /// <summary>当前值是否为空</summary>
        protected abstract bool IsEmpty { get; }

        public event EventHandler<HSUCF.Controls.HSValidatingEventArgs> HSValidating;
        public event EventHandler<HSValidatedEventArgs> HSValidated;

        public virtual bool DoValidate(out string errorMsg)
        {
            errorMsg = null;
            if (!AllowEmpty && IsEmpty)
            {
                errorMsg = ErrorMessage;
                return false;
            }
            var args = new HSUCF.Controls.HSValidatingEventArgs();
            HSValidating?.Invoke(this, args);
            errorMsg = args.Result ? null : args.ErrorMessage ?? ErrorMessage;
            return args.Result;
        }

        public void DoValidated()
        {
            SetValid(true);
            HSValidated?.Invoke(this, new HSValidatedEventArgs());
        }

        /// <summary>离开编辑框时即校验</summary>
        public bool EnableInstantValidation { get; set; }

        /// <summary>校验失败时标题标签显示为红色</summary>
        public void SetValid(bool isValid)
        {
            valid = isValid;
            label.ForeColor = isValid ? OSkinManager.TextColor : OSkinManager.Of("red");
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            EnableChanged(label, rightLabel);
        }

        /// <summary>可用状态改变：禁用时标题用 DisableColor</summary>
        protected virtual void EnableChanged(hsLabel lblTitle, Label lblLock)
        {
            lblTitle.ForeColor = Enabled ? (valid ? OSkinManager.TextColor : OSkinManager.Of("red")) : lblTitle.DisableColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            editor?.Focus();
        }
    }

    /// <summary>
    /// 带标题的下拉框。行来自 Items（字符串）或 DataSource（键取 KeyName 字段，显示取 VisibleColumnNames 的第一个字段），
    /// 去掉 Excludes 中的键、只留 Includes 中的键（逗号分隔，"-1" 为全部）。Value 为选中行的键。
    /// EnableLockMode 时右侧有锁标签，点击切换锁定；锁定时不能选择。
    /// </summary>
    public class hsLabelComboBox : hsLabelEditBase
    {
        private readonly hsLookUpEdite edit;
        private readonly ComboBoxEditAppearance appearance = new ComboBoxEditAppearance();
        private string[] items;
        private object dataSource;
        private string value = string.Empty;
        private string keyName = string.Empty;
        private string visibleColumnNames = string.Empty;
        private bool enableLockMode;
        private bool isLocked;
        private bool readOnly;

        public hsLabelComboBox()
        {
            edit = CreateLookUpEdite();
            edit.ComboBoxEditAppearance = appearance;
            SetEditor(edit);
            // 只接受行的键（输入中的检索文字不是值）
            edit.EditValueChanged += (s, e) =>
            {
                string key = Convert.ToString(edit.EditValue);
                if (key.Length == 0 || Rows.Any(r => Key(r) == key)) SetValue(key, true);
            };
            RightLabel.Click += (s, e) => { if (EnableLockMode && Enabled) IsLocked = !IsLocked; };
        }

        /// <summary>创建内部的下拉编辑框</summary>
        protected virtual hsLookUpEdite CreateLookUpEdite() => new HSUCF.Controls.hsLookUpEdite();

        public virtual ComboBoxEditAppearance ComboBoxEditAppearance => appearance;

        /// <summary>值改变（参数为 ComboBoxValueChangedEventArgs，OldValue/NewValue 为键）</summary>
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(HSUCF.Controls.ComboBoxValueChangedEventArgs e) => ValueChanged?.Invoke(this, e);

        public string KeyName
        {
            get { return keyName; }
            set { keyName = value ?? string.Empty; Rebind(); }
        }

        public string VisibleColumnNames
        {
            get { return visibleColumnNames; }
            set { visibleColumnNames = value ?? string.Empty; Rebind(); }
        }

        private string excludes, includes;

        /// <summary>不列出的键；改后即按新的筛选重新装入行</summary>
        public string Excludes
        {
            get { return excludes; }
            set { if (excludes == value) return; excludes = value; Rebind(); }
        }

        /// <summary>只列出的键；改后即按新的筛选重新装入行</summary>
        public string Includes
        {
            get { return includes; }
            set { if (includes == value) return; includes = value; Rebind(); }
        }

        /// <summary>首行插入空项</summary>
        public bool InsertNullItem { get; set; }

        /// <summary>数据源变更后原选中项仍在时保留选中</summary>
        public virtual bool IsResetValue { get; set; } = true;

        public virtual bool AutoUnLock { get; set; } = true;

        public int ItemHeight { get; set; }
        public int KeyPressInterval { get; set; }

        public ComboBoxStyle DropDowStyle
        {
            get { return edit.DropDownStyle; }
            set { edit.DropDownStyle = value; }
        }

        public bool AllowMouseWheel
        {
            get { return edit.AllowMouseWheel; }
            set { edit.AllowMouseWheel = value; }
        }

        /// <summary>只读时不能选择</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; edit.Enabled = !readOnly && !isLocked; }
        }

        /// <summary>字符串选项</summary>
        public string[] Items
        {
            get { return items ?? new string[0]; }
            set { items = value; dataSource = null; Rebind(); }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; items = null; Rebind(); }
        }

        /// <summary>按当前筛选重新装入行</summary>
        public virtual void RefreshData() => Rebind();

        /// <summary>下拉框当前的行</summary>
        protected IList<object> Rows
        {
            get
            {
                object source = edit.Properties.DataSource;
                var rows = (source as DataTable)?.DefaultView ?? source as IEnumerable;
                return rows == null ? new List<object>() : rows.Cast<object>().ToList();
            }
        }

        private void Rebind()
        {
            bool plain = items != null || string.IsNullOrEmpty(keyName);
            edit.Properties.ValueMember = plain ? string.Empty : keyName;
            edit.Properties.DisplayMember = plain ? string.Empty : visibleColumnNames.Split(',')[0];
            edit.Properties.Columns.Clear();
            if (!plain)
            {
                foreach (string column in visibleColumnNames.Split(',').Where(c => c.Length > 0))
                    edit.Properties.Columns.Add(new LookUpColumnInfo(column, column));
            }
            var rows = new List<object>();
            if (InsertNullItem) rows.Add(string.Empty);
            IEnumerable source = items ?? (dataSource as DataTable)?.DefaultView ?? dataSource as IEnumerable;
            if (source != null)
            {
                foreach (object row in source)
                {
                    if (!Filter(Key(row))) rows.Add(row);
                }
            }
            string old = value;
            edit.DataSource = rows;
            edit.EditValue = IsResetValue && rows.Any(r => Key(r) == old) ? old : null;
        }

        private bool Filter(string key)
        {
            Func<string, string[]> split = s => (s ?? string.Empty).Split(',');
            if (!string.IsNullOrEmpty(Excludes) && split(Excludes).Contains(key)) return true;
            return !string.IsNullOrEmpty(Includes) && Includes != "-1" && !split(Includes).Contains(key);
        }

        /// <summary>行的键</summary>
        protected string Key(object row) => Convert.ToString(hsLookUpEdite.Field(row, edit.Properties.ValueMember));

        private void SetValue(string newValue, bool raise)
        {
            newValue = newValue ?? string.Empty;
            if (newValue == value) return;
            string old = value;
            value = newValue;
            if (AutoUnLock && IsLocked) IsLocked = false;
            if (raise) OnValueChanged(new HSUCF.Controls.ComboBoxValueChangedEventArgs(old, newValue));
        }

        /// <summary>选中行的键</summary>
        public string Value
        {
            get { return value; }
            set
            {
                var rows = Rows;
                object row = rows.FirstOrDefault(r => Key(r) == (value ?? string.Empty))
                    ?? rows.FirstOrDefault(r => Convert.ToString(hsLookUpEdite.Field(r, edit.Properties.DisplayMember)) == value);
                edit.EditValue = row == null ? null : (object)Key(row);
            }
        }

        /// <summary>选中行的显示文字</summary>
        public override string Text
        {
            get { return edit.Text; }
            set { if (edit != null) Value = value; }
        }

        public int SelectedIndex
        {
            get { return Rows.Select(Key).ToList().IndexOf(value); }
            set
            {
                var rows = Rows;
                edit.EditValue = value >= 0 && value < rows.Count ? (object)Key(rows[value]) : null;
            }
        }

        public int ItemIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>选中的行（没有时为 null）</summary>
        public object GetSelectItem()
        {
            var rows = Rows;
            int i = rows.Select(Key).ToList().IndexOf(value);
            return i >= 0 ? rows[i] : null;
        }

        protected override bool IsEmpty => string.IsNullOrEmpty(value);

        /// <summary>锁定模式：右侧显示锁标签</summary>
        public bool EnableLockMode
        {
            get { return enableLockMode; }
            set
            {
                enableLockMode = value;
                RightLabel.Width = value ? 24 : 0;
                EnableChanged(GetLabel(), RightLabel);
            }
        }

        /// <summary>锁定时不能选择</summary>
        public bool IsLocked
        {
            get { return isLocked; }
            set
            {
                isLocked = value;
                edit.Enabled = !readOnly && !isLocked;
                EnableChanged(GetLabel(), RightLabel);
            }
        }

        protected override void EnableChanged(hsLabel lblTitle, Label lblLock)
        {
            base.EnableChanged(lblTitle, lblLock);
            if (EnableLockMode) lblLock.Image = GetLockIcon(IsLocked, false, false);
            SetLabelBackColor(lblLock, Enabled);
        }

        /// <summary>锁标签的图片</summary>
        protected virtual Image GetLockIcon(bool isLocked, bool isEnterLocked, bool isMouseDown)
        {
            return isLocked ? OSkinManager.ImagePools.锁_上锁_正常 : OSkinManager.ImagePools.锁_解锁_正常;
        }

        /// <summary>锁标签的底色</summary>
        protected virtual void SetLabelBackColor(Control lbllock, bool isEnabled)
        {
            Color color = isEnabled ? appearance.LockColorNormal : appearance.LockColorDisable;
            if (color != Color.Empty) lbllock.BackColor = color;
        }

        protected void OnSetLabelBackColor() => SetLabelBackColor(RightLabel, Enabled);

        /// <summary>首选高度</summary>
        protected virtual int PreferredHeight => 24;

        public override Size GetPreferredSize(Size proposedSize) => new Size(base.GetPreferredSize(proposedSize).Width, PreferredHeight);

        /// <summary>重绘后画右侧的边框</summary>
        protected virtual void DrawRightRadius(ref Message m)
        {
            if (!IsHandleCreated || appearance.BorderColor == Color.Empty) return;
            using (Graphics g = Graphics.FromHwnd(Handle))
            using (var pen = new Pen(appearance.BorderColor))
            {
                g.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F) DrawRightRadius(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnSetLabelBackColor();
        }
    }

    /// <summary>
    /// 下拉搜索框：DataSource 为行，按 KeyName/VisibleColumnNames（由所在的 hsLabelComboBox 设置）取键和显示；
    /// 有边框（以 ComboBoxEditAppearance 的颜色画）和下拉箭头。
    /// </summary>
    public class hsLookUpEdite : LookUpEdit
    {
        private object dataSource;

        public hsLookUpEdite()
        {
            Padding = new Padding(1, 1, 16, 1);
            Box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Box.BackColor = OSkinManager.BackColor;
            Box.ForeColor = OSkinManager.TextColor;
        }

        public ComboBoxEditAppearance ComboBoxEditAppearance { get; set; } = new ComboBoxEditAppearance();

        /// <summary>选中行的键；文本框回写的当前行显示文字不当作新值</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                object key = base.EditValue;
                if (value is string && key != null && !Equals(value, Convert.ToString(key))
                    && Equals(value, Convert.ToString(Properties.GetDisplayValueByKeyValue(key)))) return;
                base.EditValue = value;
            }
        }

        /// <summary>文本框显示选中行的显示文字</summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            object display = EditValue == null ? null : Properties.GetDisplayValueByKeyValue(EditValue);
            if (display != null && Box.Text != Convert.ToString(display)) Box.Text = Convert.ToString(display);
        }

        public bool AllowMouseWheel { get; set; }

        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDownList;

        /// <summary>选中第几行（-1 为不选）</summary>
        public int SelectedIndex
        {
            get
            {
                var rows = Properties.DataSource as IList ?? (Properties.DataSource as DataTable)?.DefaultView;
                if (rows == null) return -1;
                for (int i = 0; i < rows.Count; i++)
                {
                    if (Equals(Convert.ToString(Field(rows[i], Properties.ValueMember)), Convert.ToString(EditValue))) return i;
                }
                return -1;
            }
            set
            {
                var rows = Properties.DataSource as IList ?? (Properties.DataSource as DataTable)?.DefaultView;
                EditValue = rows != null && value >= 0 && value < rows.Count ? Field(rows[value], Properties.ValueMember) : null;
            }
        }

        /// <summary>弹出框（同 PopupForm）</summary>
        public DevExpress.XtraEditors.Popup.PopupBaseForm PupupForm => PopupForm;

        public virtual object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Properties.DataSource = value; }
        }

        /// <summary>按检索文字取第一行：键或任一显示列以该文字开头</summary>
        public virtual object GetObjectBySearchText(string searchText)
        {
            var source = Properties.DataSource as IEnumerable;
            if (source == null || searchText == null) return null;
            foreach (object row in source)
            {
                if (Matches(row, searchText)) return row;
            }
            return null;
        }

        /// <summary>表中键或任一显示列以检索文字开头的行</summary>
        protected DataRow[] GetDataRows(DataTable table, string searchText)
        {
            return table == null ? null : table.Rows.Cast<DataRow>().Where(r => Matches(r, searchText ?? string.Empty)).ToArray();
        }

        private bool Matches(object row, string text)
        {
            IEnumerable<string> fields = new[] { Properties.ValueMember }.Concat(Properties.Columns.Select(c => c.FieldName));
            return fields.Any(f => Convert.ToString(Field(row, f)).StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>读行的字段（DataRow/DataRowView 按列，其他按属性；字段名为空时为行本身）</summary>
        internal static object Field(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            if (row is DataRowView) row = ((DataRowView)row).Row;
            var dataRow = row as DataRow;
            if (dataRow != null) return dataRow.Table.Columns.Contains(field) ? dataRow[field] : null;
            var property = TypeDescriptor.GetProperties(row)[field];
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>输入文字后：弹出列表并定位</summary>
        protected void ActivateTextChanged(KeyPressHelper helper)
        {
            base.ProcessText(helper, true, '\0', true);
        }

        /// <summary>下拉按钮所在区域</summary>
        protected virtual Rectangle ButtonRec => new Rectangle(Width - 16, 0, 16, Height);

        protected virtual void ButtonsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ButtonRec.Contains(e.Location) && Enabled)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (AllowMouseWheel) base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var appearance = ComboBoxEditAppearance;
            Color border = Enabled ? appearance.BorderColor : appearance.DisabledBorderColor;
            if (border == Color.Empty) border = OSkinManager.Of("border");
            DrawBorder(e.Graphics, ClientRectangle, 0, border, 1, BackColor, this, ContainsFocus);
            using (var brush = new SolidBrush(appearance.ButtonArrow == Color.Empty ? OSkinManager.TextColor : appearance.ButtonArrow))
            {
                DrawArrowButton(e.Graphics, ButtonRec, ArrowDirection.Down, brush);
            }
        }

        /// <summary>画边框；isDot 时画虚线（获得焦点）</summary>
        protected virtual void DrawBorder(Graphics g, Rectangle rect, int radius, Color borderColor, int borderSize, Color backColor, Control ctrl, bool isDot = false)
        {
            using (var pen = new Pen(borderColor, borderSize))
            {
                if (isDot) pen.DashStyle = DashStyle.Dot;
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        /// <summary>在区域中部画箭头</summary>
        protected virtual void DrawArrowButton(Graphics g, Rectangle rec, ArrowDirection arrow, Brush brush)
        {
            int x = rec.X + rec.Width / 2, y = rec.Y + rec.Height / 2;
            Point[] points = arrow == ArrowDirection.Up
                ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) }
                : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
            g.FillPolygon(brush, points);
        }
    }
}
