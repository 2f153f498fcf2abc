using BRITEREX.EquityCommon;
using System;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Service;
using BRITEREX.Common;
using DevExpress.XtraGrid.Columns;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Holds only static builders and no fields, so calls need no instance and cannot affect one
    /// another.
    /// </summary>
    public class SingleEntrustInput
    {
        //单笔委托 现券-委托下单(hsrepo_entrustdirect_inparam)
        public static hsrepo_entrustdirect_inparam GetRepoInput(OrderIn orderInput, string thirdRemark)
        {
            // The repo request also carries the instruction identifiers: InsId taken straight from
            // InsNo, and InsStockId converted from InsStockID. The price type is fixed at '0', so
            // the order's own PriceType is not sent.
            hsrepo_entrustdirect_inparam req = new hsrepo_entrustdirect_inparam();

            req.InsId = orderInput.InsNo;
            req.InsStockId = Convert.ToInt32(orderInput.InsStockID);
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId); 
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = '0';
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            req.InvestType = '1';
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 基金分拆合并(hsjjcfhb_entrustdirect_inparam)
        public static hsjjcfhb_entrustdirect_inparam GetFundSplitMergeInput(OrderIn orderInput, string thirdRemark)
        {
            // A split or merge sends quantity only. No price is set, the price type is fixed at
            // '1', and InsId is forced to 0 even if the order has an instruction number.
            hsjjcfhb_entrustdirect_inparam req = new hsjjcfhb_entrustdirect_inparam();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = '1';
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 现券-债转股(hsbond2stk_spotentrust)
        public static hsbond2stk_spotentrust GetDebtToEquityInput(OrderIn orderInput, string thirdRemark)
        {
            // Uses the same instruction and account fields as the repo builder, but the price type
            // is fixed at '1' and no EntrustPrice is set, so only the quantity in EntrustNum
            // describes the order size.
            hsbond2stk_spotentrust req = new hsbond2stk_spotentrust();
            req.InsId = orderInput.InsNo;
            req.InsStockId = Convert.ToInt32(orderInput.InsStockID);
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = '1';
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 专项计划(hsissue_spotentrust)
        public static hsissue_spotentrust GetIssueInput(OrderIn orderInput, string thirdRemark)
        {
            // Sends both a money amount and a quantity. The order's EntrustAmount goes into the
            // request's EntrustBalance, and the order's EntrustNum goes into the request's
            // EntrustAmount, so the two Amount fields do not correspond. No price type is set,
            // leaving whatever the new request object holds.
            hsissue_spotentrust req = new hsissue_spotentrust();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPrice = (double)orderInput.EntrustPrice;
            req.EntrustBalance = Convert.ToDouble(orderInput.EntrustAmount);
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 开方基金申赎(hskjss_entrustorder)
        public static hskjss_entrustorder GetFundPurchaseRedemptionInput(OrderIn orderInput, string thirdRemark)
        {
            // The price type passes through from the order. The same mapping as the issue builder
            // applies: EntrustAmount goes to EntrustBalance and EntrustNum goes to EntrustAmount.
            // No price is sent.
            hskjss_entrustorder req = new hskjss_entrustorder();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = orderInput.PriceType;
            req.EntrustBalance = Convert.ToDouble(orderInput.EntrustAmount);
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 股票(hsmm_entrustorder)
        public static hsmm_entrustorder GetEquityBuySellInput(OrderIn orderInput, string thirdRemark)
        {
            // For this equity order the price type comes from the order, and the price sent
            // depends on the board check below.
            hsmm_entrustorder req = new hsmm_entrustorder();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = orderInput.PriceType;
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            if (CommFunc.isKcbStock(req.ReportCode, req.MarketNo))//科创板普通限价委托、市价委托的价格给保护价
            {
                // For a code that isKcbStock accepts, price types '0' and 'P' keep the order's
                // EntrustPrice, and every other price type sends ProtectEntrustPrice. For example,
                // with EntrustPrice 10.00 and ProtectEntrustPrice 10.20, type '0' sends 10.00 and
                // any other type sends 10.20. For codes it rejects, EntrustPrice is always used.
                if (orderInput.PriceType != '0' && orderInput.PriceType != 'P')
                {
                    req.EntrustPrice = Convert.ToDouble(orderInput.ProtectEntrustPrice);
                }
                else 
                {
                    req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
                }
            }
            else
            {
                req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            }
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            // The suffix and ProtectEntrustPrice are appended on every call, not only for codes
            // isKcbStock accepts. A remark "x" with protect price 10.2 becomes "x科创板保护价10.2", and
            // a null protect price adds nothing after the suffix.
            req.ThirdRemark = thirdRemark + "科创板保护价" + orderInput.ProtectEntrustPrice;
            return req;
        }

        //单笔委托 财富账户(纸质报单方式) (newsecubond_entrustorder)
        public static newsecubond_entrustorder GetBondBuySellInput(OrderIn orderInput, string thirdRemark)
        {
            // Besides the repo-style instruction fields and the fixed price type '0', this request
            // carries SzBondTradeMethod, optional custom order fields and counterparty details.
            newsecubond_entrustorder req = new newsecubond_entrustorder();
            req.InsId = orderInput.InsNo;
            req.InsStockId = Convert.ToInt32(orderInput.InsStockID);
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = '0';
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            req.InvestType = '1';
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            req.SzBondTradeMethod = orderInput.SzBondTradeMethod;

            //深圳综合业务平台-将自定义订单编号、订单标志放在单笔委托综合业务平台委托接口里
            if (!orderInput.IsDealDeclareMode)//！处理申报方式
            {
                // When IsDealDeclareMode is true, these two fields are not copied and keep the
                // request's defaults.
                req.CustomOrderNo = orderInput.CustomOrderNo;
                req.OperFlag = orderInput.OperFlag;
            }

            // The counterparty codes and EngagedNo are copied whatever IsDealDeclareMode is, so
            // null or empty values from the order are sent as they are.
            req.RivalCompanycode = orderInput.RivalCompanycode;
            req.RivalTradePartyCode = orderInput.RivalTradePartyCode;
            req.RivalTradercode = orderInput.RivalTradercode;
            req.EngagedNo = orderInput.EngagedNo;
            return req;
        }

        //单笔委托 债券(hsbond_entrustorder)
        public static hsbond_entrustorder GetBondEntrustOrderInput(OrderIn orderInput, string thirdRemark)
        {
            // For a plain bond order, price and price type both come from the order and InsId is
            // forced to 0. The body matches the vote builder except for the request type.
            hsbond_entrustorder req = new hsbond_entrustorder();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = orderInput.PriceType;
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }


        //单笔委托 沪市质押式回购现金管理功能（电子合同类）(hsvote_spotentrust)
        public static hsvote_spotentrust GetVoteInput(OrderIn orderInput, string thirdRemark)
        {
            // Uses the same field mapping as the bond builder, but fills the vote request type
            // instead.
            hsvote_spotentrust req = new hsvote_spotentrust();
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = orderInput.PriceType;
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 股票ETF申赎(hsetfss_entrustdirect_inparam)
        public static hsetfss_entrustdirect_inparam GetAdviseETFPurchaseRedemptionInput(OrderIn orderInput, string thirdRemark)
        {
            // The body is identical to GetETFPurchaseRedemptionInput below and builds the same
            // request type. Neither sets a price or a price type; they send only the money amount
            // from EntrustAmount and the quantity from EntrustNum.
            hsetfss_entrustdirect_inparam req = new hsetfss_entrustdirect_inparam();
            
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustBalance = Convert.ToDouble(orderInput.EntrustAmount);
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 股票ETF申赎(hsetfss_entrustdirect_inparam)
        public static hsetfss_entrustdirect_inparam GetETFPurchaseRedemptionInput(OrderIn orderInput, string thirdRemark)
        {
            // Builds the same request as the builder above, field for field, so a change to one
            // mapping leaves the two producing different requests.
            hsetfss_entrustdirect_inparam req = new hsetfss_entrustdirect_inparam();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustBalance = Convert.ToDouble(orderInput.EntrustAmount);
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            req.ThirdRemark = thirdRemark;
            return req;
        }

        //单笔委托 预受要约(hsyysg_spotentrust)
        public static hsyysg_spotentrust GetPeracceptoffersInput(OrderIn orderInput, string thirdRemark)
        {
            // Applies the same isKcbStock price choice as the equity builder: '0' and 'P' keep
            // EntrustPrice, and other types on accepted codes send ProtectEntrustPrice.
            hsyysg_spotentrust req = new hsyysg_spotentrust();

            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.ReportCode = orderInput.StockCode;
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPriceType = orderInput.PriceType;
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            if (CommFunc.isKcbStock(req.ReportCode, req.MarketNo))
            {
                if (orderInput.PriceType != '0' && orderInput.PriceType != 'P')
                {
                    req.EntrustPrice = Convert.ToDouble(orderInput.ProtectEntrustPrice);
                }
                else
                {
                    req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
                }
            }
            else
            {
                req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            }
            req.InvestType = '1';
            req.InsId = 0;
            req.ExternalOrdid = 0;
            // As in the equity builder, the suffix and protect price are appended for every code,
            // whichever branch chose the price.
            req.ThirdRemark = thirdRemark + "科创板保护价" + orderInput.ProtectEntrustPrice;
            return req;
        }

        //单笔委托 科创板盘后协商大宗交易(hsbulk_entrust_inparam)
        public static hsbulk_entrust_inparam GetAfterSHBulkEntrustInput(OrderIn orderInput, string thirdRemark)
        {
            // Builds a bulk-trade request with the instruction identifiers, price and price type
            // taken from the order, plus contact details of the logged-in operator.
            hsbulk_entrust_inparam req = new hsbulk_entrust_inparam();

            req.InsId = orderInput.InsNo;
            req.InsStockId = Convert.ToInt32(orderInput.InsStockID);
            req.FundId = Convert.ToInt32(orderInput.FundNo);
            req.AssetId = Convert.ToInt32(orderInput.AssetNo);
            req.CombiId = Convert.ToInt32(orderInput.CombiId);
            req.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            req.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            req.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            req.EntrustPriceType = orderInput.PriceType;
            // Linkman and PhoneNo come from the application session registered in GContext, so
            // this builder needs a session with OperatorInfo set at call time. The session is
            // fetched separately for each of the two fields.
            req.Linkman = GContext.Get<IAppSession>().OperatorInfo.OperatorName; 
            req.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            req.PhoneNo = GContext.Get<IAppSession>().OperatorInfo.PhoneNo;
            req.ReportCode = orderInput.StockCode;
            req.InvestType = '1';
            req.ThirdRemark = thirdRemark;
            req.ExternalOrdid = 0;
            return req;
        }
    }     
}
