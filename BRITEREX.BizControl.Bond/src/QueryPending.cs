/*
 * Lets the user pick filter criteria for a listing or quote query and hands them back through
 * public properties. The constructor flags and MenuIdList are read when the form loads and decide
 * which stock types, entrust directions, statuses and price types the combos offer, so MenuIdList
 * has to be set before the form is shown. Picking a security narrows directions and price types
 * using the client stock cache and trade-business settings, and clearing it restores the lists
 * saved at load. OK copies the selections into the properties and closes with DialogResult.OK,
 * while Cancel returns DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;


namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 查询挂牌价
    /// </summary>
    public class QueryPending : FlatForm
    {
        /// <summary>
        /// Status codes offered by cmbStatus: the full list for quote queries, and a subset of it
        /// for listing queries, chosen by the showPendingField flag.
        /// </summary>
        private const string CNS_ENTRUST_STATUS = "3,4,5,6,7,8,9";
        private const string CNS_PENDING_STATUS = "3,4,6";
        /// <summary>
        /// Markets the dialog works with. The value is the market limit of the stock and direction
        /// combos, is split to build the initial price types, and is assigned as the direction
        /// filter in strategy mode.
        /// </summary>
        private const string CNS_MARKETNO = "1,2";
        private const int CNS_STOCKTYPE = 1;

        /// <summary>
        /// Direction list decided at load, kept so it can be reapplied to cmbDirection when the
        /// security is cleared.
        /// </summary>
        private string _direction = "";
        private bool _isPendingShow;
        private string _menuIdList = "";
        /// <summary>
        /// Price-type list built at load, reapplied to cmbPriceType when the security is cleared.
        /// </summary>
        private string _stockType = "";
        /// <summary>
        /// Trade-business settings for the selected security; they supply the price-type list when
        /// present.
        /// </summary>
        private BRITEREX.EquityCommon.SpotEntrustEntity localSpotEntrustEntity;
        private bool _isTree;
        private bool _isStrategy;

        private System.ComponentModel.IContainer components = null;
        private OFlatButtonH30 btnOk;
        private OFlatButtonH30 btnCancel;
        private OSeparateLabel oSeparateLabel1;
        private OMultiComboEntrustDirection cmbDirection;
        private ComboDictionary cmbPriceType;
        private OMultiComboDictionary cmbStatus;
        private ComboStockHorizontal cmbStock;

        public string MenuIdList
        {
            get { return _menuIdList; }
            set { _menuIdList = value; }
        }

        /// <summary>
        /// 查询时候返回:股东帐号
        /// </summary>
        public string ReportCode { get; set; }

        /// <summary>
        /// 查询时候返回:市场编号
        /// </summary>
        public int MarketNo { get; set; }

        /// <summary>
        /// 查询时候返回:股东帐号名称
        /// </summary>
        public string StockName { get; set; }

        /// <summary>
        /// 查询时候返回:当前选择方向
        /// </summary>
        public string EntrustDirection { get; set; }

        /// <summary>
        /// 查询时候返回:当前选择委托状态
        /// </summary>
        public string EntrustStatus { get; set; }

        /// <summary>
        /// 查询时候返回:当前选择委托价格类型
        /// </summary>
        public char PriceType { get; set; }

        /// <summary>
        /// 挂牌查询用有效时间设置
        /// </summary>
        public int EntrustMinutesDown { get; set; }

        /// <summary>
        /// 挂牌查询涨跌幅设置
        /// </summary>
        public int DealPercentUp { get; set; }

        /// <summary>
        /// 询价查询
        /// </summary>
        public QueryPending(bool showPendingField, bool isTree, bool isStrategy)
        {
            // Controls and the Load handler are wired here, and the flags stored next are read
            // later by Load and by the security-change handler.
            InitializeComponent();
            _isPendingShow = showPendingField;
            _isTree = isTree;
            _isStrategy = isStrategy;
        }


        private void SelectPending_Load(object sender, EventArgs e)
        {
            this.Text = _isPendingShow ? "挂牌查询" : "报价查询";

            //支持合并的情况
            if ((this.MenuIdList ?? "").Contains("2"))
            {
                // MenuIdList is tested as a plain substring, so "1,2" takes this merged branch,
                // and so would "12" or "20", since each contains the character 2.
                cmbStock.StockTypeLimit = CommFunc.GetSpotMutilSupperStockType();
                cmbDirection.RefreshData();

                _direction = BRITEREX.EquityCommon.CommFunc.GetAllSpotEntrustDirections();

                cmbDirection.Includes = this._direction;
                if (_isPendingShow)
                {
                    this.cmbStatus.Includes = CNS_PENDING_STATUS;
                }
                else
                {
                    this.cmbStatus.Includes = CNS_ENTRUST_STATUS;
                }
            }
            else //不支持合并的情况
            {
                cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                cmbDirection.RefreshData();

                if (_isStrategy)
                {
                    this._direction = CNS_MARKETNO;
                }
                else
                {
                    if (_isTree)
                    {
                        this._direction = BRITEREX.EquityCommon.CommFunc.GetBondTreeTransDirections();
                    }
                    else
                    {
                        this._direction = BRITEREX.EquityCommon.CommFunc.GetAllSpotEntrustDirections();
                    }
                }

                cmbDirection.Includes = _direction;
                if (_isPendingShow)
                {
                    this.cmbStatus.Includes = CNS_PENDING_STATUS;
                }
                else
                {
                    this.cmbStatus.Includes = CNS_ENTRUST_STATUS;
                }
            }

            // This block runs after the one above and reassigns StockTypeLimit and _direction, and
            // the statements after it reapply Includes. The values in effect after Load are
            // therefore the ones chosen here from _isStrategy, _isTree and MenuIdList.
            if (_isStrategy)
            {
                cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                cmbDirection.RefreshData();
                this._direction = CNS_MARKETNO;
            }
            else
            {
                if (_isTree)
                {
                    if ((this.MenuIdList ?? "").Contains("2"))
                    {
                        cmbStock.StockTypeLimit = CommFunc.GetSpotMutilSupperStockType();
                        cmbDirection.RefreshData();

                        this._direction = BRITEREX.EquityCommon.CommFunc.GetBondTreeTransDirections();
                    }
                    else
                    {
                        cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                        this._direction = BRITEREX.EquityCommon.CommFunc.GetAllSpotEntrustDirections();
                    }
                }
                else
                {
                    cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                    this._direction = BRITEREX.EquityCommon.CommFunc.GetAllSpotEntrustDirections();
                }
            }

            cmbDirection.Includes = _direction;
            if (_isPendingShow)
            {
                this.cmbStatus.Includes = CNS_PENDING_STATUS;
            }
            else
            {
                this.cmbStatus.Includes = CNS_ENTRUST_STATUS;
            }
            this.cmbStatus.RefreshData();

            // Splitting "1,2" gives markets 1 and 2. The price types are market 1's PriceTypeValue
            // followed by characters 3 to 10 of market 2's, so market 2's string must hold at
            // least 11 characters or Substring throws ArgumentOutOfRangeException.
            string iniPriceType = BRITEREX.EquityCommon.BusinessComm.GetTradeBusiness(Convert.ToInt32(CNS_MARKETNO.Split(',')[0]), 1, 2, "").PriceTypeValue + BRITEREX.EquityCommon.BusinessComm.GetTradeBusiness(Convert.ToInt32(CNS_MARKETNO.Split(',')[1]), 1, 2, "").PriceTypeValue.Substring(3, 8);
            this._stockType = iniPriceType;
            this.cmbPriceType.Includes = this._stockType;


            this.cmbPriceType.RefreshData();
            this.cmbDirection.RefreshData();
            // RefreshData repopulates the list, so the selection is cleared afterwards to leave no
            // direction preselected.
            this.cmbDirection.ItemIndex = -1;

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no security chosen, ReportCode, StockName and MarketNo keep what they held
            // before, which is null and 0 on a fresh dialog.
            if (cmbStock.StockCode != "")
            {
                ReportCode = cmbStock.StockCode;
                StockName = cmbStock.StockName;
                MarketNo = Convert.ToInt32(cmbStock.MarketNo);
            }
            EntrustDirection = cmbDirection.Value;
            EntrustStatus = cmbStatus.Value;
            // An empty price-type selection becomes a space. Any other value goes through
            // Convert.ToChar, which accepts only a one-character string.
            PriceType = (cmbPriceType.Value == "" ? ' ' : Convert.ToChar(cmbPriceType.Value));

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private void cmbStock_HSValueChanged(object sender, EventArgs e)
        {
            if (cmbStock.StockCode == "")
            {
                // Clearing the security drops the stock-type filter and restores the direction and
                // price-type lists saved by Load.
                this.cmbDirection.StockTypeID = "";
                this.cmbDirection.Includes = _direction;
                this.cmbPriceType.Includes = _stockType;
            }
            else
            {
                string blockType = BRITEREX.EquityCommon.CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                // The stock type comes from the client stock cache entry for the selected code and
                // market, and it drives the trade-business lookup below.
                this.cmbDirection.StockTypeID = GetStockInfo(cmbStock.StockCode, Convert.ToInt32(cmbStock.MarketNo)).StockType.ToString();

                //支持合并的情况
                if (_isTree && (this.MenuIdList ?? "").Contains("2"))
                {
                    this.cmbDirection.Includes = CommFunc.GetSpotMutilSupperEntrustDirect(cmbStock.MarketNo.ToString(), cmbStock.StockTypeID, blockType); //获取交易方向
                }
                else
                {
                    if (_isStrategy)
                    {
                        this._direction = CNS_MARKETNO;
                    }
                    else
                    {
                        this.cmbDirection.Includes = CommFunc.GetSpotSupperEntrustDirect(cmbStock.MarketNo.ToString(), cmbStock.StockTypeID, blockType); //获取交易方向
                    }
                        
                }
                
                // When the stock type is empty, the price-type list is left as it was.
                if (!string.IsNullOrEmpty(this.cmbDirection.StockTypeID))
                {
                    localSpotEntrustEntity = BRITEREX.EquityCommon.BusinessComm.GetTradeBusiness(Convert.ToInt32(cmbStock.MarketNo), Convert.ToInt32(this.cmbDirection.StockTypeID), 2, blockType); //获取报盘

                    if (localSpotEntrustEntity != null)
                    {
                        this.cmbPriceType.Includes = localSpotEntrustEntity.PriceTypeValue;
                    }
                    else
                    {
                        // Without trade-business settings for this market, stock type and block
                        // type, the price types fall back to GlobalConst.CnsReportType.
                        this.cmbPriceType.Includes = GlobalConst.CnsReportType;
                    }
                }

            }
            //需求变更单2363，当股东或者证券变化后，价格表里需要初始化显示，清空价格类型选中值，委托方向也需要清空选中值
            this.cmbPriceType.ItemIndex = -1;
            this.cmbPriceType.RefreshData();
            this.cmbDirection.RefreshData();
            // The direction list is refreshed and then cleared, so a direction chosen for the
            // previous security does not stay selected.
            this.cmbDirection.ItemIndex = -1;

        }

        /// <summary>
        /// Reads the stock entry keyed by report code and market number from the IClientCacheReader
        /// registered in GContext, and returns what GetPK gives back.
        /// </summary>
        public static IStockCache GetStockInfo(string reportCode, int marketNo)
        {
            IClientCacheReader clientCacheReader = GContext.Get<IClientCacheReader>();
            IStockCacheTable _CLUstock = clientCacheReader.Stock;
            IStockCache _LUstock = _CLUstock.GetPK(reportCode, marketNo, false);
            return _LUstock;
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new OFlatButtonH30();
            this.btnCancel = new OFlatButtonH30();
            this.oSeparateLabel1 = new OSeparateLabel();
            this.cmbDirection = new OMultiComboEntrustDirection();
            this.cmbPriceType = new ComboDictionary();
            this.cmbStatus = new OMultiComboDictionary();
            this.cmbStock = new ComboStockHorizontal();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.EButtonType = EButtonTypeH30.Confirm;
            this.btnOk.Location = new System.Drawing.Point(202, 246);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.EButtonType = EButtonTypeH30.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(289, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 235);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = OBorderColorStyle.Light;
            this.oSeparateLabel1.Size = new System.Drawing.Size(381, 1);
            this.oSeparateLabel1.TabIndex = 8;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // cmbDirection
            // 
            this.cmbDirection.BackColor = System.Drawing.Color.Transparent;
            this.cmbDirection.ErrorMessage = null;
            this.cmbDirection.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbDirection.FontSizeType = FontSizeType.Normal;
            this.cmbDirection.LabelText = "委托方向";
            this.cmbDirection.Location = new System.Drawing.Point(14, 101);
            this.cmbDirection.MarketNo = CNS_MARKETNO;
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(338, 28);
            this.cmbDirection.StockTypeID = "";
            this.cmbDirection.TabIndex = 3;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.DictionaryNo = 610088;
            this.cmbPriceType.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbPriceType.FontSizeType = FontSizeType.Normal;
            this.cmbPriceType.LabelText = "价格类型";
            this.cmbPriceType.Location = new System.Drawing.Point(14, 177);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(338, 28);
            this.cmbPriceType.TabIndex = 5;
            // 
            // cmbStatus
            // 
            this.cmbStatus.BackColor = System.Drawing.Color.Transparent;
            this.cmbStatus.DictionaryNo = 40102;
            this.cmbStatus.ErrorMessage = null;
            this.cmbStatus.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbStatus.FontSizeType = FontSizeType.Normal;
            this.cmbStatus.LabelText = "委托状态";
            this.cmbStatus.Location = new System.Drawing.Point(14, 139);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(338, 28);
            this.cmbStatus.TabIndex = 4;
            // 
            // cmbStock
            // 
            this.cmbStock.AssetTypeLimit = "";
            this.cmbStock.EmptyTextTip = null;
            this.cmbStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.cmbStock.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbStock.FontSizeType = FontSizeType.Normal;
            this.cmbStock.Location = new System.Drawing.Point(14, 63);
            this.cmbStock.MarketLimit = CNS_MARKETNO;
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(338, 28);
            this.cmbStock.StockTypeLimit = "";
            this.cmbStock.TabIndex = 2;
            this.cmbStock.HSValueChanged += new System.EventHandler(this.cmbStock_HSValueChanged);
            // 
            // QueryPending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 286);
            this.Controls.Add(this.cmbStock);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbPriceType);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "QueryPending";
            this.Padding = new System.Windows.Forms.Padding(35, 25, 50, 50);
            this.Text = "挂牌查询";
            this.Load += new System.EventHandler(this.SelectPending_Load);
            this.ResumeLayout(false);

        }
    }
}
