/*
 * Shows a dialog that collects the conditions for cancelling orders: a stock code, an entrust
 * direction, or both. OnLoad reads the strategy flag, the tree flag and MenuIdList to set the
 * stock combo's market and stock-type limits, and saves a comma-separated list of allowed
 * direction codes in _direction. MenuIdList must therefore be set before the form loads. Picking a
 * stock narrows the direction combo to suit that stock, and clearing the stock restores the saved
 * list. OK needs at least one of the two inputs and sets DialogResult.OK, after which the caller
 * reads StockCode and EntrustDirect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 条件撤单
    /// </summary>
    public class ConditionCancelOrder : FlatForm
    {
        /// <summary>
        /// 特殊委托类别股票
        /// </summary>
        private const string BLOCK_STOCK_TYPE_LIMITE = "1,2,3,4,5,11,24,25,27,56,57,62,82,83,84,95,74,125,107,108";

        /// <summary>
        /// Comma-separated direction codes chosen in OnLoad. They feed cmbEntrust.Includes and are
        /// put back whenever the stock box is cleared.
        /// </summary>
        private string _direction;

        private string _marketNoList = "";
        private string _sockTypeList = "";
        private string _menuIdList = "";
        private bool _isTree = false;

        /// <summary>
        /// 是否是策略交易
        /// </summary>
        private bool _isStrategy = false;

        /// <summary>
        /// 股票市场编号集
        /// </summary>
        public string MarketNoList
        {
            get { return _marketNoList; }
            set { _marketNoList = value; }
        }

        public string SockTypeList
        {
            get { return _sockTypeList; }
            set { _sockTypeList = value; }
        }

        /// <summary>
        /// Comma-separated menu ids, read in OnLoad and again on every stock change to pick the
        /// allowed markets, stock types and directions.
        /// </summary>
        public string MenuIdList
        {
            get { return _menuIdList; }
            set { _menuIdList = value; }
        }


        /// <summary>
        /// 获取股票代码
        /// </summary>
        public string StockCode
        {
            get { return cmbStock.StockCode; }
        }
        /// <summary>
        /// 获取交易方向
        /// </summary>
        int _entrustdirect;
        /// <summary>
        /// Stays 0 when no direction was chosen, because btn_ok_Click only assigns it for a
        /// non-empty combo value.
        /// </summary>
        public int EntrustDirect
        {
            get { return _entrustdirect; }
        }


        /// <summary>
        /// The two flags are only stored here and take effect in OnLoad, which runs after
        /// construction when the form is first shown.
        /// </summary>
        public ConditionCancelOrder(bool isTree,bool isStrategy)
        {           
            _direction = "";
            InitializeComponent();
            _isTree = isTree;
            _isStrategy = isStrategy;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);            

            // Strategy mode is checked first, so it wins over the tree flag and any menu ids.
            if (_isStrategy)
            {
                cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                _direction = ((int)EntrustDirectionEnum.SelectStockName).ToString() ;
            }
            else
            {
                if (_isTree)
                {
                    // Wrapping both the list and the id in commas makes only whole ids match. For
                    // example, if the id were 3, the list "13,5" becomes ",13,5," and does not
                    // contain ",3,".
                    if (("," + MenuIdList + ",").Contains("," + ((int)MarketParamWF.MenuIDValue.Multipoint).ToString() + ","))
                    {
                        cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                        cmbStock.StockTypeLimit = CommFunc.GetSpotMutilSupperStockType();
                        _direction = ((int)EntrustDirectionEnum.MultipointTransaction).ToString()
                                     + "," + ((int)EntrustDirectionEnum.SelectStockName).ToString();
                    }
                    else
                    {
                        // Issue-type menus limit the stock type to "0" and the directions to issue
                        // buy and issue allot.
                        if (
                            MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.GreenShoeOptionIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.OverAllotmentIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondPurchaseFundTransfer).ToString())
                            )
                        {
                            cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                            cmbStock.StockTypeLimit = "0";
                            _direction = ((int)EntrustDirectionEnum.corgent_issue_buy).ToString()
                                         + "," + ((int)EntrustDirectionEnum.corgent_issue_allot).ToString();
                        }
                        else
                        {
                            cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                            cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                            _direction = CommFunc.GetAllSpotEntrustDirections();
                        }
                    }
                }
                else if (MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.GreenShoeOptionIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.OverAllotmentIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondPurchaseFundTransfer).ToString())
                    )
                {
                    cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                    cmbStock.StockTypeLimit = "0";
                    _direction = ((int)EntrustDirectionEnum.corgent_issue_buy).ToString()
                                    + "," + ((int)EntrustDirectionEnum.corgent_issue_allot).ToString();

                }
                else
                {
                    // The fallback for all other menus allows every spot market, every spot stock
                    // type and all spot directions.
                    cmbStock.MarketLimit = CommFunc.GetSpotSupperMarket();
                    cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                    _direction = CommFunc.GetAllSpotEntrustDirections();
                }
            }            

            // Includes must be assigned before RefreshData, which rebuilds the combo items from
            // it.
            cmbEntrust.Includes = _direction;            
            cmbEntrust.RefreshData();

       
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
             // The value is parsed only when one is selected. Convert.ToInt32 throws
             // FormatException if the value is not numeric.
             if (cmbEntrust.Value != "")
            {
                _entrustdirect = Convert.ToInt32(cmbEntrust.Value);
            }

            // Either input alone is enough, and only the case where both are empty is rejected.
            if (cmbStock.StockCode == "" && cmbEntrust.Value == "")
            {
                OMsgBoxUtility.ShowTips(this.FindForm()
                                                    , "请输入股票代码或选择交易类型"
                                                    , true);
                return;
            }

            // On a form shown with ShowDialog, setting DialogResult closes the form.
            this.DialogResult = DialogResult.OK;
            
        }


        /// <summary>
        /// Rebuilds the direction choices each time the stock selection changes, then clears the
        /// current direction.
        /// </summary>
        private void cmb_stock_HSValueChanged(object sender, EventArgs e)
        {
            if (cmbStock.StockCode == "")
            {
                // Restore the full list and rebuild the combo items from it.
                cmbEntrust.Includes = _direction;
                cmbEntrust.RefreshData();
            }
            else
            {
                // Convertible and EP bonds get only issue buy and issue sell. The early return
                // skips the SelectedIndex reset at the end of this handler.
                if (cmbStock.StockTypeID == ((int)CommonParamWF.StockTypeID.BondConvertible).ToString() ||

                    cmbStock.StockTypeID == ((int)CommonParamWF.StockTypeID.BondEP).ToString())
                {
                    cmbEntrust.Includes = ((int)EntrustDirectionEnum.corgent_issue_buy).ToString()
                                          + "," + ((int)EntrustDirectionEnum.corgent_issue_sell).ToString();
                                        
                    cmbEntrust.RefreshData();
                    return;
                }
                // Gives the direction combo the stock type taken from the client cache, keyed by
                // code and market number.
                cmbEntrust.StockTypeID = GetStockInfo(cmbStock.StockCode,
                                                       Convert.ToInt32(cmbStock.MarketNo)).StockType.ToString();

                // Multipoint trading in tree mode asks for directions that fit this stock's
                // market, type and block type.
                if (_isTree && ("," + MenuIdList + ",").Contains("," + ((int)MarketParamWF.MenuIDValue.Multipoint).ToString() + ","))
                {
                    string strBlockType = CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                    cmbEntrust.Includes = CommFunc.GetSpotMutilSupperEntrustDirect(
                                                                    cmbStock.MarketNo.ToString()
                                                                    , cmbStock.StockTypeID
                                                                    , strBlockType);
                }
                else if (_isStrategy)
                {
                    // Only the saved list changes here, so RefreshData below rebuilds from the
                    // Includes value already set. The new list takes effect the next time the
                    // stock is cleared.
                    _direction = ((int)EntrustDirectionEnum.SelectStockName).ToString();
                }
                else if (MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondIssue).ToString())
                        || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.GreenShoeOptionIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.OverAllotmentIssue).ToString())
                            || MenuIdList.Contains(((int)MarketParamWF.MenuIDValue.ConvertibleBondPurchaseFundTransfer).ToString())
                    )
                {
                    cmbEntrust.Includes = CommFunc.GetBlockSupperEntrustDirect(cmbStock.MarketNo, cmbStock.StockTypeID);

                }
                else
                {
                    string strBlockType = CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                    cmbEntrust.Includes = CommFunc.GetSpotSupperEntrustDirect(
                                                                    cmbStock.MarketNo.ToString()
                                                                    , cmbStock.StockTypeID
                                                                    , strBlockType);
                }
                cmbEntrust.RefreshData();
            }

            // Clears any selection left over from the previous stock.
            cmbEntrust.SelectedIndex = -1;
        }


        /// <summary>
        /// 从缓存里获取股票信息
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <returns></returns>
        public static IStockCache GetStockInfo(string reportCode, int marketNo)
        {
            // Gets the client cache reader from the global context and looks up the stock by
            // report code and market number.
            IClientCacheReader spotCache = GContext.Get<IClientCacheReader>();
            IStockCacheTable stockTable = spotCache.Stock;
            IStockCache so = stockTable.GetPK(reportCode, marketNo, false);

            return so;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult makes ShowDialog return Cancel.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFill = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnOk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.cmbEntrust = new BRITEREX.EquityCommon.ComboEntrustDirection();
            this.cmbStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Gray4;
            this.pnlFill.Controls.Add(this.cmbStock);
            this.pnlFill.Controls.Add(this.oSeparateLabel1);
            this.pnlFill.Controls.Add(this.btnCancel);
            this.pnlFill.Controls.Add(this.btnOk);
            this.pnlFill.Controls.Add(this.cmbEntrust);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.LayoutBottom = 0;
            this.pnlFill.LayoutLeft = 0;
            this.pnlFill.LayoutMargin = new System.Windows.Forms.Padding(0);
            this.pnlFill.LayoutRight = 0;
            this.pnlFill.LayoutTop = 0;
            this.pnlFill.Location = new System.Drawing.Point(0, 33);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(381, 177);
            this.pnlFill.TabIndex = 0;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oSeparateLabel1.Location = new System.Drawing.Point(3, 126);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.YellowGreen9;
            this.oSeparateLabel1.Size = new System.Drawing.Size(381, 1);
            this.oSeparateLabel1.TabIndex = 4;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.H30_Tran;
            this.btnCancel.Location = new System.Drawing.Point(289, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.H30_Yes;
            this.btnOk.Location = new System.Drawing.Point(204, 137);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确认";
            this.btnOk.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmbEntrust
            // 
            this.cmbEntrust.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbEntrust.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Small;
            this.cmbEntrust.LabelText = "指令类型：";
            this.cmbEntrust.Location = new System.Drawing.Point(15, 68);
            this.cmbEntrust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbEntrust.MarketNo = "0";
            this.cmbEntrust.Name = "cmbEntrust";
            this.cmbEntrust.Size = new System.Drawing.Size(338, 28);
            this.cmbEntrust.StockTypeID = "";
            this.cmbEntrust.TabIndex = 6;
            // 
            // cmbStock
            // 
            this.cmbStock.AssetTypeLimit = "";
            this.cmbStock.EmptyTextTip = null;
            this.cmbStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.cmbStock.Font = new System.Drawing.Font("宋体", 9F);
            this.cmbStock.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Small;
            this.cmbStock.Location = new System.Drawing.Point(15, 30);
            this.cmbStock.MarketLimit = "0";
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(338, 28);
            this.cmbStock.StockTypeLimit = "";
            this.cmbStock.TabIndex = 5;
            this.cmbStock.HSValueChanged += new System.EventHandler(this.cmb_stock_HSValueChanged);
            // 
            // ConditionCancelOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 210);
            this.Controls.Add(this.pnlFill);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ConditionCancelOrder";
            this.Text = "条件撤单";
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BaseControlWF.OPanel pnlFill;
        private BRITEREX.EquityCommon.ComboEntrustDirection cmbEntrust;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOk;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.ComboStockHorizontal cmbStock;

        #endregion
    }
}
