/*
 * A Windows Forms dialog edits a batch of bond instructions that share one security and direction.
 * The constructor copies each instruction into an editable InsModifyEntity row, and the Load event
 * binds those rows to the grid, applies bond trade parameters and subscribes the quote panel. One
 * shared price, taken from the first instruction, drives every row's real price and balance.
 * Per-row amount, balance and target value edits all pass through grdvIns_CellValueChanged, and
 * other handlers replay their changes through it to reuse its rounding and floor rules. Server
 * work goes through the presenter, which may call back from another thread through view methods
 * that marshal to the UI thread. A price band from the quote snapshot is kept in lowprice and
 * highprice, and the OK click checks the typed price against it before the changed rows are
 * submitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Menu.Ins.Common;
using DevExpress.XtraEditors;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.QuotationService;
using BRITEREX.Cache;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.ThemeWF.Skin;
using TORREBEX.Controls;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 债券指令批量修改
    /// </summary>
    public class InsModifyDialogExBatch : FlatForm, IInsEditView, IBaseView
    {
        /// <summary>
        /// Set once in the constructor from the direction definition and never changed afterwards.
        /// When true, rows are driven by balance rather than amount. getRealPrice, the cell
        /// handler, nudPrice_ValueChanged, btnOK_Click and the available column's drawing all
        /// branch on it.
        /// </summary>
        private bool localNeedEntrustByBalance;
        /// <summary>
        /// Passed to the presenter with every modify and risk request, and appended to the balance
        /// total in the summary label.
        /// </summary>
        private string localPriceUnit = "元";// 债券默认单位元
        /// <summary>
        /// Starts as the bond default, then controlInit replaces it with the business entity's
        /// NumUnit. It is sent to the presenter and appended to the amount total.
        /// </summary>
        private string localAmountUnit = "张";// 债券默认单位张
        /// <summary>
        /// Format strings for the two summary labels. The {0} slot receives the number-and-unit
        /// text built by getDisplayText.
        /// </summary>
        private string localAmountStr = "变更数量：{0}";
        private string localBalanceStr = "变更金额：{0}";
        /// <summary>
        /// controlInit replaces this with the business entity's MinVolume. It is the lowest amount
        /// a typed edit can fall to, the spin increment for the amount column and the multiplier
        /// for quote number clicks.
        /// </summary>
        private int localMinEntrustNum = 1;
        /// <summary>
        /// controlInit overwrites this twice: first with GetBalanceIncrement, then with MinVolume ×
        /// 100 when a business entity exists. It floors typed and percentage-derived balances and
        /// sets the balance spin increment.
        /// </summary>
        private decimal localMinEntrustBalance = 0.01M;
        /// <summary>
        /// Spin step for the target value column, set in grdvIns_ShownEditor.
        /// </summary>
        private decimal localMinTargetValuePercent = 0.01M;
        /// <summary>
        /// Business rules for the first instruction's market, stock type, direction and block. It
        /// may be null, and every reader checks for that. controlInit can overwrite its MinVolume
        /// and PriceInterval with the bond trade parameters, so later tick and lot checks see those
        /// values.
        /// </summary>
        private InsBusinessEntity localInsBusinessEntity = null;

        /// <summary>
        /// Looked up once from the first instruction's code and market. getRealPrice returns the
        /// typed price unchanged while this is null.
        /// </summary>
        private IStockCache localStockCache;

        /// <summary>
        /// Stays empty unless InsModifyResultShow receives at least one successful result, in which
        /// case it holds the smallest returned Id as text.
        /// </summary>
        public string SelectInsId = string.Empty;

        /// <summary>
        /// Bond trade parameters for the first instruction's market, code and trade method, loaded
        /// in controlInit. When present, they supply the minimum volume, the price tick and the
        /// quote decimal format.
        /// </summary>
        private IBondTradeParamQueryCache checkBondPara;

        /// <summary>
        /// Created in the constructor around this view. Every server request goes through it, and
        /// its answers come back through the IInsEditView methods in this class.
        /// </summary>
        private IInsEditPresenter _pres = null;
        /// <summary>
        /// One row per instruction, in the order given to the constructor. It is the grid's data
        /// source, the handlers change its rows in place, and it is the list that is sent for risk
        /// checks and modification.
        /// </summary>
        private List<InsModifyEntity> localData = new List<InsModifyEntity>();
        /// <summary>
        /// The instructions as passed in. The constructor reads the first one for all shared
        /// settings.
        /// </summary>
        private List<InsViewModel> localInsData = new List<InsViewModel>();

        /// <summary>
        /// These four describe the security of the first instruction, which the dialog applies to
        /// the whole batch.
        /// </summary>
        private int localStockType;
        private int localMarketNo;
        private string localReportCode = string.Empty;
        private string localStockName = string.Empty;
        /// <summary>
        /// Current shared price. nudPrice_ValueChanged updates it, and btnOK_Click and insModify
        /// compare it with localOldInsPrice to tell whether the price changed.
        /// </summary>
        private double localInsPrice;
        private double localOldInsPrice;
        /// <summary>
        /// The text is compared against the two transfer direction names in btnOK_Click and
        /// QuotaionShowCanUse. The numeric id below keys the caches, the business lookup and the
        /// buy and sell branches.
        /// </summary>
        private string localEntrustDirection = string.Empty;
        private int localEntrustDirectionId;
        private string localRemark = string.Empty;
        /// <summary>
        /// Quote display format passed to the quote panel subscription. It starts at two decimals,
        /// and controlInit may replace it with the stock type's format and then with the tick's
        /// decimal count.
        /// </summary>
        private string formatting = "0.00";
        /// <summary>
        /// Filled in the constructor with one entry per instruction, in the same order as
        /// localData.
        /// </summary>
        private List<string> localInsTargetType = new List<string>();
        private List<double> localInsTargetValue = new List<double>();
        /// <summary>
        /// End dates as integers. The current value changes only when the date picker loses focus,
        /// and btnOK_Click and insModify compare it with the loaded value.
        /// </summary>
        private int localInsEndDate;
        private int localOldInsEndDate;
        /// <summary>
        /// Definition of the first instruction's direction. Its EntrustDirection decides balance
        /// entrustment, and its CashChangeDirection picks the available column's caption.
        /// </summary>
        private IEntrustDirectionDefineCache localDirectionDefineCache;
        /// <summary>
        /// btnCancel_Click treats null as no request running.
        /// </summary>
        private AsyncContext localAsyncContext;
        /// <summary>
        /// Defaults to 1. The constructor sets it from the first stock entry, and it keys both bond
        /// parameter lookups.
        /// </summary>
        private double localBondTradeMethod = 1;
        /// <summary>
        /// controlInit sets this to the same object as checkBondPara. btnOK_Click reads
        /// DownlimitedAmount from it and skips the minimum amount check when it is null.
        /// </summary>
        private BRITEREX.Cache.EquityCache.IBondTradeParamQueryCache bondTradeParamQueryCache;
        /// <summary>
        /// -1 means no price band was computed. QuotaionShowCanUse sets the band, and btnOK_Click
        /// reads it.
        /// </summary>
        private double lowprice = -1;
        /// <summary>
        /// Upper bound of the band, paired with lowprice. QuotaionShowCanUse resets both to -1
        /// before computing them.
        /// </summary>
        private double highprice = -1;

        /// <summary>
        /// Designer controls are built first and then the presenter. Shared values come from the
        /// first instruction, and each instruction becomes one editable row. Grid binding, bond
        /// parameters and the quote subscription wait for the Load event.
        /// </summary>
        public InsModifyDialogExBatch(List<InsViewModel> insData)
        {
            InitializeComponent();
            // The presenter keeps this view so that it can call the IInsEditView methods when its
            // requests finish.
            _pres = new InsEditPresenter(this);
            localInsData = insData;
            // Only the first instruction is read for price, end date, security, direction, remark
            // and market, so every row in the batch is treated as the same security and direction.
            // The list must hold at least one instruction, and that instruction at least one
            // InsStockList entry.
            localInsEndDate = localInsData[0].InsEndDateNo;
            localOldInsEndDate = localInsEndDate;

            localStockName = localInsData[0].StockName;
            localEntrustDirection = localInsData[0].EntrustDirection;
            // The numeric direction comes from the first stock entry, and the text comes from the
            // instruction itself. Each one is used by different checks later.
            localEntrustDirectionId = localInsData[0].InsStockList[0].EntrustDirection;


            // Both the current and the old price start equal. Until the price box changes them,
            // btnOK_Click treats the price as unchanged.
            localInsPrice = localInsData[0].InsStockList[0].InsPrice;
            localOldInsPrice = localInsPrice;

            localRemark = localInsData[0].Remark;
            // This stock type feeds the business lookup, lot rounding and the stock type 76
            // exceptions, for every row alike.
            localStockType = localInsData[0].InsStockList[0].StockType;



            localMarketNo = localInsData[0].InsStockList[0].MarketNo;
            localReportCode = localInsData[0].ReportCode;

            // Throws if the cache read returns null, because EntrustDirection is read from this
            // result just below.
            localDirectionDefineCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(localEntrustDirectionId, false);

            localStockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo, false);
            
            // When the direction is entrusted by balance, amounts are not priced: getRealPrice
            // returns the typed price unchanged, and rows keep amount 0 unless the stock type is
            // 76.
            localNeedEntrustByBalance = CommFunc.NeedEntrustByBalance(localDirectionDefineCache.EntrustDirection);
                        
            // A trade method of -1 is read as method 1. This value is the key for the bond trade
            // parameter lookups in controlInit and SetBondFieldPriceStr.
            localBondTradeMethod = localInsData[0].InsStockList[0].SzBondTradeMethod == -1 ? 1 : localInsData[0].InsStockList[0].SzBondTradeMethod;

            // The same code-and-market block type is computed again in calculateAmount and
            // numCalculate, so all of them resolve the same business rules.
            string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);

            // The result can be null. Every later use of localInsBusinessEntity checks for that.
            localInsBusinessEntity = SingleInsComm.GetBusiness(localMarketNo, localStockType, localEntrustDirectionId, blockType);
           
            foreach (InsViewModel temp in localInsData)
            {
                // Each InsTargetType must be exactly one character, or Convert.ToChar in the row
                // initializer throws.
                localInsTargetType.Add(temp.InsTargetType);
                localInsTargetValue.Add(temp.InsTargetValue);
                // Old amount and old balance keep the values as loaded. btnOK_Click and insModify
                // compare against them to find changed rows. InsAmount is zeroed for
                // balance-entrusted directions except stock type 76.
                localData.Add(new InsModifyEntity
                {
                    AssetId = temp.AssetCache.AssetId,
                    AssetName = temp.AssetName,
                    CombiId = temp.CombiCache.CombiId,
                    CombiName = temp.CombiName,
                    EntrustDirection = temp.EntrustDirection,
                    EntrustDirectionId = temp.InsStockList[0].EntrustDirection,
                    FundId = temp.FundCache.FundId,
                    FundName = temp.FundName,
                    InsBatchSerialNo = temp.InsBatchSerialNo,
                    InsId = temp.InsId,
                    InsPrice = temp.InsStockList[0].InsPrice,
                    InsAmount = (localNeedEntrustByBalance && temp.InsStockList[0].StockType != 76 ? 0 : temp.InsAmount),
                    InsBalance = temp.InsBalance,
                    Market = temp.Market,
                    MarketNo = temp.InsStockList[0].MarketNo,
                    ReportCode = temp.ReportCode,
                    StockName = temp.StockName,
                    EntrustAmount = temp.EntrustAmount,
                    EntrustBalance = temp.EntrustBalance,
                    OldInsAmount = temp.InsAmount,
                    OldInsBalance = temp.InsBalance,
                    RealPrice = getRealPrice(temp.InsStockList[0].InsPrice),
                    InsBeginDate = temp.InsBeginDateNo,
                    InsEndDate = temp.InsEndDateNo,
                    DirectOperator = GContext.Get<IAppSession>().OperatorInfo.OperatorNo,
                    TradeOperator = temp.TradeOperatorNo,
                    InsTargetType = Convert.ToChar(temp.InsTargetType),
                    InsTargetValue = temp.InsTargetValue,
                    Remark = temp.Remark
                });
            }
        }

        /// <summary>
        /// Runs once when the form first loads, after the constructor has filled localData.
        /// </summary>
        private void InsModifyDialogEx_Load(object sender, EventArgs e)
        {
            // controlInit binds the grid and sets up the available column before availableUpdate
            // checks that column's visibility and asks the presenter for available figures.
            controlInit();
            availableUpdate();
            // A quote panel wider than 300 px widens the form by 72 px (301 − 229, its designed
            // width).
            if (cqpQuotaion.Width > 300)
            {
                this.Width = this.Width + 301 - 229;
            }
        }

        #region 公共风控接口

        /// <summary>
        /// Called by the presenter with triggered rules. The answer decides whether the request
        /// goes on. The row count of localData and the batch source are passed so that the rule
        /// dialog treats this as a batch.
        /// </summary>
        public bool RiskConfirm(List<RuleInfo> ruleList)
        {
            // Invoke, not BeginInvoke, is used because the caller needs the confirmation result.
            if (InvokeRequired)
                return (bool)Invoke(new Func<List<RuleInfo>, bool>(RiskConfirm), ruleList);
            bool needTriggerAllRuleInfo = false;
            // RiskFocus "1" asks RuleJudge to trigger every rule rather than stop early.
            if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RiskFocus == "1")
            { needTriggerAllRuleInfo = true; }
            else
            { needTriggerAllRuleInfo = false; }

            // RuleJudge shows the rules against this form and returns the user's decision.
            if (RuleJudge.Judge(ruleList, this.localData.Count, true, TriggerRuleSource.Batch, this.FindForm(), needTriggerAllRuleInfo))
                return true;
            return false;
        }

        /// <summary>
        /// Preview only: nothing is returned. BeginInvoke therefore lets the caller continue
        /// without waiting for the UI thread.
        /// </summary>
        public void ShowRuleList(List<RuleInfo> ruleList)

        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<RuleInfo>>(ShowRuleList), ruleList);
                return;
            }
            RuleJudge.JudgeForPreview(ruleList, this.localData.Count, true, TriggerRuleSource.Batch, this.FindForm());
        }

        /// <summary>
        /// An empty error list shows nothing. Otherwise all errors are listed in a single tip.
        /// </summary>
        public void ShowRiskError(List<RiskCheckError> errorList)
        {
            if (errorList.Count == 0 || IsDisposed)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<RiskCheckError>>(ShowRiskError), errorList);
                return;
            }
            DetailMsgBox.ShowTip("风控检查未通过.", errorList, null, true);
        }

        /// <summary>
        /// Invoke, not BeginInvoke, so the success tip has been shown before the caller continues.
        /// </summary>
        public void OrderRiskSuss()
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                Invoke(new Action(OrderRiskSuss));
                return;
            }
            OMsgBoxUtility.ShowTips(FindForm(), "风控检查通过。");
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Called by the presenter after a modify request, with one result per submitted
        /// instruction.
        /// </summary>
        public void InsModifyResultShow(List<InsModifyResult> args)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                Invoke(new Action<List<InsModifyResult>>(InsModifyResultShow), args);
                return;
            }
            // The batch counts as successful only if every result has ErrorNo 0. A failure always
            // shows the result form, even when tips are turned off.
            bool success = !args.Exists(temp => temp.ErrorNo != 0);
            if (BRITEREX.BizControl.Bond.InsParam.Intance.AlterNeedTips == "1" || success == false)
            {
                // The Cancel button is enabled again so that the user can close the dialog after a
                // failed batch. insModify had disabled it through SetViewStatus(false).
                this.btnCancel.Enabled = true;
                EntrustOrInsResult<InsModifyResult> resultFrm = new EntrustOrInsResult<InsModifyResult>(args, "修改", success);
                resultFrm.Unit = "条";
                resultFrm.Active = "下达";
                resultFrm.Noun = "原因";
                // ShowDialog blocks until the result form closes. Only then are its checkbox state
                // and the tips setting read.
                resultFrm.ShowDialog(this.FindForm());
                BRITEREX.BizControl.Bond.InsParam.Intance.ModifyIsNoTipsAgainChecked = resultFrm.IsNoTipsAgainChecked;
                // Ticking "no tips again" turns AlterNeedTips to "0", which suppresses the form
                // next time unless something fails.
                BRITEREX.BizControl.Bond.InsParam.Intance.AlterNeedTips = BRITEREX.BizControl.Bond.InsParam.Intance.ModifyIsNoTipsAgainChecked ? "0" : "1";
                resultFrm.Dispose();
            }
            // The dialog closes with OK if at least one instruction succeeded. The smallest
            // returned Id becomes SelectInsId.
            if (args.Exists(temp => temp.ErrorNo == 0))
            {
                // With several results the smallest Id is chosen. For example, Ids 105, 102 and
                // 110 give "102".
                if (args.Count > 1)
                {
                    SelectInsId = (args.Min(x => x.Id)).ToString();
                }
                else
                {
                    SelectInsId = args[0].Id.ToString();
                }

                // Setting DialogResult before Close lets the opener see OK. When every result
                // failed, the dialog stays open for further edits.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Callback for availableUpdate's request. It fills each row's Available figure and
        /// ErrorInfo, and then refreshes the grid and totals.
        /// </summary>
        public void LoadAvailableAmount(List<CanBuyOut> args)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                Invoke(new Action<List<CanBuyOut>>(LoadAvailableAmount), args);
                return;
            }
            // The price box stays disabled until available amounts arrive.
            this.nudPrice.Enabled = true;
            foreach (InsModifyEntity temp in localData)
            {
                // Each row resolves its own stock type and business rules here, unlike the rest of
                // the dialog, which uses the first instruction's values.
                int stockType = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(temp.ReportCode, temp.MarketNo, false).StockType;
                string blockType = CommFunc.getBlockType(temp.ReportCode, temp.MarketNo);//判断科创板
                InsBusinessEntity insbusinessEntity = SingleInsComm.GetBusiness(temp.MarketNo, stockType, temp.EntrustDirectionId, blockType);

                // EnabledInfoMode 0 selects the real-time available value, which is cash available
                // plus the instruction's original balance.
                bool enableInfoMode = insbusinessEntity.EnabledInfoMode == 0 ? true : false;//是否使用实时可买可卖余额

                // Rows are matched to results by combination id. A row with no match keeps its
                // previous ErrorInfo.
                CanBuyOut buyOut = args.Find(index => index.CombiId == temp.CombiId);

                if (enableInfoMode)
                {
                    //可用（可转入市值）=当日可用（实时）+已经委托的市值
                    temp.Available = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(temp.FundId, temp.AssetId,true).T1CashAvailableValue + temp.OldInsBalance;
                }
                else
                {
                    // Directions 1 and 3 are measured in cash. All other directions are measured
                    // in sellable amount.
                    if (temp.EntrustDirectionId == 1 || temp.EntrustDirectionId == 3)
                    {
                        double available = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(temp.FundId, temp.AssetId, true).T1CashAvailableValue;
                        // The buyable amount is cash plus this instruction's old balance, minus
                        // what is already entrusted, divided by the real price and rounded. For
                        // example, (10000 + 5000 − 2000) / 100 = 130. A real price of 0 or less
                        // gives 0.
                        temp.Available = temp.RealPrice <= 0 ? 0 : Math.Round((available + temp.OldInsBalance - temp.EntrustBalance) / temp.RealPrice, 0);
                    }
                    else
                    {
                        //可用（可卖数量）=可卖（接口）+已经委托的数量
                        temp.Available = buyOut == null ? temp.OldInsAmount : buyOut.AvailableAmount + temp.OldInsAmount;
                    }
                }
                // ErrorInfo is shown in the 说明 column.
                if (buyOut != null)
                    temp.ErrorInfo = buyOut.ErrorInfo;
            }
            // The refresh comes before the totals so that the grid and the summary labels show the
            // same figures.
            this.grdIns.RefreshDataSource();
            sumInfoUpdate();
        }

        /// <summary>
        /// Shows the presenter's exception on the UI thread without making the presenter wait.
        /// </summary>
        public void FailHandle(Exception ex)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(FailHandle), ex);
                return;
            }
            OMsgBoxUtility.ShowException(this.FindForm(), ex);
        }

        /// <summary>
        /// Disables OK, Risk and Cancel and shows a wait cursor while a request runs, and
        /// re-enables them when it ends. insModify and risk call it with false.
        /// </summary>
        public void SetViewStatus(bool enabled)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(SetViewStatus), enabled);
                return;
            }
            this.btnOK.Enabled = enabled;
            this.btnRisk.Enabled = enabled;
            this.btnCancel.Enabled = enabled;
            if (enabled)
                this.Cursor = Cursors.Default;
            else
                this.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Lets the presenter change the cursor from any thread.
        /// </summary>
        public void SetCursor(Cursor cursor)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Cursor>(SetCursor), cursor);
                return;
            }
            this.Cursor = cursor;
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// Runs when the price box is validated. The risk-warning check does not return early, so a
        /// later failing check replaces its message. The last three checks stop at the first
        /// failure.
        /// </summary>
        private void nudPrice_HSValidating(object sender, HSValidatingEventArgs e)
        {
            if (this.nudPrice.ReadOnly)
                return;

            // The stock's status, market, type and board decide whether a price of 0 needs a risk
            // warning for this direction.
            var tmpQuotation = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo, false);
            var riskPro = CommonRiskWarnMsg.GetInsRiskWarnPriceType(tmpQuotation.StockStatus, tmpQuotation.MarketNo, tmpQuotation.StockType, tmpQuotation.BoardType, localEntrustDirectionId);

            if (riskPro.Success == true)
            {
                if (nudPrice.ToDouble() == 0)
                {
                    e.Result = false;
                    e.ErrorMessage = "价格方式是非限价，价格为0的委托行为需风控预警通过。";
                }
            }

            // Rejects a zero or negative price when the business rules do not allow non-limit
            // prices.
            if (!supportUnlimitedPirceValidate())
            {
                e.Result = false;
                e.ErrorMessage = Properties.Resources.SotckTypeErrorMessage;
                return;
            }
            // This check can open a yes/no box when the price is outside the daily limits, and
            // fails only if the user answers No.
            if (!priceValidate())
            {
                e.Result = false;
                e.ErrorMessage = Properties.Resources.PriceErrorMessage;
                return;
            }

            // The price must sit on the business entity's tick, which controlInit may have
            // replaced with the bond parameter's PriceInterval.
            if (!priceInterval(localInsBusinessEntity))
            {
                e.Result = false;
                e.ErrorMessage = string.Format(Properties.Resources.PriceIntervalErrorMessage, localInsBusinessEntity.PriceInterval);
            }
        }

        /// <summary>
        /// Every row shares the one price, so a change reprices the whole batch and then reruns the
        /// row rules that depend on price.
        /// </summary>
        private void nudPrice_ValueChanged(object sender, EventArgs e)
        {
            // Setting the same value again is ignored. This stops re-entry when the value is
            // reassigned.
            if (this.localInsPrice == nudPrice.ToDouble())
                return;
            localInsPrice = nudPrice.ToDouble();
            int index = 0;
            foreach (InsModifyEntity temp in localData)
            {
                // For non-balance directions the balance is the amount times the new real price.
                // For example, 1000 at a real price of 98.5 gives 98500.
                temp.InsPrice = localInsPrice;
                temp.RealPrice = getRealPrice(localInsPrice);
                temp.InsBalance = localNeedEntrustByBalance && localStockType != 76 ? temp.InsBalance : (temp.InsAmount * temp.RealPrice);
                // The grid row handle is taken from the list index, so this relies on grid row
                // order matching localData with no sorting or filtering.
                int rowhandle = grdvIns.GetRowHandle(index);
                // A new GridColumn allows editing by default, so the AllowEdit check in the cell
                // handler lets this replay through.
                GridColumn colTemp = new GridColumn();
                // A standalone column with the target field name is passed to the cell handler so
                // that each row's target recalculation runs for the new price. Amount-target rows
                // only get the balance recomputed above.
                colTemp.FieldName = temp.InsTargetType == '2' ? "InsBalance" : "InsTargetValue";
                // For balance-target rows the handler reads this value as the typed balance. For
                // the other target types it reads the row's own InsTargetValue, and the value
                // passed here is ignored.
                CellValueChangedEventArgs cellArgs = new CellValueChangedEventArgs(rowhandle, colTemp, temp.InsBalance);
                grdvIns_CellValueChanged(sender, cellArgs);
                index++;
            }
            // availableUpdate runs again because the buyable amount in LoadAvailableAmount is
            // divided by each row's RealPrice, which has just changed.
            this.grdIns.RefreshDataSource();
            sumInfoUpdate();
            availableUpdate();
        }

        /// <summary>
        /// Checks, in order: whether anything changed, the bond minimum trade amount, and the price
        /// band from QuotaionShowCanUse. Only then does it submit.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A modification is sent only if the price, the end date, or some row's balance (for
            // balance-entrusted directions) or amount (otherwise) changed. With no change, the
            // dialog just cancels.
            if (localInsPrice != localOldInsPrice || localInsEndDate != localOldInsEndDate ||
                localData.Exists(temp => localNeedEntrustByBalance ? temp.InsBalance != temp.OldInsBalance : temp.InsAmount != temp.OldInsAmount))
            {
                // Transfers between securities and devices skip the minimum trade amount check.
                // Otherwise every row must reach DownlimitedAmount.
                if (localEntrustDirection != "证券转设备" && localEntrustDirection != "设备转证券" &&
                        bondTradeParamQueryCache != null && bondTradeParamQueryCache.DownlimitedAmount > 0 && localData.Exists(t => t.InsAmount < bondTradeParamQueryCache.DownlimitedAmount)
                    )
                {
                    string strMes = "根据输入价格计算委托的数量小于该债的最小交易数量" + bondTradeParamQueryCache.DownlimitedAmount;
                    OMsgBoxUtility.ShowConfirmOK(this.FindForm(), strMes);
                    return;
                }

                //校验输入价格
                if (localEntrustDirection != "证券转设备" && localEntrustDirection != "设备转证券")
                {
                    if (lowprice != -1 || highprice != -1)
                    {
                        if (nudPrice.ToDouble() < lowprice || nudPrice.ToDouble() > highprice)
                        {
                            // Answering No returns focus to the price. Answering Yes submits
                            // despite the band.
                            if (!OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), String.Format("您输入的委托价格【{0}】超出价格限制区间【{1}】,是否修改?", nudPrice.ToDouble(), lowprice + "~" + highprice)))
                            {
                                nudPrice.Focus();
                                return;
                            }
                        }
                    }
                }

                // Submission is asynchronous. The dialog closes later in InsModifyResultShow if
                // any instruction succeeds.
                insModify();
            }
            else
            {
                // No change closes the dialog without calling the presenter.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        /// <summary>
        /// Sends every row, changed or not, for a risk trial. The button starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void btnRisk_Click(object sender, EventArgs e)
        {
            risk();
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While an asynchronous request is running, Cancel does nothing, so the dialog cannot
            // close mid-request.
            if (localAsyncContext != null && !localAsyncContext.IsCompleted)
                return;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles user edits, and also the replays from nudPrice_ValueChanged and
        /// cqpQuotaion_QuotationNumClick. Each field case acts only on rows whose target type
        /// matches it, then the grid and totals are refreshed.
        /// </summary>
        private void grdvIns_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // GetRow returns null for handles that are not data rows, such as an invalid index
            // from a replay.
            InsModifyEntity temp = this.grdvIns.GetRow(e.RowHandle) as InsModifyEntity;
            if (temp == null)
                return;
            // Non-editable columns are ignored, so only editable fields are recalculated.
            if (!e.Column.OptionsColumn.AllowEdit)
                return;
            long tempNum;
            double tempBalance;
            long oldAmount;
            switch (e.Column.FieldName)
            {
                case "InsAmount":
                    {
                        // Amount edits apply only to target type '1'. Other rows ignore them.
                        if (temp.InsTargetType != '1')
                        {
                            break;
                        }
                        tempNum = Convert.ToInt64(e.Value);
                        // The amount is floored at the already entrusted amount, then at the
                        // minimum volume, before rounding to a lot. For example, with 300
                        // entrusted, typing 100 gives 300.
                        tempNum = tempNum < temp.EntrustAmount ? Convert.ToInt64(temp.EntrustAmount) : tempNum;
                        tempNum = tempNum < localMinEntrustNum ? localMinEntrustNum : tempNum;

                        // The loaded amount is passed to lot rounding with the new amount.
                        oldAmount = Convert.ToInt64((temp.OldInsAmount));

                        // Rounds the floored amount to a lot according to the RoundMode setting.
                        temp.InsAmount = Convert.ToDouble(calculateAmount(tempNum, oldAmount));


                        // The balance always follows the new amount at the row's real price. For
                        // example, 500 at 99.2 gives 49600.
                        temp.InsBalance = temp.InsAmount * temp.RealPrice;
                        //质押、质押回购
                        if (temp.EntrustDirectionId == 30 || temp.EntrustDirectionId == 31)
                        {
                            temp.InsBalance = 0;
                        }
                        //当用户输入的可用委托数量不为零时，与数量对应的目标市值也发生变化（数量不可用）
                        temp.InsTargetValue = temp.InsAmount;
                        break;
                    }
                case "InsBalance":
                    {
                        if (temp.InsTargetType != '2')
                        {
                            break;
                        }
                        // The typed value comes from the event, because this case runs before the
                        // row's own InsBalance is overwritten.
                        tempBalance = Convert.ToDouble(e.Value);
                        double decTempBalance = Convert.ToDouble(localMinEntrustBalance);
                        // The balance is floored at the already entrusted balance, then at the
                        // minimum balance step.
                        tempBalance = tempBalance < temp.EntrustBalance ? temp.EntrustBalance : tempBalance;
                        tempBalance = tempBalance < decTempBalance ? decTempBalance : tempBalance;
                        temp.InsBalance = tempBalance;
                        if (!localNeedEntrustByBalance)
                        {
                            // numCalculate changes the row it is given and returns that same row,
                            // so each call starts from the figures left by the one before.
                            temp.InsAmount = numCalculate(temp).InsAmount;
                            temp.InsBalance = numCalculate(temp).InsBalance;
                        }
                        else
                        {
                            // Balance-entrusted directions carry no amount, only the balance.
                            temp.InsAmount = 0;
                        }
                        //当用户输入的金额不为零时，与金额对应的可用委托数量也发生变化。
                        temp.InsTargetValue = temp.InsBalance;
                        break;
                    }
                // Target types '3' to '6' read the row's InsTargetValue rather than e.Value, so a
                // replay with any value recalculates from the stored target.
                case "InsTargetValue":
                    if (temp.InsTargetType == '3')
                    {
                        // A target of zero clears both amount and balance.
                        if (InsComm.DoubleEqualZero(temp.InsTargetValue))
                        {
                            temp.InsAmount = 0;
                            temp.InsBalance = 0;
                            break;
                        }
                        //按持仓数量的百分比计算委托数量
                        long calcAmount = Convert.ToInt64(NumberHelper.DoubleDivision(temp.CalcHoldAmount * temp.InsTargetValue, 100, 2, RoundMode.None));
                        temp.InsAmount = Convert.ToDouble(calculateAmount(calcAmount, Convert.ToInt64(temp.OldInsAmount)));
                        temp.InsBalance = temp.InsAmount * temp.RealPrice;
                    }
                    else if (temp.InsTargetType == '4')
                    {
                        // Types '4', '5' and '6' each turn a percentage of a base into a balance
                        // through Cal: T1 cash available, asset net value or net value.
                        this.Cal(temp, temp.ShszInsAvail.T1CashAvailableValue);
                    }
                    else if (temp.InsTargetType == '5')
                    {
                        this.Cal(temp, temp.CashCacheModel.AssetNetValue);
                    }
                    else if (temp.InsTargetType == '6')
                    {
                        this.Cal(temp, temp.CashCacheModel.NetValue);
                    }
                    break;
            }
            // Every case, including the ones that did nothing, ends with a grid refresh and a new
            // total.
            this.grdIns.RefreshDataSource();
            sumInfoUpdate();
        }

        /// <summary>
        /// Turns a percentage target of a base value into a balance, with the same floors as a
        /// typed balance. For example, a base of 1000000 at 5 gives 50000. For directions that are
        /// not entrusted by balance, the amount is then recalculated at the current price.
        /// </summary>
        private InsModifyEntity Cal(InsModifyEntity row, double net)
        {
            if (InsComm.DoubleEqualZero(row.InsTargetValue))
            {
                row.InsAmount = 0;
                row.InsBalance = 0;
                return row;
            }
            // The base times the percentage is divided by 100 with two decimals before the
            // entrusted and minimum floors are applied.
            double basic = net * row.InsTargetValue;
            basic = Convert.ToDouble(NumberHelper.DoubleDivision(basic, 100, 2, RoundMode.None));
            double decTempBalance = Convert.ToDouble(localMinEntrustBalance);
            basic = basic < row.EntrustBalance ? row.EntrustBalance : basic;
            basic = basic < decTempBalance ? decTempBalance : basic;
            row.InsBalance = basic;
            if (!localNeedEntrustByBalance)
            {
                row.InsAmount = numCalculate(row).InsAmount;
                row.InsBalance = numCalculate(row).InsBalance;
            }
            return row;
        }

        /// <summary>
        /// Turns a row's balance into a lot-rounded amount at the shared price (localInsPrice, not
        /// the row's RealPrice) and recomputes the balance from it. If the result exceeds
        /// Available, one minimum volume is removed. For example, a balance of 50000 at a real
        /// price of 99 gives 505 before lot rounding.
        /// </summary>
        private InsModifyEntity numCalculate(InsModifyEntity row)
        {
            // The amount before recalculation is kept as the old amount for lot rounding.
            long insAmount = Convert.ToInt64(row.InsAmount);
            // A row with neither balance nor amount is returned unchanged.
            if (row.InsBalance > 0 || insAmount > 0)
            {
                double realPrice = getRealPrice(localInsPrice);
                //重新计算委托数量
                row.InsAmount = Convert.ToInt64(NumberHelper.DoubleDivision(row.InsBalance, realPrice, 2, RoundMode.None));
                row.InsAmount = Convert.ToDouble(calculateAmount(Convert.ToInt64(row.InsAmount), insAmount));

                row.InsBalance = row.InsAmount * realPrice;

                // The direction definition is read with the row's own direction id, so rows can
                // differ in how availability is measured.
                int stockChangeDirection = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(row.EntrustDirectionId, true).StockChangeDirection;
                double insNum = 0;
                // Availability is compared in cash or in amount, according to the direction's
                // stock change direction. Any other value compares 0.
                if (stockChangeDirection == (int)StockChangeDirection.Assets)
                    insNum = row.InsBalance;
                else if (stockChangeDirection == (int)StockChangeDirection.Amount)
                    insNum = row.InsAmount;
                if (insNum > row.Available)
                {
                    string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);//判断是否科创板
                    // The minimum volume removed comes from the first instruction's business
                    // rules, not from this row's.
                    InsBusinessEntity insbusinessEntity = SingleInsComm.GetBusiness(localMarketNo, localStockType, localEntrustDirectionId, blockType);
                    // Going over the available figure removes exactly one minimum volume, and does
                    // so once only.
                    row.InsAmount = row.InsAmount - insbusinessEntity.MinVolume;
                    row.InsBalance = row.InsAmount * realPrice;
                }
            }
            return row;
        }

        /// <summary>
        /// Adjusts the spin step of the active editor to the field being edited. Non-spin editors
        /// and non-data rows are left alone.
        /// </summary>
        private void grdvIns_ShownEditor(object sender, EventArgs e)
        {
            if (grdvIns.GetFocusedRow() as InsModifyEntity == null)
                return;
            SpinEdit editor = grdvIns.ActiveEditor as SpinEdit;
            if (editor == null)
                return;
            switch (grdvIns.FocusedColumn.FieldName)
            {
                case "InsAmount":
                    // The spin steps follow the minimum volume, the minimum balance and the
                    // percentage step.
                    editor.Properties.Increment = localMinEntrustNum;
                    break;
                case "InsBalance":
                    editor.Properties.Increment = localMinEntrustBalance;
                    break;
                case "InsTargetValue":
                    editor.Properties.Increment = localMinTargetValuePercent;
                    break;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Asks the presenter for every row's available figures. The answer arrives in
        /// LoadAvailableAmount, which fills Available and ErrorInfo.
        /// </summary>
        private void availableUpdate()
        {
            // No request is made while the available column is hidden.
            if (!colAvailableAmount.Visible)
                return;
            // The wait cursor is set here, and SetCursor or SetViewStatus can change it again.
            this.Cursor = Cursors.WaitCursor;
            _pres.GetAvailableAmount(localData);
        }

        /// <summary>
        /// Disables the buttons and submits the rows with the remark text, the units and the
        /// picker's date. When only amounts or balances changed, unchanged rows are left out of the
        /// request.
        /// </summary>
        private void insModify()
        {
            SetViewStatus(false);
            List<InsModifyEntity> modifyInsList = new List<InsModifyEntity>();
            // A copy is filtered so that the grid's data source keeps every row.
            modifyInsList.AddRange(localData);
            //委托价格与委托到期日未进行修改，不需要进行风控校验
            if (localInsPrice == localOldInsPrice && localInsEndDate == localOldInsEndDate)
                modifyInsList.RemoveAll(temp => temp.OldInsAmount == temp.InsAmount && temp.OldInsBalance == temp.InsBalance);
            _pres.InsModify(modifyInsList, true, this.txtRemarkSHSZIns.Text, localAmountUnit, localPriceUnit, insModifyDate.DateIntegerValue);
        }

        /// <summary>
        /// Sends a copy of every row for a risk trial. The answers come back through RiskConfirm,
        /// ShowRiskError, ShowRuleList or OrderRiskSuss.
        /// </summary>
        private void risk()
        {
            SetViewStatus(false);
            List<InsModifyEntity> modifyInsList = new List<InsModifyEntity>();
            modifyInsList.AddRange(localData);
            _pres.InsModifyRisk(modifyInsList, localAmountUnit, localPriceUnit);
        }

        /// <summary>
        /// Totals are taken over all rows, not only changed ones. For example, amounts 12000 and
        /// 3000 give 15000, shown with 2 decimals because it exceeds 10000.
        /// </summary>
        private void sumInfoUpdate()
        {
            double tempAmount = localData.Sum(temp => temp.InsAmount);
            // Totals above 10000 are shown with 2 decimals, smaller totals with none.
            string sumAmount = NumberHelper.DisplayMoney(Convert.ToDecimal(tempAmount), MoneyShowStyle.NumberWithUnit, tempAmount > 10000 ? 2 : 0, RoundMode.None);
            // The balance total always uses 2 decimals.
            string sumBalance = NumberHelper.DisplayMoney(Convert.ToDecimal(localData.Sum(temp => temp.InsBalance)), MoneyShowStyle.NumberWithUnit, 2, RoundMode.None);
            lblAmount.Text = string.Format(this.localAmountStr, getDisplayText(sumAmount, this.localAmountUnit));
            lblBalance.Text = string.Format(this.localBalanceStr, getDisplayText(sumBalance, this.localPriceUnit));
        }

        /// <summary>
        /// Joins a formatted number and its unit with leading spaces. A blank number shows the
        /// placeholder text instead.
        /// </summary>
        private string getDisplayText(string number, string unit)
        {
            if (string.IsNullOrWhiteSpace(number))
                return CommonStructDefine.Cst_EmptyShow;
            // A trailing 元 or 万 from DisplayMoney moves into the unit. For example, "1.5万" with 张
            // becomes " 1.5 万张".
            if (number.EndsWith("元") || number.EndsWith("万"))
            {
                unit = string.Format("{0}{1}", number.Substring(number.Length - 1, 1), unit);
                number = number.Substring(0, number.Length - 1);
            }
            return string.Format(" {0} {1}", number, unit);
        }

        /// <summary>
        /// Runs once at load. It binds the rows, sets the date range, price, bond parameters,
        /// business rules, price box settings and the available column, then subscribes to quotes
        /// and computes the price band. The later steps use fields set by the earlier ones.
        /// </summary>
        private void controlInit()
        {        
            // The grid edits localData directly, so changes in handlers show after
            // RefreshDataSource.
            this.grdIns.DataSource = localData;
            insModifyDate.MinDate = BRITEREX.Common.FormHelper.IntToDate(BRITEREX.EquityCommon.InsComm.GetBusinessDate());
            // The new end date can run from the business date to at most 30 days after it.
            insModifyDate.MaxDate = insModifyDate.MinDate.AddDays(30);
            // The picker starts at the first instruction's end date.
            insModifyDate.Value = BRITEREX.Common.FormHelper.IntToDate(localInsEndDate);
            // The value matches localInsPrice, so nudPrice_ValueChanged stops at its equality
            // check and no row is recalculated.
            nudPrice.Value = (decimal)localInsPrice;
            txtStockCode.Value = localStockName;

            // Keyed by the first instruction's market, code and the trade method chosen in the
            // constructor. The result may be null.
            checkBondPara = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(localMarketNo, localReportCode, (int)localBondTradeMethod, true);
            bondTradeParamQueryCache = checkBondPara;
            // The stock type's settings give the price box unit and the quote format, unless the
            // bond tick overrides the format below.
            var cache = StockTypeComm.GetBusiness(localMarketNo, localStockType);
            if (cache != null)
            {
                nudPrice.NumericUpDownUnit = cache.PriceUnit;
                formatting = cache.QuotationFormat;
            }

            //可转债大宗协议（调取不到数据用大宗价格整数位数设置成小数的具体长度）
            if (checkBondPara != null && checkBondPara.PriceInterval != 0)
            {
                // The decimal count is the length of the tick text minus "0.". For example, 0.001
                // gives 3 decimals and the quote format "0.000".
                int length = (checkBondPara.PriceInterval.ToString().Length - 2);
                var str = "f" + length;
                var pct = 0.00;
                formatting = pct.ToString(str);
            }
            // The balance increment for this market, direction and stock type. It is replaced
            // below when a business entity exists.
            localMinEntrustBalance = CommFunc.GetBalanceIncrement(localMarketNo, localEntrustDirectionId, localStockType);
            if (localInsBusinessEntity != null)
            {
                //回购双向竞价、债券质押式报价回购  需要取数据库数据 
                //把可转债大宗协议的取值修改为从快照值获取
                if (checkBondPara != null)
                {
                    // Pledge and pledge-release keep the business entity's own minimum volume and
                    // tick. Other directions take BuyUnit and PriceInterval from the bond
                    // parameters when those are non-zero.
                    if (localEntrustDirectionId != (int)EntrustDirection.Pledge && localEntrustDirectionId != (int)EntrustDirection.Pledge_Release)
                    {
                        if (checkBondPara.BuyUnit != 0) 
                        {
                            localInsBusinessEntity.MinVolume = (int)checkBondPara.BuyUnit;
                        }
                        if (checkBondPara.PriceInterval != 0)
                        {
                            localInsBusinessEntity.PriceInterval = checkBondPara.PriceInterval;
                        }
                    }
                }

                // From here on the units, minimum volume and tick reflect any bond parameter
                // overrides made just above.
                localAmountUnit = localInsBusinessEntity.NumUnit;
                localMinEntrustNum = localInsBusinessEntity.MinVolume;
                // The minimum balance step is 100 times the minimum volume. This replaces the
                // increment from GetBalanceIncrement whenever a business entity exists. For
                // example, a minimum volume of 10 gives 1000.
                localMinEntrustBalance = localMinEntrustNum * 100;
                // The price label comes from the business caption and the stock. A missing or
                // empty stock cache passes code "0" and market 0.
                nudPrice.LabelText = CommFunc.GetPriceLabel(localInsBusinessEntity.PriceInputCaption, localStockCache == null || localStockCache.IsNull() ? "0" : localStockCache.ReportCode, localStockCache == null || localStockCache.IsNull() ? 0 : localStockCache.MarketNo);
                if (nudPrice.LabelText.Length > 2)
                {
                    // The label grows by 15 px for each character beyond two, so longer captions
                    // are not clipped.
                    nudPrice.LabelWidth = nudPrice.LabelWidth + (nudPrice.LabelText.Length - 2) * 15;
                }
                // Price decimals are the digits after "0." in the tick. For example, 0.005 gives 3
                // decimals. A tick whose text is 2 characters or shorter, such as 1, gives 1
                // decimal.
                nudPrice.DecimalPlaces = localInsBusinessEntity.PriceInterval.ToString().Length > 2 ? localInsBusinessEntity.PriceInterval.ToString().Substring(2).Length : 1;
                // When the price input is not shown, the price box becomes read-only. Validation
                // and quote price clicks then leave the price alone.
                if (localInsBusinessEntity.ShowPriceInput)
                {
                    nudPrice.Increment = System.Convert.ToDecimal(localInsBusinessEntity.PriceInterval);
                }
                else
                {
                    this.nudPrice.ReadOnly = true;
                }
            }

            // The column is always made visible. Its caption comes from the business entity when
            // one exists, otherwise from the direction's cash change.
            switch (localDirectionDefineCache.CashChangeDirection)
            {
                case (int)CashChangeDirection.AddOrDec:
                    colAvailableAmount.Caption = localInsBusinessEntity==null? "可用数量":localInsBusinessEntity.EnabledInfoModeName;
                    colAvailableAmount.Visible = true; 
                    break;
                case (int)CashChangeDirection.Decrease:
                    colAvailableAmount.Caption = localInsBusinessEntity == null ? "可用金额" : localInsBusinessEntity.EnabledInfoModeName;
                    colAvailableAmount.Visible = true;
                    break;
                default:
                    colAvailableAmount.Caption = localInsBusinessEntity == null ? "当日可用" : localInsBusinessEntity.EnabledInfoModeName;//当日可用显示实时可卖可转入和实时可买可卖余额
                    colAvailableAmount.Visible = true;
                    break;
            }
            // Both target columns are forced visible whatever the designer or a saved layout set.
            this.colInsTargetType.Visible = true;
            this.colInsTargetValue.Visible = true;
            // The remark box starts with the first instruction's remark, and that text is sent
            // with the modification.
            txtRemarkSHSZIns.Text = localRemark;
            // The quote subscription is released in OnClosed.
            cqpQuotaion.BeginSubscribe(localReportCode, localMarketNo, formatting, false);
            // The quote subscription starts before the band is computed, and the band is then
            // shown in the panel's available area.
            QuotaionShowCanUse();
            // Totals are shown once at load, before any available figures arrive.
            sumInfoUpdate();
            nudPrice.Focus();
        }

        /// <summary>
        /// Computes the price band and shows it in the quote panel. For the two transfer directions
        /// nothing is computed, and both bounds keep their initial -1, so btnOK_Click skips the
        /// range prompt.
        /// </summary>
        private void QuotaionShowCanUse()
        {
            //点评质押式回购，点评质押式回购购回买卖的最高和最低价格显示全部写为：“暂无价格限制。”
            if (localEntrustDirection != "证券转设备" && localEntrustDirection != "设备转证券")
            {
                AvailableEventArgs e = new AvailableEventArgs();

                // SetBondFieldPriceStr reads this cache's market, code and stock type to choose
                // the band rule.
                var cache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo, false);
                // -1 marks "no limit known". btnOK_Click skips its range prompt while both bounds
                // are still -1.
                lowprice = -1;
                highprice = -1;
                string str = SetBondFieldPriceStr(cache, ref lowprice, ref highprice);
                // The range is shown only when both bounds were set. A price code with no limits
                // instead shows the "暂无价格限制" text.
                if (localReportCode != "" && lowprice != -1 && highprice != -1)
                {
                    e.AvailableInfos.Add(new AvailableShow()
                    {
                        CrileText = "范围",
                        Value = str,
                        CrileTextColor = Color.Black,
                        ValueColor = Color.Black
                    });
                }
                else if (str == "暂无价格限制")
                {
                    e.AvailableInfos.Add(new AvailableShow()
                    {
                        CrileText = "范围",
                        Value = str,
                        CrileTextColor = Color.Black,
                        ValueColor = Color.Black
                    });
                }
                // The list can be empty when no band applies, for example with an invalid snapshot
                // in market 1 or 2.
                cqpQuotaion.ShowCanUse(e.AvailableInfos);
            }
        }

        /// <summary>
        /// Chooses a band by market, snapshot validity, trading status, bond check and stock type.
        /// It writes both bounds rounded to the tick's decimals and returns them as "low～high".
        /// Outside markets 1 and 2 it returns the no-limit text.
        /// </summary>
        private string SetBondFieldPriceStr(IStockCache stockCache, ref double lowPrice, ref double highPrice)
        {
            string strText = "0";
            // Looked up with the stock cache's market and code. Its PriceInterval gives the
            // decimals of the band.
            BRITEREX.Cache.EquityCache.IBondTradeParamQueryCache sBondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(stockCache.MarketNo, stockCache.ReportCode, Convert.ToInt32(localBondTradeMethod), false);
            // The price tick becomes a numeric format mask by turning every 1 and 5 into 0. For
            // example, 0.005 becomes "0.000" and 0.01 becomes "0.00", so limits are rounded to the
            // tick's number of decimals.
            string strTempValue = sBondTradeParamQueryCache.PriceInterval.ToString().Replace('1', '0').Replace('5', '0');
            // A real-time snapshot of the first instruction's security. Its Valid flag gates every
            // computed band.
            IQuotationCache quo = GContext.Get<IQuotationService>().GetSnapShot(localReportCode, localMarketNo, true, ProxyQuotationType.RealTime, true);
            // Market 2 and market 1 get computed limits only when the snapshot is valid. Any other
            // case falls through to "暂无价格限制", and lowPrice and highPrice keep the caller's -1.
            if (stockCache.MarketNo == 2)
            {
                if (quo.Valid)
                {
                    // During a break (休市), bonds get 70% to 130% of the previous close, and other
                    // securities get 0 to twice the previous close. For example, a previous close
                    // of 100 gives 70 to 130 for a bond.
                    if (quo.TradeStatusText.ToUpper() == "休市")
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))// 债券
                        {
                            // Each bound is formatted with the tick mask and parsed back, so the
                            // stored bound and the shown text agree. For example, a previous close
                            // of 100.456 with mask "0.00" gives 70.32 and 130.59.
                            lowPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 0.7).ToString(strTempValue));
                            highPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 1.3).ToString(strTempValue));
                            return string.Format("{0}～{1}", (getBondPreClosePrice(quo) * 0.7).ToString(strTempValue), (getBondPreClosePrice(quo) * 1.3).ToString(strTempValue));
                        }
                        else// 基金
                        {
                            lowPrice = 0;
                            highPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 2).ToString(strTempValue));
                            // The lower bound prints as 0 in the tick's format, for example
                            // "0.00".
                            return string.Format("{0}～{1}", Convert.ToDouble(strText).ToString(strTempValue), (getBondPreClosePrice(quo) * 2).ToString(strTempValue));
                        }
                    }
                    else
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))// 债券
                        {
                            // Stock types 3, 25 and 6 use ±10% of the basic price, and other bonds
                            // use ±20%. For example, a basic price of 100 gives 90 to 110, or 80
                            // to 120.
                            if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                            {
                                // Example: a basic price of 101.234 with mask "0.00" gives 91.11
                                // and 111.36.
                                lowPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 0.9).ToString(strTempValue));
                                highPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                                return string.Format("{0}～{1}", (getSZBondBasicPrice(quo) * 0.9).ToString(strTempValue), (getSZBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                            }
                            else
                            {
                                lowPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 0.8).ToString(strTempValue));
                                highPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 1.2).ToString(strTempValue));
                                return string.Format("{0}～{1}", (getSZBondBasicPrice(quo) * 0.8).ToString(strTempValue), (getSZBondBasicPrice(quo) * 1.2).ToString(strTempValue));
                            }
                        }
                        else
                        {
                            // For a market 2 non-bond, the band is ±10% of the basic price.
                            lowPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 0.9).ToString(strTempValue));
                            highPrice = Convert.ToDouble((getSZBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                            return string.Format("{0}～{1}", (getSZBondBasicPrice(quo) * 0.9).ToString(strTempValue), (getSZBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                        }
                    }
                }
            }
            else if (stockCache.MarketNo == 1)//上海
            {
                // Market 1 follows the same break and bond rules as market 2, but takes its basic
                // price from getSHBondBasicPrice.
                if (quo.Valid)
                {
                    if (quo.TradeStatusText.ToUpper() == "休市")
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))// 债券
                        {
                            lowPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 0.7).ToString(strTempValue));
                            highPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 1.3).ToString(strTempValue));
                            return string.Format("{0}～{1}", (getBondPreClosePrice(quo) * 0.7).ToString(strTempValue), (getBondPreClosePrice(quo) * 1.3).ToString(strTempValue));
                        }
                        else
                        {
                            lowPrice = 0;
                            highPrice = Convert.ToDouble((getBondPreClosePrice(quo) * 2).ToString(strTempValue));
                            return string.Format("{0}～{1}", Convert.ToDouble(strText).ToString(strTempValue), (getBondPreClosePrice(quo) * 2).ToString(strTempValue));
                        }

                    }
                    else
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))// 债券
                        {
                            if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                            {
                                lowPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 0.9).ToString(strTempValue));
                                highPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                                return string.Format("{0}～{1}", (getSHBondBasicPrice(quo) * 0.9).ToString(strTempValue), (getSHBondBasicPrice(quo) * 1.1).ToString(strTempValue));
                            }
                            else
                            {
                                lowPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 0.8).ToString(strTempValue));
                                highPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 1.2).ToString(strTempValue));
                                return string.Format("{0}～{1}", (getSHBondBasicPrice(quo) * 0.8).ToString(strTempValue), (getSHBondBasicPrice(quo) * 1.2).ToString(strTempValue));
                            }
                        }
                        else
                        {
                            // For a market 1 non-bond, the band is only ±1% of the basic price.
                            // For example, 100 gives 99 to 101.
                            lowPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 0.99).ToString(strTempValue));
                            highPrice = Convert.ToDouble((getSHBondBasicPrice(quo) * 1.01).ToString(strTempValue));
                            return string.Format("{0}～{1}", (getSHBondBasicPrice(quo) * 0.99).ToString(strTempValue), (getSHBondBasicPrice(quo) * 1.01).ToString(strTempValue));
                        }
                    }
                }
            }

            // Reached for other markets or an invalid snapshot. The caller then shows this text as
            // the range.
            return "暂无价格限制";
        }

        /// <summary>
        /// Supplies the break-time reference price for SetBondFieldPriceStr.
        /// </summary>
        private double getBondPreClosePrice(IQuotationCache _quotation)
        {
            // If the previous close is zero, the open price is used instead. If the snapshot is
            // invalid, both bounds collapse to 0.
            if (!_quotation.Valid)
                return 0;
            if (_quotation.PreClosePrice.DoubleEqualZero())
                return _quotation.OpenPrice;
            return _quotation.PreClosePrice;
        }

        /// <summary>
        /// Supplies the basic price for market 2 bands.
        /// </summary>
        private double getSZBondBasicPrice(IQuotationCache _quotation)
        {
            if (!_quotation.Valid)
                return 0;
            // The basic price is chosen in this order: last price; then bid 1 if it is above the
            // previous close; then ask 1 if it is below the previous close; otherwise the previous
            // close (or the open).
            if (!_quotation.LastPrice.DoubleEqualZero())
                return _quotation.LastPrice;
            if (!_quotation.BidPrice1.DoubleEqualZero() && _quotation.BidPrice1 > _quotation.PreClosePrice)
                return _quotation.BidPrice1;
            if (!_quotation.SalePrice1.DoubleEqualZero() && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;
            return getBondPreClosePrice(_quotation);
        }

        /// <summary>
        /// Supplies the basic price for market 1 bands, using the same order as the market 2 rule.
        /// </summary>
        private double getSHBondBasicPrice(IQuotationCache _quotation)
        {
            if (!_quotation.Valid)
                return 0;
            if (!_quotation.LastPrice.DoubleEqualZero())
                return _quotation.LastPrice;
            if (!_quotation.BidPrice1.DoubleEqualZero() && _quotation.BidPrice1 > _quotation.PreClosePrice)
                return _quotation.BidPrice1;
            if (!_quotation.SalePrice1.DoubleEqualZero() && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;
            return getBondPreClosePrice(_quotation);
        }

        /// <summary>
        /// RoundMode "1" rounds the amount up to a lot, "3" rounds it down, and any other value
        /// uses the normal rule.
        /// </summary>
        private long calculateAmount(long amount, long oldInsAmount)
        {
            StockNumberMode m = StockNumberMode.Normal;
            if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RoundMode == "1")
            {
                m = StockNumberMode.Upward;
            }
            else if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RoundMode == "3")
            {
                m = StockNumberMode.Downward;
            }
            string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);
            // Lot rounding always uses the first instruction's market, stock type and direction,
            // whichever row is being changed.
            return CommFunc.GetEntrustNum(localMarketNo, localStockType, localEntrustDirectionId, oldInsAmount, amount, blockType, m);
        }

        /// <summary>
        /// Gives the price used to turn amounts into balances. It returns the typed price for
        /// balance-entrusted directions or missing caches, fills in a quote-based price for 0, and
        /// otherwise lets InsComm.GetRealPrice adjust a limit price with the business rules.
        /// </summary>
        private double getRealPrice(double price)
        {
            if (localNeedEntrustByBalance)
            {
                return price;
            }
            if (localStockCache == null)
            {
                return price;
            }
            if (localInsBusinessEntity == null)
            {
                return price;
            }
            // A zero price is a non-limit order. It is priced from the quote instead: the
            // protection price for 科创板 codes, the up or down limit for buy or sell when
            // InsUseTopDownPrice is on, otherwise the latest price. With no quote, it stays 0.
            if (price == 0)
            {
                IQuotationCache quotation = GContext.Get<IQuotationService>().GetSnapShot(localStockCache.ReportCode, localStockCache.MarketNo, true, ProxyQuotationType.RealTime, true);
                if (CommFunc.isKcbStock(localStockCache.ReportCode, localStockCache.MarketNo))
                {
                    price = CommFunc.GetKcbProtectPrice(localStockCache.ReportCode, localStockCache.MarketNo, quotation, localEntrustDirectionId);
                }
                else if (quotation != null)
                {
                    if (PubSysParamHelper.InsUseTopDownPrice)
                    {
                        if (localEntrustDirectionId == 1 || localEntrustDirectionId == 3)
                            price = quotation.UplimitedPrice;
                        else if (localEntrustDirectionId == 2 || localEntrustDirectionId == 4)
                            price = quotation.DownlimitedPrice;
                    }
                    else
                    {
                        price = PositionCalculate.GetnewPrice(quotation, 0);
                    }
                }
                return price;
            }
            // A non-zero price is adjusted by InsComm.GetRealPrice with the business entity, code,
            // market and direction.
            return InsComm.GetRealPrice(price, localInsBusinessEntity, localStockCache.ReportCode, localStockCache.MarketNo, localEntrustDirectionId);

        }

        private bool supportUnlimitedPirceValidate()
        {
            // Zero or negative prices are allowed only where the business entity supports
            // non-limit prices.
            return localInsBusinessEntity == null || localInsBusinessEntity.SupportUnlimitedPrice || nudPrice.ToDouble() > 0;
        }

        /// <summary>
        /// Checks the typed price against the day's up and down limits. Outside them, the user is
        /// asked whether to go on, and No makes the validation fail.
        /// </summary>
        private bool priceValidate()
        {
            double tempPrice = nudPrice.ToDouble();

            IQuotationCache quotation = GContext.Get<IQuotationService>().GetSnapShot(localReportCode, localMarketNo, true, ProxyQuotationType.RealTime,true);
            // With no valid quote or no daily limits, the price passes. The 成交扩展值 caption and
            // supported zero prices also pass.
            if (!quotation.Valid)
            {
                return true;
            }
            double uplimitedPrice = quotation.UplimitedPrice;
            double downlimitedPrice = quotation.DownlimitedPrice;
            if (InsComm.DoubleEqualZero(uplimitedPrice) || InsComm.DoubleEqualZero(downlimitedPrice))
                return true;
            if (localInsBusinessEntity != null)
            {
                if (localInsBusinessEntity.PriceInputCaption == "成交扩展值")
                {
                    return true;
                }
                if (localInsBusinessEntity.SupportUnlimitedPrice && InsComm.DoubleEqualZero(tempPrice))
                {
                    return true;
                }
            }

            bool needGoOn = true;
            // Only one bound can be broken at a time, so at most one question is asked.
            if (tempPrice > uplimitedPrice)
            {
                needGoOn = OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), string.Format(Properties.Resources.HighPriceError, tempPrice, uplimitedPrice));
            }
            else if (tempPrice < downlimitedPrice)
            {
                needGoOn = OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), string.Format(Properties.Resources.LowPriceError, tempPrice, downlimitedPrice));
            }
            return needGoOn;
        }

        private bool priceInterval(InsBusinessEntity insBusinessEntity)
        {
            // For example, 10.035 with a tick of 0.01 leaves about 0.005, far from both 0 and a
            // full tick, so it fails.
            double tempPrice = nudPrice.ToDouble();
            // The price is on tick when the remainder is near 0 or near a full tick. The second
            // test absorbs floating error, such as 10.03 % 0.01 coming out as 0.00999… instead of
            // 0. With no business entity, every price passes.
            return insBusinessEntity == null || InsComm.DoubleEqualZero(tempPrice % insBusinessEntity.PriceInterval) || InsComm.DoubleEqualZero(tempPrice % insBusinessEntity.PriceInterval - insBusinessEntity.PriceInterval);
        }

        /// <summary>
        /// Sets the focused row's amount from a number clicked in the quote panel, then replays it
        /// as an amount edit.
        /// </summary>
        private void cqpQuotaion_QuotationNumClick(object sender, NumClickEventArgs e)
        {
            // When the amount column is not editable, quote number clicks are ignored.
            if (!colInsTargetAmount.OptionsColumn.AllowEdit)
                return;
            InsModifyEntity temp = grdvIns.GetFocusedRow() as InsModifyEntity;
            if (temp == null)
                return;
            // A quote number click counts in minimum volumes. It is floored at the entrusted
            // amount, and 0 becomes one minimum volume.
            long tempAmount = Convert.ToInt64(e.Number * localMinEntrustNum);
            tempAmount = tempAmount < temp.EntrustAmount ? Convert.ToInt64(temp.EntrustAmount) : tempAmount;
            tempAmount = tempAmount == 0 ? localMinEntrustNum : tempAmount;
            temp.InsAmount = Convert.ToDouble(calculateAmount(tempAmount, Convert.ToInt64(temp.OldInsAmount)));
            temp.InsBalance = temp.InsAmount * temp.RealPrice;
            grdIns.RefreshDataSource();
            sumInfoUpdate();
            int rowhandle = grdvIns.FocusedRowHandle;
            GridColumn colTemp = new GridColumn();
            colTemp.FieldName = "InsAmount";
            CellValueChangedEventArgs cellArgs = new CellValueChangedEventArgs(rowhandle, colTemp, temp.InsAmount);
            // The click is replayed as an amount edit, so the target rules apply. That replay only
            // takes effect on amount-target rows.
            grdvIns_CellValueChanged(sender, cellArgs);
        }

        /// <summary>
        /// Copies a clicked quote price into the price box. That raises ValueChanged, which
        /// reprices every row.
        /// </summary>
        private void cqpQuotaion_QuotationPriceClick(object sender, PriceClickEventArgs e)
        {
            if (nudPrice.ReadOnly)
                return;
            nudPrice.Value = Convert.ToDecimal(e.Price);
        }

        /// <summary>
        /// Formats only the available column. Balance-entrusted directions show it with 2 decimals
        /// in the balance colour, and other directions show it with 0 decimals in the amount
        /// colour.
        /// </summary>
        private void grdvIns_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName != colAvailableAmount.FieldName)
                return;
            InsModifyEntity temp = this.grdvIns.GetRow(e.RowHandle) as InsModifyEntity;
            if (temp == null)
                return;
            if (localNeedEntrustByBalance)
            {
                e.Appearance.ForeColor = OSkinManager.ColorAdapter.可用金额;
                e.DisplayText = NumberHelper.DisplayMoney(Convert.ToDecimal(temp.Available), MoneyShowStyle.OnlyNumber, 2, RoundMode.None);
            }
            else
            {
                e.Appearance.ForeColor = OSkinManager.ColorAdapter.数量;
                e.DisplayText = NumberHelper.DisplayMoney(Convert.ToDecimal(temp.Available), MoneyShowStyle.OnlyNumber, 0, RoundMode.None);
            }
        }
        #endregion

        /// <summary>
        /// The base close runs first and the quote panel closes afterwards.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Stops the quote subscription started in controlInit.
            this.cqpQuotaion.Close();
        }

        /// <summary>
        /// A date picked but never left is not seen by btnOK_Click.
        /// </summary>
        private void insModifyDate_Leave(object sender, EventArgs e)
        {
            // The end date is read only when the picker loses focus.
            localInsEndDate = insModifyDate.DateIntegerValue;
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer container for components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when called from Dispose(), then lets the base form
        /// release its controls.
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
        /// Builds the controls and connects their events: the grid edit, editor and drawing events,
        /// the price box validating and value-change events, the three buttons, the quote panel
        /// clicks, the date picker's Leave and the form's Load. The date picker and the risk button
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.grdIns = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvIns = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.colInsBatchSerialNo = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsId = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colOldInsAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colOldInsBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colAvailableAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colMarket = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colFund = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colAsset = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colCombi = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colNote = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.col_Remark = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.h3SeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.h3Panel1 = new BRITEREX.BaseControlWF.OPanel();
            this.insModifyDate = new BRITEREX.BaseControlWF.OLabelDateTimePicker();
            this.btnRisk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.txtRemarkSHSZIns = new BRITEREX.BizControlWF.ComboRemark();
            this.btnOK = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.nudPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.pnlSummary = new BRITEREX.BaseControlWF.OPanel();
            this.pnlNumber = new BRITEREX.BaseControlWF.OPanel();
            this.lblBalance = new BRITEREX.BaseControlWF.OLabel();
            this.h3SeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.lblAmount = new BRITEREX.BaseControlWF.OLabel();
            this.pbcount = new BRITEREX.BaseControlWF.OPictureBox();
            this.lblCountText = new BRITEREX.BaseControlWF.OLabel();
            this.slblCountTop = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.slblCountOrange = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.txtStockCode = new BRITEREX.BaseControlWF.OLabelTextBox();
            this.h3Panel2 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.cqpQuotaion = new BRITEREX.BizControl.Bond.CommonQuotationPanel();
            this.colInsTargetType = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetValue = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.h3Panel1.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.pnlNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcount)).BeginInit();
            this.h3Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdIns
            // 
            this.grdIns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdIns.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdIns.HeaderLineColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.grdIns.IsDrawBottomLine = false;
            this.grdIns.IsDrawHeaderLine = true;
            gridLevelNode1.RelationName = "Level1";
            this.grdIns.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdIns.Location = new System.Drawing.Point(0, 48);
            this.grdIns.MainView = this.grdvIns;
            this.grdIns.Margin = new System.Windows.Forms.Padding(0);
            this.grdIns.Name = "grdIns";
            this.grdIns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdIns.Size = new System.Drawing.Size(555, 315);
            this.grdIns.TabIndex = 1;
            this.grdIns.UseDisabledStatePainter = false;
            this.grdIns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvIns});
            // 
            // grdvIns
            // 
            this.grdvIns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInsBatchSerialNo,
            this.colInsId,
            this.colEntrustDirection,
            this.colInsTargetAmount,
            this.colInsTargetBalance,
            this.colEntrustAmount,
            this.colEntrustBalance,
            this.colOldInsAmount,
            this.colOldInsBalance,
            this.colAvailableAmount,
            this.colMarket,
            this.colFund,
            this.colAsset,
            this.colCombi,
            this.colNote,
            this.colInsTargetType,
            this.colInsTargetValue,
            this.col_Remark});
            this.grdvIns.GridControl = this.grdIns;
            this.grdvIns.GridViewName = "grdvInsModifyBatch";
            this.grdvIns.Name = "grdvIns";
            this.grdvIns.OptionsBehavior.Editable = true;
            this.grdvIns.OptionsSelection.MultiSelect = false;
            this.grdvIns.RefreshDataAction = null;
            this.grdvIns.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvIns_CustomDrawCell);
            this.grdvIns.ShownEditor += new System.EventHandler(this.grdvIns_ShownEditor);
            this.grdvIns.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvIns_CellValueChanged);
            // 
            // colInsBatchSerialNo
            // 
            this.colInsBatchSerialNo.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsBatchSerialNo.AppearanceCell.Options.UseBackColor = true;
            this.colInsBatchSerialNo.Caption = "批号";
            this.colInsBatchSerialNo.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colInsBatchSerialNo.FieldName = "InsBatchSerialNo";
            this.colInsBatchSerialNo.IsCustomImageColumn = false;
            this.colInsBatchSerialNo.Name = "colInsBatchSerialNo";
            this.colInsBatchSerialNo.OptionsColumn.AllowShowHide = false;
            this.colInsBatchSerialNo.Visible = true;
            this.colInsBatchSerialNo.VisibleIndex = 0;
            // 
            // colInsId
            // 
            this.colInsId.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsId.AppearanceCell.Options.UseBackColor = true;
            this.colInsId.Caption = "指令序号";
            this.colInsId.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colInsId.FieldName = "InsId";
            this.colInsId.IsCustomImageColumn = false;
            this.colInsId.Name = "colInsId";
            this.colInsId.OptionsColumn.AllowShowHide = false;
            this.colInsId.Visible = true;
            this.colInsId.VisibleIndex = 1;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustDirection.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustDirection.Caption = "委托方向";
            this.colEntrustDirection.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowShowHide = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 2;
            // 
            // colInsTargetAmount
            // 
            this.colInsTargetAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsTargetAmount.AppearanceCell.Options.UseBackColor = true;
            this.colInsTargetAmount.Caption = "指令数量";
            this.colInsTargetAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colInsTargetAmount.FieldName = "InsAmount";
            this.colInsTargetAmount.IsCustomImageColumn = false;
            this.colInsTargetAmount.Name = "colInsTargetAmount";
            this.colInsTargetAmount.OptionsColumn.AllowShowHide = false;
            this.colInsTargetAmount.Visible = true;
            this.colInsTargetAmount.VisibleIndex = 3;
            // 
            // colInsTargetBalance
            // 
            this.colInsTargetBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsTargetBalance.AppearanceCell.Options.UseBackColor = true;
            this.colInsTargetBalance.Caption = "指令金额";
            this.colInsTargetBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colInsTargetBalance.FieldName = "InsBalance";
            this.colInsTargetBalance.IsCustomImageColumn = false;
            this.colInsTargetBalance.Name = "colInsTargetBalance";
            this.colInsTargetBalance.OptionsColumn.AllowShowHide = false;
            this.colInsTargetBalance.Visible = true;
            this.colInsTargetBalance.VisibleIndex = 4;
            // 
            // colEntrustAmount
            // 
            this.colEntrustAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustAmount.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustAmount.Caption = "已委托数量";
            this.colEntrustAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colEntrustAmount.FieldName = "EntrustAmount";
            this.colEntrustAmount.IsCustomImageColumn = false;
            this.colEntrustAmount.Name = "colEntrustAmount";
            this.colEntrustAmount.OptionsColumn.AllowShowHide = false;
            this.colEntrustAmount.Visible = true;
            this.colEntrustAmount.VisibleIndex = 7;
            // 
            // colEntrustBalance
            // 
            this.colEntrustBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustBalance.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustBalance.Caption = "已委托金额";
            this.colEntrustBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(27, 47, 84);
            this.colEntrustBalance.FieldName = "EntrustBalance";
            this.colEntrustBalance.IsCustomImageColumn = false;
            this.colEntrustBalance.Name = "colEntrustBalance";
            this.colEntrustBalance.OptionsColumn.AllowShowHide = false;
            this.colEntrustBalance.Visible = true;
            this.colEntrustBalance.VisibleIndex = 8;
            // 
            // colOldInsAmount
            // 
            this.colOldInsAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colOldInsAmount.AppearanceCell.Options.UseBackColor = true;
            this.colOldInsAmount.Caption = "原指令数量";
            this.colOldInsAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colOldInsAmount.FieldName = "OldInsAmount";
            this.colOldInsAmount.IsCustomImageColumn = false;
            this.colOldInsAmount.Name = "colOldInsAmount";
            this.colOldInsAmount.OptionsColumn.AllowShowHide = false;
            this.colOldInsAmount.Visible = true;
            this.colOldInsAmount.VisibleIndex = 9;
            // 
            // colOldInsBalance
            // 
            this.colOldInsBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colOldInsBalance.AppearanceCell.Options.UseBackColor = true;
            this.colOldInsBalance.Caption = "原指令金额";
            this.colOldInsBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(27, 47, 84);
            this.colOldInsBalance.FieldName = "OldInsBalance";
            this.colOldInsBalance.IsCustomImageColumn = false;
            this.colOldInsBalance.Name = "colOldInsBalance";
            this.colOldInsBalance.OptionsColumn.AllowShowHide = false;
            this.colOldInsBalance.Visible = true;
            this.colOldInsBalance.VisibleIndex = 10;
            // 
            // colAvailableAmount
            // 
            this.colAvailableAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colAvailableAmount.AppearanceCell.Options.UseBackColor = true;
            this.colAvailableAmount.Caption = "当日可用";
            this.colAvailableAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colAvailableAmount.FieldName = "Available";
            this.colAvailableAmount.IsCustomImageColumn = false;
            this.colAvailableAmount.Name = "colAvailableAmount";
            this.colAvailableAmount.OptionsColumn.AllowShowHide = false;
            this.colAvailableAmount.Visible = true;
            this.colAvailableAmount.VisibleIndex = 11;
            // 
            // colMarket
            // 
            this.colMarket.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colMarket.AppearanceCell.Options.UseBackColor = true;
            this.colMarket.Caption = "交易市场";
            this.colMarket.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colMarket.FieldName = "Market";
            this.colMarket.IsCustomImageColumn = false;
            this.colMarket.Name = "colMarket";
            this.colMarket.OptionsColumn.AllowShowHide = false;
            this.colMarket.Visible = true;
            this.colMarket.VisibleIndex = 12;
            // 
            // colFund
            // 
            this.colFund.Caption = "基金";
            this.colFund.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colFund.FieldName = "FundName";
            this.colFund.IsCustomImageColumn = false;
            this.colFund.Name = "colFund";
            this.colFund.OptionsColumn.AllowShowHide = false;
            this.colFund.Visible = true;
            this.colFund.VisibleIndex = 13;
            // 
            // colAsset
            // 
            this.colAsset.Caption = "资产单元";
            this.colAsset.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colAsset.FieldName = "AssetName";
            this.colAsset.IsCustomImageColumn = false;
            this.colAsset.Name = "colAsset";
            this.colAsset.OptionsColumn.AllowShowHide = false;
            this.colAsset.Visible = true;
            this.colAsset.VisibleIndex = 14;
            // 
            // colCombi
            // 
            this.colCombi.Caption = "组合";
            this.colCombi.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colCombi.FieldName = "CombiName";
            this.colCombi.IsCustomImageColumn = false;
            this.colCombi.Name = "colCombi";
            this.colCombi.OptionsColumn.AllowShowHide = false;
            this.colCombi.Visible = true;
            this.colCombi.VisibleIndex = 15;
            // 
            // colNote
            // 
            this.colNote.Caption = "说明";
            this.colNote.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.colNote.FieldName = "ErrorInfo";
            this.colNote.IsCustomImageColumn = false;
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowShowHide = false;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 16;
            // 
            // col_Remark
            // 
            this.col_Remark.Caption = "备注";
            this.col_Remark.ColumnEditBackColor = System.Drawing.Color.FromArgb(230, 230, 231);
            this.col_Remark.FieldName = "Remark";
            this.col_Remark.IsCustomImageColumn = false;
            this.col_Remark.Name = "col_Remark";
            this.col_Remark.OptionsColumn.AllowShowHide = false;
            this.col_Remark.Visible = true;
            this.col_Remark.VisibleIndex = 17;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // h3SeparateLabel1
            // 
            this.h3SeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.h3SeparateLabel1.Location = new System.Drawing.Point(0, 430);
            this.h3SeparateLabel1.Name = "h3SeparateLabel1";
            this.h3SeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SplitLine;
            this.h3SeparateLabel1.Size = new System.Drawing.Size(784, 1);
            this.h3SeparateLabel1.TabIndex = 12;
            this.h3SeparateLabel1.UseBorderColorStyle = true;
            // 
            // h3Panel1
            // 
            this.h3Panel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ButtonPanel;
            this.h3Panel1.Controls.Add(this.insModifyDate);
            this.h3Panel1.Controls.Add(this.btnRisk);
            this.h3Panel1.Controls.Add(this.txtRemarkSHSZIns);
            this.h3Panel1.Controls.Add(this.btnOK);
            this.h3Panel1.Controls.Add(this.btnCancel);
            this.h3Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.h3Panel1.Location = new System.Drawing.Point(0, 431);
            this.h3Panel1.Name = "h3Panel1";
            this.h3Panel1.Size = new System.Drawing.Size(784, 52);
            this.h3Panel1.TabIndex = 11;
            // 
            // insModifyDate
            // 
            this.insModifyDate.AllowEmpty = false;
            this.insModifyDate.BackColor = System.Drawing.Color.Transparent;
            this.insModifyDate.CustomFormat = "yyyy-MM-dd";
            this.insModifyDate.EnableLockMode = false;
            this.insModifyDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.insModifyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.insModifyDate.LabelText = "到期日";
            this.insModifyDate.Location = new System.Drawing.Point(13, 12);
            this.insModifyDate.Margin = new System.Windows.Forms.Padding(1, 5, 3, 3);
            this.insModifyDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.insModifyDate.MinDate = new System.DateTime(2015, 3, 9, 0, 0, 0, 0);
            this.insModifyDate.Name = "insModifyDate";
            this.insModifyDate.NullValue = new System.DateTime(2018, 7, 18, 0, 0, 0, 0);
            this.insModifyDate.Radius = 2;
            this.insModifyDate.Size = new System.Drawing.Size(216, 28);
            this.insModifyDate.TabIndex = 5;
            this.insModifyDate.Visible = false;
            this.insModifyDate.Value = new System.DateTime(2018, 7, 18, 0, 0, 0, 0);
            this.insModifyDate.Leave += new System.EventHandler(this.insModifyDate_Leave);
            // 
            // btnRisk
            // 
            this.btnRisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRisk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Risk;
            this.btnRisk.EnabledValidate = true;
            this.btnRisk.Location = new System.Drawing.Point(513, 11);
            this.btnRisk.Name = "btnRisk";
            this.btnRisk.Size = new System.Drawing.Size(76, 30);
            this.btnRisk.TabIndex = 2;
            this.btnRisk.TabStop = false;
            this.btnRisk.Text = "风控试算";
            this.btnRisk.ValidateGroup = "grpOK";
            this.btnRisk.Visible = false;
            this.btnRisk.Click += new System.EventHandler(this.btnRisk_Click);
            // 
            // txtRemarkSHSZIns
            // 
            this.txtRemarkSHSZIns.AutoSize = false;
            this.txtRemarkSHSZIns.EnableLockMode = true;
            this.txtRemarkSHSZIns.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRemarkSHSZIns.LabelText = "备注";
            this.txtRemarkSHSZIns.LabelWidth = 50;
            this.txtRemarkSHSZIns.Location = new System.Drawing.Point(223, 12);
            this.txtRemarkSHSZIns.Name = "txtRemarkSHSZIns";
            this.txtRemarkSHSZIns.Size = new System.Drawing.Size(276, 28);
            this.txtRemarkSHSZIns.TabIndex = 4;
            this.txtRemarkSHSZIns.Title = "备注";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Confirm;
            this.btnOK.EnabledValidate = true;
            this.btnOK.Location = new System.Drawing.Point(601, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.ValidateGroup = "grpOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrice.LabelText = "价格";
            this.nudPrice.LabelUnitWidth = 24;
            this.nudPrice.LabelWidth = 50;
            this.nudPrice.Location = new System.Drawing.Point(249, 10);
            this.nudPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudPrice.MaxAllow = true;
            this.nudPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.NumericUpDownUnit = "元";
            this.nudPrice.Size = new System.Drawing.Size(264, 28);
            this.nudPrice.TabIndex = 0;
            this.btnOK.SetValidateGroup(this.nudPrice, "grpOK");
            this.nudPrice.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.nudPrice_HSValidating);
            this.nudPrice.ValueChanged += new System.EventHandler(this.nudPrice_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.Location = new System.Drawing.Point(689, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSummary
            // 
            this.pnlSummary.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Summary;
            this.pnlSummary.Controls.Add(this.pnlNumber);
            this.pnlSummary.Controls.Add(this.pbcount);
            this.pnlSummary.Controls.Add(this.lblCountText);
            this.pnlSummary.Controls.Add(this.slblCountTop);
            this.pnlSummary.Controls.Add(this.slblCountOrange);
            this.pnlSummary.Location = new System.Drawing.Point(2, 362);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(555, 36);
            this.pnlSummary.TabIndex = 115;
            // 
            // pnlNumber
            // 
            this.pnlNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNumber.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Summary;
            this.pnlNumber.Controls.Add(this.lblBalance);
            this.pnlNumber.Controls.Add(this.h3SeparateLabel2);
            this.pnlNumber.Controls.Add(this.lblAmount);
            this.pnlNumber.Location = new System.Drawing.Point(67, 2);
            this.pnlNumber.Name = "pnlNumber";
            this.pnlNumber.Size = new System.Drawing.Size(485, 32);
            this.pnlNumber.TabIndex = 3;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = false;
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBalance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalance.Location = new System.Drawing.Point(156, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Padding = new System.Windows.Forms.Padding(2, 10, 0, 10);
            this.lblBalance.Size = new System.Drawing.Size(139, 32);
            this.lblBalance.TabIndex = 5;
            this.lblBalance.Text = "变更金额：";
            // 
            // h3SeparateLabel2
            // 
            this.h3SeparateLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.h3SeparateLabel2.Location = new System.Drawing.Point(139, 0);
            this.h3SeparateLabel2.Name = "h3SeparateLabel2";
            this.h3SeparateLabel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.h3SeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.h3SeparateLabel2.SeparateLine2 = BRITEREX.BaseControlWF.OBorderColorStyle.Separator;
            this.h3SeparateLabel2.Size = new System.Drawing.Size(17, 32);
            this.h3SeparateLabel2.TabIndex = 4;
            this.h3SeparateLabel2.UseBorderColorStyle = true;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(0, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(2, 10, 0, 10);
            this.lblAmount.Size = new System.Drawing.Size(139, 32);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "变更数量：";
            // 
            // pbcount
            // 
            this.pbcount.BackColorStyle = BRITEREX.BaseControlWF.PictureBoxBackColorStyle.Summary;
            this.pbcount.ImageStyle = BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum.SummaryArrow;
            this.pbcount.Location = new System.Drawing.Point(56, 2);
            this.pbcount.Name = "pbcount";
            this.pbcount.Size = new System.Drawing.Size(10, 33);
            this.pbcount.TabIndex = 2;
            this.pbcount.TabStop = false;
            // 
            // lblCountText
            // 
            this.lblCountText.AutoSize = false;
            this.lblCountText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCountText.Location = new System.Drawing.Point(23, 12);
            this.lblCountText.Name = "lblCountText";
            this.lblCountText.Size = new System.Drawing.Size(29, 12);
            this.lblCountText.TabIndex = 0;
            this.lblCountText.Text = "汇总";
            // 
            // slblCountTop
            // 
            this.slblCountTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.slblCountTop.Location = new System.Drawing.Point(0, 0);
            this.slblCountTop.Name = "slblCountTop";
            this.slblCountTop.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SplitLine;
            this.slblCountTop.Size = new System.Drawing.Size(555, 2);
            this.slblCountTop.TabIndex = 0;
            this.slblCountTop.UseBorderColorStyle = true;
            // 
            // slblCountOrange
            // 
            this.slblCountOrange.Location = new System.Drawing.Point(15, 12);
            this.slblCountOrange.Name = "slblCountOrange";
            this.slblCountOrange.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.slblCountOrange.SeparateLine = BRITEREX.BaseControlWF.OBorderColorStyle.Orange;
            this.slblCountOrange.SeparateLine2 = BRITEREX.BaseControlWF.OBorderColorStyle.Orange;
            this.slblCountOrange.SeparateLineWidth = 2F;
            this.slblCountOrange.Size = new System.Drawing.Size(2, 12);
            this.slblCountOrange.TabIndex = 1;
            this.slblCountOrange.UseBorderColorStyle = true;
            // 
            // txtStockCode
            // 
            this.txtStockCode.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtStockCode.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.txtStockCode.LabelText = "证券";
            this.txtStockCode.LabelWidth = 45;
            this.txtStockCode.Location = new System.Drawing.Point(7, 10);
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.ReadOnly = true;
            this.txtStockCode.Size = new System.Drawing.Size(243, 28);
            this.txtStockCode.TabIndex = 0;
            this.txtStockCode.TabStop = false;
            // 
            // h3Panel2
            // 
            this.h3Panel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Content;
            this.h3Panel2.Controls.Add(this.txtStockCode);
            this.h3Panel2.Controls.Add(this.oSeparateLabel1);
            this.h3Panel2.Controls.Add(this.grdIns);
            this.h3Panel2.Controls.Add(this.pnlSummary);
            this.h3Panel2.Controls.Add(this.nudPrice);
            this.h3Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.h3Panel2.Location = new System.Drawing.Point(229, 33);
            this.h3Panel2.Name = "h3Panel2";
            this.h3Panel2.Size = new System.Drawing.Size(555, 397);
            this.h3Panel2.TabIndex = 116;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SplitLine;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1, 397);
            this.oSeparateLabel1.TabIndex = 117;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // cqpQuotaion
            // 
            this.cqpQuotaion.AssetInfo = null;
            this.cqpQuotaion.Dock = System.Windows.Forms.DockStyle.Left;
            this.cqpQuotaion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cqpQuotaion.Location = new System.Drawing.Point(0, 33);
            this.cqpQuotaion.Margin = new System.Windows.Forms.Padding(0);
            this.cqpQuotaion.MarketNo = 0;
            this.cqpQuotaion.Name = "cqpQuotaion";
            this.cqpQuotaion.ShowCanUserInfoPanel = true;
            this.cqpQuotaion.ShowNetValuePanel = false;
            this.cqpQuotaion.Size = new System.Drawing.Size(229, 397);
            this.cqpQuotaion.StockCode = "";
            this.cqpQuotaion.TabIndex = 0;
            this.cqpQuotaion.QuotationPriceClick += new System.EventHandler<BRITEREX.BizControl.Bond.PriceClickEventArgs>(this.cqpQuotaion_QuotationPriceClick);
            this.cqpQuotaion.QuotationNumClick += new System.EventHandler<BRITEREX.BizControl.Bond.NumClickEventArgs>(this.cqpQuotaion_QuotationNumClick);
            // 
            // colInsTargetType
            // 
            this.colInsTargetType.Caption = "目标类型";
            this.colInsTargetType.ColumnEditBackColor = System.Drawing.Color.FromArgb(27, 47, 84);
            this.colInsTargetType.FieldName = "InsTargetType";
            this.colInsTargetType.IsCustomImageColumn = false;
            this.colInsTargetType.Name = "colInsTargetType";
            this.colInsTargetType.OptionsColumn.AllowShowHide = false;
            this.colInsTargetType.Visible = true;
            this.colInsTargetType.VisibleIndex = 5;
            this.colInsTargetType.Width = 100;
            // 
            // colInsTargetValue
            // 
            this.colInsTargetValue.Caption = "目标值";
            this.colInsTargetValue.ColumnEditBackColor = System.Drawing.Color.FromArgb(27, 47, 84);
            this.colInsTargetValue.FieldName = "InsTargetValue";
            this.colInsTargetValue.IsCustomImageColumn = false;
            this.colInsTargetValue.Name = "colInsTargetValue";
            this.colInsTargetValue.OptionsColumn.AllowShowHide = false;
            this.colInsTargetValue.Visible = true;
            this.colInsTargetValue.VisibleIndex = 6;
            this.colInsTargetValue.Width = 90;
            // 
            // InsModifyDialogExBatch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 483);
            this.Controls.Add(this.h3Panel2);
            this.Controls.Add(this.cqpQuotaion);
            this.Controls.Add(this.h3SeparateLabel1);
            this.Controls.Add(this.h3Panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InsModifyDialogExBatch";
            this.Text = "指令修改";
            this.Load += new System.EventHandler(this.InsModifyDialogEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.h3Panel1.ResumeLayout(false);
            this.h3Panel1.PerformLayout();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.pnlNumber.ResumeLayout(false);
            this.pnlNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcount)).EndInit();
            this.h3Panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BizControlWF.GridControls.OGridControl grdIns;
        private BRITEREX.BizControlWF.GridControls.OGridView grdvIns;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsBatchSerialNo;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsId;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colMarket;
        /// <summary>
        /// Bound to InsAmount. Its AllowEdit setting also decides whether quote number clicks
        /// change amounts.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetBalance;
        /// <summary>
        /// Bound to Available and drawn by grdvIns_CustomDrawCell. controlInit sets its caption and
        /// visibility, and availableUpdate checks that visibility.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridColumn colAvailableAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colFund;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colAsset;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colCombi;
        private BRITEREX.BaseControlWF.OSeparateLabel h3SeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel h3Panel1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOK;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OPanel pnlSummary;
        private BRITEREX.BaseControlWF.OPanel pnlNumber;
        private BRITEREX.BaseControlWF.OLabel lblAmount;
        private BRITEREX.BaseControlWF.OPictureBox pbcount;
        private BRITEREX.BaseControlWF.OLabel lblCountText;
        private BRITEREX.BaseControlWF.OSeparateLabel slblCountTop;
        private BRITEREX.BaseControlWF.OSeparateLabel slblCountOrange;
        private BRITEREX.BaseControlWF.OLabelTextBox txtStockCode;
        /// <summary>
        /// Shared price for all rows. Its validation, value change and tick settings drive the
        /// price rules of the dialog.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPrice;
        private BRITEREX.BaseControlWF.OLabel lblBalance;
        private BRITEREX.BaseControlWF.OSeparateLabel h3SeparateLabel2;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colOldInsAmount;
        private BRITEREX.BaseControlWF.OPanel h3Panel2;
        /// <summary>
        /// Quote panel subscribed in controlInit and closed in OnClosed. It shows the price band
        /// and raises the price and number click events.
        /// </summary>
        private BRITEREX.BizControl.Bond.CommonQuotationPanel cqpQuotaion;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustDirection;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.ComboRemark txtRemarkSHSZIns;
        /// <summary>
        /// Shows each row's ErrorInfo from LoadAvailableAmount.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridColumn colNote;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnRisk;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustBalance;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colOldInsBalance;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetType;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetValue;
        private BRITEREX.BizControlWF.GridControls.OGridColumn col_Remark;
        /// <summary>
        /// End date picker. Its range is set in controlInit, and its value is read on Leave and
        /// when submitting.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabelDateTimePicker insModifyDate;

        #endregion
    }
}
