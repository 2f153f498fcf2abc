/*
 * Defines the read-only row contract for a tree grid of bond instruction lines, where each
 * property is a potential column and its attributes decide whether it shows and set its width,
 * font, colour and number format. PrimaryKey and ParentKey place a row in the tree, and
 * IsGroupLine marks grouping rows. Many figures come in pairs: a numeric property that is
 * displayed or used for colouring, and a hidden Text twin such as InsPrice and InsPriceText. The
 * only method, UpdateInsNewFlags, is declared for updating the new-bond marker that IsNewIns and
 * IsNewInsText expose.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using DevExpress.Data;
using System.ComponentModel;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Some attributes name other members by string. LastPrice is coloured against PreClosePrice,
    /// and EntrustDirection is coloured against EntrustDirectID, so renaming either target without
    /// editing the string leaves the attribute pointing at a name that no longer exists. The two
    /// progress bars are int columns declared with a 0 to 100 range, so a DealProcessBar of 45
    /// fills 45% of the cell, while the double percentages EntrustProcess and DealProcess stay
    /// hidden. PreClosePrice and H5Quote use the standard Browsable(false) rather than
    /// TreeBrowsable. AssetName and CombiName carry opposite TreeColumnShowSupportComboFloor flags.
    /// </summary>
    public interface IComboInsViewEntity : ITreeModelForEquity
    {

        /// <summary>
        /// 组合Id
        /// </summary>
        [TreeBrowsable(false)]
        string PrimaryKey { get;  }

        /// <summary>
        /// 产品Id
        /// </summary>
        [TreeBrowsable(false)]
        string ParentKey { get; }

        /// <summary>
        /// 是否是分组行
        /// </summary>
        [TreeBrowsable(false)]
        bool IsGroupLine { get;  }

        /// <summary>
        /// 批次编号
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(80), TreeColumnFont(true)]
        int BatchSerialNo { get; }

        /// <summary>
        /// 债券Id
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(80)]
        int InsId { get; }

        /// <summary>
        /// 债券Id
        /// </summary>
        [TreeBrowsable(false)]
        string InsIdStr { get; }

        /// <summary>
        /// 是否最新生成的债券
        /// </summary>
        [TreeBrowsable(false)]
        bool IsNewIns { get; }

        /// <summary>
        /// 新债券
        /// </summary>
        [TreeBrowsable(true), TreeCellCustomImage, TreeColumnWidth(35)]
        string IsNewInsText { get; }



        /// <summary>
        /// 债券序号
        /// </summary>
        [TreeBrowsable(true), TreeCellCustomImage, TreeColumnWidth(69), TreeColumnShowPriorityColumn]
        int InsPriority { get; }

       


        /// <summary>
        /// 状态
        /// </summary>
        [TreeBrowsable(true), TreeCellCustomImage, TreeColumnWidth(69)]
        string InsStatusName { get; }

        /// <summary>
        ///债券代码
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(75), TreeColumnColor(OSkinManager.ColorSetEnum.LinkTextColor)]
        string StockCode { get; }

        /// <summary>
        ///债券名称
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(135), TreeColumnColor(OSkinManager.ColorSetEnum.LabelOrange)]
        string StockName { get; }



        /// <summary>
        /// 操作方向
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(90), TreeEntrustDirectionCellColor("EntrustDirectID")]
        string EntrustDirection { get; }

        /// <summary>
        /// 操作方向Int
        /// </summary>
        [TreeBrowsable(false)]
        int EntrustDirectID { get; }

        /// <summary>
        /// 债券品种
        /// </summary>
        [TreeBrowsable(false)]
        char InsType { get;  }

        /// <summary>
        /// 债券价格
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(70), TreeColumnColor(OSkinManager.ColorSetEnum.RedRemarkColor)]
        double InsPrice { get;  }

        /// <summary>
        /// 债券价格值
        /// </summary>
        [TreeBrowsable(false)]
        string InsPriceText { get;  }

        /// <summary>
        /// 债券数量
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(68), TreeColumnColor(OSkinManager.ColorSetEnum.YelloRemarkColor), TreeColumnFont(true)]
        double InsAmount { get;  }

        /// <summary>
        /// 债券数量值
        /// </summary>
        [TreeBrowsable(false)]
        string InsAmountText { get;  }

        /// <summary>
        /// 债券总额
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(87), TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeColumnFont(true), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N2}")]
        double InsBalance { get;  }
        
        /// <summary>
        /// 参考涨跌幅,最新价
        /// </summary> 
        [TreeBrowsable(true), TreeColumnWidth(63), TreeCellDisplayColor("PreClosePrice", OSkinManager.ColorSetEnum.LineStyle02Up, OSkinManager.ColorSetEnum.LineStyle02Down, OSkinManager.ColorSetEnum.LineStyle02Equ)]
        double LastPrice { get;  }


        /// <summary>
        ///最新价
        /// </summary>
        [TreeBrowsable(false)]
        string LastPriceText { get;  }

        /// <summary>
        ///昨收价
        /// </summary>
        [Browsable(false), DisplayName("昨收价")]
        double PreClosePrice { get;  }

        /// <summary>
        /// h5全局行情
        /// </summary>
        [DisplayName("H5行情实体类"), Browsable(false)]
        IQuotationCache H5Quote { get; }

        /// <summary>
        /// 交易状态
        /// </summary>
        [TreeBrowsable(true), TreeCellCustomImage, TreeColumnWidth(66)]
        string TradeStatusText { get;  }

        /// <summary>
        /// 下达进度百分比
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(68), TreeColumnFont(true)]
        double EntrustProcess { get;  }

        /// <summary>
        /// 下达进度进度条
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(85, 85), TreeColumnProgressBar(IsShowText: true, RangeMin: 0, RangeMax: 100)]
        int EntrustProcessBar { get; }

        /// <summary>
        /// 下达进度进度条文本
        /// </summary>
        [TreeBrowsable(false)]
        string EntrustProcessText { get;  }

        /// <summary>
        /// 成交进度百分比
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(68), TreeColumnFont(true)]
        double DealProcess { get;  }

        /// <summary>
        /// 成交进度进度条 
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(85, 85), TreeColumnProgressBar(IsShowText: true, RangeMin: 0, RangeMax: 100)]
        int DealProcessBar { get;  }

        /// <summary>
        /// 成交进度进度条文本
        /// </summary>
        [TreeBrowsable(false)]
        string DealProcessText { get;  }

        /// <summary>
        /// 未下达金额
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(77), TreeColumnColor(OSkinManager.ColorSetEnum.YelloRemarkColor), TreeColumnFont(true)]
        double UnEntrustAmount { get;  }

        /// <summary>
        /// 未下达金额显示值
        /// </summary>
        [TreeBrowsable(false)]
        string UnEntrustAmountText { get;  }

        /// <summary>
        /// 已下达金额
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(77), TreeColumnColor(OSkinManager.ColorSetEnum.YelloRemarkColor), TreeColumnFont(true)]
        double EntrustAmount { get;  }

        /// <summary>
        ///已下达金额
        /// </summary>
        [TreeBrowsable(false)]
        string EntrustAmountText { get; }

        /// <summary>
        /// 已成交金额
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(67), TreeColumnColor(OSkinManager.ColorSetEnum.YelloRemarkColor), TreeColumnFont(true)]
        double DealAmount { get;  }

        /// <summary>
        /// 已成交金额显示值
        /// </summary>
        [TreeBrowsable(false)]
        string DealAmountText { get;  }

        /// <summary>
        /// 未下达持仓
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(77), TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeColumnFont(true)]
        double UnEntrustBalance { get;  }

        /// <summary>
        /// 未下达持仓显示值
        /// </summary>
        [TreeBrowsable(false)]
        string UnEntrustBalanceText { get; }

        /// <summary>
        ///已下达持仓
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(77), TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeColumnFont(true)]
        double EntrustBalance { get;  }

        /// <summary>
        /// 已下达持仓显示值
        /// </summary>
        [TreeBrowsable(false)]
        string EntrustBalanceText { get; }

        /// <summary>
        /// 已成交持仓
        /// </summary>
        [TreeBrowsable(true), TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeColumnFont(true), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N2}")]
        double DealBalance { get;  }

        /// <summary>
        /// 已成交均价
        /// </summary>
        [TreeBrowsable(true), TreeColumnColor(OSkinManager.ColorSetEnum.EntustDealTextColor), TreeColumnFont(true)]
        double DealAvgPrice { get;  }

        /// <summary>
        /// 已成交均价
        /// </summary>
        [TreeBrowsable(false)]
        string DealAvgPriceText { get;  }

        /// <summary>
        /// 交易结束时间
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(86)]
        string EndDate { get;  }

        /// <summary>
        /// 交易开始时间
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(86)]
        string BeginDate { get;  }

        /// <summary>
        /// 组合ID
        /// </summary>
        [TreeBrowsable(false)]
        int FundId { get;  }

        /// <summary>
        /// 组合
        /// </summary>
        [TreeBrowsable(true)]
        string FundName { get;  }

        /// <summary>
        ///资产单元
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133), TreeColumnShowSupportComboFloor(false)]
        string AssetName { get;  }

        /// <summary>
        ///投资组合
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133), TreeColumnShowSupportComboFloor(true)]
        string CombiName { get;  }

        /// <summary>
        ///投资方向
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string PersonDirectName { get;  }

        /// <summary>
        ///委托编号
        /// </summary>
        [TreeBrowsable(false)]
        string CustomOrderNo { get;  }

        /// <summary>
        ///交易场所
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string Market { get; }

        /// <summary>
        ///市场类型昵称
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string Nicked { get; }

        /// <summary>
        /// 对手方代码
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(133)]
        string RivalCompanycode { get; }

        /// <summary>
        /// 对手方企业
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(180)]
        string RivalCompany { get; }

        /// <summary>
        /// 对手方交易员代码
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(133)]
        string RivalTradeParty { get;}

        /// <summary>
        /// 对手方交易员的代码
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(133)]
        string RivalTraderode { get;}

        /// <summary>
        /// 对手方交易员
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(180)]
        string RivalTrader { get; }

        /// <summary>
        ///意向成交合同编号
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string EngagedNo { get;  }

        /// <summary>
        ///操作标记
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string OperFlag { get;  }

        /// <summary>
        ///交易方式
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string SzBondTradeMethod { get;  }


        /// <summary>
        ///备注信息
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(133)]
        string Remark { get;  }

        /// <summary>
        ///交易模式
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(80)]
        string BoardBlockType { get;  }

        /// <summary>
        ///内部订单号
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(120)]
        string FixClordId { get;  }

        /// <summary>
        /// 系统编号
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(120)]
        string FixOrderId { get;  }

        /// <summary>
        /// 状态
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(120)]
        string DfdStatus { get;  }

        /// <summary>
        /// 下达员
        /// </summary>
        [TreeBrowsable(true), TreeColumnWidth(120)]
        string Sender { get; }

        /// <summary>
        /// 委托ID
        /// </summary>
        [TreeBrowsable(false), TreeColumnWidth(120)]
        double OrderId { get;  }

        /// <summary>
        /// 更新债券新旧标记
        /// </summary>
        /// <param name="setOld"></param>
        void UpdateInsNewFlags(bool setOld);
    }
}
