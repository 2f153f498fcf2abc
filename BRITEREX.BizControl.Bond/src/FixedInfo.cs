/*
 * Shows a bond's fixed-income details as labels in a top-down flow panel. BeginSub clears the
 * previous bond, loads the new bond's cached stock, bond, query, fixed-stock, rating and issuer
 * records, and starts two background fetches: the reference net value and a duration figure.
 * RefreshView then paints from those records at once. The background results reach the UI thread
 * through AsyncManager.CallView, and failures reach FailHandle. Order screens push price, yield
 * and accrued interest through SetInterest, SetInterestForTrade and the setPrice overloads.
 * _currentPrice (from orders) and _debtValue (from the service) both feed SetDebtValue, so
 * whichever arrives last redraws the net-value gain.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.Cache;
using BRITEREX.BizControl.Bond.Properties;
using BRITEREX.Common;
using BRITEREX.BizControlWF;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券兑付信息。
    /// </summary>
    [ToolboxItem(true)]
    public partial class FixedInfo : OUserControl
    {
        #region 字段
        /// <summary>
        /// 股票代码。
        /// </summary>
        private string _stockCode;
        /// <summary>
        /// 市场代码。
        /// </summary>
        private int _marketNo;
        /// <summary>
        /// 公司ID。
        /// </summary>
        private int _companyId;
        /// <summary>
        /// 净价。
        /// </summary>
        private double _debtValue;
        /// <summary>
        /// 当前价格。
        /// </summary>
        private double _currentPrice;
        /// <summary>
        /// 债券信息。
        /// </summary>
        private IBondQueryCache _bondInfo;
        /// <summary>
        /// 证券。
        /// </summary>
        private IStockCache _stockInfo;
        /// <summary>
        /// 证券查询。
        /// </summary>
        private IStockQueryCache _stockQuery;
        /// <summary>
        /// 机构信息。
        /// </summary>
        private IOrganizationCache _orgInfo;
        /// <summary>
        /// 固定收益品信息。
        /// </summary>
        private IShszFixedStockCache _fixedStockInfo;
        /// <summary>
        /// 外部评级。
        /// </summary>
        private IBondAppraiseOutCache _bondOut;
        /// <summary>
        /// 内部评级。
        /// </summary>
        private IBondAppraiseInnerCache _bondInner;
        /// <summary>
        /// 服务。
        /// </summary>
        private FixedDataService _service;
        /// <summary>
        /// 异步管理。
        /// </summary>
        private AsyncManager _async;
        #endregion


        #region 构造函数
        /// <summary>
        /// In design mode the service and async manager are never created, so the fetch methods
        /// must not run in the designer.
        /// </summary>
        public FixedInfo()
        {
            InitializeComponent();
            if (FormHelper.IsDesignMode())
                return;
            _service = new FixedDataService();
            // FailHandle is the async manager's failure callback, so errors raised outside the
            // fetch methods' own catch blocks still reach the user.
            _async = new AsyncManager(p => FailHandle(p));
        }
        #endregion


        #region 覆盖事件
        /// <summary>
        /// 覆盖加载事件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so the base control finishes loading before the design-mode
            // check and first paint.
            base.OnLoad(e);
            if (FormHelper.IsDesignMode())
                return;
            //初始化公司ID
            _companyId = GContext.Get<IAppSession>().CompanyId;
            // The first paint shows the "--" placeholders unless BeginSub has already loaded a
            // bond.
            RefreshView();
        }
        #endregion


        #region 公共方法
        /// <summary>
        /// 刷新界面数据。
        /// </summary>
        public void RefreshView()
        {
            //债券要素
            if (_bondInfo != null && !_bondInfo.IsNull() && _stockInfo.StockType != 11)
            {
                // Stock type 11 sends the whole block to placeholders. YearRate is a fraction, so
                // 0.25 is shown as 25 followed by the Percent resource.
                ltxtYearIntrest.Text = ValueBill14020Resources.YearRate + _bondInfo.YearRate * 100 + ValueBill14020Resources.Percent;
                ltxtDeadline.Text = ValueBill14020Resources.Deadline + _bondInfo.LeftTerm + ValueBill14020Resources.Day;
                ltxtRemainDays.Text = ValueBill14020Resources.WaitingPeriod + _bondInfo.ValuateWaitingPeriod.ToString(ValueBill14020Resources.Format_0_0000) + ValueBill14020Resources.Day;
                // These three lookups turn stored codes into display names through numbered cache
                // dictionaries, using the entry's SubDicName.
                ltxtPayInterestType.Text = ValueBill14020Resources.ApprisialWay + GContext.Get<IClientCacheReader>().Dictionary.GetPK(10081, _bondInfo.PayInterestType.ToString(), false).SubDicName;
                ltxtIntrestType.Text = ValueBill14020Resources.RateType + GContext.Get<IClientCacheReader>().Dictionary.GetPK(40359, _bondInfo.InterestRateType.ToString(), false).SubDicName + ValueBill14020Resources.Cash_Pay;
                ltxtInterestFreq.Text = ValueBill14020Resources.InterestFreq + GContext.Get<IClientCacheReader>().Dictionary.GetPK(60041, _bondInfo.InterestPayFreq.ToString(), false).SubDicName;
                ltxtBasisValue.Text = ValueBill14020Resources.BonusPointsValue + _bondInfo.ValuatePointValue.ToString();
                ltxtModifyDuration.Text = ValueBill14020Resources.ModifyDuration + _bondInfo.ValuateDuration.ToString();
                ltxtConvexity.Text = ValueBill14020Resources.Convexity + _bondInfo.ValuateConvexity.ToString();
                ltxtCurrentAmount.Text = ValueBill14020Resources.FacePrice + _bondInfo.CurrFacePrice.ToString();

                // The assessment is read from the stock-query record, not from the bond record.
                ltxtAppraisement.Text = ValueBill14020Resources.Assessment + _stockQuery.ChinasecuritiesFairPrice.ToString();

                // The gain is recomputed here because an order price may already be in
                // _currentPrice before the bond data is painted.
                SetDebtValue();
            }
            else
            {
                // Placeholder branch. The net-value label returns to its bare caption with no
                // "--". The rating and issuer labels are handled separately below.
                ltxtPayInterestType.Text = ValueBill14020Resources.ApprisialWay + "--";
                ltxtIntrestType.Text = ValueBill14020Resources.RateType + "--";//利率类型
                ltxtDeadline.Text = ValueBill14020Resources.Deadline + "--";
                ltxtRemainDays.Text = ValueBill14020Resources.WaitingPeriod + "--";
                ltxtYearIntrest.Text = ValueBill14020Resources.YearRate + "--";
                ltxtInterestFreq.Text = ValueBill14020Resources.InterestFreq + "--";
                ltxtConvexity.Text = ValueBill14020Resources.Convexity + "--";
                ltxtModifyDuration.Text = ValueBill14020Resources.ModifyDuration + "--";
                ltxtBasisValue.Text = ValueBill14020Resources.BonusPointsValue + "--";
                ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;//净价
                ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + "--";
                ltxtAI.Text = ValueBill14020Resources.AI + "--";
                ltxtAppraisement.Text = ValueBill14020Resources.Assessment + "--";
                ltxtCurrentAmount.Text = ValueBill14020Resources.FacePrice + "--";//当年面价
            }

            //外部评级
            if (_bondOut != null && !_bondOut.IsNull() && _stockInfo.StockType != 11)
            {
                // Outer and inner ratings are translated through the same dictionary number. Each
                // has its own null and type-11 check, so one rating can show while the other shows
                // "--".
                ltxtOuterPj.Text = ValueBill14020Resources.OuterAppraise + GContext.Get<IClientCacheReader>().Dictionary.GetPK(610302, _bondOut.OverallAppraise, false).SubDicName;
            }
            else
            {
                ltxtOuterPj.Text = ValueBill14020Resources.OuterAppraise + "--";
            }
            //内部评级
            if (_bondInner != null && !_bondInner.IsNull() && _stockInfo.StockType != 11)
            {
                ltxtInnerPj.Text = ValueBill14020Resources.InnerAppraise + GContext.Get<IClientCacheReader>().Dictionary.GetPK(610302, _bondInner.OverallAppraise, false).SubDicName;
            }
            else
            {
                ltxtInnerPj.Text = ValueBill14020Resources.InnerAppraise + "--";
            }
            //发行人机构
            if (_orgInfo != null && !_orgInfo.IsNull() && _stockInfo.StockType != 11)
            {
                // The issuer name comes from the organization record that BeginSub found through
                // the fixed-stock record's IssuerId.
                ltxtIssueOrgan.Text = ValueBill14020Resources.Issuer + _orgInfo.OrgName;
            }
            else
            {
                ltxtIssueOrgan.Text = ValueBill14020Resources.Issuer + "--";
            }
        }

        /// <summary>
        /// 设置净价相关数据。
        /// </summary>
        private void SetDebtValue()
        {
            // Both values must be positive. A zero _debtValue means the reference value has not
            // arrived or its fetch failed, and the check also keeps the divisor from being zero.
            if (_debtValue > 0 && _currentPrice > 0)
            {
                // Gain is (current − reference) × 100 ÷ reference. For example, current 101.5 and
                // reference 100 give 150 ÷ 100 = 1.5, followed by the Percent resource.
                ltxtNetValuePl.Text = ValueBill14020Resources.NetValuePl + NumberHelper.DoubleDivision((_currentPrice - _debtValue) * 100, _debtValue, 4).ToString(ValueBill14020Resources.Format_0_0000) + ValueBill14020Resources.Percent;
            }
            else
            {
                ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;
            }
        }
        #region 完善利息数据

        /// <summary>
        /// 完善利息数据
        /// </summary>
        public void SetInterest(SingleInsOrderEntity orderEntity, double interest)
        {
            // An empty code means ResetData cleared the subscription, so order updates are ignored
            // until BeginSub sets a bond.
            if (_stockCode == "")
            {
                return;
            }
            if (orderEntity.StockTypeId != 11)
            {
                // Accrued interest uses "f4": 0.8 is shown as 0.8000.
                ltxtAI.Text = ValueBill14020Resources.AI + interest.ToString("f4");
            }
            else
            {
                ltxtAI.Text = ValueBill14020Resources.AI + "--";
            }
            // This goes to the SingleInsOrderEntity overload of setPrice, which also refreshes the
            // gain and the yield.
            setPrice(orderEntity);
        }

        /// <summary>
        /// 完善利息数据
        /// </summary>
        public void SetInterestForTrade(OrderIn orderEntity, double interest)
        {
            if (_stockCode == "")
            {
                return;
            }
            // OrderIn carries the stock type in a form that needs Convert.ToInt32 before it can be
            // compared with 11.
            if (Convert.ToInt32(orderEntity.StockTypeId) != 11)
            {
                ltxtAI.Text = ValueBill14020Resources.AI + interest.ToString("f4");
            }
            else
            {
                ltxtAI.Text = ValueBill14020Resources.AI + "--";
            }
            // This passes the same OrderIn to setPriceForTrade, so the price and yield labels
            // follow the interest.
            setPriceForTrade(orderEntity);
        }
        #endregion

        #region 完善收益率
        /// <summary>
        /// 完善收益率
        /// </summary>
        public void setPriceForTrade(OrderIn insOrder)
        {
            if (_stockCode == "")
            {
                return;
            }
            // An order with no stock code leaves every label unchanged.
            if (insOrder.StockCode != null && insOrder.StockCode != string.Empty)
            {
                if (Convert.ToInt32(insOrder.StockTypeId) != 11)
                {
                    // The entrust price becomes the current price, so SetDebtValue measures the
                    // gain against it right away.
                    _currentPrice = Convert.ToDouble(insOrder.EntrustPrice);
                    SetDebtValue();
                    // OrderIn holds the direction as text, so each enum value is cast to int and
                    // turned into a string before comparing. Directions C and D show no yield.
                    if (insOrder.EntrusDirect == ((int)GConstSecurityEntrustDirection.DirectionC).ToString() || insOrder.EntrusDirect == ((int)GConstSecurityEntrustDirection.DirectionD).ToString())
                    {
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    }
                    else
                    {
                        // Yield is a fraction: 0.0325 × 100 = 3.25, formatted with Format_0_0000
                        // and followed by the Percent resource.
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + (insOrder.Yield * 100).ToString(ValueBill14020Resources.Format_0_0000) + ValueBill14020Resources.Percent;
                    }
                }
                else
                {
                    // For stock type 11, the yield, net-value and duration labels all go back to
                    // placeholders.
                    ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;//净价
                    ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + "--";
                }
            }
        }

        /// <summary>
        /// 完善收益率
        /// </summary>
        public void setPrice(SingleTradeOrderEntity tradeOrder)
        {
            if (_stockCode == "")
            {
                return;
            }
            if (tradeOrder.StockCode != null && tradeOrder.StockCode != string.Empty)
            {
                if (tradeOrder.StockTypeId != 11)
                {
                    // The price follows the instrument's quoting: the net price if
                    // IsSupportNetPrice is set, otherwise the total price.
                    _currentPrice = tradeOrder.IsSupportNetPrice ? tradeOrder.EntrustNetPrice : tradeOrder.EntrustTotalPrice;
                    SetDebtValue();
                    // Directions C and D show "--" for yield, matching the other two price paths.
                    if (tradeOrder.EntrustDirection == (int)GConstSecurityEntrustDirection.DirectionC || tradeOrder.EntrustDirection == (int)GConstSecurityEntrustDirection.DirectionD)
                    {
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    }
                    else
                    {
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + (tradeOrder.Yield * 100).ToString(ValueBill14020Resources.Format_0_0000) + ValueBill14020Resources.Percent;
                    }
                }
                else
                {
                    ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;//净价
                    ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + "--";
                }
            }
        }
        #endregion
        #region [完善收益率]
        /// <summary>
        /// Same rules as the trade overload, but the price comes from the instruction's InsNetPrice
        /// or InsTotalPrice.
        /// </summary>
        public void setPrice(SingleInsOrderEntity insOrder)
        {
            if (_stockCode == "")
            {
                return;
            }
            if (insOrder.StockCode != null && insOrder.StockCode != string.Empty)
            {
                if (insOrder.StockTypeId != 11)
                {
                    _currentPrice = insOrder.IsSupportNetPrice ? insOrder.InsNetPrice : insOrder.InsTotalPrice;
                    SetDebtValue();
                    if (insOrder.EntrustDirection == (int)GConstSecurityEntrustDirection.DirectionC || insOrder.EntrustDirection == (int)GConstSecurityEntrustDirection.DirectionD)
                    {
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    }
                    else
                    {
                        ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + (insOrder.Yield * 100).ToString(ValueBill14020Resources.Format_0_0000) + ValueBill14020Resources.Percent;
                    }
                }
                else
                {
                    ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
                    ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;//净价
                    ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + "--";
                }
            }
        }
        #endregion
        /// <summary>
        /// 重置股票。
        /// </summary>
        /// <param name="stockCode">证券代码。</param>
        /// <param name="marketNo">市场代码。</param>
        public void BeginSub(string stockCode, int marketNo)
        {
            // ResetData runs first so records from the previous bond never mix with the new one.
            ResetData();
            //订阅新的股票
            if (stockCode != _stockCode || marketNo != _marketNo)
            {
                // ResetData has just cleared both fields, so the test above compares against the
                // cleared values and the caches are reloaded on nearly every call.
                _stockCode = stockCode;
                _marketNo = marketNo;
                //股票信息
                _stockInfo = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo, false);
                //债券
                _bondInfo = GContext.Get<IClientCacheReader>().BondQuery.GetPK(_marketNo, _stockCode, false);
                //证券查询
                _stockQuery = GContext.Get<IClientCacheReader>().StockQuery.GetPK(_marketNo, _stockCode, false);
                //固定收益品
                _fixedStockInfo = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszFixedStock.GetPK(_stockCode, _marketNo, false);
                //内部评级
                _bondInner = GContext.Get<IClientCacheReader>().BondAppraiseInner.GetPK(_marketNo, _stockCode, false);
                if (_stockInfo != null && !_stockInfo.IsNull())
                {
                    // The issuer lookup reads _fixedStockInfo, which is loaded just above. The
                    // outer rating comes from FixCommonFunc.GetLowestOutAppraise and not from a
                    // direct cache read.
                    _orgInfo = GContext.Get<IClientCacheReader>().Organization.GetPK(_fixedStockInfo.IssuerId, false);
                    //外部评级
                    _bondOut = FixCommonFunc.GetLowestOutAppraise(_stockCode, _marketNo);
                }
                //获取净价
                if (_stockInfo != null && !_stockInfo.IsNull() && _stockInfo.StockType != 11)
                {
                    // The reference net value is fetched for every type except 11.
                    AysncGetDebtValue(_stockCode, _marketNo);
                }
                //修正久期
                if (_stockInfo != null && !_stockInfo.IsNull() && _stockInfo.StockType != 34 && _stockInfo.StockType != 11)
                {
                    // The duration fetch also skips type 34, so that label keeps its placeholder
                    // for type-34 bonds.
                    AsyncGetMsMaturity(_stockCode, _marketNo);
                }

            }
            // This paints the cached data at once. The gain and duration labels fill in later when
            // the background calls finish.
            RefreshView();
        }

        private void ResetData()
        {
            // _fixedStockInfo is not cleared here. The fields the view checks for null are reset,
            // and the reference net value goes back to 0 until the new bond's value arrives.
            _debtValue = 0;
            // An empty code is the "nothing subscribed" marker that the order-update methods check
            // before doing anything.
            _stockCode = "";
            _marketNo = 0;
            _bondInfo = null;
            _stockInfo = null;
            _orgInfo = null;
            _bondOut = null;
            _bondInner = null;
            _stockQuery = null;
        }

        /// <summary>
        /// 重置页面
        /// </summary>
        public void Reset()
        {
            // With every record cleared, RefreshView takes each placeholder branch, so all labels
            // show "--" or their bare captions.
            ResetData();
            RefreshView();
        }

        /// <summary>
        /// 异步获取净价
        /// </summary>
        private void AysncGetDebtValue(string stockCode, int marketNo)
        {
            // Any fetch still running for an earlier bond is stopped first, so only the request
            // for the newest subscription is started.
            if (_async.IsRunning<string, int>(GetDebtValue))
                _async.StopInvoke<string, int>(GetDebtValue);
            _async.BeginInvoke<string, int>(GetDebtValue, stockCode, marketNo);
        }

        /// <summary>
        /// 从服务获取数据
        /// </summary>
        private void GetDebtValue(AsyncContext context, string reportCode, int marketNo)
        {
            try
            {
                // This runs off the UI thread, so the value is passed back through CallView, where
                // it is stored and the gain label is redrawn.
                double debtValue = _service.GetDebtValue(reportCode, marketNo);
                _async.CallView(UpdateDebtValue, debtValue);
            }
            catch (Exception ex)
            {
                // Failures go to the UI through CallView, and _debtValue stays 0 as ResetData left it.
                _async.CallView<Exception>(FailHandle, new OException(Resources.FailToGetDebtValue, ex));
            }
        }


        /// <summary>
        /// 更新净价并刷新净价盈亏
        /// </summary>
        private void UpdateDebtValue(double debtValue)
        {
            // The value is stored before SetDebtValue runs, so later order prices are also
            // compared with it.
            _debtValue = debtValue;
            SetDebtValue();
        }

        /// <summary>
        /// 异步获取修正久期
        /// </summary>
        private void AsyncGetMsMaturity(string reportCode, int marketNo)
        {
            // As with the net value, any running duration fetch is stopped before a new one
            // starts.
            if (_async.IsRunning<string, int>(GetMsMaturityFromServer))
                _async.StopInvoke<string, int>(GetMsMaturityFromServer);
            _async.BeginInvoke<string, int>(GetMsMaturityFromServer, reportCode, marketNo);
        }

        /// <summary>
        /// 从服务获取数据
        /// </summary>
        private void GetMsMaturityFromServer(AsyncContext context, string reportCode, int marketNo)
        {
            try
            {
                // This is called on the background path, and its result is handed to
                // UpdateMsMaturity through CallView.
                double msMaturity = _service.GetMsMaturity(reportCode, marketNo);
                _async.CallView(UpdateMsMaturity, msMaturity);
            }
            catch (Exception ex)
            {
                _async.CallView<Exception>(FailHandle, new OException(Resources.FailToGetMs, ex));
                // After the error is reported, the label is set to 0 rather than left showing the
                // previous bond's figure.
                _async.CallView(UpdateMsMaturity, 0d);
            }
        }

        /// <summary>
        /// 更新修正久期控件
        /// </summary>
        private void UpdateMsMaturity(double msMaturity)
        {
            // The value is rounded to four places, away from zero, before formatting: 2.345678
            // becomes 2.3457.
            ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + Math.Round(msMaturity, 4, MidpointRounding.AwayFromZero).ToString(ValueBill14020Resources.Format_0_0000);
        }

        /// <summary>
        /// Values within 0.000001 of zero become the Empty resource: 0.0000005 gives Empty, while
        /// 0.5 is formatted with the given format.
        /// </summary>
        private string FormatDouble(double num, string format)
        {
            if (Math.Abs(num - 0d) < 0.000001)
                return ValueBill14020Resources.Empty;
            else
                return num.ToString(format);
        }

        /// <summary>
        /// 显示异常信息 
        /// </summary>
        private void FailHandle(Exception ex)
        {
            // Errors arriving after the control is closed are dropped, because there is no form
            // left to show them on.
            if (IsDisposed || Disposing)
                return;
            if (InvokeRequired)
            {
                // A call from a background thread is marshalled to the UI thread and then
                // re-enters this method there.
                BeginInvoke(new Action<Exception>(FailHandle), new object[] { ex });
                return;
            }

            // The message box is owned by the form that contains this control.
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        /// <summary>
        /// 外界刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Callers outside the control repaint from the records already loaded, without
            // fetching from the cache or the service again.
            RefreshView();
        }
        #endregion
    }
}
