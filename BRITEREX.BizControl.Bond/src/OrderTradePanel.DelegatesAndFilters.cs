/*
 * Declares the panel's event delegate types and predicates that test cache records against the
 * order held in OrderInput. Each predicate compares a record's market, security code, direction,
 * fund, asset, combination or type with the order's string fields, turning numeric record fields
 * into text or parsing the order's market number with Convert.ToInt32. The nested filter classes
 * carry their own criteria in public fields, which must be set before their methods are passed as
 * predicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.BaseControlWF;
using DevExpress.XtraGrid.Columns;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Authority;
using BRITEREX.BizControlWF.GridControls;
using DevExpress.XtraGrid.Views.Grid;
using BRITEREX.BizControlWF;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券自营交易面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        public delegate void InterestChangedEventHandler(OrderIn insOrder, double interest);
        #region 声明事件
        public delegate void OrderClickEventHandler(object sender, OrderIn argsEventArgs);
        /// <summary>
        /// 价格变动
        /// </summary>
        public delegate void PriceChangedEventHandler(OrderIn insOrder);
        public delegate void StockCodeResetEventHandler();
        public delegate void ParamClickEventHandler(object sender, ComSpotParamConfig paramEventArgs);
        /// <summary>
        /// 有效股份数据变更
        /// </summary>
        /// <param name="argsEventArgs"></param>
        public delegate void UseDataChangeEventHandler(object sender, List<AvailableShow> argsEventArgs);
        /// <summary>
        /// 数据条件变化
        /// </summary>
        /// <param name="argsEventArgs"></param>
        public delegate void DataChangeClickEventHandler(object sender, string argsEventArgs);

        public delegate void RiskClickEventHandler(object sender, OrderIn argsEventArgs);
        /// <summary>
        /// 成交报价过滤事件
        /// </summary>
        /// <param name="argsEventArgs"></param>
        public delegate void DealDeclareQuoteFilterEventHandler(object sender, QuoteQueryParam param); 
        #endregion
		private bool IsAlgoApplicableToOrder(IStormCompanyAlgoCache b)
		{
			// Wrapping both the list and the value in commas makes Contains match whole entries
			// only, so type 1 matches ",1,2," but not ",11,"; a match also requires the
			// algorithm's business class to be "1".
			if (("," + b.StockTypeOptions + ",").Contains("," + OrderInput.StockTypeId + ",") && ("," + b.EntrustDirections + ",").Contains("," + OrderInput.EntrusDirect + ","))
			{
				return b.AlgoBusinClass == '1'.ToString();
			}
			return false;
		}
		private bool IsOrderOffering(IPeracceptoffersCache p)
		{
			// A record counts only when it is for today's business date and the order's market and
			// code, and is flagged '1' as offering.
			if (p.BusinessDate == InsComm.GetBusinessDate() && p.MarketNo == Convert.ToInt32(OrderInput.MarketNo) && p.ReportCode == OrderInput.StockCode)
			{
				return p.OfferingFlag == '1';
			}
			return false;
		}
		private bool IsOrderPosition(ISpotPositionCache p)
		{
			// Matches the position held under the order's fund, asset unit and combination for the
			// same code and market.
			if (p.FundId.ToString() == OrderInput.FundNo && p.AssetId.ToString() == OrderInput.AssetNo && p.CombiId.ToString() == OrderInput.CombiId && p.ReportCode == OrderInput.StockCode)
			{
				return p.MarketNo == Convert.ToInt32(OrderInput.MarketNo);
			}
			return false;
		}
		private bool IsOrderEtf(IEtfBaseInfoCache x)
		{
			// The ETF is matched on market and on its EtfCode1 equalling the order's code.
			if (x.MarketNo.ToString() == OrderInput.MarketNo)
			{
				return x.EtfCode1 == OrderInput.StockCode;
			}
			return false;
		}
		private bool IsOrderDirection(IEntrustDirectionCache o)
		{
			return o.EntrustDirection.ToString() == OrderInput.EntrusDirect;
		}
		private bool IsOrderPositionMatch(ISpotPositionCache p)
		{
			if (p.FundId.ToString() == OrderInput.FundNo && p.AssetId.ToString() == OrderInput.AssetNo && p.CombiId.ToString() == OrderInput.CombiId && p.ReportCode == OrderInput.StockCode)
			{
				return p.MarketNo == Convert.ToInt32(OrderInput.MarketNo);
			}
			return false;
		}

		private sealed class SupportedAlgoFilter
		{
			/// <summary>
			/// Entries must be written as company id, one space, then strategy name, so id 3 with
			/// strategy "TWAP" must appear as "3 TWAP".
			/// </summary>
			public string[] supportAlgoArray;

			public bool IsSupported(IStormCompanyAlgoCache b)
			{
				return supportAlgoArray.Contains(b.AlgocompId.ToString() + " " + b.StrategyName);
			}
		}

		private sealed class OfferingFilter
		{
			/// <summary>
			/// Criteria compared in place of the order fields used by IsOrderOffering.
			/// </summary>
			public int marketNo;
			public string stockCode;
			public string purchasingCode;

			public bool IsOffering(IPeracceptoffersCache p)
			{
				if (p.BusinessDate == InsComm.GetBusinessDate() && p.MarketNo == marketNo && p.ReportCode == stockCode)
				{
					return p.OfferingFlag == '1';
				}
				return false;
			}

			/// <summary>
			/// Same test as IsOffering, with the purchasing code also required to match.
			/// </summary>
			public bool IsOfferingWithPurchasingCode(IPeracceptoffersCache p)
			{
				if (p.BusinessDate == InsComm.GetBusinessDate() && p.MarketNo == marketNo && p.PurchasingCode == purchasingCode && p.ReportCode == stockCode)
				{
					return p.OfferingFlag == '1';
				}
				return false;
			}
		}
	}
}
