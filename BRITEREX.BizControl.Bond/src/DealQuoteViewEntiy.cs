/*
 * Presents one declared quotation from the quotation cache as a read-only grid row. Every public
 * property reads straight from CacheItem each time it is accessed, and its attributes set the
 * column caption, width, colour, number format and visibility. Stock names, market names and
 * direction text are looked up through the client cache reader from the global context at read
 * time, so a row follows cache changes without copying anything. Hidden raw fields such as
 * EntrustDirect and Status sit beside the displayed text for attributes and callers that need the
 * codes.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using System.ComponentModel;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class DealQuoteViewEntiy : CacheViewModel<IDealDeclareQuotationCache>
    {
        /// <summary>
        ///     证券代码
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.CellFirstLevelDataColor)]
        [ColumnWidth(75)]
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string ReportCode
        {
            // The code is trimmed so that padding in the stored code never reaches the grid, and
            // the name lookup below uses the same trimmed form.
            get { return CacheItem.ReportCode.Trim(); }
        }

        /// <summary>
        ///  证券名称
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.CellFirstLevelDataColorOdd)]
        [DisplayName("证券名称")]
        [ColumnWidth(75)]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                // The stock is looked up by the trimmed code on every read, with no caching in
                // this row, so a name added to the stock cache later shows on the next repaint.
                var stock = GContext.Get<IClientCacheReader>().Stock.GetPK(CacheItem.ReportCode.Trim(), 2);
                if (stock != null && !stock.IsNull())
                {
                    return stock.StockName;
                }
                // When no stock is found, or the lookup returns a null object, the code itself is
                // shown so the name cell is never blank.
                return CacheItem.ReportCode.Trim();
            }
        }

        /// <summary>
        /// Raw market number, kept out of the grid; MarketName below turns it into text.
        /// </summary>
        [Browsable(false)]
        public int MarketNo
        {
            get { return CacheItem.MarketNo; }
        }

        /// <summary>
        ///     市场
        /// </summary>
        [Browsable(true)]
        [DisplayName("市场")]
        [CellNullValue("", "-")]
        [ColumnWidth(60)]
        public string MarketName
        {
            // The market name is resolved on each read; CellNullValue on this property maps an
            // empty value to "-" in the cell.
            get { return GContext.Get<IClientCacheReader>().Market.GetPK(CacheItem.MarketNo).MarketName; }
        }

        /// <summary>
        ///  委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThousandWithThreeDecimal, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.CellDataColor)]
        [ColumnWidth(75)]
        [Browsable(true)]
        [TreeColumnFont(true)]
        public double EntrustAmount
        {
            // The column formats this value with "{0:N0}", so 12345.6 is shown as "12,346".
            get { return CacheItem.EntrustAmount; }
        }

        /// <summary>
        ///  委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThousandWithThreeDecimal, "{0:N3}")]
        [ColumnColor(OSkinManager.ColorSetEnum.CellDataColorOdd)]
        [TreeColumnFont(true)]
        [ColumnWidth(75)]
        [Browsable(true)]
        public double EntrustPrice
        {
            // The column formats this value with "{0:N3}", so 1234.5 is shown as "1,234.500".
            get { return CacheItem.EntrustPrice; }
        }

        /// <summary>
        /// Raw direction code, hidden from the grid. EntrustDirectionCellColor on EntrustDirection
        /// names this property by the string "EntrustDirect", so renaming it breaks the cell
        /// colouring.
        /// </summary>
        [Browsable(false)]
        public int EntrustDirect
        {
            get { return CacheItem.EntrustDirection; }
        }

        /// <summary>
        ///     委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirect")]
        [ColumnWidth(75)]
        [Browsable(true)]
        public string EntrustDirection
        {
            // The numeric direction is turned into a string key and looked up in dictionary
            // 610403; the SubDicName of that entry is the text shown.
            get { return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, CacheItem.EntrustDirection.ToString()).SubDicName; }
        }

        /// <summary>
        ///  订单编号
        /// </summary>
        [ColumnWidth(75)]
        [Browsable(true)]
        [DisplayName("订单编号")]
        public string CustomOrderNo
        {
            get { return CacheItem.CustomOrderNo; }
        }

        /// <summary>
        ///  委托时间
        /// </summary>
        [ColumnWidth(75)]
        [Browsable(true)]
        [DisplayName("委托时间")]
        public string EntrustTime
        {
            // Formats the report time with a 24-hour clock, e.g. 2:05:09 PM becomes "… 14:05:09"
            // after the date part.
            get { return CacheItem.ReportTime.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        /// <summary>
        ///  报价方交易商代码
        /// </summary>
        [DisplayName("报价方交易商代码")]
        [ColumnWidth(140)]
        [Browsable(true)]
        public string SelfCompanycode
        {
            get { return CacheItem.SelfCompanycode; }
        }

        /// <summary>
        ///  报价方交易主体代码
        /// </summary>
        [DisplayName("报价方交易主体代码")]
        [Browsable(true)]
        [ColumnWidth(140)]
        public string SelfTradeParty
        {
            get { return CacheItem.TradeParty; }
        }

        /// <summary>
        ///  报价方交易主体类型
        /// </summary>
        [CellDictionary(200943, new string[] { }, new string[] { })]
        [Browsable(true)]
        [DisplayName("报价方交易主体类型")]
        [ColumnWidth(140)]
        public string SelfTradePartyType
        {
            // The raw type code is returned as stored; the CellDictionary attribute gives the grid
            // the dictionary id that goes with this column.
            get { return CacheItem.TradePartyType; }
        }

        /// <summary>
        ///  报价方客户名称
        /// </summary>
        [DisplayName("报价方客户名称")]
        [ColumnWidth(140)]
        [Browsable(true)]
        public string SelfConsumerName
        {
            get { return CacheItem.ConsumerName; }
        }

        /// <summary>
        ///  报价方交易员代码
        /// </summary>
        [Browsable(true)]
        [DisplayName("报价方交易员代码")]
        [ColumnWidth(140)]
        public string SelfTradercode
        {
            get { return CacheItem.SelfTradercode; }
        }

        /// <summary>
        ///  对手方交易商代码
        /// </summary>
        [DisplayName("对手方交易商代码")]
        [ColumnWidth(140)]
        [Browsable(true)]
        public string RivalCompanycode
        {
            get { return CacheItem.RivalCompanycode; }
        }

        /// <summary>
        ///  对手方交易主体代码
        /// </summary>
        [ColumnWidth(140)]
        [Browsable(true)]
        [DisplayName("对手方交易主体代码")]
        public string RivalTradeParty
        {
            get { return CacheItem.RivalTradeParty; }
        }

        /// <summary>
        ///  对手方交易主体类型
        /// </summary>
        [ColumnWidth(140)]
        [DisplayName("对手方交易主体类型")]
        [CellDictionary(200943, new string[] { }, new string[] { })]
        [Browsable(true)]
        public string RivalTradePartyType
        {
            // Same handling as SelfTradePartyType: the raw code is returned and CellDictionary
            // supplies dictionary 200943 for the column.
            get { return CacheItem.RivalTradePartyType; }
        }

        /// <summary>
        ///  对手方客户名称
        /// </summary>
        [DisplayName("对手方客户名称")]
        [Browsable(true)]
        [ColumnWidth(140)]
        public string RivalConsumerName
        {
            get { return CacheItem.RivalConsumerName; }
        }

        /// <summary>
        ///  对手方交易员代码
        /// </summary>
        [ColumnWidth(140)]
        [Browsable(true)]
        [DisplayName("对手方交易员代码")]
        public string RivalTradercode
        {
            get { return CacheItem.RivalTradercode; }
        }

        /// <summary>
        ///  约定号
        /// </summary>
        [Browsable(true)]
        [DisplayName("约定号")]
        [ColumnWidth(140)]
        public string EngagedNo
        {
            get { return CacheItem.EngagedNo; }
        }

        /// <summary>
        ///  备注
        /// </summary>
        [Browsable(true)]
        [DisplayName("备注")]
        [ColumnWidth(140)]
        public string Remark
        {
            get { return CacheItem.Remark; }
        }

        /// <summary>
        ///  状态
        /// </summary>
        [DisplayName("状态")]
        [Browsable(false)]
        public char Status
        {
            // Hidden from the grid but available to code that filters or styles rows by status.
            get { return CacheItem.Status; }
        }

        /// <summary>
        /// Left empty because every property reads live from CacheItem, so there is nothing to copy
        /// into the row.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}
