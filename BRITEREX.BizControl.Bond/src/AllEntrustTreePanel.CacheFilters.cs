/*
 * Predicates that decide which cached entrust records (futures, spot, block, margin, NEEQ and
 * option) stay visible in the entrust tree, plus the view's refresh entry points. Each CacheFilter
 * method runs a chain of early-return checks against panel fields (_menuIdList, _insFilter,
 * _insId, _marketNo, _status and others) and returns true only if every check passes. The
 * filterStatus methods map a radio button's caption to a set of allowed status characters.
 * RefreshData asks the presenter to reload and then redraws the tree, and the rbtAllAlgo handler
 * pushes the chosen caption into the cache view's DataMatchType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.BaseControlWF;
using BRITEREX.TaskWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Cache.EquityCache;
using BRITEREX.QuotationService;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.DerCache;
using BRITEREX.BizControlWF.GridControls;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
	public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
	{
		#region 业务事件

		/// <summary>
		/// Futures filter: rights or operator check first, then interface type, instruction,
		/// pending status and advice checks, each able to reject the record.
		/// </summary>
		private bool FutureCacheFilter(IFutureEntrustCache cache)
		{
			// With common trade rights on, access is judged per asset and combination; otherwise,
			// outside advice mode, only the logged-in operator's own entrusts pass. In advice mode
			// without common rights neither check runs here, and the advice ownership check below
			// takes over.
			if (CommFunc.OpenTradeCommonRights())
			{
				if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
				{
					return false;
				}
			}
			else if (!isAdvice)
			{
				if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}
			// Futures records pass only for interface types 30, 61 and 62; unlike the spot and
			// block filters, _menuIdList is not consulted for this.
			if (cache.TradeInterfaceType != 30
				&& cache.TradeInterfaceType != 61
				&& cache.TradeInterfaceType != 62)
				return false;
			// _insFilter splits records by InsId: NonInsOnly keeps InsId 0, InsOnly keeps nonzero
			// InsId; for example InsOnly with InsId 0 returns false.
			if (_insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
				return false;
			if (_insFilter == InsFilter.InsOnly && cache.InsId == 0)
				return false;
			// An _insId of 0 means no single instruction is selected, so this check is skipped.
			if (_insId != 0 && _insId != cache.InsId)
				return false;
			// A null or empty _insIdList disables this check; otherwise InsId must be one of its
			// entries.
			if (_insIdList != null && _insIdList.Count > 0 && !_insIdList.Contains(cache.InsId))
				return false;
			// When the pending column is shown, only statuses held in showStatus are kept.
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}

			if (isAdvice)
			{
				if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
				{//投资决策下单需要有投资建议权限
					return false;
				}

				IAdviseCache adviseCache;
				// For combination entrust or index composition menus, the advice is matched
				// through RealContractNo, which is a string, so RelContractNo is converted with
				// ToString before comparing.
				if (_menuIdList.Split(new char[] { ',' }).ToList().Contains(MenuIds.MENU_COMBIENTRUST) ||
					_menuIdList.Split(new char[] { ',' }).ToList().Contains(BizItems.IndexComposition))
				{
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(delegate(IAdviseCache c)
					{
						return c.RealContractNo == cache.RelContractNo.ToString() &&
						 c.AssetId == cache.AssetId && c.CombiId == cache.CombiId;
					});
				}//判断不是一篮子股票委托的，策略编号有值则用委托单的篮子编号取adviceCache的篮子编号
				else if (cache.SchemeCode.Trim() != "" && Convert.ToInt32(cache.SchemeCode) > 0)
				{
					// A positive numeric SchemeCode links the entrust to its advice by scheme code
					// alone, without asset or combination.
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c => c.SchemeCode == cache.SchemeCode);
				}
				else
				{
					// Fallback lookup: numeric contract number plus the same asset and
					// combination.
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c => c.ContractNo == cache.RelContractNo &&
						c.AssetId == cache.AssetId && c.CombiId == cache.CombiId);
				}

				// A missing advice, a null-object advice, or one directed at another operator
				// hides the record.
				if (adviseCache == null ||
					adviseCache.IsNull() ||
					adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}

			}
			return true;
		}
		/// <summary>
		/// 证券委托的过滤
		/// </summary>
		/// <param name="cache"></param>
		/// <returns></returns>
		private bool SpotEntrustCacheFilter(ISpotEntrustCache cache)
		{
			// Same rights-or-operator gate as the futures filter.
			if (CommFunc.OpenTradeCommonRights())
			{
				if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
				{
					return false;
				}
			}
			else if (!isAdvice)
			{
				if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}

			// _menuIdList holds interface types as comma-separated text; with "1,2" a record whose
			// TradeInterfaceType is 2 matches the entry "2", while 12 does not.
			List<string> menuList = _menuIdList.Split(new char[] { ',' }).ToList();
			if (!menuList.Contains(cache.TradeInterfaceType.ToString()))
			{
				return false;
			}
			if (_insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
				return false;
			if (_insFilter == InsFilter.InsOnly && cache.InsId == 0)
				return false;
			if (_insId != 0 && _insId != cache.InsId)
				return false;
			if (_insIdList != null && _insIdList.Count > 0 && !_insIdList.Contains(cache.InsId))
				return false;
			// NonStrategyOnly hides any record that carries a non-blank SchemeCode.
			if (_strategyFilter == StrategyFilter.NonStrategyOnly && !string.IsNullOrWhiteSpace(cache.SchemeCode))
				return false;
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}
			// An empty _shcemeCode disables the scheme filter; otherwise the match must be exact.
			if (_shcemeCode != ""
				&& _shcemeCode != cache.SchemeCode)
				return false;
			// A blank _marketNoList disables this check; otherwise the market number's text must
			// appear inside the list string.
			if (!string.IsNullOrWhiteSpace(_marketNoList))
			{
				if (!_marketNoList.Contains(cache.MarketNo.ToString()))
					return false;
			}
			// A _marketNo of 0 means any market.
			if (_marketNo != 0 && _marketNo != cache.MarketNo)
				return false;
			if (_reportCode != ""
				&& _reportCode != cache.ReportCode)
				return false;
			// Wrapping both sides in commas forces whole-item matching: _entrustDirect "1,2" gives
			// ",1,2,", which contains ",2," but not ",12,".
			if (_entrustDirect != "")
			{
				if (!("," + _entrustDirect + ",").Contains(
					"," + cache.EntrustDirection.ToString() + ","))
					return false;
			}
			// A space in _pricetype means no price type filter.
			if (_pricetype != ' ' && _pricetype != cache.EntrustPriceType)
			{
				return false;
			}
			// _status uses the same comma-wrapped whole-item match as the direction filter.
			if (_status != "")
			{
				if (!("," + _status + ",").Contains(
					"," + cache.EntrustStatus.ToString() + ","))
					return false;
			}

			// Advice mode: an advice fund is rejected when isAdviceDecide is set, then the linked
			// advice must exist and be directed at the current operator.
			if (isAdvice)
			{
				if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
				{//投资决策下单需要有投资建议权限
					return false;
				}

				IAdviseCache adviseCache;
				// Choice of lookup key matches the spot branch of the futures filter: real
				// contract number for combination or index menus, scheme code next, contract
				// number last.
				if (_menuIdList.Split(new char[] { ',' }).ToList().Contains(MenuIds.MENU_COMBIENTRUST) ||
					_menuIdList.Split(new char[] { ',' }).ToList().Contains(BizItems.IndexComposition))
				{
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(delegate(IAdviseCache c)
					{
						return c.RealContractNo == cache.RelContractNo.ToString() &&
						 c.AssetId == cache.AssetId && c.CombiId == cache.CombiId;
					});
				}//判断不是一篮子股票委托的，策略编号有值则用委托单的篮子编号取adviceCache的篮子编号
				else if (cache.SchemeCode.Trim() != "" && Convert.ToInt32(cache.SchemeCode) > 0)
				{
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c => c.SchemeCode == cache.SchemeCode);
				}
				else
				{
					adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c => c.ContractNo == cache.RelContractNo &&
						c.AssetId == cache.AssetId && c.CombiId == cache.CombiId);
				}

				if (adviseCache == null ||
					adviseCache.IsNull() ||
					adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}

			}
			return true;
		}
		/// <summary>
		/// 组合委托的过滤
		/// </summary>
		/// <param name="cache"></param>
		/// <returns></returns>
		private bool BlockEntrustCacheFilter(IBulkEntrustCache cache)
		{
			// Block filter: the spot checks without the strategy and scheme code filters.
			if (CommFunc.OpenTradeCommonRights())
			{
				if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
				{
					return false;
				}
			}
			else if (!isAdvice)
			{
				if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}
			// Interface type must appear in the comma-separated _menuIdList, compared as text.
			List<string> menuList = _menuIdList.Split(new char[] { ',' }).ToList();
			if (!menuList.Contains(cache.TradeInterfaceType.ToString()))
			{
				return false;
			}
			if (_insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
				return false;
			if (_insFilter == InsFilter.InsOnly && cache.InsId == 0)
				return false;
			if (_insId != 0 && _insId != cache.InsId)
				return false;
			if (_insIdList != null && _insIdList.Count > 0 && !_insIdList.Contains(cache.InsId))
				return false;
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}
			if (!string.IsNullOrWhiteSpace(_marketNoList))
			{
				if (!_marketNoList.Contains(cache.MarketNo.ToString()))
					return false;
			}
			if (_marketNo != 0 && _marketNo != cache.MarketNo)
				return false;
			if (_reportCode != ""
				&& _reportCode != cache.ReportCode)
				return false;
			if (_entrustDirect != "")
			{
				if (!("," + _entrustDirect + ",").Contains(
					"," + cache.EntrustDirection.ToString() + ","))
					return false;
			}
			if (_pricetype != ' ' && _pricetype != cache.EntrustPriceType)
			{
				return false;
			}
			if (_status != "")
			{
				if (!("," + _status + ",").Contains(
					"," + cache.EntrustStatus.ToString() + ","))
					return false;
			}
			if (isAdvice)
			{
				if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
				{//投资决策下单需要有投资建议权限
					return false;
				}

				// Block records look up advice only by contract number, asset and combination,
				// with no scheme code branch.
				IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c => c.ContractNo == cache.RelContractNo &&
					c.AssetId == cache.AssetId && c.CombiId == cache.CombiId);
				if (adviseCache == null ||
					adviseCache.IsNull() ||
					adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}

			}
			return true;
		}
		/// <summary>
		/// 融资融券委托列表的过滤
		/// </summary>
		/// <param name="cache"></param>
		/// <returns></returns>
		private bool RzRqEntrustCacheFilter(IRzrqEntrustCache cache)
		{
			// Status '0' records are dropped before any other check.
			if (cache.EntrustStatus == '0')
				return false;
			// An empty _menuIdList disables the interface type check for margin records, unlike
			// the spot and block filters, which split it unconditionally.
			if (!string.IsNullOrEmpty(_menuIdList))
			{
				var menuList = _menuIdList.Split(',');
				if (!menuList.Contains(cache.TradeInterfaceType.ToString()))
				{
					return false;
				}
			}
			if (_insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
				return false;
			if (_insFilter == InsFilter.InsOnly && cache.InsId == 0)
				return false;
			if (_strategyFilter == StrategyFilter.NonStrategyOnly && !string.IsNullOrWhiteSpace(cache.SchemeCode))
				return false;
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}
			if (_shcemeCode != ""
				&& _shcemeCode != cache.SchemeCode)
				return false;
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}
			// Only a positive _insId restricts margin records to that instruction.
			if (_insId > 0)
			{
				if (_insId <= 0 || _insId != cache.InsId)
				{
					return false;
				}
			}
			if (_entrustDirect != "")
			{
				if (!("," + _entrustDirect + ",").Contains(
					"," + cache.EntrustDirection.ToString() + ","))
					return false;
			}
			// The rights-or-operator gate runs last here, and only outside advice mode; the advice
			// branch checks existence and directing operator but not IsNull or the advice fund
			// rule.
			if (!isAdvice)
			{
				if (CommFunc.OpenTradeCommonRights())
				{
					if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
					{
						return false;
					}
				}
				else if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}
			else
			{
				IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.
					Find(c => c.ContractNo == cache.RelContractNo &&
					c.AssetId == cache.AssetId && c.CombiId == cache.CombiId);
				if (adviseCache == null ||
					adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Maps the radio button caption in type to allowed status characters; the comparison is
		/// against each button's current Text.
		/// </summary>
		private bool SpotfilterStatus(string type, ISpotEntrustCache cache)
		{
			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				// The all-algo choice first hides spot records whose SchemeCode is not exactly
				// empty, then allows the same statuses as rbtAll.
				if (cache.SchemeCode != string.Empty)
				{
					return false;
				}
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				// Unfinished covers '1', '2', '3', '4' and '6'; cancelled is '9', finished '7',
				// abolished '5'.
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			// A caption matching no button leaves states null, so every record passes; a matched
			// list rejects any status outside it, for example rbtFinish with status '9'.
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Block version: rbtAllAlgo applies no scheme code check and acts the same as rbtAll.
		/// </summary>
		private bool BlockfilterStatus(string type, IBulkEntrustCache cache)
		{
			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Futures version: like the spot one, the all-algo choice rejects records with a non-empty
		/// SchemeCode.
		/// </summary>
		private bool FuturefilterStatus(string type, IFutureEntrustCache cache)
		{
			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				if (cache.SchemeCode != string.Empty)
				{
					return false;
				}
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Option version, with the same status table and no scheme code check.
		/// </summary>
		private bool OptionfilterStatus(string type, IOptionEntrustCache cache)
		{
			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Margin version, which repeats the spot rule that the all-algo choice excludes records
		/// with a scheme code.
		/// </summary>
		private bool RzRqfilterStatus(string type, IRzrqEntrustCache cache)
		{

			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				if (cache.SchemeCode != string.Empty)
				{
					return false;
				}
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// 新三板MM，PM，OF的Filter
		/// </summary>
		/// <param name="cache"></param>
		/// <returns></returns>
		private bool NEEQEntrustCacheFilter(INeeqEntrustCache cache)
		{
			// NEEQ filter: rights gate, status '0' drop, NEEQ menu list, instruction, pending
			// status, market 10 and advice checks.
			if (CommFunc.OpenTradeCommonRights())
			{
				if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
				{
					return false;
				}
			}
			else if (!isAdvice)
			{
				if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}
			}
			//新三板委托列表的非未成交,非已报
			if (cache.EntrustStatus == '0')
				return false;
			// Uses _neeqmenuIdList rather than _menuIdList for the interface type match.
			List<string> menuList = _neeqmenuIdList.Split(new char[] { ',' }).ToList();
			if (!menuList.Contains(cache.TradeInterfaceType.ToString()))
			{
				return false;
			}

			// IsShowInsNo acts as a two-way switch: off keeps only records with InsId 0, on keeps
			// only nonzero InsId.
			if (!IsShowInsNo && cache.InsId != 0)
				return false;
			if (IsShowInsNo && cache.InsId == 0)
				return false;
			if (_insId != 0 && _insId != cache.InsId)
				return false;
			if (isPendingFieldShow)
			{
				if (!showStatus.Contains(cache.EntrustStatus))
					return false;
			}
			if (cache.MarketNo != 10)//新三板系统的市场代码编号为10
				return false;
			if (isAdvice)
			{
				if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
				{//投资决策下单需要有投资建议权限
					return false;
				}

				// Advice is found by contract number, asset and combination, as in the block
				// filter.
				IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(c =>
					c.ContractNo == cache.RelContractNo &&
					c.AssetId == cache.AssetId && (c.CombiId == cache.CombiId));
				if (adviseCache == null ||
					adviseCache.IsNull() ||
					adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
				{
					return false;
				}

			}
			return true;

		}
		/// <summary>
		/// 新三板filter
		/// </summary>
		/// <param name="type"></param>
		/// <param name="cache"></param>
		/// <returns></returns>
		private bool NEEQfilterStatus(string type, INeeqEntrustCache cache)
		{
			// NEEQ status table; rbtAllAlgo and rbtAll allow the same statuses.
			List<char> states = null;
			if (type == rbtAllAlgo.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtAll.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
			}
			else if (type == rbtUnfinish.Text)
			{
				states = new List<char> { '1', '2', '3', '4', '6' };
			}
			else if (type == rbtCancel.Text)
			{
				states = new List<char> { '9' };
			}
			else if (type == rbtFinish.Text)
			{
				states = new List<char> { '7' };
			}
			else if (type == rbtAbolish.Text)
			{
				states = new List<char> { '5' };
			}
			if (states != null)
			{
				foreach (char state in states)
				{
					if (cache.EntrustStatus == state)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}
		#region IAllEntrustPanelView 成员

		/// <summary>
		/// The attribute tags this refresh as part of the BizData auto-run group.
		/// </summary>
		[AutoRunGroup(AutoRunGroup.BizData)]
		public void RefreshView()
		{
			// Re-reads the tree's data source so rows are filtered and drawn again.
			tlsEntrust.RefreshDataSource();
		}

		public void RefreshNow()
		{
			// Hands RefreshView to RunHandlerNow so it runs on demand.
			RunHandlerNow(RefreshView);
		}

		#endregion
		/// <summary>
		/// Shows the wait cursor while loading is true and restores the default cursor otherwise.
		/// </summary>
		private void DealCursor(bool loading)
		{
			if (loading)
			{
				Cursor = Cursors.WaitCursor;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		public void RefreshData()
		{
			// The presenter reload is requested before the tree is redrawn.
			_entrustPresenter.AsyncReloadFromServer();
			tlsEntrust.RefreshDataSource();
		}

		private void rbtAllAlgo_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires when the button is unchecked, so only the checked state
			// acts, and only once the cache view exists; the caption becomes the match type that
			// the filterStatus methods compare against.
			if (rbtAllAlgo.Checked && _entrustCacheView != null)
			{
				_entrustCacheView.DataMatchType = rbtAllAlgo.Text;
				_entrustCacheView.RefreshGroupViewNow();
			}
		}
		#endregion
	}
}
