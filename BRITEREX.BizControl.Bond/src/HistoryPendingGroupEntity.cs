/*
 * Defines two abstract view-entity bases for the listing grid. One derives from
 * CacheTreeGroupModelForEquity for summary rows and the other from CacheTreeModelForEquity for
 * expanded rows. Each adds browsable CashType and CompactNo columns whose getters return the same
 * fixed literal, independent of any row data.
 */
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.BizControlWF;
using System.ComponentModel;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 当日挂牌的属性结构类（列表汇总）
    /// </summary>
    public abstract class AbstractAllDealGroupViewEntity : CacheTreeGroupModelForEquity
    {
        /// <summary>
        /// [头寸类型]
        /// </summary>
        [DisplayName("头寸类型")]
        [Browsable(true)]
        public string CashType
        {
            // Read-only and constant, so every summary row shows the same text in this column.
            get { return "全多勿删";}
        }

        /// <summary>
        /// [合约编号]
        /// </summary>
        [Browsable(true)]
        [DisplayName("合约编号")]
        public string CompactNo
        {
            get { return "全多勿删";}
        }

   }

    /// <summary>
    /// 当日挂牌的属性结构类（列表展开）
    /// </summary>
    public abstract class AbstractAllDealViewEntity : CacheTreeModelForEquity
    {
        /// <summary>
        /// [头寸类型]
        /// </summary>
        [DisplayName("头寸类型")]
        [Browsable(true)]
        public string CashType
        {
            // Same constant as in the summary class, so summary and expanded rows show identical
            // text here.
            get { return "全多勿删";}
        }

        /// <summary>
        /// [合约编号]
        /// </summary>
        [Browsable(true)]
        [DisplayName("合约编号")]
        public string CompactNo
        {
            get { return "全多勿删";}
        }
    }
}
