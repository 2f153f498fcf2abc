// Stand-in for the instruction query dialog of BRITEREX.Menu.Ins.Common (the real client library is not
// available): the user ticks the products, units/combinations, markets, security types, directions, boards and
// entrust/deal states to filter on and may name one security; the caller reads the chosen conditions back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>指令查询条件</summary>
    public class InsQueryDialog : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
        private readonly List<KeyValuePair<CheckedListBox, List<int>>> boxes = new List<KeyValuePair<CheckedListBox, List<int>>>();
        private readonly TextBox txtStock = new TextBox { Dock = DockStyle.Top };

        public InsQueryDialog()
        {
            this.Text = "指令查询";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(640, 520);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            for (int i = 0; i < 3; i++)
            {
                this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3f));
            }

            Button btnOk = new Button { Text = "确定" };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnOk.Click += this.btnOk_Click;
            Button btnClear = new Button { Text = "清空" };
            btnClear.Click += (sender, e) => this.clear();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk, btnClear });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;

            this.Controls.Add(this.table);
            this.Controls.Add(pnlButtons);
        }

        /// <summary>可选的委托方向</summary>
        public List<int> EntrustDirectionIncludeLimit { get; } = new List<int>();

        /// <summary>可选的证券类别</summary>
        public List<int> StockTypeIncludeLimit { get; } = new List<int>();

        /// <summary>可选的市场</summary>
        public List<int> MarketsIncludeLimit { get; } = new List<int>();

        public List<int> SelectFundList { get; } = new List<int>();

        public List<int> SelectCombiList { get; } = new List<int>();

        public List<int> SelectAssetList { get; } = new List<int>();

        public List<int> SelectMarketList { get; } = new List<int>();

        public List<int> SelectStockTypeList { get; } = new List<int>();

        public List<int> SelectEntrustDirectionList { get; } = new List<int>();

        public List<int> SelectBorderTypeList { get; } = new List<int>();

        /// <summary>委托状态：1 未委托，2 部分委托，3 全部委托</summary>
        public List<int> SelectEntrustStatus { get; } = new List<int>();

        /// <summary>成交状态：1 未成交，2 部分成交，3 全部成交</summary>
        public List<int> SelectDealStatus { get; } = new List<int>();

        /// <summary>选定的证券（null 为不限）</summary>
        public IStockCache SelectStock
        {
            get { return this.selectStock; }
            set
            {
                this.selectStock = value;
                this.txtStock.Text = value == null ? string.Empty : value.ReportCode;
            }
        }

        private IStockCache selectStock;

        /// <summary>按缓存与限制排出各项，并勾上已选的条件</summary>
        public void RefreshData()
        {
            IClientCacheReader reader = GContext.Get<IClientCacheReader>();
            bool combi = GContext.Get<IAppSession>().OperatorInfo.CombiEnable;

            this.table.Controls.Clear();
            this.boxes.Clear();
            this.add("产品", reader.Fund.GetAll().Select(x => item(x.FundId, x.FundName)), this.SelectFundList);
            if (combi)
            {
                this.add("组合", reader.Combi.GetAll().Select(x => item(x.CombiId, x.CombiName)), this.SelectCombiList);
            }
            else
            {
                this.add("单元", reader.Asset.GetAll().Select(x => item(x.AssetId, x.AssetName)), this.SelectAssetList);
            }
            this.add("交易市场", this.MarketsIncludeLimit.Select(x => item(x, marketName(reader, x))), this.SelectMarketList);
            this.add("证券类别", this.StockTypeIncludeLimit.Select(x => item(x, stockTypeName(reader, x))), this.SelectStockTypeList);
            this.add("委托方向", this.EntrustDirectionIncludeLimit.Select(x => item(x, directionName(reader, x))), this.SelectEntrustDirectionList);
            List<int> boards = new List<int>();
            foreach (IStockCache stock in reader.Stock.FindAll(x => this.MarketsIncludeLimit.Contains(x.MarketNo)))
            {
                int board;
                if (int.TryParse(Convert.ToString(stock.BoardType), out board) && !boards.Contains(board))
                {
                    boards.Add(board);
                }
            }
            boards.Sort();
            this.add("板块", boards.Select(x => item(x, "板块" + x)), this.SelectBorderTypeList);
            this.add("委托状态", new[] { item(1, "未委托"), item(2, "部分委托"), item(3, "全部委托") }, this.SelectEntrustStatus);
            this.add("成交状态", new[] { item(1, "未成交"), item(2, "部分成交"), item(3, "全部成交") }, this.SelectDealStatus);

            Panel pnlStock = new Panel { Dock = DockStyle.Fill };
            pnlStock.Controls.Add(this.txtStock);
            pnlStock.Controls.Add(new Label { Text = "证券代码", Dock = DockStyle.Top, Height = 20 });
            this.table.Controls.Add(pnlStock);
        }

        private void add(string caption, IEnumerable<KeyValuePair<int, string>> items, List<int> selected)
        {
            CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Value", IntegralHeight = false };
            foreach (KeyValuePair<int, string> entry in items)
            {
                box.Items.Add(entry, selected.Contains(entry.Key));
            }
            GroupBox group = new GroupBox { Text = caption, Dock = DockStyle.Fill, MinimumSize = new Size(0, 120) };
            group.Controls.Add(box);
            this.table.Controls.Add(group);
            this.boxes.Add(new KeyValuePair<CheckedListBox, List<int>>(box, selected));
        }

        private void clear()
        {
            foreach (KeyValuePair<CheckedListBox, List<int>> entry in this.boxes)
            {
                for (int i = 0; i < entry.Key.Items.Count; i++)
                {
                    entry.Key.SetItemChecked(i, false);
                }
            }
            this.txtStock.Text = string.Empty;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string code = this.txtStock.Text.Trim();
            IStockCache stock = null;
            if (code.Length > 0)
            {
                stock = GContext.Get<IClientCacheReader>().Stock.Find(x => x.ReportCode == code && this.MarketsIncludeLimit.Contains(x.MarketNo));
                if (stock.IsNull())
                {
                    MessageBox.Show(this, string.Format("证券代码{0}不存在！", code), this.Text);
                    return;
                }
            }
            this.selectStock = stock;
            foreach (KeyValuePair<CheckedListBox, List<int>> entry in this.boxes)
            {
                entry.Value.Clear();
                entry.Value.AddRange(entry.Key.CheckedItems.Cast<KeyValuePair<int, string>>().Select(x => x.Key));
            }
            this.DialogResult = DialogResult.OK;
        }

        private static KeyValuePair<int, string> item(int key, string text)
        {
            return new KeyValuePair<int, string>(key, text);
        }

        private static string marketName(IClientCacheReader reader, int marketNo)
        {
            IMarketCache market = reader.Market.GetPK(marketNo, false);
            return market.IsNull() ? Convert.ToString(marketNo) : market.MarketName;
        }

        private static string stockTypeName(IClientCacheReader reader, int stockType)
        {
            IStockTypeDefineCache define = reader.StockTypeDefine.GetPK(stockType, false);
            return define.IsNull() ? Convert.ToString(stockType) : define.StocktypeName;
        }

        private static string directionName(IClientCacheReader reader, int direction)
        {
            IEntrustDirectionDefineCache define = reader.EntrustDirectionDefine.GetPK(direction);
            return define.IsNull() ? Convert.ToString(direction) : define.EntrustDirectionName;
        }
    }
}
