/*
 * Amends a batch of existing bond instructions that share one batch serial number. The constructor
 * copies the source view models into editable InsModifyEntity rows and reads the shared price,
 * direction, market, end date and target type from the first record. Load configures the controls
 * from the business and bond trade parameter caches, then asks the presenter for available
 * amounts. Price edits, grid cell edits and quote-panel clicks recompute each row's amount and
 * balance through calculateAmount, getRealPrice and numCalculate, then refresh the summary labels.
 * The presenter answers through the IInsEditView methods, which may run off the UI thread, so they
 * marshal onto it before touching controls; OK submits only when the price, the end date or an
 * amount changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.DataService;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Menu.Ins.Bond.Properties;
using BRITEREX.Menu.Ins.Common;
using BRITEREX.QuotationService;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 修改委托联商品债专用
    /// </summary>
    public partial class InsModifyDialogEx : FlatForm, IInsEditView
    {
        #region 本地变量

        /// <summary>
        /// 修改方式是否以金额为主
        /// </summary>
        private bool localNeedEntrustByBalance = false;

        /// <summary>
        /// 价格单位
        /// </summary>
        private string localPriceUnit = "元";

        /// <summary>
        /// 数量单位
        /// </summary>
        private string localAmountUnit = "张";

        /// <summary>
        /// 数量文本
        /// </summary>
        private string localAmountStr = "数量：{0}";

        /// <summary>
        /// 金额文本
        /// </summary>
        private string localBalanceStr = "金额：{0}元";

        /// <summary>
        /// 最小修改数量
        /// </summary>
        private int localMinEntrustNum = 1;
        /// <summary>
        /// 最小修改金额
        /// </summary>
        private decimal localMinEntrustBalance = 0.01m;

        /// <summary>
        /// 最小修改比例
        /// </summary>
        private decimal localMinTargetValuePercent = 0.01m;

        /// <summary>
        /// 证券业务配置
        /// </summary>
        private InsBusinessEntity localInsBusinessEntity;

        /// <summary>
        /// 证券缓存
        /// </summary>
        private IStockCache localStockCache;

        /// <summary>
        /// 债券交易参数
        /// </summary>
        private IBondTradeParamQueryCache checkBondPara;

        /// <summary>
        /// 修改成功的记录Id
        /// </summary>
        public string SelectInsId = string.Empty;

        /// <summary>
        /// 交易类Presenter
        /// </summary>
        private IInsEditPresenter _pres;

        /// <summary>
        /// 修改的记录
        /// </summary>
        private List<InsModifyEntity> localData = new List<InsModifyEntity>();

        /// <summary>
        /// 原始委托记录
        /// </summary>
        private List<InsViewModel> localInsData = new List<InsViewModel>();

        /// <summary>
        /// 证券类别
        /// </summary>
        private int localStockType = 0;

        /// <summary>
        /// 证券市场
        /// </summary>
        private int localMarketNo = 0;

        /// <summary>
        /// 证券代码
        /// </summary>
        private string localReportCode = string.Empty;

        /// <summary>
        /// 证券名称
        /// </summary>
        private string localStockName = string.Empty;

        /// <summary>
        /// 委托价格
        /// </summary>
        private double localInsPrice = 0;

        /// <summary>
        /// 原委托价格
        /// </summary>
        private double localOldInsPrice = 0;

        /// <summary>
        /// 委托方向
        /// </summary>
        private string localEntrustDirection = string.Empty;

        /// <summary>
        /// 委托方向Id
        /// </summary>
        private int localEntrustDirectionId = 0;

        /// <summary>
        /// 委托方向定义
        /// </summary>
        private IEntrustDirectionDefineCache localDirectionDefineCache;

        /// <summary>
        /// 委托备注
        /// </summary>
        private string localRemark = string.Empty;

        /// <summary>
        /// 价格显示格式
        /// </summary>
        private string formatting = "#,##0.00";

        /// <summary>
        /// 委托目标类别
        /// </summary>
        private string localInsTargetType = string.Empty;

        /// <summary>
        /// 委托目标值
        /// </summary>
        private double localInsTargetValue = 0;

        /// <summary>
        /// 委托截止日期
        /// </summary>
        private int localInsEndDate = 0;

        /// <summary>
        /// 原委托截止日期
        /// </summary>
        private int localOldInsEndDate = 0;

        /// <summary>
        /// 执行任务
        /// </summary>
        private AsyncContext localAsyncContext = null;

        /// <summary>
        /// Bond trade method taken from the first record's stock entry in the constructor, with -1
        /// replaced by 1; it is the method key for the bond trade parameter lookups in controlInit
        /// and SetBondFieldPriceStr.
        /// </summary>
        private double localBondTradeMethod = 1.0;

        /// <summary>
        /// Bond trade parameters loaded at the end of controlInit; they stay null until then, and
        /// btnOK_Click reads the lower amount limit only when they are not null.
        /// </summary>
        private IBondTradeParamQueryCache bondTradeParamQueryCache = null;

        /// <summary>
        /// 敲定的买入下限
        /// </summary>
        private double lowprice = -1.0;

        /// <summary>
        /// 敲定的卖出上限
        /// </summary>
        private double highprice = -1.0;

        #endregion

               
        /// <summary>
        /// INI初始化
        /// </summary>
        /// <param name="insData">修改的记录集合</param>		
        public InsModifyDialogEx(List<InsViewModel> insData)
        {
            InitializeComponent();

            // Every shared value below is read from insData[0] and its InsStockList[0], so the
            // list must be non-empty, every record must carry the first record's batch serial
            // number, and the first record must have at least one stock entry. A null list is
            // rejected here as well.
            if (insData == null || insData.Count == 0 || insData.Exists(temp => temp.InsBatchSerialNo != insData[0].InsBatchSerialNo) || insData[0].InsStockList.Count == 0)
            {
                throw new OException("输入异常", "参数错误", false);
            }

            // The presenter is bound to this view; its results come back through RiskConfirm,
            // ShowRuleList, InsModifyResultShow, LoadAvailableAmount and the other public members
            // below.
            _pres = new InsEditPresenter(this);

            localInsData = insData;
            // The current and the original end date start equal; btnOK_Click and insModify compare
            // them to detect a changed date.
            localInsEndDate = localInsData[0].InsEndDateNo;
            localOldInsEndDate = localInsEndDate;
            localStockName = localInsData[0].StockName;
            localEntrustDirection = localInsData[0].EntrustDirection;
            localEntrustDirectionId = localInsData[0].InsStockList[0].EntrustDirection;
            // The current and the original price also start equal, for the same change test.
            localInsPrice = localInsData[0].InsStockList[0].InsPrice;
            localOldInsPrice = localInsPrice;
            localRemark = localInsData[0].Remark;
            localStockType = localInsData[0].InsStockList[0].StockType;
            localMarketNo = localInsData[0].InsStockList[0].MarketNo;
            localReportCode = localInsData[0].ReportCode;
            localInsTargetType = localInsData[0].InsTargetType;
            localInsTargetValue = localInsData[0].InsTargetValue;

            // The direction definition is dereferenced at once on the next line and again in
            // controlInit, so the lookup by localEntrustDirectionId must return a value.
            localDirectionDefineCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(localEntrustDirectionId);
            localStockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo);
            // By-balance mode decides whether the amount or the balance is the edited figure, and
            // it makes getRealPrice return the input price unchanged.
            localNeedEntrustByBalance = CommFunc.NeedEntrustByBalance(localDirectionDefineCache.EntrustDirection);

           
            // Example: a stored method of -1 becomes 1.0, and a stored method of 2 stays 2.0.
            localBondTradeMethod = localInsData[0].InsStockList[0].SzBondTradeMethod == -1 ? 1 : localInsData[0].InsStockList[0].SzBondTradeMethod;
            string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);

            // controlInit may later overwrite this entity's MinVolume and PriceInterval from the
            // bond trade parameters.
            localInsBusinessEntity = SingleInsComm.GetBusiness(localMarketNo, localStockType, localEntrustDirectionId, blockType);

            foreach (InsViewModel item in localInsData)
            {
                // The fields above must be set before this loop, because getRealPrice reads
                // localNeedEntrustByBalance, localStockCache and localInsBusinessEntity. In
                // by-balance mode InsAmount starts at 0 unless the stock type is 76; OldInsAmount
                // and OldInsBalance keep the original figures for the change tests and the
                // available calculations.
                localData.Add(new InsModifyEntity
                {
                    AssetId = item.AssetCache.AssetId,
                    AssetName = item.AssetName,
                    CombiId = item.CombiCache.CombiId,
                    CombiName = item.CombiName,
                    EntrustDirection = item.EntrustDirection,
                    EntrustDirectionId = item.InsStockList[0].EntrustDirection,
                    FundId = item.FundCache.FundId,
                    FundName = item.FundName,
                    InsBatchSerialNo = item.InsBatchSerialNo,
                    InsId = item.InsId,
                    InsPrice = item.InsStockList[0].InsPrice,
                    InsAmount = localNeedEntrustByBalance && (item.InsStockList[0].StockType != 76) ? 0 : item.InsAmount,
                    InsBalance = item.InsBalance,
                    Market = item.Market,
                    MarketNo = item.InsStockList[0].MarketNo,
                    ReportCode = item.ReportCode,
                    StockName = item.StockName,
                    EntrustAmount = item.EntrustAmount,
                    EntrustBalance = item.EntrustBalance,
                    OldInsAmount = item.InsAmount,
                    OldInsBalance = item.InsBalance,
                    RealPrice = getRealPrice(item.InsStockList[0].InsPrice),

                    InsBeginDate = item.InsBeginDateNo,
                    InsEndDate = item.InsEndDateNo,
                    DirectOperator = GContext.Get<IAppSession>().OperatorInfo.OperatorNo,
                    TradeOperator = item.TradeOperatorNo,

                    InsTargetType = Convert.ToChar(item.InsTargetType),
                    InsTargetValue = item.InsTargetValue,
                    Remark = item.Remark
                });
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>	
        private void InsModifyDialogEx_Load(object sender, EventArgs e)
        {
            // controlInit has to run first: it binds the grid and sets colAvailableAmount visible
            // in every branch of its switch, and availableUpdate returns at once when that column
            // is hidden.
            controlInit();
            availableUpdate();

            // The quote panel is 229 pixels wide in the designer; when it is wider than 300, the
            // form grows by 301 - 229 = 72 pixels, for example from 784 to 856.
            if (cqpQuotaion.Width > 300)
                this.Width = Width + 301 - 229;
        }

        /// <summary>
        /// 风控自动校验后进行风控校验框
        /// </summary>
        /// <param name="ruleList">风控结果集</param>
        /// <returns>用户选取结果</returns>
        public bool RiskConfirm(List<RuleInfo> ruleList)
        {
            // Invoke, not BeginInvoke, because the caller waits for the user's answer; the call
            // re-enters this method on the UI thread.
            if (InvokeRequired)
            {
                return (bool)Invoke(new Func<List<RuleInfo>, bool>(RiskConfirm), new object[] { ruleList });
            }
            bool CloseDoAfter = false;
            // A RiskFocus setting of "1" is passed to RuleJudge.Judge as true in its last
            // argument; any other value passes false.
            if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RiskFocus == "1")
            {
                CloseDoAfter = true;
            }
            else
            {
                CloseDoAfter = false;
            }

            // The row count is passed with the rules; the user's choice from RuleJudge.Judge is
            // returned unchanged.
            if (RuleJudge.Judge(ruleList, localData.Count, true, TriggerRuleSource.手工, FindForm(), CloseDoAfter))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 进行风控预警框
        /// </summary>
        /// <param name="ruleList">风控结果集</param>
        public void ShowRuleList(List<RuleInfo> ruleList)
        {
            // The disposed check comes before marshaling so that a closed form is never invoked
            // on.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke posts the call without waiting, as nothing is returned to the
                // caller.
                BeginInvoke(new Action<List<RuleInfo>>(ShowRuleList), new object[] { ruleList });
                return;
            }

            RuleJudge.JudgeForPreview(ruleList, localData.Count, true, TriggerRuleSource.手工, FindForm());
        }

        /// <summary>
        /// 进行风控退回框
        /// </summary>
        /// <param name="errorList">风控退回的错误</param>
        public void ShowRiskError(List<RiskCheckError> errorList)
        {
            // An empty error list shows nothing.
            if (errorList.Count == 0 || IsDisposed)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<RiskCheckError>>(ShowRiskError), new object[] { errorList });
                return;
            }

            DetailMsgBox.ShowTip<RiskCheckError>("预交易：存在不符合规则的委托!", errorList);

        }

        /// <summary>
        /// 风控退回成功框
        /// </summary>
        public void OrderRiskSuss()
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Invoke blocks the caller until the tip has been shown.
                Invoke(new Action(OrderRiskSuss));
                return;
            }
            OMsgBoxUtility.ShowTips(FindForm(), "所有委托均符合预交易规则。", true);
        }

        /// <summary>
        /// 修改成功后提示框
        /// </summary>
        /// <param name="args">成功修改的记录</param>
        public void InsModifyResultShow(List<InsModifyResult> args)
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                Invoke(new Action<List<InsModifyResult>>(InsModifyResultShow), new object[] { args });
                return;
            }

            // isEnd is true when no result has a nonzero ErrorNo; an empty list also yields true.
            bool isEnd = !args.Exists(temp => temp.ErrorNo != 0);
            // The result dialog appears when the tips setting is "1" or when any result failed, so
            // failures are shown even after the user turned tips off.
            if (BRITEREX.BizControl.Bond.InsParam.Intance.AlterNeedTips == "1" || !isEnd)
            {
                // Cancel is enabled again here; insModify disabled it through
                // SetViewStatus(false).
                btnCancel.Enabled = true;

                var form = new EntrustOrInsResult<InsModifyResult>(args, "交易结果：", isEnd)
                {
                    Unit = "只",
                    Active = "修改",
                    Noun = "证券"
                };
                form.ShowDialog(FindForm());

                BRITEREX.BizControl.Bond.InsParam.Intance.ModifyIsNoTipsAgainChecked = form.IsNoTipsAgainChecked;
                // Ticking the "no tips again" box turns AlterNeedTips to "0", which hides later
                // all-success results but not failures.
                BRITEREX.BizControl.Bond.InsParam.Intance.AlterNeedTips = BRITEREX.BizControl.Bond.InsParam.Intance.ModifyIsNoTipsAgainChecked ? "0" : "1";
                form.Dispose();
            }

            // The dialog closes as OK only when at least one result succeeded; if all failed it
            // stays open for another attempt.
            if (args.Exists(temp => temp.ErrorNo == 0))
            {
                // With several results the smallest Id among all of them, failed ones included, is
                // kept; for example Ids 105 and 102 give "102".
                SelectInsId = args.Count > 1 ? args.Min(x => x.Id).ToString() : args[0].Id.ToString();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 加载成功后显示
        /// </summary>
        /// <param name="args">当日买出可用数</param>
        public void LoadAvailableAmount(List<CanBuyOut> args)
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                Invoke(new Action<List<CanBuyOut>>(LoadAvailableAmount), new object[] { args });
                return;
            }

            // The price box is enabled once available amounts have arrived.
            nudPrice.Enabled = true;
            foreach (var temp in localData)
            {
                // The business entity is looked up per row from that row's own code, market and
                // direction, not from the dialog-wide localInsBusinessEntity.
                int types = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(temp.ReportCode, temp.MarketNo).StockType;
                string blockType = CommFunc.getBlockType(temp.ReportCode, temp.MarketNo);
                InsBusinessEntity businessEntity = SingleInsComm.GetBusiness(temp.MarketNo, types, temp.EntrustDirectionId, blockType);
                bool IsBuy = businessEntity.EnabledInfoMode == 0;

                // The matching result is found by CombiId and may be null when the presenter
                // returned nothing for that combination.
                CanBuyOut item = args.Find(index => index.CombiId == temp.CombiId);

                if (IsBuy)
                {
                    // The order's original balance is added back to the cash available, because
                    // that amount is already reserved by the order being amended.
                    temp.Available = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(temp.FundId, temp.AssetId, true).T1CashAvailableValue + temp.OldInsBalance;
                }
                else
                {
                    // For direction ids 1 and 3 the available figure is an amount: (cash + old
                    // balance - traded balance) / real price, rounded. Example: cash 10000, old
                    // balance 5000, traded balance 1000, price 100 gives 140. A real price of 0 or
                    // less gives 0 instead of dividing.
                    if (temp.EntrustDirectionId == 1 || temp.EntrustDirectionId == 3)//可买最大
                    {
                        double t1CashAvailableValue = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(temp.FundId, temp.AssetId, true).T1CashAvailableValue;
                        temp.Available = temp.RealPrice <= 0 ? 0 : Math.Round((t1CashAvailableValue + temp.OldInsBalance - temp.EntrustBalance) / temp.RealPrice, 0);
                    }
                    else
                    {
                        // Other directions add the row's original amount to the returned available
                        // amount, or use the original amount alone when no result matched.
                        temp.Available = item == null ? temp.OldInsAmount : item.AvailableAmount + temp.OldInsAmount;
                    }
                }

                // ErrorInfo is overwritten only when a result matched; otherwise the row keeps its
                // previous text.
                if (item != null)
                    temp.ErrorInfo = item.ErrorInfo;
            }

            // The grid is refreshed before the summary is recomputed from the same rows.
            this.grdIns.RefreshDataSource();

            sumInfoUpdate();
        }

        /// <summary>
        /// 异常处理
        /// </summary>
        /// <param name="ex">异常信息</param>
        public void FailHandle(Exception ex)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // BeginInvoke shows the exception without blocking the thread that failed.
                BeginInvoke(new Action<Exception>(FailHandle), new object[] { ex });
                return;
            }

            OMsgBoxUtility.ShowException(FindForm(), ex, true);
        }

        /// <summary>
        /// 修改控件状态
        /// </summary>
        /// <param name="enabled">是否禁用</param>
        public void SetViewStatus(bool enabled)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(SetViewStatus), new object[] { enabled });
                return;
            }

            // The three buttons are switched together, and the wait cursor is shown only while
            // they are disabled.
            btnOK.Enabled = enabled;
            btnRisk.Enabled = enabled;
            btnCancel.Enabled = enabled;
            if (enabled)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// 修改鼠标
        /// </summary>
        /// <param name="cursor">鼠标</param>
        public void SetCursor(Cursor cursor)
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action<Cursor>(SetCursor), new object[] { cursor });
                return;
            }

            this.Cursor = cursor;
        }

        /// <summary>
        /// 委托价格
        /// </summary>		
        private void nudPrice_HSValidating(object sender, TORREBEX.Controls.HSValidatingEventArgs e)
        {
            // A read-only price box skips validation; controlInit sets it read-only when the
            // business entity hides price input.
            if (nudPrice.ReadOnly) return;


            IStockCache stockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo);
            // When the stock's status, market, type, board and direction call for a limit order, a
            // zero price is rejected. There is no return here, so a later failing check replaces
            // the message while e.Result stays false.
            RiskWarnMsg riskType = CommonRiskWarnMsg.GetInsRiskWarnPriceType(stockCache.StockStatus, stockCache.MarketNo, stockCache.StockType, stockCache.BoardType, localEntrustDirectionId);
            if (riskType.Success)
            {
                if (nudPrice.ToDouble() == 0)
                {
                    e.Result = false;
                    e.ErrorMessage = "此证券只接受限价交易！";
                }
            }

          

            // The checks run in order (unlimited-price support, limit range, tick multiple), and
            // each one stops at its first failure.
            if (!supportUnlimitedPirceValidate())
            {
                e.Result = false;
                e.ErrorMessage = Resources.SotckTypeErrorMessage;
                return;
            }

            if (!priceValidate())
            {
                e.Result = false;
                e.ErrorMessage = Resources.PriceErrorMessage;
                return;
            }

            // The error message shows the price interval the check used, which controlInit may
            // have taken from the bond trade parameters.
            if (!priceInterval(localInsBusinessEntity))
            {
                e.Result = false;
                e.ErrorMessage = string.Format(Resources.PriceIntervalErrorMessage, localInsBusinessEntity.PriceInterval);
                return;
            }
        }

        /// <summary>
        /// 输入的价格发生变化时
        /// </summary>	
        private void nudPrice_ValueChanged(object sender, EventArgs e)
        {
            // This equality test also stops the event raised by controlInit setting nudPrice.Value
            // to the original price from changing anything.
            if (localInsPrice == nudPrice.ToDouble())
                return;

            localInsPrice = nudPrice.ToDouble();

            int i = 0;
            foreach (InsModifyEntity temp in localData)
            {
                temp.InsPrice = localInsPrice;
                // The real price is recomputed for each row before the balance, because a price of
                // 0 can resolve to a quote-derived price. A row edited by amount, whose quantity is
                // held at 0, keeps its balance.
                temp.RealPrice = getRealPrice(localInsPrice);
                temp.InsBalance = localNeedEntrustByBalance && localStockType != 76 ? temp.InsBalance : temp.InsAmount * temp.RealPrice;
                // The loop counter is used as the visible row index, so row i of localData is
                // paired with the grid's i-th visible row.
                int rowHandle = this.grdvIns.GetRowHandle(i);
                // A synthetic column is passed to grdvIns_CellValueChanged: InsBalance for target
                // type '2', InsTargetValue otherwise. A new GridColumn allows editing, so the
                // handler's AllowEdit test passes; type '1' matches no branch of the
                // InsTargetValue case and keeps the balance computed above.
                GridColumn col = new GridColumn { FieldName = temp.InsTargetType == '2' ? "InsBalance" : "InsTargetValue" };
                DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs editEvent = new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(rowHandle, col, temp.InsBalance);
                this.grdvIns_CellValueChanged(sender, editEvent);
                ++i;
            }
            // After the rows change, the summary and the available amounts are refreshed, because
            // LoadAvailableAmount divides by each row's RealPrice.
            this.grdIns.RefreshDataSource();
            sumInfoUpdate();

            availableUpdate();
        }

        /// <summary>
        /// 提交按钮
        /// </summary>		
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A change is a new price, a new end date, or any row whose balance (in by-balance
            // mode) or amount differs from the original; with no change the dialog closes as
            // Cancel without calling the presenter.
            if (localInsPrice != localOldInsPrice
                || localInsEndDate != localOldInsEndDate
                || localData.Exists(temp => localNeedEntrustByBalance ?
                    temp.InsBalance != temp.OldInsBalance :
                    temp.InsAmount != temp.OldInsAmount))
            {
                // For directions other than the two sell names, a positive lower amount limit in
                // the bond trade parameters blocks submission when it exceeds the first row's
                // amount; only localData[0] is compared.
                if (localEntrustDirection != "卖出" && localEntrustDirection != "协议卖出" && bondTradeParamQueryCache != null && bondTradeParamQueryCache.DownlimitedAmount > 0 &&
                    localData[0].InsAmount < bondTradeParamQueryCache.DownlimitedAmount)
                {                   
                    string oprStr = "下限数量:" + bondTradeParamQueryCache.DownlimitedAmount.ToString();
                    OMsgBoxUtility.ShowConfirmOK(FindForm(), oprStr);
                    return;
                }
                if (localEntrustDirection != "卖出" && localEntrustDirection != "协议卖出")
                {
                    // The bounds come from QuotaionShowCanUse, and -1 means no interval was set; a
                    // price outside the interval needs a Yes to go on.
                    if (lowprice != -1.0 || highprice != -1.0)
                    {
                        if (nudPrice.ToDouble() < lowprice || nudPrice.ToDouble() > highprice)
                        {
                            if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), string.Format("累计净价区间与委托价格冲突，您的净价为{0}，累计净价区间为{1}，是否修改?", nudPrice.ToDouble(), lowprice + "至" + highprice)))
                            {
                                // Answering No returns focus to the price box and submits nothing.
                                nudPrice.Focus(); return;
                            }
                        }
                    }
                }

                insModify();
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 修改风控测试
        /// </summary>
        private void btnRisk_Click(object sender, EventArgs e)
        {
            risk();
        }
                
        /// <summary>
        /// 取消按钮
        /// </summary>	
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel does nothing while localAsyncContext is set and its work has not completed.
            if (localAsyncContext != null && !localAsyncContext.IsCompleted)
            {
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 选中单元格改变
        /// </summary>		
        private void grdvIns_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // GetRow returns null for handles that are not data rows, and then the event is
            // ignored.
            InsModifyEntity row = grdvIns.GetRow(e.RowHandle) as InsModifyEntity;
            if (row == null)
                return;
            // Columns made read-only in controlInit are ignored here; the synthetic columns built
            // in nudPrice_ValueChanged and cqpQuotaion_QuotationNumClick allow editing.
            if (!e.Column.OptionsColumn.AllowEdit)
                return;

            switch (e.Column.FieldName)
            {
                case "InsAmount":
                    // The amount column acts only for target type '1'; for other types an amount
                    // edit changes nothing here.
                    if (row.InsTargetType == '1')
                    {
                        long amount = Convert.ToInt64(e.Value);
                        // The amount is clamped to the traded amount first and then to the
                        // minimum; for example, an entry of 5 with 20 traded and a minimum of 10
                        // gives 20, which calculateAmount then rounds.
                        amount = amount < row.EntrustAmount ? Convert.ToInt64(row.EntrustAmount) : amount;
                        amount = amount < localMinEntrustNum ? localMinEntrustNum : amount;
                        row.InsAmount = Convert.ToDouble(calculateAmount(amount, Convert.ToInt64(row.OldInsAmount)));
                        row.InsBalance = row.InsAmount * row.RealPrice;
                        // Direction ids 30 and 31 always carry a zero balance.
                        if (row.EntrustDirectionId == 30 || row.EntrustDirectionId == 31)
                        {
                            row.InsBalance = 0;
                        }
                        // For type '1' the target value mirrors the amount, so the two stay equal.
                        row.InsTargetValue = row.InsAmount;
                    }
                    break;
                case "InsBalance":
                    if (row.InsTargetType == '2')
                    {
                        // The balance is clamped to the traded balance and then to
                        // localMinEntrustBalance, which controlInit sets.
                        double balance = Convert.ToDouble(e.Value);
                        double minBalance = Convert.ToDouble(localMinEntrustBalance);
                        balance = balance < row.EntrustBalance ? row.EntrustBalance : balance;
                        balance = balance < minBalance ? minBalance : balance;

                        row.InsBalance = balance;
                        if (!localNeedEntrustByBalance)
                        {
                            // Outside by-balance mode the balance is turned into a whole amount at
                            // the current price; numCalculate rewrites the row's amount and
                            // balance in place.
                            row.InsAmount = numCalculate(row).InsAmount;
                            row.InsBalance = numCalculate(row).InsBalance;
                        }
                        else
                        {
                            // In by-balance mode the amount is held at 0 and the balance alone is
                            // submitted.
                            row.InsAmount = 0;
                        }
                        row.InsTargetValue = row.InsBalance;
                    }
                    break;
                case "InsTargetValue":
                    if (row.InsTargetType == '3')
                    {
                        // A zero target clears the amount and the balance and returns before the
                        // grid refresh below.
                        if (InsComm.DoubleEqualZero(row.InsTargetValue))
                        {
                            row.InsAmount = 0;
                            row.InsBalance = 0;
                            return;
                        }
                        // Type '3' is a percentage of CalcHoldAmount: holding 10000 with a target
                        // of 25 gives 2500 before calculateAmount rounds it.
                        long amount = Convert.ToInt64(NumberHelper.DoubleDivision(row.CalcHoldAmount * row.InsTargetValue, 100));
                        row.InsAmount = Convert.ToDouble(calculateAmount(amount, Convert.ToInt64(row.OldInsAmount)));
                        row.InsBalance = row.InsAmount * row.RealPrice;
                    }
                    else if (row.InsTargetType == '4')
                    {
                        // Types '4', '5' and '6' share Cal, each with a different base value from
                        // the row's caches.
                        Cal(row, row.ShszInsAvail.T1CashAvailableValue);
                    }
                    else if (row.InsTargetType == '5')
                    {
                        Cal(row, row.CashCacheModel.AssetNetValue);
                    }
                    else if (row.InsTargetType == '6')
                    {
                        Cal(row, row.CashCacheModel.NetValue);
                    }
                    break;
                default:
                    break;
            }
            // Every handled edit, even an ignored one, refreshes the grid and the summary.
            this.grdIns.RefreshDataSource();
            sumInfoUpdate();
        }

        /// <summary>
        /// Turns a percentage target into a balance: base × target / 100, clamped to the traded
        /// balance and the minimum balance. Example: a base of 200000 and a target of 5 give 10000.
        /// Outside by-balance mode the balance is turned into a whole amount; in by-balance mode,
        /// unlike the '2' case, the amount is left as it was. The row is changed in place and also
        /// returned.
        /// </summary>
        private InsModifyEntity Cal(InsModifyEntity row, double net)
        {
            if (InsComm.DoubleEqualZero(row.InsTargetValue))
            {
                row.InsAmount = 0;
                row.InsBalance = 0;
                return row;
            }
            double balance = Convert.ToDouble(NumberHelper.DoubleDivision(net * row.InsTargetValue, 100));
            double minBalance = Convert.ToDouble(localMinEntrustBalance);
            balance = balance < row.EntrustBalance ? row.EntrustBalance : balance;
            balance = balance < minBalance ? minBalance : balance;

            row.InsBalance = balance;
            if (!localNeedEntrustByBalance)
            {
                row.InsAmount = numCalculate(row).InsAmount;
                row.InsBalance = numCalculate(row).InsBalance;

            }
            return row;
        }


        /// <summary>
        /// 根据金额修改委托数量
        /// </summary>
        /// <param name="row">实体</param>
        /// <returns>更新后的实体</returns>
        private InsModifyEntity numCalculate(InsModifyEntity row)
        {
            // The amount from before the change is kept, because calculateAmount rounds relative
            // to it.
            long oldAmount = Convert.ToInt64(row.InsAmount);
            // A row whose balance and amount are both zero is returned untouched.
            if (row.InsBalance > 0 || oldAmount > 0)
            {
                // The price comes from the dialog-wide localInsPrice, not from the row's stored
                // RealPrice.
                double realPrice = getRealPrice(localInsPrice);
                if (realPrice > 0)
                {
                    // Example: a balance of 10050 at a real price of 100.5 gives 100.
                    row.InsAmount = Convert.ToInt64(NumberHelper.DoubleDivision(row.InsBalance, realPrice));
                }
                else
                {
                    // A zero real price restores the original balance, marks the row with an error
                    // and shows a message, leaving the amount unchanged.
                    row.InsBalance = row.OldInsBalance;
                    row.ErrorInfo = "委托价格为零,请重新输入!";
                    OMsgBoxUtility.ShowException(FindForm(), new OException("输入提示", new Exception("委托价格为零,请重新输入!")), false);
                    return row;
                }


                row.InsAmount = Convert.ToDouble(calculateAmount(Convert.ToInt64(row.InsAmount), oldAmount));
                row.InsBalance = row.InsAmount * realPrice;

                // The direction definition's StockChangeDirection decides the cap: 1 compares the
                // balance with Available, 2 compares the amount, and any other value compares 0.
                int stockChangeDirection = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirectionDefine.GetPK(row.EntrustDirectionId).StockChangeDirection;
                double chargeCompare = 0.0;
                if (stockChangeDirection == 1)
                {
                    chargeCompare = row.InsBalance;
                }
                else if (stockChangeDirection == 2)
                {
                    chargeCompare = row.InsAmount;
                }

                if (chargeCompare > row.Available)
                {
                    string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);
                    InsBusinessEntity _insBusinessEntity = SingleInsComm.GetBusiness(localMarketNo, localStockType, localEntrustDirectionId, blockType);
                    // An amount over the cap is reduced by a single MinVolume step and the balance
                    // is recomputed from it.
                    row.InsAmount = row.InsAmount - _insBusinessEntity.MinVolume;
                    row.InsBalance = row.InsAmount * realPrice;
                }
            }
            return row;
        }

        /// <summary>
        /// 选中单元格显示编辑框
        /// </summary>		
        private void grdvIns_ShownEditor(object sender, EventArgs e)
        {
            InsModifyEntity row = grdvIns.GetFocusedRow() as InsModifyEntity;
            if (row == null)
                return;

            // Only spin editors are adjusted; other editor types keep their own settings.
            var editTemp = grdvIns.ActiveEditor as DevExpress.XtraEditors.SpinEdit;
            if (editTemp == null)
                return;

            // The spin step follows the focused column: the minimum amount, the minimum balance,
            // or 0.01 for target percentages.
            switch (this.grdvIns.FocusedColumn.FieldName)
            {
                case "InsAmount":
                    editTemp.Properties.Increment = localMinEntrustNum;
                    break;
                case "InsBalance":
                    editTemp.Properties.Increment = localMinEntrustBalance;
                    break;
                case "InsTargetValue":
                    editTemp.Properties.Increment = localMinTargetValuePercent;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 可用数据修改
        /// </summary>
        private void availableUpdate()
        {
            // The column is set visible in controlInit, so this request is sent on load and after
            // every price change.
            if (!this.colAvailableAmount.Visible)
                return;

            // The wait cursor is set before the asynchronous request; the presenter's answer
            // arrives through LoadAvailableAmount.
            this.Cursor = Cursors.WaitCursor;
            _pres.GetAvailableAmount(localData);
        }

        /// <summary>
        /// 线程调用修改方法
        /// </summary>
        private void insModify()
        {
            // All buttons are disabled until the presenter reports back.
            SetViewStatus(false);

            List<InsModifyEntity> modifyList = new List<InsModifyEntity>();
            // The rows are copied into a new list so that filtering it leaves the grid's rows in
            // place.
            modifyList.AddRange(localData);

            // When the price and the end date are unchanged, only rows whose amount or balance
            // changed are sent.
            if (localInsPrice == localOldInsPrice && localInsEndDate == localOldInsEndDate)
            {
                modifyList.RemoveAll(temp => temp.OldInsAmount == temp.InsAmount && temp.OldInsBalance == temp.InsBalance);
            }

            // The end date is read straight from the picker rather than from localInsEndDate,
            // which is updated only when the picker loses focus.
            _pres.InsModify(modifyList, true, txtRemarkSHSZIns.Text, localAmountUnit, localPriceUnit, insModifyDate.DateIntegerValue);
        }

        /// <summary>
        /// 委托修改风控
        /// </summary>
        private void risk()
        {
            // The risk test sends every row, changed or not, and also disables the buttons.
            SetViewStatus(false);

            List<InsModifyEntity> modifyList = new List<InsModifyEntity>();
            modifyList.AddRange(localData);

            _pres.InsModifyRisk(modifyList, localAmountUnit, localPriceUnit);
        }

        /// <summary>
        /// 统计信息显示数量与金额
        /// </summary>
        private void sumInfoUpdate()
        {
            double total = localData.Sum(temp => temp.InsAmount);
            // Amount totals above 10000 get two decimals, smaller totals none; for example, 8000
            // shows with 0 decimals and 12000 with 2.
            string strAmount = BRITEREX.Common.NumberHelper.DisplayMoney(Convert.ToDecimal(total), MoneyShowStyle.TradingNumber, total > 10000 ? 2 : 0);
            string strBalance = NumberHelper.DisplayMoney(Convert.ToDecimal(localData.Sum(temp => temp.InsBalance)), MoneyShowStyle.TradingNumber, 2);

            // The formats fill the placeholder in localAmountStr and localBalanceStr with the
            // number followed by its unit.
            lblAmount.Text = string.Format(localAmountStr, getDisplayText(strAmount, localAmountUnit));
            lblBalance.Text = string.Format(localBalanceStr, getDisplayText(strBalance, localPriceUnit));
        }

        /// <summary>
        /// 返回带单位的文本
        /// </summary>
        /// <param name="number">数量值</param>
        /// <param name="unit">单位</param>
        /// <returns>带单位的文本</returns>
        private string getDisplayText(string number, string unit)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                // A blank number displays as "-".
                return "-";
            }
            // A trailing 万 or 亿 is moved in front of the unit, so "1.5万" with unit "张" becomes
            // "1.5万张".
            if (number.EndsWith("万") || number.EndsWith("亿"))
            {
                unit = string.Format("{0}{1}", number.Substring(number.Length - 1, 1), unit);
                number = number.Substring(0, number.Length - 1);
            }
            return string.Format("{0}{1}", number, unit);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void controlInit()
        {
            // The grid is bound to localData itself, so changes to the rows appear after
            // RefreshDataSource.
            this.grdIns.DataSource = localData;

            // The end date may lie from the business date up to 30 days later; the picker then
            // shows the original end date.
            insModifyDate.MinDate = FormHelper.IntToDate(InsComm.GetBusinessDate());
            insModifyDate.MaxDate = insModifyDate.MinDate.AddDays(30); 
            insModifyDate.Value = FormHelper.IntToDate(localInsEndDate);

            // Setting the value raises ValueChanged, which returns early because localInsPrice
            // already holds this price.
            this.nudPrice.Value = (decimal)localInsPrice;
            this.txtStockCode.Value = localStockName;

            checkBondPara = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(localMarketNo, localReportCode, (int)localBondTradeMethod, true);
            
            ISpotTradeStockTypeCache stockTypeCache = StockTypeComm.GetBusiness(localMarketNo, localStockType);
            if (stockTypeCache != null)
            {
                nudPrice.NumericUpDownUnit = stockTypeCache.PriceUnit;
                this.formatting = stockTypeCache.QuotationFormat;
            }
            
            // A nonzero price interval sets the quote format by its digit count: an interval of
            // 0.001 has the string "0.001", length 5, so v is 3 and the format becomes "0.000".
            if (checkBondPara != null && checkBondPara.PriceInterval != 0)
            {
                double Interval = (double)(checkBondPara.PriceInterval);
                int v = Interval.ToString().Length - 2;

                string strf = "f" + v;
                this.formatting = (0.0).ToString(strf);
            }


            // This increment is replaced below whenever a business entity exists.
            localMinEntrustBalance = CommFunc.GetBalanceIncrement(localMarketNo, localEntrustDirectionId, localStockType);

            if (localInsBusinessEntity != null)
            {
                if (checkBondPara != null)
                {
                    // The bond buy unit replaces the minimum volume except for direction ids 30
                    // and 31.
                    if (checkBondPara.BuyUnit != 0 && localEntrustDirectionId != 30 && localEntrustDirectionId != 31)           //新闻紧急业务数量无需放大！！！
                    {
                        localInsBusinessEntity.MinVolume = (int)checkBondPara.BuyUnit;
                    }

                    if (checkBondPara.PriceInterval != 0)
                    {
                        localInsBusinessEntity.PriceInterval = checkBondPara.PriceInterval;
                    }
                }

                localAmountUnit = localInsBusinessEntity.NumUnit;
                localMinEntrustNum = localInsBusinessEntity.MinVolume;
                // The minimum balance is tied to the minimum volume: a MinVolume of 10 gives 1000.
                localMinEntrustBalance = localMinEntrustNum * 100;

                nudPrice.LabelText = CommFunc.GetPriceLabel(localInsBusinessEntity.PriceInputCaption, localStockCache == null ||localStockCache.IsNull() ?"0":localStockCache.ReportCode, localStockCache == null ||localStockCache.IsNull() ? 0 :localStockCache.MarketNo, BondCacheType.债券登记);
                // The label widens by 15 pixels for each character beyond two; a six-character
                // label adds 60.
                if (nudPrice.LabelText.Length > 2)
                    nudPrice.LabelWidth += (nudPrice.LabelText.Length - 2) * 15;

                // Decimal places come from the interval string after its first two characters:
                // "0.005" gives 3 and "0.5" gives 1; a string of two characters or fewer also
                // gives 1.
                nudPrice.DecimalPlaces = localInsBusinessEntity.PriceInterval.ToString().Length <= 2 ? 1 : localInsBusinessEntity.PriceInterval.ToString().Substring(2).Length;

                // Without price input the box becomes read-only, which also makes validation and
                // quote price clicks skip it.
                if (localInsBusinessEntity.ShowPriceInput)
                {
                    nudPrice.Increment = Convert.ToDecimal(localInsBusinessEntity.PriceInterval);
                }
                else
                {
                    nudPrice.ReadOnly = true;
                }
            }

            // Every branch shows the available column; only the default caption, used when no
            // business entity exists, depends on the cash change direction.
            switch (localDirectionDefineCache.CashChangeDirection)
            {
                case 2:
                    this.colAvailableAmount.Caption = localInsBusinessEntity == null ? "可买数" : localInsBusinessEntity.EnabledInfoModeName;
                    this.colAvailableAmount.Visible = true;
                    break;
                case 1:
                    this.colAvailableAmount.Caption = localInsBusinessEntity == null ? "可卖数" : localInsBusinessEntity.EnabledInfoModeName;
                    this.colAvailableAmount.Visible = true;
                    break;
                default:
                    this.colAvailableAmount.Caption = localInsBusinessEntity == null ? "可用金额" : localInsBusinessEntity.EnabledInfoModeName;
                    this.colAvailableAmount.Visible = true;
                    break;
            }
            // By-balance mode lets only the balance be edited; otherwise only the amount; the
            // target-type switch below may override this.
            if (localNeedEntrustByBalance)
            {
                colInsTargetAmount.OptionsColumn.AllowEdit = false;
                colInsTargetBalance.OptionsColumn.AllowEdit = true;
            }
            else
            {
                colInsTargetAmount.OptionsColumn.AllowEdit = true;
                colInsTargetBalance.OptionsColumn.AllowEdit = false;
            }
            // The target type is applied after the by-balance setting and overrides its
            // editability. Types "3" to "6" lock both the quantity and the balance and edit only
            // the target value.
            switch (localInsTargetType)
            {
                case "1":
                    colInsTargetAmount.OptionsColumn.AllowEdit = true;
                    colInsTargetBalance.OptionsColumn.AllowEdit = false;
                    colInsTargetType.Visible = false;
                    colInsTargetValue.Visible = false;
                    break;
                case "2":
                    colInsTargetAmount.OptionsColumn.AllowEdit = false;
                    colInsTargetBalance.OptionsColumn.AllowEdit = true;
                    colInsTargetType.Visible = false;
                    colInsTargetValue.Visible = false;
                    break;
                case "6":
                    colInsTargetAmount.OptionsColumn.AllowEdit = false;
                    colInsTargetBalance.OptionsColumn.AllowEdit = false;
                    colInsTargetType.Visible = true;
                    colInsTargetValue.Visible = true;
                    colInsTargetValue.Caption = "比例(%)";
                    colInsTargetValue.OptionsColumn.AllowEdit = true;
                    break;
                case "3":
                    colInsTargetAmount.OptionsColumn.AllowEdit = false;
                    colInsTargetBalance.OptionsColumn.AllowEdit = false;
                    colInsTargetType.Visible = true;
                    colInsTargetValue.Visible = true;
                    colInsTargetValue.Caption = "目标值(持有)";
                    colInsTargetValue.OptionsColumn.AllowEdit = true;
                    break;
                case "4":
                    colInsTargetAmount.OptionsColumn.AllowEdit = false;
                    colInsTargetBalance.OptionsColumn.AllowEdit = false;
                    colInsTargetType.Visible = true;
                    colInsTargetValue.Visible = true;
                    colInsTargetValue.Caption = "目标值(可用)";
                    colInsTargetValue.OptionsColumn.AllowEdit = true;
                    break;
                case "5":
                    colInsTargetAmount.OptionsColumn.AllowEdit = false;
                    colInsTargetBalance.OptionsColumn.AllowEdit = false;
                    colInsTargetType.Visible = true;
                    colInsTargetValue.Visible = true;
                    colInsTargetValue.Caption = "目标值(可用)";
                    colInsTargetValue.OptionsColumn.AllowEdit = true;
                    break;
            }

            // The original remark is shown and sent unchanged unless the user edits it.
            txtRemarkSHSZIns.Text = localRemark;
            // The quote subscription uses the format computed above; OnClosed closes the panel.
            cqpQuotaion.BeginSubscribe(localReportCode, localMarketNo, formatting, false);

            // QuotaionShowCanUse sets lowprice and highprice, which btnOK_Click checks.
            QuotaionShowCanUse();
            sumInfoUpdate();

            // This lookup passes no trailing flag, unlike the one for checkBondPara.
            bondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(localMarketNo, localReportCode, Convert.ToInt32(localBondTradeMethod));

            nudPrice.Focus();
        }

        /// <summary>
        /// 报价盘可用显示
        /// </summary>
        private void QuotaionShowCanUse()
        {
            // The interval is shown only for directions other than the two sell names.
            if (localEntrustDirection != "卖出" && localEntrustDirection != "协议卖出")
            {
                AvailableEventArgs temp = new AvailableEventArgs();

                IStockCache scache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(localReportCode, localMarketNo);

                // The bounds are reset to -1 so that btnOK_Click sees no interval when none is
                // computed.
                lowprice = -1;
                highprice = -1;

                string bondShowInfo = SetBondFieldPriceStr(scache, ref lowprice, ref highprice);

                // A row is added when the code is set and both bounds were computed, or when the
                // interval text is "—"; otherwise the panel gets an empty list.
                if (localReportCode != "" && lowprice != -1 && highprice != -1)
                {
                    temp.AvailableInfos.Add(new AvailableShow
                    {
                        CrileText = @"投标区间",
                        Value = bondShowInfo,
                        CrileTextColor = System.Drawing.Color.Black,
                        ValueColor = System.Drawing.Color.Black
                    });
                }
                else if (bondShowInfo == @"—")
                {
                    temp.AvailableInfos.Add(new AvailableShow
                    {
                        CrileText = @"投标区间",
                        Value = bondShowInfo,
                        CrileTextColor = System.Drawing.Color.Black,
                        ValueColor = System.Drawing.Color.Black
                    });
                }

                cqpQuotaion.ShowCanUse(temp.AvailableInfos);
            }
        }

        /// <summary>
        /// 设置界定字段信息
        /// </summary>
        /// <param name="stockCache">证券缓存</param>
        /// <param name="lowPrice">区间下限</param>
        /// <param name="highPrice">区间上限</param>
        /// <returns>区间文本</returns>        
        private string SetBondFieldPriceStr(IStockCache stockCache, ref double lowPrice, ref double highPrice)
        {
            // zt is formatted as the lower bound of the opening-call interval for non-bonds.
            double zt = 0;

            IBondTradeParamQueryCache paraCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(stockCache.MarketNo, stockCache.ReportCode, Convert.ToInt32(localBondTradeMethod));
            // The display format is the interval string with every 1 and 5 turned into 0, so
            // "0.001" and "0.005" both give "0.000" and values round to three decimals.
            string gs = paraCache.PriceInterval.ToString().Replace('1', '0').Replace('5', '0'); 

            IQuotationCache _quotation = GContext.Get<IQuotationService>().GetSnapShot(localReportCode, localMarketNo, true, ProxyQuotationType.Normal, true);


            // Market 2 uses the Shenzhen basic price and market 1 the Shanghai one; any other
            // market, or an invalid snapshot, returns "—" and leaves the bounds unchanged.
            if (stockCache.MarketNo == 2)
            {
                // During the opening call a bond's interval is 70% to 130% of the previous close,
                // and anything else's is 0 to 200%.
                if (_quotation.Valid && _quotation.TradeStatusText.ToUpper() == "OCALL")
                {
                    if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {
                        // The bounds are parsed back from the same formatted text, so the stored
                        // limits equal the displayed ones; a previous close of 100 with "0.000"
                        // gives 70.000至130.000, low 70 and high 130.
                        lowPrice =Convert.ToDouble((getBondPreClosePrice(_quotation) * 0.7).ToString(gs));
                        highPrice =Convert.ToDouble((getBondPreClosePrice(_quotation) * 1.3).ToString(gs));
                        return string.Format("{0}至{1}", (getBondPreClosePrice(_quotation) * 0.7).ToString(gs), (getBondPreClosePrice(_quotation) * 1.3).ToString(gs));
                    }
                    lowPrice = 0;
                    highPrice = Convert.ToDouble((getBondPreClosePrice(_quotation) * 2).ToString(gs));
                    return string.Format("{0}至{1}", zt.ToString(gs), (getBondPreClosePrice(_quotation) * 2).ToString(gs));
                }


                if (_quotation.Valid)
                {
                    if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {

                        // Bonds of stock type 3, 25 or 6 get 90% to 110% of the basic price; other
                        // bonds get 80% to 120%.
                        if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                        {
                            lowPrice = Convert.ToDouble((getSZBondBasicPrice(_quotation) * 0.9).ToString(gs));
                            highPrice = Convert.ToDouble((getSZBondBasicPrice(_quotation) * 1.1).ToString(gs));
                            return string.Format("{0}至{1}", (getSZBondBasicPrice(_quotation) * 0.9).ToString(gs), (getSZBondBasicPrice(_quotation) * 1.1).ToString(gs));
                        }
                        lowPrice =Convert.ToDouble((getSZBondBasicPrice(_quotation) * 0.8).ToString(gs));
                        highPrice = Convert.ToDouble((getSZBondBasicPrice(_quotation) * 1.2).ToString(gs));
                        return string.Format("{0}至{1}", (getSZBondBasicPrice(_quotation) * 0.8).ToString(gs), (getSZBondBasicPrice(_quotation) * 1.2).ToString(gs));

                    }
                    // In this market non-bond codes get 90% to 110% of the basic price.
                    lowPrice = Convert.ToDouble((getSZBondBasicPrice(_quotation) * 0.9).ToString(gs));
                    highPrice = Convert.ToDouble((getSZBondBasicPrice(_quotation) * 1.1).ToString(gs));
                    return string.Format("{0}至{1}", (getSZBondBasicPrice(_quotation) * 0.9).ToString(gs), (getSZBondBasicPrice(_quotation) * 1.1).ToString(gs));
                }
            }
            else if (stockCache.MarketNo == 1)
            {
                if (_quotation.Valid && _quotation.TradeStatusText.ToUpper() == "OCALL")
                {
                    if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {
                        lowPrice = Convert.ToDouble((getBondPreClosePrice(_quotation) * 0.7).ToString(gs));
                        highPrice =Convert.ToDouble((getBondPreClosePrice(_quotation) * 1.3).ToString(gs));
                        return string.Format("{0}至{1}", (getBondPreClosePrice(_quotation) * 0.7).ToString(gs), (getBondPreClosePrice(_quotation) * 1.3).ToString(gs));
                    }
                    lowPrice = 0;
                    highPrice = Convert.ToDouble((getBondPreClosePrice(_quotation) * 2).ToString(gs));
                    return string.Format("{0}至{1}", zt.ToString(gs), (getBondPreClosePrice(_quotation) *2).ToString(gs));
                }

                if (_quotation.Valid)
                {
                    if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {
                        if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                        {
                            lowPrice = Convert.ToDouble((getSHBondBasicPrice(_quotation) * 0.9).ToString(gs));
                            highPrice = Convert.ToDouble((getSHBondBasicPrice(_quotation) * 1.1).ToString(gs));
                            return string.Format("{0}至{1}", (getSHBondBasicPrice(_quotation) * 0.9).ToString(gs), (getSHBondBasicPrice(_quotation) * 1.1).ToString(gs));
                        }
                        lowPrice =Convert.ToDouble((getSHBondBasicPrice(_quotation) * 0.8).ToString(gs));
                        highPrice = Convert.ToDouble((getSHBondBasicPrice(_quotation) * 1.2).ToString(gs));
                        return string.Format("{0}至{1}", (getSHBondBasicPrice(_quotation) * 0.8).ToString(gs), (getSHBondBasicPrice(_quotation) * 1.2).ToString(gs));
                    }
                    // In this market non-bond codes get a narrower 99% to 101% band.
                    lowPrice = Convert.ToDouble((getSHBondBasicPrice(_quotation) * 0.99).ToString(gs));
                    highPrice = Convert.ToDouble((getSHBondBasicPrice(_quotation) * 1.01).ToString(gs));
                    return string.Format("{0}至{1}", (getSHBondBasicPrice(_quotation) * 0.99).ToString(gs), (getSHBondBasicPrice(_quotation) * 1.01).ToString(gs));

                }
            }
            return "—";
        }

        /// <summary>
        /// 获取债券前收价格
        /// </summary>
        /// <param name="_quotation"></param>
        /// <returns></returns>
        private double getBondPreClosePrice(IQuotationCache _quotation)
        {
            // An invalid snapshot yields 0; a zero previous close falls back to the opening price.
            if (!_quotation.Valid) return 0;

            if (NumberHelper.DoubleEqualZero(_quotation.PreClosePrice))
                return _quotation.OpenPrice;

            return _quotation.PreClosePrice;
        }

        /// <summary>
        /// 深圳债券基础价格
        /// </summary>
        /// <param name="_quotation"></param>
        /// <returns></returns>
        private double getSZBondBasicPrice(IQuotationCache _quotation)
        {
            // The price is chosen in order: the last price if nonzero, then bid 1 if above the
            // previous close, then ask 1 if below it, then the previous close (or the opening
            // price).
            if (!_quotation.Valid) return 0;

            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
                return _quotation.LastPrice;

            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1 > _quotation.PreClosePrice)
                return _quotation.BidPrice1;

            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;

            return getBondPreClosePrice(_quotation);
        }

        /// <summary>
        /// 上海债券基础价格
        /// </summary>
        /// <param name="_quotation"></param>
        /// <returns></returns>
        private double getSHBondBasicPrice(IQuotationCache _quotation)
        {
            // Chooses the price by the same order as getSZBondBasicPrice.
            if (!_quotation.Valid) return 0;

            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
                return _quotation.LastPrice;

            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1 > _quotation.PreClosePrice)
                return _quotation.BidPrice1;

            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;

            return getBondPreClosePrice(_quotation);
        }

        /// <summary>
        /// 计算输入数量
        /// </summary>
        /// <param name="amount">输入数量</param>
        /// <param name="oldInsAmount">旧数量</param>
        /// <returns>符合的数量</returns>
        private long calculateAmount(long amount, long oldInsAmount)
        {
            // A RoundMode of "1" selects Max and "2" selects Min; any other value keeps Default.
            StockNumberMode roundMode = StockNumberMode.Default;
            if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RoundMode == "1")
            {
                roundMode = StockNumberMode.Max;
            }
            else if (BRITEREX.Menu.Ins.Common.InsParam.Intance.RoundMode == "2")
            {
                roundMode = StockNumberMode.Min;
            }

            string blockType = CommFunc.getBlockType(localReportCode, localMarketNo);
            // The rounding passes the original amount too, so the result can depend on it as well
            // as on the entered amount.
            return (long)CommFunc.GetEntrustNum(localMarketNo, localStockType, localEntrustDirectionId, oldInsAmount, amount, blockType, roundMode);
        }

        /// <summary>
        /// 获取委托价格
        /// </summary>
        /// <param name="price">输入价格</param>
        /// <returns>调整后的委托价格</returns>
        private double getRealPrice(double price)
        {
            // The input price is returned unchanged in by-balance mode or when the stock cache or
            // the business entity is missing.
            if (localNeedEntrustByBalance)
            {
                return price;
            }
            else if (localStockCache == null)
            {
                return price;
            }
            else if (localInsBusinessEntity == null)
            {
                return price;
            }

            // A zero price is resolved from market data; a nonzero price goes to
            // InsComm.GetRealPrice at the end.
            if (price == 0)
            {
                // Direction ids 5 and 6 resolve a zero price through InsComm.GetRealPrice, like a
                // nonzero one.
                if (localEntrustDirectionId == 5 || localEntrustDirectionId == 6)
                {
                    return InsComm.GetRealPrice(price, localInsBusinessEntity, localStockCache.ReportCode, localStockCache.MarketNo, localEntrustDirectionId, true, BondCacheType.债券登记);
                }

                IQuotationCache snapShot = GContext.Get<IQuotationService>().GetSnapShot(localStockCache.ReportCode, localStockCache.MarketNo, true, ProxyQuotationType.Normal, true);

                // When CommFunc.isKcbStock is true the price comes from
                // CommFunc.GetKcbProtectPrice, whether or not the snapshot is null.
                if (CommFunc.isKcbStock(localStockCache.ReportCode, localStockCache.MarketNo))
                {
                    price = CommFunc.GetKcbProtectPrice(localStockCache.ReportCode, localStockCache.MarketNo, snapShot, localEntrustDirectionId);
                }
                else if (snapShot != null)
                {
                    // With InsUseTopDownPrice, ids 1 and 3 take the upper limit and ids 2 and 4
                    // the lower limit; other ids stay at 0, as does every id when the snapshot is
                    // null.
                    if (PubSysParamHelper.InsUseTopDownPrice)
                    {
                        if (localEntrustDirectionId == 1 || localEntrustDirectionId == 3)
                        {
                            price = snapShot.UplimitedPrice;
                        }
                        else if (localEntrustDirectionId == 2 || localEntrustDirectionId == 4)
                        {
                            price = snapShot.DownlimitedPrice;
                        }
                    }
                    else
                    {
                        price = PositionCalculate.GetnewPrice(snapShot, 0);
                    }
                }
                return price;
            }
            return InsComm.GetRealPrice(price, localInsBusinessEntity, localStockCache.ReportCode, localStockCache.MarketNo, localEntrustDirectionId, true, BondCacheType.债券登记);
        }

        /// <summary>
        /// 输入价格是否可以非零
        /// </summary>
        /// <returns>true，符合；false 不符合</returns>
        private bool supportUnlimitedPirceValidate()
        {
            // Passes when there is no business entity, when it supports unlimited price, or when
            // the price is above zero.
            return localInsBusinessEntity == null || localInsBusinessEntity.SupportUnlimitedPrice || nudPrice.ToDouble() > 0;
        }

        /// <summary>
        /// 委托价格
        /// </summary>		
        private bool priceValidate()
        {
            // The range check is skipped when the snapshot is invalid, when either limit is zero,
            // when the price caption is "委价类型", or when a zero price is allowed as unlimited.
            double price = nudPrice.ToDouble();
            IQuotationCache cache = GContext.Get<IQuotationService>().GetSnapShot(localReportCode, localMarketNo, true, ProxyQuotationType.Normal, true);
            if (!cache.Valid)
                return true;

            double upLimit = cache.UplimitedPrice;
            double downLimit = cache.DownlimitedPrice;

            if (InsComm.DoubleEqualZero(upLimit) || InsComm.DoubleEqualZero(downLimit))
                return true;

            if (localInsBusinessEntity != null)
            {
                if (localInsBusinessEntity.PriceInputCaption == "委价类型")
                    return true;

                if (localInsBusinessEntity.SupportUnlimitedPrice && InsComm.DoubleEqualZero(price))
                    return true;
            }

            bool priceValidateResult = true;
            // A price outside the limits is not refused outright: the user's Yes or No becomes the
            // result.
            if (price > upLimit)
                priceValidateResult = OMsgBoxUtility.ShowConfirmYesNo(FindForm(),
                    string.Format(Resources.HighPriceError, price, upLimit));
            else if (price < downLimit)
                priceValidateResult = OMsgBoxUtility.ShowConfirmYesNo(FindForm(),
                    string.Format(Resources.LowPriceError, price, downLimit));
            return priceValidateResult;
        }

        /// <summary>
        /// 委托价格是否在最小变动价格的合法倍数上
        /// </summary>
        /// <param name="insBusinessEntity">证券委托类型</param>
        /// <returns>true:合法,false:非法</returns>
        private bool priceInterval(InsBusinessEntity insBusinessEntity)
        {
            // The remainder is tested near 0 and near the interval itself, because the
            // floating-point remainder of an exact multiple can land just below the interval. A
            // null entity always passes.
            double price = nudPrice.ToDouble();
            return
                insBusinessEntity == null ||
                InsComm.DoubleEqualZero(price % insBusinessEntity.PriceInterval) ||
                InsComm.DoubleEqualZero(price % insBusinessEntity.PriceInterval - insBusinessEntity.PriceInterval);
        }

        /// <summary>
        /// 报价盘数量点击
        /// </summary>  
        private void cqpQuotaion_QuotationNumClick(object sender, NumClickEventArgs e)
        {
            // Quote quantity clicks act only while the amount column is editable.
            if (!colInsTargetAmount.OptionsColumn.AllowEdit)
                return;

            InsModifyEntity row = grdvIns.GetFocusedRow() as InsModifyEntity;
            if (row == null)
                return;

            // The clicked number counts minimum units: 3 with a minimum of 10 gives 30; it is then
            // clamped to the traded amount, and a zero becomes one minimum unit.
            long amount = Convert.ToInt64(e.Number * localMinEntrustNum);
            amount = amount < row.EntrustAmount ? Convert.ToInt64(row.EntrustAmount) : amount;
            amount = amount == 0 ? localMinEntrustNum : amount;

            row.InsAmount = Convert.ToDouble(calculateAmount(amount, Convert.ToInt64(row.OldInsAmount)));
            row.InsBalance = row.InsAmount * row.RealPrice;

            this.grdIns.RefreshDataSource();
            sumInfoUpdate();

            int rowHandle = this.grdvIns.FocusedRowHandle;
            GridColumn col = new GridColumn { FieldName = "InsAmount" };
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs editEvent = new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(rowHandle, col, row.InsAmount);
            // The synthetic InsAmount event runs the grid rules again on the new amount, which for
            // target type '1' also updates the target value.
            this.grdvIns_CellValueChanged(sender, editEvent);
        }

        /// <summary>
        /// 报价盘价格点击
        /// </summary>      
        private void cqpQuotaion_QuotationPriceClick(object sender, PriceClickEventArgs e)
        {
            // Price clicks are ignored when the price box is read-only.
            if (nudPrice.ReadOnly) return;
            // Setting the value raises nudPrice_ValueChanged, which recomputes every row.
            this.nudPrice.Value = (decimal)(e.Price);
        }

        /// <summary>
        /// 网格DrawCell
        /// </summary>    
        private void grdvIns_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only the Available column is custom-drawn; its display follows by-balance mode, with
            // two decimals and the balance colour, or no decimals and the amount colour.
            if (e.Column.FieldName != "Available")
                return;
            InsModifyEntity row = grdvIns.GetRow(e.RowHandle) as InsModifyEntity;
            if (row == null)
                return;

            if (localNeedEntrustByBalance)
            {
                e.Appearance.ForeColor = OSkinManager.ColorAdapter.可用金额;
                e.DisplayText = NumberHelper.DisplayMoney((decimal)row.Available, MoneyShowStyle.MoviceInfo, 2);
            }
            else
            {
                e.Appearance.ForeColor = OSkinManager.ColorAdapter.数量;
                e.DisplayText = NumberHelper.DisplayMoney((decimal)row.Available, MoneyShowStyle.MoviceInfo, 0);
            }            
        }

        /// <summary>
        /// 关闭时停止行情订阅
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // The quote panel is closed after the base close handling, ending the subscription
            // opened in controlInit.
            base.OnClosed(e);
            cqpQuotaion.Close();
        }

        /// <summary>
        /// 截止日期离开时记录所选日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insModifyDate_Leave(object sender, EventArgs e)
        {
            // The end date is taken only when the picker loses focus; btnOK_Click compares this
            // field with the original date.
            localInsEndDate = insModifyDate.DateIntegerValue;
        }
    }
}
