/*
 * Presents one cached bulk-trade entrust record as a grid row, reading the IBulkEntrustCache
 * behind the inherited CacheItem. Most properties pass its fields straight through, and the
 * attributes set each column's caption, visibility, width, colour and number format. Some columns
 * resolve codes through client cache readers fetched from GContext, and the stock name and stock
 * record are cached in fields on first read. The declare type name, average price and deal ratio
 * are filled only by SetValue, so they read as "", 0 and 0 until it runs and keep old values until
 * it runs again. A few columns return fixed values and read nothing from the record.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
	/// <summary>
	/// 对象:大宗指令列表实体
	/// 继承 <see cref="CacheViewModelForEquity"/> 添加个[板块转换属性]
	/// </summary>
	public class BlockMergeEntrustEntity : CacheViewModelForEquity, ISpotMergeEntrustEntity
	{
		/// <summary>
		/// _stock and stockName are filled lazily by their getters and never reset here, so they
		/// stay tied to the record present at first read.
		/// </summary>
		private IStockCache _stock = null;
		private string stockName = null;
        /// <summary>
        /// These three hold values computed by SetValue; their getters only return what the last
        /// SetValue call stored.
        /// </summary>
        private string _declareTypeName = "";
        private double _avgPrice;
        private double _dealRatio;

        /// <summary>
        /// 股票委托节点
        /// </summary>
        public IBulkEntrustCache BaseCacheItem
        {
            get
            {
                // Every record-backed property goes through this cast, so CacheItem must hold an
                // IBulkEntrustCache; another type makes the cast throw InvalidCastException on
                // every such read.
                return (IBulkEntrustCache)this.CacheItem;
            }
        }

        /// <summary>
        /// 业务类型
        /// </summary>
        [DisplayName("业务类型")]
        [Browsable(false)]
        public string BussinessType
        {
            get
            {
                // Fixed code, the same for every row and not taken from the record.
                return "WTSB";
            }
        }

        ///<summary>
        ///委托序号
        ///</summary>
        [Browsable(true)]
        [DisplayName("委托序号")]
        [ColumnFont(true)]
        [ColumnWidth(80, -1, -1, true)]
        public int EntrustNo
        {
            get
            {
                return this.BaseCacheItem.EntrustSerialNo;
            }
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [ColumnFont(true)]
        [Browsable(true)]
        public int InsNo
        {
            get
            {
                // Looks the entrust serial number up in the equity BulkEntrust cache, passing
                // false as the second argument. Unlike InsId below, which reads InsId straight off
                // this record, this column takes it from the looked-up entry.
                var ins_item = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BulkEntrust.GetPK(this.BaseCacheItem.EntrustSerialNo, false);//有缓存取缓存
                if (ins_item != null)
                {
                    return ins_item.InsId;
                }
                // No matching cache entry shows as instruction 0 rather than failing.
                return 0;
            }
        }

        /// <summary>
        /// 指令证券序号
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令证券序号")]
        public int InsStockId
        {
            get
            {              
                // Always 0; nothing is read from the record.
                return 0;
            }
        }
  
        /// <summary>
        /// 委托时间
        /// </summary>
        [DisplayName("委托时间")]
        [ColumnWidth(80, -1, -1, true)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.TimePoint, "{0:N2}")]
        [Browsable(true)]
        public int EntrustTime
        {
            get
            {
                // Date below returns this same EntrustTime field.
                return this.BaseCacheItem.EntrustTime;
            }
        }
  
        ///<summary>
        ///委托状态
        ///</summary>
        [DisplayName("委托状态")]
        [CellDictionary(40102)]
        [CellCustomImage]
        [Browsable(false)]
        public char EntrustStatus
        {
            get
            {
                return this.BaseCacheItem.EntrustStatus;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("委托状态")]
        [CellCustomImage]
        [Browsable(true)]
        public string EntrustStatusName
        {
            get
            {
                // A ValidFlag of '0' overrides whatever EntrustStatus holds, so such rows always
                // show the fixed void label.
                if (this.BaseCacheItem.ValidFlag == '0')
                {
                    return "废单";
                }
                // Otherwise the status char is turned into a string key and looked up in
                // dictionary 40102, the same dictionary the hidden EntrustStatus column names in
                // its CellDictionary attribute. The shown text is the entry's SubDicName.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, this.BaseCacheItem.EntrustStatus.ToString(), false).SubDicName;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid032)]
        [ColumnWidth(80, -1, -1, true)]
        public string StockCode
        {
            get
            {
                return this.BaseCacheItem.ReportCode;
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid031)]
        public string StockName
        {
            get
            {
                // Only a non-empty name is kept. When DataHelper returns null or empty, the field
                // stays empty, so every later read repeats the lookup and returns string.Empty
                // until a name is found.
                if (string.IsNullOrEmpty(this.stockName))
                {
                    this.stockName = DataHelper.GetStockName(this.BaseCacheItem.MarketNo,this.BaseCacheItem.ReportCode);
                    if (string.IsNullOrEmpty(this.stockName))
                    {
                        return string.Empty;
                    }
                    return this.stockName;
                }
                else
                {
                    return this.stockName;
                }
            }
        }

        /// <summary>
        /// 证券资料缓存类
        /// </summary>
        [DisplayName("证券资料缓存类")]
        [Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                // Refetches when nothing is cached or when the cached object's IsNull() reports
                // true, so a placeholder result is replaced on a later read. The key is report
                // code, then market number.
                if (this._stock == null || this._stock.IsNull())
                {
                    this._stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.BaseCacheItem.ReportCode, this.BaseCacheItem.MarketNo, false);
                }
                return this._stock;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [CellDictionary(610403)]
        [ColumnWidth(80, -1, -1, true)]
        [EntrustDirectionCellColor]
        [Browsable(true)]
        public int EntrustDirect
        {
            get
            {
                return this.BaseCacheItem.EntrustDirection;
            }
        }

        /// <summary>
        /// 申报类型
        /// </summary>
        [DisplayName("申报类型")]
        [Browsable(false)]
        public char PriceType
        {
            get
            {
                // This raw price-type char is what SetValue switches on to build DeclareTypeName.
                return this.BaseCacheItem.EntrustPriceType;
            }
        }

        /// <summary>
        /// 大宗申报类型
        /// </summary>
        [DisplayName("申报类型")]
        [Browsable(true)]
        public string DeclareTypeName
        {
            get
            {
                // Stays "" until SetValue has run, and also stays "" for codes SetValue does not
                // map.
                return this._declareTypeName;
            }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid036)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public double EntrustPrice
        {
            get
            {
                return this.BaseCacheItem.EntrustPrice;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid038)]
        [ColumnWidth(100, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [Browsable(true)]
        public double EntrustNum
        {
            get
            {
                return this.BaseCacheItem.EntrustAmount;
            }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        [DisplayName("委托金额")]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public double EntrustBalance
        {
            get
            {
                return this.BaseCacheItem.EntrustBalance;
            }
        }

        /// <summary>
        /// 挂单数量
        /// </summary>
        [DisplayName("挂单数量")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid038)]
        [ColumnWidth(80, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [Browsable(true)]
        public double PendingNum
        {
            get
            {
                // Always 0 for these rows.
                return 0;
            }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [DisplayName("成交均价")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid037)]
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        public double DealAvgPrice
        {
            get
            {
                // Computed in SetValue as DealBalance / DealNum, and 0 when nothing has been
                // dealt.
                return this._avgPrice;
            }
        }

        ///<summary>
        ///成交数量
        ///</summary>
        [DisplayName("成交数量")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BusinessFontGrid038)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [Browsable(true)]
        public double DealNum
        {
            get
            {
                return this.BaseCacheItem.BusinAmount;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [Browsable(true)]
        public double DealBalance
        {
            get
            {
                return this.BaseCacheItem.BusinBalance;
            }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:P2}")]
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(false)]
        public double DealProcess
        {
            get
            {
                // Raw fraction from SetValue, for example 0.4567, which the P2 format shows as
                // 45.67%. It is hidden; DealRatio below is the visible progress-bar form.
                return this._dealRatio;
            }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(true)]
        [ColumnProgressBar(true)]
        [ColumnWidth(85, 100, 85, true)]
        public int DealRatio
        {
            get
            {
                // Zero or negative ratios clamp to 0 so the progress bar never gets a negative
                // value.
                if (this._dealRatio <= 0)
                {
                    return 0;
                }
                // Scales to a whole percent and truncates toward zero: 0.4567 * 100 = 45.67 gives
                // 45. Ratios above 1 give values above 100.
                var temp = (int)(this._dealRatio * 100);
                return temp;
            }
        }

        /// <summary>
        /// 市场代码
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场代码")]        
        public int MarketNo
        {
            get
            {
                return this.BaseCacheItem.MarketNo;
            }
        }
        ///<summary>
        ///交易市场
        ///</summary>
        [DisplayName("交易市场")]
        [Browsable(true)]
        public string MarketName
        {
            get
            {
                // Resolves the market number through the Market cache and shows that entry's
                // MarketName.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(this.MarketNo,false).MarketName;
            }
        }
        ///<summary>
        ///批号
        ///</summary>
        [Browsable(true)]
        [DisplayName("委托批号")]
        [ColumnFont(true)]
        [ColumnWidth(80, -1, -1, true)]
        public int EntrustBatchNo
        {
            get
            {
                return this.BaseCacheItem.BatchSerialNo;
            }
        }
        ///<summary>
        ///产品
        ///</summary>
        [Browsable(true)]
        [DisplayName("产品")]
        [ColumnWidth(150, -1, -1, true)]
        [CellTranslate(typeof(IFundCacheTable), "FundName")]
        public int FundId
        {
            get
            {
                // Only the numeric id is returned. The CellTranslate attribute names
                // IFundCacheTable and its FundName field for the text shown in the cell. AssetId
                // and ComboId below follow the same pattern.
                return this.BaseCacheItem.FundId;
            }
        }
        ///<summary>
        ///单元
        ///</summary>
        [DisplayName("单元")]
        [ColumnWidth(150, -1, -1, true)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName")]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        public int AssetId
        {
            get
            {
                return this.BaseCacheItem.AssetId;
            }
        }
        ///<summary>
        ///组合
        ///</summary>
        [ColumnShowSupportComboFloor(true)]
        [DisplayName("组合")]
        [ColumnWidth(150, -1, -1, true)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName")]
        [Browsable(true)]
        public int ComboId
        {
            get
            {
                return this.BaseCacheItem.CombiId;
            }
        }
        ///<summary>
        ///废单原因
        ///</summary>
        [Browsable(true)]
        [DisplayName("废单原因")]
        [ColumnWidth(80, -1, -1, true)]
        public string RevokeCause
        {
            get
            {
                return this.BaseCacheItem.RevokeCause;
            }
        }
        ///<summary>
        ///成交次数
        ///</summary>
        [Browsable(true)]
        [DisplayName("成交次数")]
        public int DealTime
        {
            get
            {
                // Number of fills, taken from BusinTimes; it is not a clock time.
                return this.BaseCacheItem.BusinTimes;
            }
        }
        
        ///<summary>
        ///日期
        ///</summary>
        [DisplayName("日期")]
        [Browsable(false)]
        public int Date
        {
            get
            {
                // Returns EntrustTime, not a separate date field, so Date and EntrustTime always
                // hold the same value.
                return this.BaseCacheItem.EntrustTime;
            }
        }
        /// <summary>
        /// 板块类型
        /// </summary>
        [Browsable(true)]
        [DisplayName("板块类型")]
        public string BoardBlockType
        {
            get
            {
                // Reading Stock here triggers its lazy cache lookup, so this column depends on
                // that lookup succeeding.
                return CommFunc.GetBoardBlockTypeStr(this.Stock);
            }
        }
        /// <summary>
        /// 对手席位
        /// </summary>
        [Browsable(true)]
        [DisplayName("对手席位")]
        public string RivalSeat
        {
            get
            {
                return BaseCacheItem.RivalSeat;
            }
        }
        /// <summary>
        /// 约定号
        /// </summary>
        [Browsable(true)]
        [DisplayName("约定号")]
        public string EngagedNo
        {
            get
            {
                return BaseCacheItem.EngagedNo;
            }
        }
        /// <summary>
        /// 操作员序号
        /// </summary>
        [DisplayName("操作员序号")]
        [Browsable(false)]
        public int OperatorNo
        {
            get
            {
                return this.BaseCacheItem.OperatorNo;
            }
        }
        /// <summary>
        /// 受限股
        /// </summary>
        [DisplayName("受限股")]
        [Browsable(false)]
        public char BulkunderweightFlag
        {
            get
            {
                // A char with numeric value 0 means the field was never set. It is mapped to the
                // character '0' so that BulkunderweightFlagText builds the dictionary key "0"
                // instead of a string holding a NUL character.
                if (this.BaseCacheItem.BulkunderweightFlag == 0)
                {
                    return '0';
                }
                return this.BaseCacheItem.BulkunderweightFlag;
            }
        }

        /// <summary>
        /// 受限股
        /// </summary>
        [DisplayName("受限股")]
        [Browsable(true)]
        public string BulkunderweightFlagText
        {
            get
            {
                // The text is shown only when EntrustDirect is exactly 2; every other direction
                // gets an empty cell without a dictionary lookup.
                if(this.EntrustDirect != 2){
                    return "";
                }
                // The key comes from BulkunderweightFlag rather than the raw field, so an unset
                // flag is looked up as "0" in dictionary 610001.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610001, this.BulkunderweightFlag.ToString(),false).SubDicName;
            }
        }
    
        /// <summary>
        /// Hidden column with the same caption as InsNo, but it reads InsId directly from this
        /// record instead of going through the BulkEntrust cache lookup.
        /// </summary>
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(false)]
        [DisplayName("指令序号")]
        public int InsId
        {
            get
            {
                return this.BaseCacheItem.InsId;
            }
        }
        /// <summary>
        /// 策略方案号
        /// </summary>
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                // Always empty for these rows.
                return "";
            }
        }
        /// <summary>
        /// 撤单量
        /// </summary>
        [DisplayName("撤单量")]
        [Browsable(false)]
        public double CancelAmount
        {
            get
            {
                // Always 0; the record's amounts are not read.
                return 0;
            }
        }
        /// <summary>
        /// 总成交量
        /// </summary>
        [DisplayName("总成交量")]
        [Browsable(false)]
        public double TotalDealAmount
        {
            get
            {
                // Always 0, even when DealNum is positive.
                return 0;
            }
        }

		/// <summary>
		/// Recomputes the three derived fields from the current record. CacheItem must already be
		/// set, since every value here is read through BaseCacheItem, and the getters show stale
		/// values after the record changes until this runs again.
		/// </summary>
		public override void SetValue()
		{
            // Cleared first so that a price type with no case below leaves an empty name instead
            // of the previous label.
            this._declareTypeName = "";
            switch (this.PriceType)
            {
                case 'H':
                    this._declareTypeName = "定价申报";
                    break;
                case 'J':
                    // 'J' is the only code whose label depends on the market: market number 1 gets
                    // one label and every other market gets the after-hours pricing label.
                    if (this.MarketNo == 1)
                    {
                        this._declareTypeName = "协议转让";
                    }
                    else
                    {
                        this._declareTypeName = "盘后定价";
                    }
                    break;
                case '6':
                    this._declareTypeName = "成交确认申报";
                    break;
                // 'I' produces the same label as 'J' does outside market 1.
                case 'I':
                    this._declareTypeName = "盘后定价";
                    break;
                case 'P':
                    this._declareTypeName = "定价申报-上交所";
                    break;
                case 'Q':
                    this._declareTypeName = "定价申报-深交所";
                    break;
                case 's':
                    this._declareTypeName = "盘后定价申报(深)";
                    break;
                // Any other code, including lower-case letters other than 's', leaves the name
                // empty.
                default:
                    break;
            }
            // Average price is DealBalance divided by DealNum, computed with
            // NumberHelper.DoubleDivision using 4 and RoundMode.Round. A DealNum of 0 or less
            // skips the division and gives 0. For example, 10500 dealt over 1000 gives 10.5, which
            // shows as 10.500.
            this._avgPrice = this.DealNum <= 0 ? 0 : NumberHelper.DoubleDivision(this.DealBalance, this.DealNum, 4, RoundMode.Round);
            // Deal ratio is DealNum divided by EntrustNum, with the same guard and rounding
            // arguments. For example, 4567 of 10000 gives 0.4567, which DealProcess shows as
            // 45.67% and DealRatio as 45.
            this._dealRatio = this.EntrustNum <= 0 ? 0 : NumberHelper.DoubleDivision(this.DealNum, this.EntrustNum, 4, RoundMode.Round);
		}
	}
}
