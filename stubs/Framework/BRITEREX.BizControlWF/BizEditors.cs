// Stand-in for business editors of BRITEREX.BizControlWF (the real client library is not available): the security
// picker ComboStockHorizontal (securities from the client cache's Stock table, within the market/type limits), the
// remark box ComboRemark, the money bar MoneyBarAdaptive (the [BarBrowsable] values of its data source) and the
// shortcut-key table OShortCutKeySet (kept in a file under the config path).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using HSUCF.Controls;

namespace BRITEREX.BizControlWF
{
    /// <summary>证券输入框可用范围</summary>
    public enum OUsableRange { Fund, OnlyInput }

    /// <summary>产品/单元下拉框按哪种操作权限取数</summary>
    public enum OperateRight { Trade }

    /// <summary>标签 + 编辑控件</summary>
    public abstract class OLabelEditorBase : UserControl
    {
        private readonly Label localLabel = new Label { Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, AutoSize = false };

        protected OLabelEditorBase(Control editor)
        {
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            Controls.Add(localLabel);
            LabelWidth = 60;
        }

        /// <summary>标签文字</summary>
        public string LabelText { get { return localLabel.Text; } set { localLabel.Text = value; } }

        /// <summary>标签宽度(0 时不显示标签)</summary>
        public int LabelWidth
        {
            get { return localLabel.Width; }
            set { localLabel.Width = Math.Max(0, value); localLabel.Visible = value > 0; }
        }

        public FontSizeType FontSizeType { get; set; }
    }

    /// <summary>证券代码输入框: 输入代码或名称, 从缓存的证券表中选择</summary>
    public class ComboStockHorizontal : OLabelEditorBase, IHSControlValidate
    {
        private readonly ComboBox localBox;
        private IStockCache localStock;
        private bool localSyncing;

        public ComboStockHorizontal() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown }) { }

        private ComboStockHorizontal(ComboBox box) : base(box)
        {
            localBox = box;
            LabelText = "证券";
            AllowEmpty = true;
            localBox.TextUpdate += delegate { fillItems(); };
            localBox.SelectionChangeCommitted += delegate
            {
                var item = localBox.SelectedItem as StockItem;
                if (item != null) SelectedStockCache = item.Stock;
            };
            localBox.Leave += delegate { selectTyped(); };
            localBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) selectTyped(); };
        }

        /// <summary>证券市场限制(逗号分隔的市场编号, 空为不限)</summary>
        public string MarketLimit { get; set; }
        /// <summary>证券类别限制(逗号分隔, 空为不限)</summary>
        public string StockTypeLimit { get; set; }
        public string AssetTypeLimit { get; set; }
        public string BoardTypeLimit { get; set; }
        public string TransferModeLimit { get; set; }
        public string TransferStatusLimit { get; set; }
        public bool EnablePrivate { get; set; }
        public bool EnableWhiteList { get; set; }
        public bool EnableMarketDisplay { get; set; }
        public OUsableRange UsableRange { get; set; }
        public bool AllowEmpty { get; set; }
        public string EmptyTextTip { get; set; }
        public Color EmptyTextTipColor { get; set; }
        public bool ReadOnly { get { return !localBox.Enabled; } set { localBox.Enabled = !value; } }

        /// <summary>已选证券(未选时为 null)</summary>
        public IStockCache SelectedStockCache
        {
            get { return localStock; }
            set
            {
                if (value != null && value.IsNull()) value = null;
                bool changed = !ReferenceEquals(localStock, value);
                localStock = value;
                localSyncing = true;
                localBox.Text = value == null ? string.Empty : value.ReportCode;
                localSyncing = false;
                if (changed) OnHSValueChanged();
            }
        }

        /// <summary>已选证券(同 SelectedStockCache)</summary>
        public IStockCache Stock { get { return localStock; } }
        public string StockCode { get { return localStock == null ? string.Empty : localStock.ReportCode; } }
        public string StockName { get { return localStock == null ? string.Empty : localStock.StockName; } }
        public string StockTypeID { get { return localStock == null ? string.Empty : localStock.StockType.ToString(); } }
        /// <summary>已选证券的市场; 设为别的值时清除所选</summary>
        public int MarketNo
        {
            get { return localStock == null ? 0 : localStock.MarketNo; }
            set { if (localStock != null && localStock.MarketNo != value) ClearStockCode(); }
        }
        /// <summary>输入框中的文字</summary>
        public string InputText { get { return localBox.Text; } }

        public event EventHandler HSValueChanged;
        public event EventHandler<HSValidatingEventArgs> HSValidating;
        public event EventHandler<HSValidatedEventArgs> HSValidated;

        public void ClearStockCode()
        {
            SelectedStockCache = null;
        }

        protected virtual void OnHSValueChanged()
        {
            var handler = HSValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>符合限制的证券</summary>
        private IEnumerable<IStockCache> stocks()
        {
            var reader = GContext.Get<IClientCacheReader>();
            var markets = split(MarketLimit);
            // 只按数字类别限制；"T1" 之类的类别组由真实控件定义，替身不据此限制
            var types = new HashSet<string>(split(StockTypeLimit).Select(p => p.Trim('(', ')')).Where(p => p.All(char.IsDigit)));
            return reader.Stock.GetAll().Where(p => p != null && !p.IsNull()
                && (markets.Count == 0 || markets.Contains(p.MarketNo.ToString()))
                && (types.Count == 0 || types.Contains(p.StockType.ToString())));
        }

        private static HashSet<string> split(string limit)
        {
            return new HashSet<string>((limit ?? string.Empty).Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()));
        }

        private void fillItems()
        {
            if (localSyncing) return;
            string typed = localBox.Text, text = typed.Trim();
            localSyncing = true;
            localBox.Items.Clear();
            foreach (var stock in stocks().Where(p => text.Length > 0 && (p.ReportCode.StartsWith(text) || (p.StockName ?? string.Empty).Contains(text))).Take(20))
                localBox.Items.Add(new StockItem(stock));
            if (localBox.Items.Count > 0 && !localBox.DroppedDown) localBox.DroppedDown = true;
            // 清空列表、打开下拉时框里的文字可能被换掉或全选：保持输入的文字，光标在末尾
            if (localBox.Text != typed) localBox.Text = typed;
            localBox.SelectionStart = typed.Length;
            localBox.SelectionLength = 0;
            localSyncing = false;
        }

        /// <summary>按输入的代码选定证券(唯一匹配或代码完全相同时)</summary>
        private void selectTyped()
        {
            string text = localBox.Text.Trim();
            if (localStock != null && text == localStock.ReportCode) return;
            var matches = stocks().Where(p => p.ReportCode == text).ToList();
            if (matches.Count == 0)
                matches = stocks().Where(p => p.ReportCode.StartsWith(text) || (p.StockName ?? string.Empty) == text).ToList();
            SelectedStockCache = text.Length > 0 && matches.Count >= 1 ? matches[0] : null;
        }

        public bool DoValidate(out string errorMsg)
        {
            errorMsg = null;
            var args = new HSValidatingEventArgs();
            var handler = HSValidating;
            if (handler != null) handler(this, args);
            if (!args.Result)
            {
                errorMsg = args.ErrorMessage;
                return false;
            }
            if (!AllowEmpty && localStock == null)
            {
                errorMsg = string.IsNullOrEmpty(EmptyTextTip) ? "请输入证券代码" : EmptyTextTip;
                return false;
            }
            return true;
        }

        public void DoValidated()
        {
            var handler = HSValidated;
            if (handler != null) handler(this, new HSValidatedEventArgs());
        }

        public bool EnableInstantValidation { get { return false; } }

        public void SetValid(bool isValid)
        {
            localBox.BackColor = isValid ? SystemColors.Window : Color.MistyRose;
        }

        private class StockItem
        {
            public readonly IStockCache Stock;
            public StockItem(IStockCache stock) { Stock = stock; }
            public override string ToString() { return Stock.ReportCode + " " + Stock.StockName; }
        }
    }

    /// <summary>备注输入框: 可编辑的下拉框, 下拉项为本次运行中输入过的备注</summary>
    public class ComboRemark : OLabelEditorBase
    {
        private static readonly List<string> history = new List<string>();
        private readonly ComboBox localBox;

        public ComboRemark() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown }) { }

        private ComboRemark(ComboBox box) : base(box)
        {
            localBox = box;
            localBox.DropDown += delegate
            {
                localBox.Items.Clear();
                lock (history) localBox.Items.AddRange(history.ToArray());
            };
            localBox.Leave += delegate { remember(localBox.Text); };
        }

        /// <summary>输入框的提示标题</summary>
        public string Title { get; set; }
        /// <summary>锁定时保留输入(下单后不清空)</summary>
        public bool EnableLockMode { get; set; }
        public bool IsLocked { get; set; }

        [Browsable(true)]
        public override string Text { get { return localBox.Text; } set { localBox.Text = value; } }

        public override void ResetText()
        {
            remember(localBox.Text);
            localBox.Text = string.Empty;
        }

        private static void remember(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return;
            lock (history)
            {
                history.Remove(text);
                history.Insert(0, text);
            }
        }
    }

    /// <summary>资金条: 横排显示数据源中 [BarBrowsable(true)] 的属性(名称: 值), 按 [BarColor]/[BarCompareColor] 着色</summary>
    public class MoneyBarAdaptive : UserControl
    {
        private readonly FlowLayoutPanel localPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
        private readonly List<KeyValuePair<PropertyDescriptor, Label>> localItems = new List<KeyValuePair<PropertyDescriptor, Label>>();

        public MoneyBarAdaptive()
        {
            Controls.Add(localPanel);
        }

        /// <summary>宽度随父控件(各项在条内横向滚动)</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.SizeChanged += (s, a) => Width = ((Control)s).ClientSize.Width - Left;
        }

        /// <summary>取值的对象</summary>
        public object DataSource { get; set; }
        public int FundNo { get; set; }
        public double NetValue { get; set; }
        public double SumNetWorth { get; set; }
        public long MenuId { get; set; }

        /// <summary>按数据源的属性重建各项</summary>
        public void UpdateDataSource()
        {
            // 同类数据源的各项不变, 只重读其值(重建会把条滚回开头)
            if (localItems.Count > 0 && localItems[0].Key.ComponentType.IsInstanceOfType(DataSource)) { refreshValues(); return; }
            localPanel.Controls.Clear();
            localItems.Clear();
            if (DataSource == null) return;
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(DataSource))
            {
                var bar = property.Attributes[typeof(BarBrowsableAttribute)] as BarBrowsableAttribute;
                if (bar == null || !bar.Browsable) continue;
                var label = new Label { AutoSize = true, Margin = new Padding(6, 4, 6, 4) };
                var color = property.Attributes[typeof(BarColorAttribute)] as BarColorAttribute;
                if (color != null) label.ForeColor = ColumnSetting.SkinColor(color.Color);
                localItems.Add(new KeyValuePair<PropertyDescriptor, Label>(property, label));
                localPanel.Controls.Add(label);
            }
            refreshValues();
        }

        /// <summary>重读各项的值(尚未建立各项时先建立)</summary>
        public void RefreshBar(bool rebuild)
        {
            if (rebuild || localItems.Count == 0)
                UpdateDataSource();
            else
                refreshValues();
        }

        private void refreshValues()
        {
            foreach (var item in localItems)
            {
                object value = item.Key.GetValue(DataSource);
                var format = item.Key.Attributes[typeof(CellNumberDisplayFormatAttribute)] as CellNumberDisplayFormatAttribute;
                string text = format != null ? format.FormatValue(value) : Convert.ToString(value);
                item.Value.Text = item.Key.DisplayName + ": " + text;
                var compare = item.Key.Attributes[typeof(BarCompareColorAttribute)] as BarCompareColorAttribute;
                if (compare != null) item.Value.ForeColor = ColumnSetting.SkinColor(compare.Compare.ColorOf(DataSource, value));
            }
        }
    }

    /// <summary>快捷键设置表: 按菜单面板名读写 配置目录/ShortCutKey_面板名.txt 中的 "功能=快捷键" 行</summary>
    public class OShortCutKeySet : UserControl
    {
        private readonly DataGridView localGrid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        private string localMenuPanelName = string.Empty;

        public OShortCutKeySet()
        {
            localGrid.Columns.Add("Function", "功能");
            localGrid.Columns.Add("Key", "快捷键");
            localGrid.Columns[0].ReadOnly = true;
            Controls.Add(localGrid);
        }

        /// <summary>菜单面板名: 设置后读入该面板的快捷键</summary>
        public string MenuPanelName
        {
            get { return localMenuPanelName; }
            set
            {
                localMenuPanelName = value ?? string.Empty;
                localGrid.Rows.Clear();
                string file = fileName();
                if (file == null || !File.Exists(file)) return;
                foreach (var line in File.ReadAllLines(file))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) localGrid.Rows.Add(line.Substring(0, i), line.Substring(i + 1));
                }
            }
        }

        /// <summary>保存修改后的快捷键</summary>
        public void UpDateShortCutKey()
        {
            string file = fileName();
            if (file == null || localGrid.Rows.Count == 0) return;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, localGrid.Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToString(r.Cells[0].Value) + "=" + Convert.ToString(r.Cells[1].Value)).ToArray());
        }

        private string fileName()
        {
            var path = GContext.Get<IAppPath>();
            if (string.IsNullOrEmpty(localMenuPanelName)) return null;
            return Path.Combine(path.ConfigPath, "ShortCutKey_" + localMenuPanelName + ".txt");
        }
    }
}
