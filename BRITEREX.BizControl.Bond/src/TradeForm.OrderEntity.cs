/*
 * Carries the fields of one single-trade order: account ids, bond identity, prices and yield,
 * direction, amounts, counterparty and contract details, settlement and deposit-certificate dates,
 * and instruction ids. Values are set field by field through plain properties. StockUpdate fills
 * the bond identity from a stock cache entry, and StockClear blanks it again. IsSupportNetPrice
 * reads that identity to ask the client bond cache whether the bond is quoted by net price, and
 * treats a blank code as yes.
 */
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 单一交易界面的下单实体类
    /// </summary>
    public class SingleTradeOrderEntity : ReqOprNoIn
    {
        #region private fileds

        /// <summary>
        /// These fields have no initializers, so numeric ones start at 0 and strings at null until
        /// assigned.
        /// </summary>
        int _fund_id;
        int _asset_id;
        int _combi_id;
        string _stock_code;
        string _stock_name;
        /// <summary>
        /// Net price, total price and yield are stored independently; nothing here derives one from
        /// another.
        /// </summary>
        double _entrust_net_price;
        double _entrust_total_price;
        double _yield;
        int _clear_speed;
        string _goal_type;
        int _entrust_direction;
        double _entrust_amount;//债券是平衡金额，基金是平衡份额
        double _entrust_net_balance;
        int _stock_type_id;
        int _market_no;

        int _trade_rival_no;
        int _contact_id;
        string _opponent_contact;
        string _opponent_no;//对手方编码
        string _opponent_seat;
        string _contact;
        string _agreement_no;
        string _amount_unit;
        int _settle_date;

        #endregion

        #region public properties

        /// <summary>
        /// 基金ID
        /// </summary>
        public int FundId
        {
            get { return _fund_id; }
            set { _fund_id = value; }
        }
        /// <summary>
        /// 资产ID
        /// </summary>
        public int AssetId
        {
            get { return _asset_id; }
            set { _asset_id = value; }
        }
        /// <summary>
        /// 组合ID
        /// </summary>
        public int CombiId
        {
            get { return _combi_id; }
            set { _combi_id = value; }
        }
        /// <summary>
        /// 债券代码
        /// </summary>
        public string StockCode
        {
            get { return _stock_code; }
            set { _stock_code = value; }
        }
        /// <summary>
        /// 债券名称
        /// </summary>
        public string StockName
        {
            get { return _stock_name; }
            set { _stock_name = value; }
        }
        /// <summary>
        /// 委托净价(元)
        /// </summary>
        public double EntrustNetPrice
        {
            get { return _entrust_net_price; }
            set { _entrust_net_price = value; }
        }
        /// <summary>
        /// 委托全价(元)
        /// </summary>
        public double EntrustTotalPrice
        {
            get { return _entrust_total_price; }
            set { _entrust_total_price = value; }
        }
        /// <summary>
        /// 收益率
        /// </summary>
        public double Yield
        {
            get { return _yield; }
            set { _yield = value; }
        }
        /// <summary>
        /// 收益率的类型
        /// </summary>
        public char YieldType
        {
            // This fixed value has no setter, so every order carries the same yield type whatever
            // the other fields hold.
            get { return '1'; }//BRITEREX_INSTRUCTION_INFO. Yield_Type - 收益率的类型收益率的类型
        }
        /// <summary>
        /// 清算速度：默认与委托方向一致
        /// </summary>
        public int ClearSpeed
        {
            get { return _clear_speed; }
            set { _clear_speed = value; }
        }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string GoalType
        {
            get { return _goal_type; }
            set { _goal_type = value; }
        }
        /// <summary>
        /// 交易方向
        /// </summary>
        public int EntrustDirection
        {
            get { return _entrust_direction; }
            set { _entrust_direction = value; }
        }

        /// <summary>
        /// 成交金额(元):借：价款=交易金额+应收利息  贷：付款金额=交易金额+应付利息
        /// </summary>
        public double EntrustAmount
        {
            get { return _entrust_amount; }
            set { _entrust_amount = value; }
        }
        /// <summary>
        /// 实际收付款(元):借：价款=交易金额+应收利息  贷：付款金额=交易金额+应付利息
        /// </summary>
        public double EntrustNetBalance
        {
            get { return _entrust_net_balance; }
            set { _entrust_net_balance = value; }
        }
        /// <summary>
        /// 品种ID
        /// </summary>
        public int StockTypeId
        {
            get { return _stock_type_id; }
            set { _stock_type_id = value; }
        }
        /// <summary>
        /// 市场
        /// </summary>
        public int MarketNo
        {
            get { return _market_no; }
            set { _market_no = value; }
        }
        /// <summary>
        /// 交易对手ID
        /// </summary>
        public int TradeRivalNo
        {
            get { return _trade_rival_no; }
            set { _trade_rival_no = value; }
        }

        /// <summary>
        /// 交易对手联系人ID
        /// </summary>
        public int ContactId
        {
            get { return _contact_id; }
            set { _contact_id = value; }
        }
        /// <summary>
        /// 对手方联系人
        /// </summary>
        public string OpponentContact
        {
            get { return _opponent_contact; }
            set { _opponent_contact = value; }
        }
        /// <summary>
        /// 对手方编码
        /// </summary>
        public string OpponentNo
        {
            get { return _opponent_no; }
            set { _opponent_no = value; }
        }
        /// <summary>
        /// 对手方席位
        /// </summary>
        public string OpponentSeat
        {
            get { return _opponent_seat; }
            set { _opponent_seat = value; }
        }
        /// <summary>
        /// 我方交易员
        /// </summary>
        public string Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }
        /// <summary>
        /// 合同编码
        /// </summary>
        public string AgreenmentNO
        {
            get { return _agreement_no; }
            set { _agreement_no = value; }
        }
        /// <summary>
        /// 金额单位
        /// </summary>
        public string AmountUnit
        {
            get { return _amount_unit; }
            set { _amount_unit = value; }
        }
        /// <summary>
        /// 清算期限
        /// </summary>
        public int SettleDate
        {
            get { return _settle_date; }
            set { _settle_date = value; }
        }

        /// <summary>
        /// Decides whether the order's bond uses net-price quoting, and looks it up again each time
        /// the property is read.
        /// </summary>
        public bool IsSupportNetPrice
        {
            get
            {
                // Null, empty or whitespace-only codes all return true without a cache call. For
                // example, a fresh entity (code null) and one after StockClear (code "") both
                // report true.
                if (string.IsNullOrWhiteSpace(StockCode))//品种为空，可能为买卖方向为”正回购”的情况,暂定由用户输入
                {
                    return true;
                }
                else
                {
                    // Otherwise the bond is found in the client cache by market number and code,
                    // so MarketNo must match StockCode before this is read.
                    return GContext.Get<IClientCacheReader>().BondQuery.GetPK(MarketNo, StockCode, true).IsNetPrice;
                }
            }
        }
        #endregion
        /// <summary>
        /// Copies market, code, name and type from a stock cache entry; a null entry leaves the
        /// current values unchanged.
        /// </summary>
        public void StockUpdate(BRITEREX.Cache.IStockCache cache)
        {
            if (cache == null)
            {
                return;
            }

            this.MarketNo = cache.MarketNo;
            this.StockCode = cache.ReportCode;
            this.StockName = cache.StockName;
            this.StockTypeId = cache.StockType;
            this.StockCode = cache.ReportCode;
        }

        /// <summary>
        /// Resets only the four bond-identity fields and keeps prices, amounts, direction and
        /// counterparty data. It leaves StockCode empty, which makes IsSupportNetPrice return true.
        /// </summary>
        public void StockClear()
        {
            this.MarketNo = 0;
            this.StockCode = "";
            this.StockName = "";
            this.StockTypeId = 0;
        }

        /// <summary>
        /// This value is stored separately from EntrustDirection, and neither setter changes the
        /// other.
        /// </summary>
        public int EntrustDirectionEx { get { return _entrust_direction_ex; } set { _entrust_direction_ex = value; } }
        /// <summary>
        /// 起始日期(银行间存单)
        /// </summary>
        public int BeginDate { get { return _begin_date; } set { _begin_date = value; } }
        /// <summary>
        /// 到期日期(银行间存单)
        /// </summary>
        public int DueDate { get { return _due_date; } set { _due_date = value; } }

        private int _entrust_direction_ex;
        /// <summary>
        /// The begin and due dates are plain ints with no validation here, and nothing checks their
        /// order.
        /// </summary>
        private int _begin_date;
        private int _due_date;


        /// <summary>
        /// A free-form order number supplied by the caller, null until set.
        /// </summary>
        public string CustomOrderNo { get { return _custom_order_no; } set { _custom_order_no = value; } }
        private string _custom_order_no;
        /// <summary>
        /// InsId and InsStockId are simple stored ids, 0 until set; nothing in this class links
        /// them to the other fields.
        /// </summary>
        public int InsId
        {
            get { return _ins_id; }
            set { _ins_id = value; }
        }
        public int InsStockId
        {
            get { return _ins_stock_id; }
            set { _ins_stock_id = value; }
        }


        private int _ins_id;
        private int _ins_stock_id;
    }
}
