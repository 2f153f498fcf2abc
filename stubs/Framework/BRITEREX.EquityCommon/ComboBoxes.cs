// Stand-in for the business combo boxes of BRITEREX.EquityCommon (the real client library is not available): the
// fund, trader and entrust-direction choosers load their items from the client cache stand-in (Fund, Operator and
// EntrustDirectionDefine tables) and raise ValueChanged like the other BRITEREX.BizControlWF combos.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>产品下拉框</summary>
    public class ComboFund : OCacheComboBox
    {
        /// <summary>所选产品</summary>
        public int FundID
        {
            get
            {
                int fundId;
                int.TryParse(Value, out fundId);
                return fundId;
            }
        }

        public string CompanyID { get; set; }
        public string MarketLimit { get; set; }
        public OperateRight OperateRight { get; set; }
        public bool IsInvestmentAdviser { get; set; }
        public bool IsInvestmentDecider { get; set; }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            return CacheReader.Fund.GetAll().Where(p => p != null && !p.IsNull())
                .Select(p => new OComboItem(p.FundId.ToString(), p.FundName));
        }
    }

    /// <summary>交易员下拉框: 操作员表中除 ExcludeOperator 外的操作员</summary>
    public class ComboTrader : OCacheComboBox
    {
        private string localCombiID;

        /// <summary>组合; 设置后重新装入交易员</summary>
        public string CombiID
        {
            get { return localCombiID; }
            set { localCombiID = value; RefreshData(); }
        }

        /// <summary>不列出的操作员(逗号分隔)</summary>
        public string ExcludeOperator { get; set; }

        /// <summary>所选交易员</summary>
        public int OperatorNo
        {
            get
            {
                int operatorNo;
                int.TryParse(Value, out operatorNo);
                return operatorNo;
            }
        }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            var excludes = (ExcludeOperator ?? string.Empty).Split(',');
            return CacheReader.Operator.GetAll().Where(p => p != null && !p.IsNull() && !excludes.Contains(p.OperatorNo.ToString()))
                .Select(p => new OComboItem(p.OperatorNo.ToString(), p.OperatorName));
        }
    }

    /// <summary>委托方向下拉框</summary>
    public class ComboEntrustDirection : OCacheComboBox
    {
        /// <summary>固收组合指令的方向：取自委托方向代码表 EntrustDirection（与数据的方向字典 610403 相同）</summary>
        public const int BondPutFinance = EntrustDirection.FinancingRepo;
        public const int BondReverseFinance = EntrustDirection.ReverseRepo;
        public const int BondPledgePurchaseRepo = EntrustDirection.Pledge;
        public const int BondPledgeSellingRepo = EntrustDirection.Pledge_Release;
        public const int BondSellBackMoney = EntrustDirection.BondSellBackMoney;
        public const int BondBuyBackMoney = EntrustDirection.BondBuyBackMoney;
        public const int BondSellClearingFinance = EntrustDirection.BondSellClearingFinance;
        public const int BondBuyClearingFinance = EntrustDirection.BondBuyClearingFinance;
        public const int BondOptionSell = EntrustDirection.BondOptionSell;
        public const int BondOptionBuy = EntrustDirection.BondOptionBuy;

        public string MarketNo { get; set; }
        public string StockTypeID { get; set; }

        /// <summary>所选方向的颜色(买/卖)</summary>
        public Color DirectionForeColor { get { return ComboItems.DirectionColor(Value); } }

        protected override IEnumerable<OComboItem> LoadItems()
        {
            return ComboItems.DirectionItems();
        }
    }
}
