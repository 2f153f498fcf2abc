// Stand-in for the business combo boxes of BRITEREX.BizControlWF (the real client library is not available): each
// loads its items from the client cache stand-in - data dictionary, entrust directions, assets/combis - keeps them
// within Includes/Excludes and raises ValueChanged (with old and new key) when the choice changes. The multi-select
// combos return the checked keys joined by commas.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using HSUCF.Controls;

namespace BRITEREX.BizControlWF
{
    /// <summary>下拉项: 键与显示名</summary>
    public sealed class OComboItem
    {
        public OComboItem(string key, string name) { Key = key; Name = name; }
        public string Key { get; private set; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    /// <summary>从缓存取下拉项的下拉框; ValueChanged 带新旧键</summary>
    public abstract class OCacheComboBox : OLabelComboBox
    {
        private bool localLocked;

        protected OCacheComboBox()
        {
            KeyName = "Key";
            VisibleColumnNames = "Name";
        }

        public new event EventHandler<ComboBoxValueChangedEventArgs> ValueChanged;

        /// <summary>锁定状态改变</summary>
        public event EventHandler LockedChanged;

        /// <summary>装入下拉项后</summary>
        public event EventHandler AfterDataBinding;

        /// <summary>客户端缓存</summary>
        protected static IClientCacheReader CacheReader { get { return GContext.Get<IClientCacheReader>(); } }

        /// <summary>当前的下拉项(未按 Includes/Excludes 筛选)</summary>
        protected abstract IEnumerable<OComboItem> LoadItems();

        /// <summary>从缓存重新装入下拉项(原选中项仍在时保留)</summary>
        public override void RefreshData()
        {
            DataSource = LoadItems().ToList();
            var handler = AfterDataBinding;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>取消选择</summary>
        public void Reset()
        {
            SelectedIndex = -1;
        }

        protected override void OnValueChanged(ComboBoxValueChangedEventArgs e)
        {
            base.OnValueChanged(e);
            var handler = ValueChanged;
            if (handler != null) handler(this, e);
        }

        protected override void EnableChanged(TORREBEX.Controls.hsLabel lblTitle, Label lblLock)
        {
            base.EnableChanged(lblTitle, lblLock);
            if (localLocked == IsLocked) return;
            localLocked = IsLocked;
            var handler = LockedChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>数据字典下拉框</summary>
    public class ComboDictionary : OCacheComboBox
    {
        private int localDictionaryNo;

        /// <summary>字典号; 设置后装入其子项</summary>
        public int DictionaryNo
        {
            get { return localDictionaryNo; }
            set { localDictionaryNo = value; RefreshData(); }
        }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            return ComboItems.DictionaryItems(localDictionaryNo);
        }
    }

    /// <summary>单元(或组合)下拉框: 所选产品的单元</summary>
    public class OComboAsset : OCacheComboBox
    {
        /// <summary>产品编号(字符串); 改后需 RefreshData</summary>
        public string FundID { get; set; }
        /// <summary>关联的产品下拉框</summary>
        public ComboFund ComboFund { get; set; }
        public string AssetLabelText { get; set; }
        public string ComboLabelText { get; set; }
        public string MarketLimit { get; set; }
        public OperateRight OperateRight { get; set; }
        public bool NeedCheckCreditFlag { get; set; }
        public bool NeedCheckBusinessProperty { get; set; }
        public bool IsInvestmentAdviser { get; set; }
        public bool IsInvestmentDecider { get; set; }

        /// <summary>操作员按组合交易时列组合, 否则列单元</summary>
        private static bool CombiEnable
        {
            get
            {
                return GContext.Get<IAppSession>().OperatorInfo.CombiEnable;
            }
        }

        /// <summary>所选单元</summary>
        public int AssetId
        {
            get
            {
                var item = GetSelectItem() as OComboItem;
                return item == null ? 0 : assetOf(item.Key);
            }
        }

        /// <summary>所选组合</summary>
        public int ComboId
        {
            get
            {
                int key;
                int.TryParse(Value, out key);
                return CombiEnable ? key : combiOf(key);
            }
        }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            LabelText = CombiEnable ? ComboLabelText ?? LabelText : AssetLabelText ?? LabelText;
            int fundId;
            bool anyFund = !int.TryParse(FundID, out fundId);
            foreach (var asset in CacheReader.Asset.GetAll().Where(p => p != null && !p.IsNull() && (anyFund || p.FundId == fundId)))
            {
                if (!CombiEnable)
                    yield return new OComboItem(asset.AssetId.ToString(), asset.AssetName);
                else
                {
                    int combiId = combiOf(asset.AssetId);
                    var combi = CacheReader.Combi.GetAll().FirstOrDefault(p => p.CombiId == combiId);
                    if (combi != null) yield return new OComboItem(combiId.ToString(), combi.CombiName);
                }
            }
        }

        private int assetOf(string key)
        {
            int id;
            int.TryParse(key, out id);
            if (!CombiEnable) return id;
            var asset = CacheReader.Asset.GetAll().FirstOrDefault(p => combiOf(p.AssetId) == id);
            return asset == null ? 0 : asset.AssetId;
        }

        /// <summary>单元下的组合(组合行的 AssetId)</summary>
        private static int combiOf(int assetId)
        {
            var combi = CacheReader.Combi.GetAll().OfType<CombiCache>().FirstOrDefault(p => p.AssetId == assetId);
            return combi == null ? 0 : combi.CombiId;
        }
    }

    /// <summary>缓存中的下拉项</summary>
    internal static class ComboItems
    {
        /// <summary>数据字典的子项</summary>
        public static IEnumerable<OComboItem> DictionaryItems(int dictionaryNo)
        {
            return GContext.Get<IClientCacheReader>().Dictionary.GetAll().OfType<DictionaryCache>().Where(p => p.DictionaryId == dictionaryNo)
                .Select(p => new OComboItem(p.SubDicCode, p.SubDicName));
        }

        /// <summary>委托方向</summary>
        public static IEnumerable<OComboItem> DirectionItems()
        {
            return GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetAll().Where(p => p != null && !p.IsNull())
                .Select(p => new OComboItem(p.EntrustDirection.ToString(), p.EntrustDirectionName));
        }

        /// <summary>委托方向的颜色: 增加持仓的(StockChangeDirection 1, 买)为买入色, 减少持仓的(2, 卖)为卖出色</summary>
        public static Color DirectionColor(string direction)
        {
            int value;
            var define = !int.TryParse(direction, out value) ? null : GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(value);
            if (define == null || define.IsNull() || (define.StockChangeDirection != 1 && define.StockChangeDirection != 2)) return OSkinManager.TextColor;
            return OSkinManager.GetColor(define.StockChangeDirection == 1 ? OSkinManager.ColorSetEnum.EquityBuyTextColor : OSkinManager.ColorSetEnum.EquitySellTextColor);
        }
    }

    /// <summary>多选下拉框: 勾选的键以逗号连接</summary>
    public abstract class OMultiComboBoxBase : OLabelEditorBase
    {
        private readonly TextBox localText;
        private readonly CheckedListBox localList = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown localDropDown = new ToolStripDropDown { Padding = Padding.Empty };

        protected OMultiComboBoxBase() : this(new TextBox { ReadOnly = true }) { }

        private OMultiComboBoxBase(TextBox text) : base(text)
        {
            localText = text;
            localDropDown.Items.Add(new ToolStripControlHost(localList) { Padding = Padding.Empty, AutoSize = false, Size = new Size(160, 160) });
            localText.Click += delegate { localDropDown.Show(localText, 0, localText.Height); };
            localList.ItemCheck += delegate { BeginInvoke(new Action(showText)); };
        }

        /// <summary>只列出这些键(逗号分隔, 空为全部)</summary>
        public string Includes { get; set; }
        public string ErrorMessage { get; set; }

        protected abstract IEnumerable<OComboItem> LoadItems();

        /// <summary>从缓存重新装入下拉项, 保留仍在的勾选</summary>
        public void RefreshData()
        {
            string value = Value;
            var includes = (Includes ?? string.Empty).Split(',').Where(p => p.Length > 0).ToList();
            localList.Items.Clear();
            foreach (var item in LoadItems().Where(p => includes.Count == 0 || includes.Contains(p.Key)))
                localList.Items.Add(item);
            Value = value;
        }

        /// <summary>勾选的键(逗号分隔)</summary>
        public string Value
        {
            get { return string.Join(",", localList.CheckedItems.Cast<OComboItem>().Select(p => p.Key)); }
            set
            {
                var keys = (value ?? string.Empty).Split(',');
                for (int i = 0; i < localList.Items.Count; i++)
                    localList.SetItemChecked(i, keys.Contains(((OComboItem)localList.Items[i]).Key));
                showText();
            }
        }

        /// <summary>只勾选第 n 项; -1 为全不选</summary>
        public int ItemIndex
        {
            get { return localList.CheckedIndices.Count == 0 ? -1 : localList.CheckedIndices[0]; }
            set
            {
                for (int i = 0; i < localList.Items.Count; i++)
                    localList.SetItemChecked(i, i == value);
                showText();
            }
        }

        private void showText()
        {
            localText.Text = string.Join(",", localList.CheckedItems.Cast<OComboItem>().Select(p => p.Name));
        }
    }

    /// <summary>数据字典多选下拉框</summary>
    public class OMultiComboDictionary : OMultiComboBoxBase
    {
        public int DictionaryNo { get; set; }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            return ComboItems.DictionaryItems(DictionaryNo);
        }
    }

    /// <summary>委托方向多选下拉框</summary>
    public class OMultiComboEntrustDirection : OMultiComboBoxBase
    {
        public string MarketNo { get; set; }
        public string StockTypeID { get; set; }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            return ComboItems.DirectionItems();
        }
    }
}
