/*
 * Handles the bond order panel's available-quantity display and its reaction to a change of bond
 * code. GetAvailable turns a raw available quantity into a list of labelled rows, choosing the
 * labels from the business entity found for the current market, stock type, direction and block
 * type. It calls GetBondPledgeRateGet and BuyBackDateGet, which show an error box on failure and
 * return a fallback value so the rows can still be built. InsStockValueChange is reached from the
 * stock combo's change event. It clears the order entity, validates the new code, copies the stock
 * into insOrderEntity and loads its caches. It then resets prices and quantities, rebuilds the
 * direction and goal lists, and finally runs the direction handler once by hand. Most methods read
 * and write the shared insOrderEntity, so the entity must be updated from the combo before any
 * cache lookup keyed on its market and code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRITEREX.Service.DE;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券报价界面控件
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region 方法

        /// <summary>
        /// 获取可用信息
        /// </summary>
        /// <param name="value">可用数量</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AvailableEventArgs GetAvailable(long value)
        {
            #region 可用信息

            string avaiable = string.Empty;
            // The number is formatted only when both a stock code and a positive market number are
            // set. Otherwise the prompt text takes its place, and every row built below that uses
            // avaiable then shows the prompt instead of a quantity.
            if (!string.IsNullOrEmpty(insOrderEntity.StockCode) && insOrderEntity.MarketNo > 0 && insOrderEntity.StockCode != "")
            {
                avaiable = value.DisplayNumber(MoneyShowStyle.Normal);
            }
            else
            {
                //没有可用给出的提示
                avaiable = "请选择品种";
            }

            #endregion 可用信息

            // Both colours stay black and are shared by every row, so label and value of all rows
            // look the same.
            Color avaiable_textColor = Color.Black;
            Color avaiable_textColor1 = Color.Black;
            AvailableEventArgs res = new AvailableEventArgs();

            #region 根据业务属性可用额度模式动态拼入参数

            // The block type joins market, stock type and entrust direction as the lookup key for
            // the business entity. Its EnabledInfoMode decides which rows are added. When no
            // entity is found, or the mode is not 1 to 15, nothing is added and res goes back with
            // no new rows.
            string blockType = CommFunc.getBlockType(insOrderEntity.StockCode, insOrderEntity.MarketNo);
            InsBusinessEntity insBusiness = SingleInsComm.GetBusiness(insOrderEntity.MarketNo, insOrderEntity.StockTypeId, insOrderEntity.EntrustDirection, blockType);
            if (insBusiness != null && insBusiness != null)
            {
                switch (insBusiness.EnabledInfoMode)
                {
                    // Modes 1, 2, 6, 7, 10, 11, 12 and 13 each add a single row that pairs a label
                    // with the formatted quantity; only the label differs.
                    case 1:
                        {
                            //买入 -- 可买额度
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可买数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 2:
                        {
                            //卖出 -- 可卖余额
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可卖数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    // Mode 3 adds the quantity row plus a pledge-rate row. A failed rate lookup
                    // returns "0", so that row then reads "0%".
                    case 3:
                        {
                            //回购 -- 可用余额、折算比例
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可回购金额:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "折算比例:",
                                Value = GetBondPledgeRateGet(insOrderEntity.StockCode, insOrderEntity.MarketNo) + "%",
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    // Modes 4 and 5 produce the same single row with the same label.
                    case 4:
                        {
                            //逆回购 -- 投资余额
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可融出金额:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 5:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可融出金额:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 6:
                        {
                            //委托回购
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可委托回购数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 7:
                        {
                            //分券换入  数量
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可分券换入数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    // Mode 8 adds the quantity row and then the two buy-back date rows. Both dates
                    // come from one BuyBackDateGet call, so there is a single service request and
                    // a single possible error box.
                    case 8:
                        {
                            //分券换出  数量
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可分券换出数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            BuyBackDate bbdate = BuyBackDateGet(insOrderEntity.StockCode, insOrderEntity.MarketNo);
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "实际购回日:",
                                Value = bbdate.RealBuyDate.ToShortDateString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "理论购回日:",
                                Value = bbdate.BackTranDate.ToShortDateString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });

                            break;
                        }
                    // Mode 9 shows only the two date rows, with no quantity row, even when a
                    // quantity was passed in.
                    case 9:
                        {
                            //实际购回日:+ 理论购回日:
                            BuyBackDate bbdate = BuyBackDateGet(insOrderEntity.StockCode, insOrderEntity.MarketNo);
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "实际购回日:",
                                Value = bbdate.RealBuyDate.ToShortDateString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "理论购回日:",
                                Value = bbdate.BackTranDate.ToShortDateString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 10:
                        {
                            //可回购数量
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可回购数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 11:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可以交易数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 12:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可用数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 13:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可用金额:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    // Modes 14 and 15 add the quantity row plus a second row. That row's value is
                    // the BondInterest field of the bond cache record keyed by market and code,
                    // turned into text with ToString.
                    case 14:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可买数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "分仓交易资金:",
                                Value = GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true).BondInterest.ToString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            break;
                        }
                    case 15:
                        {
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "可卖数量:",
                                Value = avaiable,
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });
                            res.AvailableInfos.Add(new AvailableShow()
                            {
                                CrileText = "分仓交易资金:",
                                Value = GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true).BondInterest.ToString(),
                                CrileTextColor = avaiable_textColor,
                                ValueColor = avaiable_textColor1
                            });

                            break;
                        }
                }
            }

            #endregion 根据业务属性可用额度模式动态拼入参数
            // The caller gets the args object with whatever rows the matched mode added, in the
            // order they were added.
            return res;
        }

        /// <summary>
        /// 取得新债抵押折算比例
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetBondPledgeRateGet(string reportCode, int marketNo)
        {
            // Any exception from the fixed-income service is caught. The user sees a message box,
            // and the method returns "0" so GetAvailable can still add its rate row.
            try
            {
                double newBondPledgeRate = FixedDataService.BondPledgeRateGet(reportCode, marketNo);
                return newBondPledgeRate.ToString();
            }
            catch (Exception)
            {
                OMsgBoxUtility.ShowException(this.FindForm(), new OException("新债抵押折算比例", "新债抵押折算比例", true), false);
                return "0";
            }
        }

        /// 获取回购日期
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuyBackDate BuyBackDateGet(string stockCode, int marketNo)
        {
            // On any exception an error box is shown and a freshly constructed BuyBackDate is
            // returned. The callers then format whatever dates that new object holds.
            try
            {
                return FixedDataService.BuyBackDateGet(stockCode, marketNo);
            }
            catch (Exception)
            {
                OMsgBoxUtility.ShowException(this.FindForm(), new OException("获取回购日期异常", "获取回购日期异常", true), false);
                return new BuyBackDate();
            }
        }

        /// <summary>
        /// 查可用数量
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private EnAmountOut GetAvailableAmount()
        {
            // The service is queried only when the code is not blank, an asset is chosen and a
            // direction is set. Otherwise an empty EnAmountOut is returned, with no service call.
            if (!String.IsNullOrWhiteSpace(insOrderEntity.StockCode) && insOrderEntity.AssetId != 0 && this.InsOrderEntity.EntrustDirection > 0)
            {
                EnAmountIn amountIn = new EnAmountIn
                {
                    CompanyNo = insOrderEntity.CompanyNo,
                    OperatorNo = insOrderEntity.OperatorNo,
                    FundId = insOrderEntity.FundId,
                    AssetId = insOrderEntity.AssetId,
                    CombiId = insOrderEntity.CombiId,
                    EntrustDirection = insOrderEntity.EntrustDirection,
                    Price = (double)insOrderEntity.InsTotalPrice,//全价价格
                    MarketNo = insOrderEntity.MarketNo,
                    ReportCode = insOrderEntity.StockCode,
                };
                // The request carries the full price (InsTotalPrice cast to double), not the net
                // price. A price change on the entity can therefore change the available amount.
                EnAmountOut amountOut = localPres.GetAvailbleAmount(amountIn);
                return amountOut;
            }
            else
            {
                return new EnAmountOut();
            }
        }

        /// <summary>
        /// 债券代码选中值改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_stock_HSValueChanged(object sender, EventArgs e)
        {
            // The heavy reload runs only when the combo's code differs from the one already on the
            // entity. Repeated change events for the same code leave the form as it is.
            if (insOrderEntity.StockCode != cmbStock.StockCode)
            {
                InsStockValueChange(false);
            }
        }

        /// <summary>代码改变</summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsStockValueChange(bool isDbClick = false)
        {
            // The entity's stock data is cleared first, before any check. Every early return below
            // therefore leaves the entity without a bond.
            insOrderEntity.StockClear();
            AsynGetUpDownPrice(cmbStock.MarketNo.ToString(), cmbStock.StockCode);
            // An empty code or a zero market means the selection was cleared: the view is reset,
            // any stockCodeReset subscriber is told, and no validation or cache loading happens.
            if (cmbStock.StockCode == "" || cmbStock.MarketNo == 0)
            {
                //清空账户&可用
                ResetInsOrderView(false);

                if (stockCodeReset != null)
                {
                    stockCodeReset();
                }

                return;
            }

            //是否支持此品种操作
            if (!CommFunc.SupportBondChange(cmbStock.MarketNo))
            {
                // Market 1 is named as one exchange in the message and every other market as the
                // other.
                OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "此品种无法在"
                                             + (cmbStock.MarketNo == 1 ? "上交所" : "深交所")
                                             + "交易，请选择其他债券品种！", 0);
                cmbStock.ClearStockCode();
                cmbStock.Focus();
                return;
            }

            //非上交所的债权品种不能交易
            if (cmbStock.Stock.StockType == 5 && cmbStock.MarketNo != 1)
            {
                OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "深交所债权不能交易！", 0);
                cmbStock.ClearStockCode();
                cmbStock.Focus();
                return;
            }

            IShszFixedStockCache tempReportCode = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszFixedStock.GetPK(cmbStock.StockCode, cmbStock.MarketNo, true);
            // The stock is rejected only when all three hold: the system parameter check for the
            // market returns false, the cached trade platform list is not "0", and the stock type
            // is 34.
            if (!CommFunc.judgeBoodnonTradeLicSysParam(cmbStock.MarketNo) && tempReportCode.TradePlatformList != "0"
                && (cmbStock.Stock.StockType == 34))
            {
                OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "" +
                    "根据系统参数配置，该账户不允许进入交易所的固定收益交易平台交易，请确认。", 0);
                cmbStock.ClearStockCode();
                cmbStock.Focus();
                return;
            }

            // The order quantity is zeroed on both the control and the entity only when the
            // entity's code differs from the combo's.
            if (insOrderEntity.StockCode != cmbStock.StockCode)
            {
                //清空委托数量
                nudNum.Clear();
                insOrderEntity.InsAmount = 0;
            }

            if (cmbStock.StockCode.Length > 0 && cmbStock.MarketNo > 0)
            {
                // StockUpdate must run before the cache lookups below, because they are keyed by
                // the entity's market and code, not the combo's.
                insOrderEntity.StockUpdate(cmbStock.Stock);
                //证券代码不为空的情况下对交易对手方设置可用
                cmbOpponent.ReadOnly = false;
                bondPropertyCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true);
                // A TradeType of 0 is looked up as 1 here and in the other trade-parameter lookups
                // in this file.
                bondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, insOrderEntity.TradeType == 0 ? 1 : insOrderEntity.TradeType, false);
                var fund = GContext.Get<BRITEREX.Cache.IClientCacheReader>().InvestFundInfo.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, false);
                // The fund record is fetched with the flag false first and fetched again with true
                // only when the first result is null or reports IsNull.
                if (fund == null || fund.IsNull())
                    fund = GContext.Get<BRITEREX.Cache.IClientCacheReader>().InvestFundInfo.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true);

                // For stock type 11 only a fund whose FundIssueType is '8' is accepted. Otherwise
                // the code is cleared, the counterparty combo is locked again and focus returns to
                // the stock combo.
                if (insOrderEntity.StockTypeId == 11) //开放式基金
                {
                    if (fund.FundIssueType != '8')
                    {
                        OMsgBoxUtility.ShowWarning(this.FindForm(), "只有开放式基金券能使用此业务,请选择开放式基金，谢谢！", true, false);
                        cmbStock.ClearStockCode();
                        cmbOpponent.ReadOnly = true;
                        cmbStock.Focus();
                        return;
                    }
                }
            }
            double tempPriceInterval = 0;
            string strtempPriceInterval = "F2";
            var tempReportCode2 = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode,
                insOrderEntity.TradeType == 0 ? 1 : insOrderEntity.TradeType,
                true);
            if (tempReportCode2 != null && tempReportCode2.PriceInterval != 0)
            {
                var len = tempReportCode2.PriceInterval.ToString().Length - 2;
                strtempPriceInterval = "F" + len;
                tempPriceInterval = 0.0;
                strtempPriceInterval = tempPriceInterval.ToString(strtempPriceInterval);
            }
            //订阅发送
            SubscribeEventArgs e;
            // Subscribers get the entity's code and market after StockUpdate, together with the
            // format string worked out above.
            if (this.localSubscribe != null)
            {
                e = new SubscribeEventArgs { StockCode = insOrderEntity.StockCode, MarketNo = insOrderEntity.MarketNo, Formatting = strtempPriceInterval };
                localSubscribe(this, e);
            }
            //获取利息
            if (cmbStock.StockTypeID != "11")
            {
                GetInterest();
            }
            nudDirectPrice.NumericUpDownUnit = "%";
            //切换证券补仓容差计算
            if (insOrderEntity.CombiId > 0 && localStockCombi != null)
            {
                StockWithCombiEventArgs args = new StockWithCombiEventArgs
                {
                    CombiId = insOrderEntity.CombiId,
                    MarketNo = insOrderEntity.MarketNo,
                    StockCode = insOrderEntity.StockCode
                };
                localStockCombi(this, args);
            }

            //清空收益率
            if (LabYield.Visible)
            {
                // Yield is cleared only when its label is visible, so a hidden yield keeps its
                // previous entity value.
                LabYield.Value = 0;
                insOrderEntity.Yield = 0;
            }

            //价格
            nudDirectPrice.Value = 0;
            // Net, total and direct prices, the quantity and the net balance are all zeroed, so
            // values entered for the previous bond do not carry over to the new one.
            SetLocalNetPrice(0);
            SetLocalTotalPrice(0);
            insOrderEntity.InsTotalPrice = 0;
            //数量
            nudNum.Value = 0;
            insOrderEntity.InsNetBalance = 0;
            //买卖方向
            string selectTextValue = cmbDirect.Value;
            // The direction handler is detached while the combo's stock type and allowed items are
            // rebuilt. It is run once by hand and reattached at the end of this method.
            this.cmbDirect.ValueChanged -= new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_direct_ValueChanged);
            cmbDirect.StockTypeID = this.insOrderEntity.StockTypeId.ToString();
            //可能的委托方向，逗号隔开

            string blockType = CommFunc.getBlockType(insOrderEntity.StockCode, insOrderEntity.MarketNo);

            // The supported directions come back as a comma-separated string for this market,
            // stock type and block type. They are then cut down to the directions configured for
            // the current trade type group.
            string tempEntrustDirect = CommFunc.GetSpotSupperEntrustDirect(insOrderEntity.MarketNo + "", insOrderEntity.StockTypeId + "", blockType);
            if (cmbTradeType.Text == "询价业务" || cmbTradeType.Text == "委托书业务")
            {
                cmbDirect.Includes = GetTrueDirects(tempEntrustDirect, allDirects);
            }
            else
            {
                cmbDirect.Includes = GetTrueDirects(tempEntrustDirect, allOtherDirects);
            }

            //方向都不匹配时不支持该业务
            if (cmbDirect.Includes == null || cmbDirect.Includes == "")
            {
                // When none of the supported directions is allowed for this trade type, the
                // business is treated as unsupported and the rest of the setup is skipped.
                NotSupperBusiness();
                return;
            }

            cmbDirect.RefreshData();
            //根据交易类型设置委托目的
            if (cmbTradeType.Text == "询价业务" || cmbTradeType.Text == "委托书业务")
            {
                // The inquiry and mandate trade types get one fixed list of goal codes and every
                // other trade type gets another. The selection is then set back to the placeholder
                // text on both the control and the entity.
                insGoal.Includes = "100,500,2000,650,1000,550";
            }
            else
            {
                insGoal.Includes = "300,350,750,800,900,650,1000,550,1500,30000";
            }
            insGoal.RefreshData();
            insGoal.Value = "委托目的";
            insOrderEntity.GoalType = "委托目的";
            // On a normal code change the first direction is selected, unless the combo is locked.
            // A double-click chooses "4" when unlocked and otherwise keeps the value read before
            // the rebuild.
            if (!DeclareDoubleClickFlag)
            {
                if (isDbClick)
                {
                    if (!this.cmbDirect.IsLocked)
                        this.cmbDirect.Value = 4.ToString();
                    else
                        this.cmbDirect.Value = selectTextValue;
                }
                else
                {
                    if (!this.cmbDirect.IsLocked)
                        this.cmbDirect.ItemIndex = 0;
                }
            }
            else
            {
                // When DeclareDoubleClickFlag is set, the direction comes from the quote entity:
                // "4" when its EntrustDirect is 3, and "3" for any other value.
                if (dealQuoteViewEntiy.EntrustDirect == 3)
                {
                    cmbDirect.Value = 4.ToString();
                }
                else
                {
                    cmbDirect.Value = 3.ToString();
                }
            }
            // The handler is called directly with null arguments so the chosen direction is
            // applied once, before it is attached again.
            cmb_direct_ValueChanged(null, null);
            this.cmbDirect.ValueChanged += new EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_direct_ValueChanged);
        }

        /// <summary>
        /// 从委托方向中获取要留在下拉框中的值
        /// </summary>
        /// <param name="tempEntrustDirect">混合的委托方向字符串</param>
        /// <param name="AllDirect">配置成的List结果</param>
        /// <returns>只保留有效的下拉方向的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTrueDirects(string tempEntrustDirect, List<string> AllDirect)
        {
            // An empty string returns "" at once, without splitting.
            if (tempEntrustDirect == "")
            {
                return "";
            }

            string[] older = tempEntrustDirect.Split(',');
            //依照加载时结果选取方向，并去重
            List<string> EntrustDirects = new List<string>();
            // Directions keep their order from the input, and only the first copy of each allowed
            // value is kept. For example "3,4,3,7" with allowed {"3","4"} gives "3,4".
            foreach (string individualDire in older)
            {
                if (AllDirect.Contains(individualDire) && EntrustDirects.Contains(individualDire) == false)
                {
                    EntrustDirects.Add(individualDire);
                }
            }
            // No allowed match gives "". A single match is returned alone, with no separators
            // added.
            if (EntrustDirects.Count == 0)
            {
                return "";
            }
            if (EntrustDirects.Count == 1)
            {
                return EntrustDirects[0];
            }

            // Two or more matches are joined with commas in the order they were kept.
            string outEntrustDirect = EntrustDirects[0];
            for (int i = 1; i < EntrustDirects.Count; i++)
            {
                outEntrustDirect += ",";
                outEntrustDirect += EntrustDirects[i];
            }
            return outEntrustDirect;
        }

        /// <summary>
        /// 债券体系 委托目的设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInsGoal()
        {
            // The goal list is always cleared first. A trade type other than the two inquiry-style
            // types or the split-exchange type therefore leaves it cleared.
            insGoal.Clear();
            if (cmbTradeType.Text == "询价业务" || cmbTradeType.Text == "委托书业务")
            {
                insGoal.Includes = "100,500,2000,650,1000,550"; //固定收益业务询价
                insGoal.SelectedIndex = 0;
            }
            else if (cmbTradeType.Text == "分仓换券")
            {
                // For the split-exchange type the first item is selected without setting Includes
                // here, so it uses whatever list the control already holds after Clear.
                insGoal.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 读取债券交易参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetOrderThings()
        {
            int marketNo = 0;
            // When OrderInput.MarketNo does not parse as an integer, TryParse leaves marketNo at 0
            // and the lookup runs with market 0.
            int.TryParse(OrderInput.MarketNo, out marketNo);
            IBondTradeParamQueryCache tradeParam = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(marketNo, OrderInput.StockCode, insOrderEntity.TradeType == 0 ? 1 : insOrderEntity.TradeType, false);
            // When a parameter record is found, its price, amount and unit limits are copied field
            // by field into bondEntity and the method returns. When none is found, an error box is
            // shown and bondEntity keeps its earlier values.
            if (tradeParam != null)
            {
                bondEntity.MarketNo = tradeParam.MarketNo;
                bondEntity.ReportCode = tradeParam.ReportCode;
                bondEntity.PriceInterval = tradeParam.PriceInterval;
                bondEntity.UplimitedPrice = tradeParam.UplimitedPrice;
                bondEntity.DownlimitedPrice = tradeParam.DownlimitedPrice;
                bondEntity.UplimitedAmount = tradeParam.UplimitedAmount;
                bondEntity.LpOrderMaxSale = tradeParam.LpOrderMaxSale;
                bondEntity.DownlimitedAmount = tradeParam.DownlimitedAmount;
                bondEntity.LpOrderMinSale = tradeParam.LpOrderMinSale;
                bondEntity.BuyUnit = tradeParam.BuyUnit;
                bondEntity.SaleUnit = tradeParam.SaleUnit;
                bondEntity.SZBondTradeMethod = tradeParam.SzBondTradeMethod;
                return;
            }
            OMsgBoxUtility.ShowException(this.FindForm(), new OException("获取债券交易参数失败", "获取债券交易参数失败", true), false);
        }

        #endregion 方法
    }
}
