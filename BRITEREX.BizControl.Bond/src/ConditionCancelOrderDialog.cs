/*
 * A dialog where the user picks a security code, an entrust direction or both as conditions for
 * cancelling orders. Callers set MarketNoList, SockTypeList and EntrustDirectionList before the
 * form loads, and OnLoad passes them to the two combos. When the chosen security changes, the
 * handler rebuilds the direction combo's allowed list from the security's type and market using
 * CommFunc helpers. Confirming needs at least one of the two, and the result is read back through
 * StockCode and EntrustDirect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;
using BRITEREX.Cache;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Common;

namespace BRITEREX.BizControl.Bond
{
    public class ConditionCancelOrderDialog : FlatForm
    {
        private string _direction = "";
        private int _entrustdirect;
        private string _marketNoList = "";
        private string _sockTypeList = "";
        private string _menuIdList = "";
        private bool _isTree;
        private bool _isStrategy;
        private string _entrustDirectionList;
        /// <summary>
        /// Market numbers that get the fixed B1,B5,S1,S5 direction list without a block type
        /// lookup.
        /// </summary>
        private List<int> _futureMarkets = new List<int>() { 3, 4, 7, 9, 34 };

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
        public string EntrustDirectionList
        {
            get { return _entrustDirectionList; }
            set { _entrustDirectionList = value; }
        }
        /// <summary>
        /// Read live from the stock combo, so it reflects whatever is selected when the caller
        /// reads it.
        /// </summary>
        public string StockCode
        {
            get { return cmbStock.StockCode; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public int EntrustDirect
        {
            // Stays 0 (or its last parsed value) if no direction was chosen on OK, so callers
            // should check the combo result together with StockCode.
            get { return _entrustdirect; }
        }

        public ConditionCancelOrderDialog(bool isTree, bool isStrategy)
        {
            InitializeComponent();
            _isTree = isTree;
            _isStrategy = isStrategy;
        }

        /// <summary>
        /// Limits are applied here, not in the constructor, so property values set after
        /// construction but before showing still take effect.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer the cache-backed combos have no data to load, so setup stops here.
            if (FormHelper.IsDesignMode())
                return;

            this.cmbStock.MarketLimit = this._marketNoList;
            this.cmbStock.StockTypeLimit = this._sockTypeList;
            this.cmbEntrust.Includes= _entrustDirectionList;
            this.cmbEntrust.RefreshData();
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Parsing happens before the validation below, so an unparsable direction code throws
            // rather than showing the tip.
            if (this.cmbEntrust.Value != "")
            {
                _entrustdirect = Convert.ToInt32(this.cmbEntrust.Value);
            }

            // Both empty means no condition at all, so the dialog stays open.
            if (this.cmbStock.StockCode == "" && this.cmbEntrust.Value == "")
            {
                OMsgBoxUtility.ShowTips(FindForm(), "代码和买卖方向至少需要选择一个", true);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Rebuilds the direction filter for the new security, choosing the list from stock type
        /// first and then from market.
        /// </summary>
        private void cmb_stock_HSValueChanged(object sender, EventArgs e)
        {
            // With no code chosen, the direction filter falls back to _direction.
            if (this.cmbStock.StockCode == "")
            {
                //直接显示 选中时传入的 买卖方向
                cmbEntrust.Includes = this._direction;
                cmbEntrust.RefreshData();
            }
            else
            {
                IStockCache StockCache = this.cmbStock.SelectedStockCache;

                // Open-fund types get a fixed list of fund direction codes and return at once.
                if (this.cmbStock.StockTypeID == ((int)BRITEREX.EquityCommon.eNumStockType.开放基金证券_33).ToString() || this.cmbStock.StockTypeID ==
                    ((int)BRITEREX.EquityCommon.eNumStockType.开放基金_9).ToString())
                {
                    this.cmbEntrust.Includes = "3100,3200,3300,3500,3600,3700,3D00,3G00,3H00,3I00,4A00,4B00,4D00,4F00,C000,3C00";
                    this.cmbEntrust.RefreshData();
                    return;
                }
                else if (StockCache.StockType == 60 || StockCache.StockType == 61)//期权行权分类需要展示的持仓方向 
                {
                    // Option exercise types show holding directions; this branch clears the
                    // selection itself because it returns before the shared reset at the end.
                    this.cmbEntrust.Includes = "B1,B5,S1,S5";
                    this.cmbEntrust.RefreshData();
                    this.cmbEntrust.SelectedIndex = -1;
                    return;
                }
                else
                {
                    string mBlockType;

                    // Futures markets skip the block type lookup and the repo overrides below.
                    if (_futureMarkets.Contains(this.cmbStock.MarketNo))
                    {
                        this.cmbEntrust.Includes = "B1,B5,S1,S5";
                    }
                    else
                    {
                        // The block type is only used by the spot branch, but it is fetched before
                        // the market checks.
                        mBlockType = CommFunc.getBlockType(this.cmbStock.StockCode, this.cmbStock.MarketNo);  //获取大宗类型
                        if (this.cmbStock.MarketNo == (int)ePlaceType.HKT || this.cmbStock.MarketNo == (int)ePlaceType.HGT) // 沪深港通，进行判断
                        {
                            cmbEntrust.Includes = CommFunc.GetHKTSupperEntrustDirect(this.cmbStock.MarketNo.ToString(),
                                                    this.cmbStock.StockTypeID);
                        }
                        else if (this.cmbStock.MarketNo == (int)ePlaceType.New3Board)
                        {
                            cmbEntrust.Includes = CommFunc.GetNEEQSupperEntrustDirect(this.cmbStock.MarketNo.ToString(), this.cmbStock.StockTypeID);
                        }
                        else // 现货，进行判断
                        {
                            cmbEntrust.Includes =
                                CommFunc.GetSpotSupperEntrustDirect(this.cmbStock.MarketNo.ToString(),
                                this.cmbStock.StockTypeID, mBlockType);
                        }

                        // Reverse repo on SH or SZ replaces the list chosen above, so these checks
                        // must stay after the market-based assignment.
                        if (this.cmbStock.MarketNo == (int)ePlaceType.SH && this.cmbStock.StockTypeID == ((int)BRITEREX.EquityCommon.eNumStockType.债券逆回购_26).ToString()) //上海逆回购
                        {
                            cmbEntrust.Includes = CommFunc.GetSpotSHRepoSupperEntrustDirect();
                        }
                        else if (this.cmbStock.MarketNo == (int)ePlaceType.SZ && this.cmbStock.StockTypeID == ((int)BRITEREX.EquityCommon.eNumStockType.债券逆回购_26).ToString()) //深圳逆回购
                        {
                            cmbEntrust.Includes = CommFunc.GetSpotSZRepoSupperEntrustDirect();
                        }
                    }

                    cmbEntrust.RefreshData();
                }
            }

            // Clears any direction left over from the previous security, which may no longer be in
            // the new list.
            cmbEntrust.SelectedIndex = -1;

        }

        /// <summary>
        /// Looks up a security by code and market in the client cache reader from the global
        /// context, passing false as the third GetPK argument.
        /// </summary>
        public static IStockCache GetStockInfo(String reportCode, int marketNo)
        {
            IClientCacheReader db = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>();
            IStockCacheTable stockCache = db.Stock;
            IStockCache pk = stockCache.GetPK(reportCode, marketNo, false);
            return pk;
        }

        /// <summary>
        /// Closes without setting DialogResult to OK, so callers treat it as cancelled.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel, both combos, separator and buttons, and wires the stock change and
        /// button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFill = new BRITEREX.BaseControlWF.OPanel();
            this.cmbStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnOk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.cmbEntrust = new BRITEREX.EquityCommon.ComboEntrustDirection();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DialogBackColor;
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
            // cmbStock
            // 
            this.cmbStock.AssetTypeLimit = "";
            this.cmbStock.EmptyTextTip = null;
            this.cmbStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.cmbStock.Font = new System.Drawing.Font("", 9F);
            this.cmbStock.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbStock.Location = new System.Drawing.Point(15, 30);
            this.cmbStock.MarketLimit = "";
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(338, 28);
            this.cmbStock.StockTypeLimit = "";
            this.cmbStock.TabIndex = 5;
            this.cmbStock.HSValueChanged += new System.EventHandler(this.cmb_stock_HSValueChanged);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.oSeparateLabel1.Location = new System.Drawing.Point(3, 126);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SeparateLine;
            this.oSeparateLabel1.Size = new System.Drawing.Size(381, 1);
            this.oSeparateLabel1.TabIndex = 4;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(289, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Confirm;
            this.btnOk.Location = new System.Drawing.Point(204, 137);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "";
            this.btnOk.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmbEntrust
            // 
            this.cmbEntrust.Font = new System.Drawing.Font("", 9F);
            this.cmbEntrust.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbEntrust.LabelText = "";
            this.cmbEntrust.Location = new System.Drawing.Point(15, 68);
            this.cmbEntrust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbEntrust.MarketNo = "";
            this.cmbEntrust.Name = "cmbEntrust";
            this.cmbEntrust.Size = new System.Drawing.Size(338, 28);
            this.cmbEntrust.StockTypeID = "";
            this.cmbEntrust.TabIndex = 6;
            // 
            // ConditionCancelOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 210);
            this.Controls.Add(this.pnlFill);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ConditionCancelOrderDialog";
            this.Text = "";
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container for designer components, released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BRITEREX.BaseControlWF.OPanel pnlFill;
        private BRITEREX.EquityCommon.ComboEntrustDirection cmbEntrust;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOk;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.ComboStockHorizontal cmbStock;
    }
}
