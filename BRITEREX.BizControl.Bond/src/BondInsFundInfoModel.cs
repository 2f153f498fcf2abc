/*
 * Presents one asset unit's fund, cash and holding figures as display properties for grid columns
 * and bar items, driven by the attributes on each property. Setting AssetNo picks the unit;
 * FundNo, and from it the fund record, are read through the asset record. Four cache objects are
 * fetched lazily from the cache readers in GContext and held in private fields until AssetNo
 * changes or the held object reports IsNull. Every money figure returns 0 while its cache object
 * is missing, so a row with no data shows zeros rather than throwing.
 */
using System;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using System.ComponentModel;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Display row for a single asset unit; AvailableMoney is the member that supplies the
    /// IAvailableMoney interface, and everything else is read-only apart from AssetNo.
    /// </summary>
    public class BondInsFundInfoModel : IAvailableMoney
    {
        #region ■BrowseableAttribute TRUE ・属性

        /// <summary> 产品
        /// 产品
        /// </summary>
        [BarBrowsable(false)]
        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundNo
        {
            // Derived rather than stored: reading it loads AssetCache for the current AssetNo, so
            // it is only meaningful once AssetNo has been set.
            get { return AssetCache.FundId; }
        }

        [BarBrowsable(false)]
        [Browsable(true)]
        [ColumnWidth(110, -1)]
        [DisplayName("产品")]

        public string FundName
        {
            // Chains through FundCache, which keys on FundNo, which in turn goes through
            // AssetCache, so one read can trigger two cache lookups.
            get { return FundCache.FundName; }
        }

        /// <summary>
        /// The only state the caller sets; every other value is looked up from this key.
        /// </summary>
        private int _assetNo;
        [BarBrowsable(false)]
        [Browsable(false)]
        [DisplayName("单元编号")]
        [ColumnFont(true)]
        public int AssetNo
        {
            get { return _assetNo; }
            set
            {
                // Assigning the same number again is a no-op, so the held cache objects survive a
                // redundant set.
                if (value != _assetNo)
                {
                    // All four held objects belong to the previous unit; nulling them makes each
                    // property getter fetch afresh for the new key on its next read.
                    _fundCache = null;
                    _assetCache = null;
                    _assetAssetCache = null;
                    _shszInsAvail = null;
                    _assetNo = value;
                }
            }
        }

        [BarBrowsable(false)]
        [Browsable(true)]
        [DisplayName("单元")]
        [ColumnWidth(150, -1)]
        public string AssetName
        {
            get { return AssetCache.AssetName; }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [BarItem(true)]
        [ColumnWidth(120, -1)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [BarBrowsable(true)]
        [DisplayName("单元净值")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnFont(true)]
        [Browsable(true)]
        public double NetWorth
        {
            // Reads AssetNetValue, a different field from the NetValue used by the NetValue
            // property further down; the null or IsNull guard repeated in each figure below
            // returns 0 when the cash record is absent.
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.AssetNetValue; }
        }


        [DisplayName("可用金额")]
        [BarItem(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnWidth(120, -1)]
        [BarBrowsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        public double AvailableMoney
        {
            // Comes from the instruction-availability record, not the cash record used by the
            // other figures, so it can be 0 while they are populated, or the reverse.
            get { if (ShszInsAvail == null || ShszInsAvail.IsNull()) return 0;
            return ShszInsAvail.T1CashAvailableValue; }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnFont(true)]
        [ColumnWidth(120, -1)]
        [BarBrowsable(true)]
        [DisplayName("期初现金余额")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarItem(true)]
        [Browsable(true)]
        public double BeginBalance
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.BeginCash; }
        }

        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [BarBrowsable(true)]
        [BarItem(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [DisplayName("当前现金余额")]
        [Browsable(true)]
        [ColumnWidth(120, -1)]
        [ColumnFont(true)]
        public double CurBalance
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.CurrentCash; }
        }

        /// <summary>
        /// Browsable(false) keeps it out of System.ComponentModel property listings, while
        /// BarBrowsable(true) still offers it to the bar display.
        /// </summary>
        [DisplayName("股票资产")]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [BarItem(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarBrowsable(true)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [Browsable(false)]
        [ColumnFont(true)]
        [ColumnWidth(120, -1)]
        public double StockAsset
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.StockAssetValue; }
        }

        /// <summary>
        /// Also marked BarItem(false), unlike StockAsset, so the two attributes are set
        /// independently per figure.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnWidth(120, -1)]
        [ColumnFont(true)]
        [DisplayName("股票成本")]
        [Browsable(false)]
        [BarItem(false)]
        [BarBrowsable(true)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        public double StockCost
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0; return AssetAssetCache.StockCost; }
        }

        /// <summary>
        /// Besides the bar and cell format attributes, this gain figure carries the
        /// CellDisplayColor and BarCompareColor attributes with a 0 threshold and red, green and
        /// gray, as the other floating-gain and cumulative-gain figures do.
        /// </summary>
        [CellDisplayColor(0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray)]
        [Browsable(false)]
        [DisplayName("股票浮动盈亏")]
        [BarCompareColor(0.0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray, true, true, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarItem(true)]
        [BarBrowsable(true)]
        [ColumnFont(true)]
        [ColumnWidth(120, -1)]
        public double StockFloatGain
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0; return AssetAssetCache.StockFloatingProfit; }
        }

        [ColumnWidth(120, -1)]
        [Browsable(true)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnFont(true)]
        [BarBrowsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [DisplayName("债券资产")]
        [BarItem(true)]
        public double BondAsset
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.BondAsset; }
        }

        [ColumnWidth(120, -1)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [BarBrowsable(true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [DisplayName("债券成本")]
        [Browsable(true)]
        [BarItem(true)]
        public double BondCost
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.BondCost; }
        }

        [BarItem(true)]
        [CellDisplayColor(0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray)]
        [BarBrowsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarCompareColor(0.0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray, true, true, true)]
        [Browsable(true)]
        [ColumnWidth(120, -1)]
        [ColumnFont(true)]
        [DisplayName("债券浮动盈亏")]
        public double BondFloatGain
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.BondFloatingProfit; 
            }
        }

        [ColumnWidth(120, -1)]
        [Browsable(false)]
        [BarBrowsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [DisplayName("基金资产")]
        [ColumnFont(true)]
        [BarItem(false)]
        public double FundAsset
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.FundAsset; }
        }

        [BarItem(false)]
        [ColumnWidth(120, -1)]
        [BarBrowsable(true)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnFont(true)]
        [DisplayName("基金成本")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [Browsable(false)]
        public double FundCost
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.FundCost; }
        }

        [CellDisplayColor(0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [Browsable(false)]
        [BarBrowsable(true)]
        [DisplayName("基金浮动盈亏")]
        [BarCompareColor(0.0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray, true, true, true)]
        [ColumnWidth(120, -1)]
        [ColumnFont(true)]
        [BarItem(false)]
        public double FundFloatGain
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;  return AssetAssetCache.FundFloatingProfit; }
        }

        /// <summary>
        /// Named TradeAsset but returns the cash record's HgAsset value; it is not part of the
        /// PositionProp numerator.
        /// </summary>
        [DisplayName("回购资产")]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [Browsable(true)]
        [BarItem(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnWidth(120, -1)]
        [BarBrowsable(true)]
        [ColumnFont(true)]
        public double TradeAsset
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
                return AssetAssetCache.HgAsset; }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnFont(true)]
        [DisplayName("持仓占比(%)")]
        [Browsable(true)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [ColumnWidth(120, -1)]
        [BarBrowsable(true)]
        [BarItem(true)]
        public double PositionProp
        {
            get
            {
                // Guards the division: a missing record or a zero NetValue returns 0.0 instead of
                // infinity or NaN.
                if (AssetAssetCache == null || AssetAssetCache.IsNull() || AssetAssetCache.NetValue == 0)
                    return 0.0;
                // Stock plus bond plus fund assets over NetValue, as a percentage; for example 200
                // + 300 + 0 over 1000 gives 0.5 × 100 = 50.0. HgAsset is left out of the sum.
                return (AssetAssetCache.StockAssetValue + AssetAssetCache.BondAsset + AssetAssetCache.FundAsset)/AssetAssetCache.NetValue*100;
            }
        }

        [Browsable(true)]
        [BarItem(true)]
        [BarCompareColor(0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray, true, true, true)]
        [BarBrowsable(true)]
        [CellDisplayColor(0, OSkinManager.ColorSetEnum.Red, OSkinManager.ColorSetEnum.Green, OSkinManager.ColorSetEnum.Gray)]
        [ColumnWidth(120, -1)]
        [ColumnFont(true)]
        [DisplayName("累计盈亏")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        public double SumGain
        {
            // Returns the cash record's TotalProfit unchanged; no figure here is summed over more
            // than this one record.
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
            return AssetAssetCache.TotalProfit; }
        }

        [BarBrowsable(true)]
        [ColumnWidth(120, -1)]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnFont(true)]
        [BarItem(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [Browsable(true)]
        [DisplayName("单位净值")]
        public double SumNetWorth
        {
            // Despite the property name, this returns Nav, whereas NetValue below returns the
            // record's NetValue field.
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
            return AssetAssetCache.Nav; }
        }

        [BarColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnWidth(120, -1)]
        [DisplayName("产品净值")]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [ColumnFont(true)]
        [BarItem(true)]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Double, "{0:N2}")]
        [BarBrowsable(true)]
        public double NetValue
        {
            get { if (AssetAssetCache == null || AssetAssetCache.IsNull()) return 0;
            return AssetAssetCache.NetValue; }
        }

        /// <summary>
        /// Lazy fund record keyed by FundNo; it is refetched whenever the held object is null or
        /// reports IsNull, and unlike the two equity caches it never calls RefreshAccessTime.
        /// </summary>
        [DisplayName("缓存产品对象")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                if (_fundCache == null || _fundCache.IsNull())
                {
                    _fundCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(this.FundNo);
                }
                return _fundCache;
            }
        }

        /// <summary>
        /// Lazy asset record keyed by AssetNo; FundNo depends on it, so it is effectively the root
        /// lookup for the fund side.
        /// </summary>
        [Browsable(false)]
        [DisplayName("缓存单元对象")]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    _assetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(this.AssetNo);
                }
                return _assetCache;
            }
        }

        /// <summary>
        /// Cash record that backs most of the money figures, looked up by AssetNo then FundNo, in
        /// the opposite order to ShszInsAvail.
        /// </summary>
        [Browsable(false)]
        [DisplayName("缓存资金对象")]
        public IShszCashCache AssetAssetCache
        {
            get
            {
                if (_assetAssetCache == null || _assetAssetCache.IsNull())
                {
                    // With either key at 0 no lookup happens and the current field value is
                    // returned as is, which is null straight after construction or after an
                    // AssetNo change.
                    if (AssetNo == 0 || FundNo == 0)
                        return _assetAssetCache;

                    // A freshly fetched object is returned without RefreshAccessTime; only the
                    // later reads at the line below call it.
                    _assetAssetCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(AssetNo, FundNo);
                    return _assetAssetCache;
                }
                // Each read of an already held, non-null object updates its access time on the
                // cache side.
                _assetAssetCache.RefreshAccessTime();
                return _assetAssetCache;
            }
        }

        /// <summary>
        /// Instruction-availability record that backs AvailableMoney; same lazy pattern as
        /// AssetAssetCache but keyed FundNo first, then AssetNo.
        /// </summary>
        [DisplayName("沪深指令可用缓存对象")]
        [Browsable(false)]
        public IShszInsAvailCache ShszInsAvail
        {
            get
            {
                if (_shszInsAvail == null || _shszInsAvail.IsNull())
                {
                    // Same zero-key rule as AssetAssetCache: no lookup and the held value,
                    // possibly null, is returned.
                    if (FundNo == 0 || AssetNo == 0)
                        return _shszInsAvail;

                    _shszInsAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo);
                    return _shszInsAvail;
                }
                _shszInsAvail.RefreshAccessTime();
                return _shszInsAvail;
            }
        }


        /// <summary>
        /// 刷新缓存对象
        /// </summary>
        public void Refresh()
        {
            // Calls GetPK with a third argument of true for the availability record, keyed fund
            // then asset, and discards the result.
            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo, true);
            // Same call for the cash record with keys asset then fund; neither call assigns to the
            // private fields, so the properties go on returning the objects they already hold
            // unless those report IsNull.
            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(AssetNo, FundNo, true);
        }

        /// <summary>
        /// Held lookups reset together by the AssetNo setter; each is filled on first read by its
        /// matching property.
        /// </summary>
        private BRITEREX.Cache.IFundCache _fundCache;
        private BRITEREX.Cache.IAssetCache _assetCache;
        private BRITEREX.Cache.EquityCache.IShszCashCache _assetAssetCache;
        private BRITEREX.Cache.EquityCache.IShszInsAvailCache _shszInsAvail;

        #endregion
    }
}
