using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.BizControl.Bond {
    /// <summary>
    /// 基础成交信息实体类
    /// </summary>
    public abstract class AbstractAllEntrustGroupViewEntity :
        EquityCommon.CacheTreeGroupModelForEquity {
        #region 列属性

        /// <summary>
        /// 单元名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("划入单元")]
        [TreeColumnShowSupportComboFloor(false)]
        public string TargetAssetName { get { return string.Empty; } }

        /// <summary>
        /// 组合名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("划入组合")]
        [TreeColumnShowSupportComboFloor(true)]
        public string TargetCombiName { get { return string.Empty; } }

        /// <summary>
        /// 头寸类型
        /// </summary>
        [Browsable(true)]
        [DisplayName("头寸类型")]
        public string CashType { get { return string.Empty; } }

        /// <summary>
        /// 对手联系人
        /// </summary>
        [Browsable(true)]
        [DisplayName("对手联系人")]
        public string LinkMan { get { return string.Empty; } }

        /// <summary>
        /// 联系方式
        /// </summary>
        [ColumnFont(true)]
        [Browsable(true)]
        [DisplayName("联系方式")]
        public string PhoneNo { get { return string.Empty; } }

        /// <summary>
        /// 对手席位
        /// </summary>
        [ColumnFont(true)]
        [Browsable(true)]
        [DisplayName("对手席位")]
        public string RivalSeat { get { return string.Empty; } }

        /// <summary>
        /// 约定序
        /// </summary>
        [ColumnFont(true)]
        [Browsable(true)]
        [DisplayName("约定号")]
        public string EngagedNo { get { return string.Empty; } }

        /// <summary>
        /// 对方交易员代码
        /// </summary>
        [Browsable(true)]
        [DisplayName("对手方交易员代码")]
        public string RivalTradercode { get { return string.Empty; } }

        /// <summary>
        /// 对方市场股东代码
        /// </summary>
        [Browsable(true)]
        [DisplayName("对方市场股东代码")]
        public string RivalStockholderId { get { return string.Empty; } }

        /// <summary>
        /// 合约编号
        /// </summary>
        [Browsable(true)]
        [DisplayName("合约编号")]
        public string CompactNo { get { return string.Empty; } }

        /// <summary>
        /// 交易方式
        /// </summary>
        [Browsable(true)]
        [DisplayName("交易方式")]
        public string SzBondTradeMethod { get { return string.Empty; } }

        /// <summary>
        /// 订单编号
        /// </summary>
        [Browsable(true)]
        [DisplayName("订单编号")]
        public string Orderid { get { return string.Empty; } }

        /// <summary>
        /// 对手交易商
        /// </summary>
        [Browsable(true)]
        [DisplayName("对手交易商")]
        public string RivalCompany { get { return string.Empty; } }

        /// <summary>
        /// 对手交易员
        /// </summary>
        [Browsable(true)]
        [DisplayName("对手交易员")]
        public string RivalTrader { get { return string.Empty; } }

        #endregion
    }
}
