/*
 * Holds one row of a bond instruction-adjustment grid: instruction, security, direction, price,
 * amount and balance fields, their old and already-entrusted counterparts, and fund, asset and
 * combination identity. The attributes on each property set the grid column's width, font, colour
 * and number format, and Browsable(false) keeps the cache-backed properties out of the grid. Most
 * members are plain values filled in by callers. A few read-only properties pull security,
 * cash-account, instruction-availability and position data from the client cache reader obtained
 * through GContext. The security, cash and availability objects are looked up on first use and
 * kept in private fields, while the held quantity is queried again on every read.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令调整实体类
    /// </summary>
    public class InsModifyEntity
    {
        /// <summary>
        /// Security record behind StockCache; it is filled on first read and never cleared, so it
        /// reflects the ReportCode and MarketNo set at that moment, and both must be assigned
        /// before StockCache is first read.
        /// </summary>
        private IStockCache localStockCache;

        /// <summary>
        /// 指令批序号
        /// </summary>
        [ColumnFont]
        [ColumnWidth(80)]
        public int InsBatchSerialNo { get; set; }

        /// <summary>
        /// 指令编号
        /// </summary>
        [ColumnFont]
        [ColumnWidth(80)]
        public int InsId { get; set; }

        /// <summary>
        /// 报单代码
        /// </summary>
        [ColumnFont]
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Key)]
        public string ReportCode { get; set; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Readonly)]
        public string StockName { get; set; }

        /// <summary>
        /// 交易市场
        /// </summary>
        [ColumnWidth(80)]
        public string Market { get; set; }

        /// <summary>
        /// 交易市场编号
        /// </summary>
        public int MarketNo { get; set; }

        /// <summary>
        /// 委托方向编号
        /// </summary>
        public int EntrustDirectionId { get; set; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [ColumnWidth(80)]
        [EntrustDirectionCellColor("EntrustDirectionId")]
        public string EntrustDirection { get; set; }

        /// <summary>
        /// 委托价格
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Edit)]
        public double InsPrice { get; set; }

        /// <summary>
        /// 实际价格
        /// </summary>
        public double RealPrice { get; set; }

        /// <summary>
        /// 委托金额
        /// </summary>
        [ColumnWidth(100)]
        [CellNumberEditFormat("N0",99999999,0)]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Edit)]
        public double InsAmount
        {
            get { return localInsAmount; }
            set { localInsAmount = value; }
        }
        /// <summary>
        /// Backing field for InsAmount; the accessors pass it through unchanged, so setting
        /// InsAmount does not recompute InsBalance or any other column.
        /// </summary>
        private double localInsAmount;

        /// <summary>
        /// 委托余额
        /// </summary>
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Numberic, "{0:N2}")]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Readonly)]
        public double InsBalance
        {
            get { return localInsBalance; }
            set { localInsBalance = value; }
        }
        /// <summary>
        /// Backing field for InsBalance, likewise passed through with no calculation.
        /// </summary>
        private double localInsBalance;

        /// <summary>
        /// 可用数量
        /// </summary>
        [ColumnFont]
        [ColumnWidth(100)]
        public double Available { get; set; }

        /// <summary>
        /// 已委托金额
        /// </summary>
        [ColumnFont]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Numberic, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Edit)]
        public double EntrustAmount { get; set; }

        /// <summary>
        /// 已委托余额
        /// </summary>
        [ColumnFont]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Numberic, "{0:N2}")]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Readonly)]
        public double EntrustBalance { get; set; }

        /// <summary>
        /// 原委托金额
        /// </summary>
        [ColumnFont]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Numberic, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Edit)]
        public double OldInsAmount { get; set; }

        /// <summary>
        /// 原委托余额
        /// </summary>
        [ColumnFont]
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Numberic, "{0:N2}")]
        [ColumnColor(OSkinManager.ColorSetEnum.ITModel_GridColumn_Content_Readonly)]
        public double OldInsBalance { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 基金编号
        /// </summary>
        public int FundId { get; set; }

        /// <summary>
        /// 基金名称
        /// </summary>
        [ColumnWidth(100)]
        public string FundName { get; set; }

        /// <summary>
        /// 资产代码
        /// </summary>
        public int AssetId { get; set; }

        /// <summary>
        /// 资产名称
        /// </summary>
        [ColumnWidth(150)]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName { get; set; }

        /// <summary>
        /// 组合代码
        /// </summary>
        public int CombiId { get; set; }

        /// <summary>
        /// 组合名称
        /// </summary>
        [ColumnWidth(150)]
        [ColumnShowSupportComboFloor(true)]
        public string CombiName { get; set; }

        /// <summary>
        /// 证券相关属性
        /// </summary>
        [Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Only a null field triggers the lookup here, so any non-null object returned once
                // is kept for the life of the row.
                if (localStockCache == null)
                {
                    // The lookup key is the report code plus market number from this row.
                    localStockCache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo, false);
                }
                return localStockCache;
            }
        }

        /// <summary>
        /// 指令有效起始日期 
        /// </summary>
        public int InsBeginDate { get; set; }


        /// <summary>
        /// 指令有效截止日期 
        /// </summary>
        public int InsEndDate { get; set; }

        /// <summary>
        /// 指令录入人
        /// </summary>
        public int DirectOperator { get; set; }

        /// <summary>
        /// 交易员
        /// </summary>
        public int TradeOperator { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }

        /// <summary>
        /// 操作类型 指令目标类型 操作类型
        /// </summary>
        public char InsTargetType { get; set; }

        /// <summary>
        /// 操作类型名称
        /// </summary>
        public string InstrTargetType { get { return BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(300000, InsTargetType.ToString(), false).SubDicName; } }

        /// <summary>
        /// 目标数值 系统下单时指定卖出的数量 预留
        /// </summary>
        [ColumnWidth(90)]
        public double InsTargetValue { get; set; }

        /// <summary>
        /// Cash-account record behind CashCacheModel, kept between reads and looked up again only
        /// when missing or reported as null.
        /// </summary>
        private IShszCashCache _assetAssetCache;

        /// <summary>
        /// 资金账户缓存
        /// </summary>
        [Browsable(false)]
        [DisplayName("缓存资金对象")]
        public IShszCashCache CashCacheModel
        {
            get
            {
                // An entry that reports IsNull() is treated like no entry, so an empty lookup
                // result is retried on the next read instead of being kept.
                if (_assetAssetCache == null || _assetAssetCache.IsNull())
                {
                    // The key is passed as AssetId then FundId; keep the argument order as shown
                    // when changing this call.
                    _assetAssetCache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(this.AssetId, this.FundId, false);
                }
                else
                {
                    // When the cached entry is usable it is not fetched again; only
                    // RefreshAccessTime is called on it before it is returned.
                    _assetAssetCache.RefreshAccessTime();
                }
                return _assetAssetCache;
            }
        }

        /// <summary>
        /// Instruction-availability record behind ShszInsAvail, using the same lookup-or-reuse rule
        /// as the cash record above.
        /// </summary>
        private IShszInsAvailCache _shszInsAvail;

        /// <summary>
        /// 获取沪深指令可用金额的属性
        /// </summary>
        [DisplayName("沪深指令可用缓存对象")]
        [Browsable(false)]
        public IShszInsAvailCache ShszInsAvail
        {
            get
            {
                if (_shszInsAvail == null || _shszInsAvail.IsNull())
                {
                    // The key here is passed as FundId then AssetId, the reverse of the
                    // cash-account lookup, so the two calls are not interchangeable.
                    _shszInsAvail = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(this.FundId, this.AssetId, false);
                }
                else
                {
                    // A valid cached entry is reused, with RefreshAccessTime called on it before
                    // it is returned.
                    _shszInsAvail.RefreshAccessTime();
                }
                return _shszInsAvail;
            }
        }
        /// <summary>
        /// 计算持有数
        /// </summary>
        [Browsable(false)]
        public double CalcHoldAmount
        {
            // Nothing is cached here; each read queries the position cache again, so the value
            // follows the latest cached positions.
            get
            {
                // Fetches every spot position recorded for this row's AssetId.
                List<ISpotPositionCache> spotPos = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Get1(this.AssetId);
                ISpotPositionCache spotPosCache =new SpotPositionCache();
                // A null or empty list means no holdings for the asset, and the property returns 0
                // without searching.
                if (spotPos != null && spotPos.Count > 0)
                {
                    // Picks the first position whose report code and market number both match this
                    // row; FirstOrDefault gives null when none matches.
                    spotPosCache = spotPos.Where(x => x.ReportCode == ReportCode && x.MarketNo == MarketNo).FirstOrDefault();
                }
                else
                {
                    return 0;
                }
                // Example: if asset 12 has one position with report code X, market 1 and
                // CurrentAmount 500, a row with X and market 1 returns 500, while a row with code
                // Y gets null from the search and returns 0.
                if (spotPosCache != null && (!spotPosCache.IsNull()))
                {
                    return spotPosCache.CurrentAmount;
                }
                return 0;
            }
        }

    }
}
