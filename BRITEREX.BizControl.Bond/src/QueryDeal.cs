/*
 * Lets the user pick a stock and an entrust direction in a modal form, then hands the choice back
 * through public properties. The caller sets MenuIdList, and optionally the market and type
 * limits, before the form loads. Load uses the menu ids to set the stock picker's type limits and
 * fill the direction list, and it keeps that full list in _direction. Each stock change narrows
 * the directions to what that stock allows, and OK copies the selection into the output
 * properties.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.Service;
using BRITEREX.Cache;
using DevExpress.XtraTreeList.Nodes;
namespace BRITEREX.BizControl.Bond{
    public partial class QueryDeal : FlatForm{
        /// <summary>
        /// Full direction list built in Load; cmbStock_HSValueChanged restores it whenever the
        /// stock is cleared.
        /// </summary>
        private string _direction = "";
        private string _menuIdList = "";
        private string reportCode;
        private int marketNo;
        private string stockName;
        private string entrustDirection;
        private char entrustStatus;
        /// <summary>
        /// Comma-separated menu ids that pick one of three setups in Load and in
        /// cmbStock_HSValueChanged. For "1,2,5" the padded text ",1,2,5," holds ",2," and takes the
        /// first branch; for "12" it does not, and with no "111" in it the last branch is used.
        /// </summary>
        public string MenuIdList{
            get{ return _menuIdList;}
            set{ _menuIdList = value;}
        }
        /// <summary>
        /// 交易面板股票代码属性
        /// </summary>
        public string ReportCode{
            get{ return reportCode;}
            set{ reportCode = value;}
        }
        /// <summary>
        /// 交易面板市场编号
        /// </summary>
        public int MarketNo{
            get{ return marketNo;}
            set{ marketNo = value;}
        }
        /// <summary>
        /// 交易面板股票名称
        /// </summary>
        public string StockName{
            get{ return stockName;}
            set{ stockName = value;}
        }
         /// <summary>
        /// 交易面板买卖方向属性
        /// </summary>
        public string EntrustDirection{
            get{ return entrustDirection;}
            set{ entrustDirection = value;}
        }
        /// <summary>
        /// 交易面板委托状态属性
        /// </summary>
        public char EntrustStatus{
            get{ return entrustStatus;}
            set{ entrustStatus = value;}
        }
        /// <summary>
        /// 获取或设置股票选择器的市场限制，多个用逗号隔开
        /// </summary>
        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string MarketNoList{
            // Has no field of its own: it reads and writes the stock picker's limit directly, so a
            // value set before Load is already in place when Load runs.
            get{ return cmbStock.MarketLimit;}
            set{ cmbStock.MarketLimit = value;}
        }

        /// <summary>
        /// 获取或设置股票选择器的类型限制，多个用逗号隔开
        /// </summary>
        [Description("获取或设置委托面板的类型编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string SockTypeList{
            // Also passed straight to the stock picker; Load keeps a caller's value only on the
            // "111" branch, since the other two branches overwrite StockTypeLimit.
            get{ return cmbStock.StockTypeLimit;}
            set{ cmbStock.StockTypeLimit = value;}
        }
        public QueryDeal()
        {
            InitializeComponent();
        }

        private void SelectDeal_Load(object sender, EventArgs e){
            cmbStock.Focus();
            // Wrapping the list and the id in commas makes this an exact id match, and this branch
            // is tested before "111".
            if((ApplicationStrings.COMMA + MenuIdList + ApplicationStrings.COMMA).Contains(ApplicationStrings.COMMA + "2" + ApplicationStrings.COMMA)){
                // Menu lists containing id 2 use the multi-market stock types; the direction list
                // is filled below.
                cmbStock.StockTypeLimit = CommFunc.GetSpotMutilSupperStockType();
                cmbDirection.RefreshData();
                _direction = CommFunc.GetAllSpotEntrustDirections();
                cmbDirection.Includes = _direction;
                cmbDirection.RefreshData();
            }else if((ApplicationStrings.COMMA + MenuIdList + ApplicationStrings.COMMA).Contains("111")){
                cmbStock.MarketLimit = MarketNoList;
                cmbStock.StockTypeLimit = SockTypeList;
                cmbStock.EnableMarketDisplay = true;
                _direction = CommFunc.GetAllSpotEntrustDirections();
                cmbDirection.Includes = _direction;
                cmbDirection.RefreshData();
            }else{
                cmbStock.StockTypeLimit = CommFunc.GetSpotSupperStockType();
                cmbDirection.RefreshData();
                _direction = CommFunc.GetAllSpotEntrustDirections();
                cmbDirection.Includes = _direction;
                cmbDirection.RefreshData();
            }
           // Leaves no direction selected once the list has been rebuilt.
           cmbDirection.ItemIndex = -1;
           cmbStock.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e){
            // With no stock chosen, the stock properties keep whatever values they held before the
            // dialog opened, while EntrustDirection is still overwritten below.
            if(cmbStock.StockCode != ""){
                StockName = cmbStock.StockName;
                ReportCode = cmbStock.StockCode;
                MarketNo = Convert.ToInt32(cmbStock.MarketNo);
            }
            EntrustDirection = cmbDirection.Value;
            // Setting DialogResult closes a form shown with ShowDialog and passes this result back
            // to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e){
            DialogResult = DialogResult.Cancel;
        }

        private void cmbStock_HSValueChanged(object sender, EventArgs e){
            // A cleared stock drops the type filter and goes back to the full list built in Load.
            if(cmbStock.StockCode == ""){
                cmbDirection.StockTypeID = "";
                cmbDirection.Includes = _direction;
                cmbDirection.RefreshData();
            }else{
                if((ApplicationStrings.COMMA + MenuIdList + ApplicationStrings.COMMA).Contains(ApplicationStrings.COMMA + "2" + ApplicationStrings.COMMA)){
                    // Each branch first looks up the stock's type in the client cache and stores
                    // it on the direction combo. This branch alone passes that cached type, not
                    // cmbStock.StockTypeID, into the direction lookup.
                    cmbDirection.StockTypeID = GetStockInfo(cmbStock.StockCode, System.Convert.ToInt32(cmbStock.MarketNo)).StockType.ToString();
                    string blockType = CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                    cmbDirection.Includes = CommFunc.GetSpotMutilSupperEntrustDirect(cmbStock.MarketNo.ToString(), cmbDirection.StockTypeID, blockType);
                    cmbDirection.RefreshData();
                }else if((ApplicationStrings.COMMA + MenuIdList + ApplicationStrings.COMMA).Contains("111")){
                    cmbDirection.StockTypeID = GetStockInfo(cmbStock.StockCode, System.Convert.ToInt32(cmbStock.MarketNo)).StockType.ToString();
                    // Markets 35 and 36 take their directions from a separate lookup fed by the
                    // picker's own stock type, with no block type.
                    if(cmbStock.MarketNo == 35 || cmbStock.MarketNo == 36){
                        cmbDirection.Includes = CommFunc.GetHKTSupperEntrustDirect(cmbStock.MarketNo.ToString(),cmbStock.Stock.StockType.ToString());
                    }else{
                        string blockType = CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                        cmbDirection.Includes = CommFunc.GetSpotSupperEntrustDirect(cmbStock.MarketNo.ToString(), cmbStock.StockTypeID,blockType);
                    }
                    cmbDirection.RefreshData();
                }else{
                    cmbDirection.StockTypeID = GetStockInfo(cmbStock.StockCode, System.Convert.ToInt32(cmbStock.MarketNo)).StockType.ToString();
                    string blockType = CommFunc.getBlockType(cmbStock.StockCode, cmbStock.MarketNo);
                    cmbDirection.Includes = CommFunc.GetSpotSupperEntrustDirect(cmbStock.MarketNo.ToString(), cmbStock.StockTypeID, blockType);
                    cmbDirection.RefreshData();
                }
            }
            // Reset after every change so a direction picked for the previous stock is not left
            // selected in the new list.
            cmbDirection.ItemIndex = -1;
        }
        
        /// <summary>
        /// 获取股票信息
        /// </summary>
        /// <param name="reportCode">股票代码</param>
        /// <param name="marketNo">市场编号</param>
        /// <returns>股票信息</returns>
        public static IStockCache GetStockInfo( string reportCode, int marketNo)
        {
            // Static, so it needs no dialog instance: it resolves the cache reader from the global
            // context and looks the stock up by code and market number.
            IClientCacheReader reader = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>();  
            IStockCacheTable table = reader.Stock;
            IStockCache stockCache = table.GetPK(reportCode, marketNo,false);
            return stockCache;
        }
    }
}
