/*
 * Sends order revisions, conditional orders and strategy commands to the LSControllerEQ service
 * taken from GContext, and reads security details from the client cache. Every service call passes
 * the company id of the current session's operator. The single-order revision returns a flag and a
 * message. The batch revisions build one BatchEntrustDialog per order and copy each response row's
 * error number and text into the dialog whose Id equals that row's serial number, so the serial
 * number is the join key between requests, responses and dialogs. The conditional-order methods
 * return the raw service output, and the strategy methods write it into a ref parameter.
 */
using System;
using System.Collections.Generic;
using BRITEREX.Service.DE;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.Common.CustomException;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Service.EQ;
using BRITEREX.Common;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 数据服务类
    /// </summary>
    public class DataBaseService
    {
        /// <summary>
        /// 实例
        /// </summary>
        private static volatile DataBaseService instance;
        /// <summary>
        /// 异步锁
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// 构造函数
        /// </summary>
        private DataBaseService()
        {
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        public static DataBaseService GetInstance
        {
            // Creates the shared instance on the first read and returns that same object on every
            // later read. The constructor is private, so this property is the only way callers get
            // an instance.
            get
            {

                if (instance == null)
                {
                    if (instance == null)
                    {
                        // Reached only while no instance exists yet; once it is set, later reads
                        // go straight to the return.
                        instance = new DataBaseService();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 获取证券类型
        /// </summary>
        public int GetStockType(string reportCode, int marketNo)
        {
            // Takes the client cache from the global context on each call and looks the security
            // up by report code and market number together, passing false as the third argument.
            // The returned type code comes straight from the cached record.
            IClientCacheReader clientCache = GContext.Get<IClientCacheReader>();
            IStockCacheTable stock = clientCache.Stock;
            IStockCache stockInfo = stock.GetPK(reportCode, marketNo, false);
            // The record is read without a check, so the caller must pass a code and market pair
            // that the cache holds.
            return stockInfo.StockType;

        }
        /// <summary>
        /// 获取证券信息
        /// </summary>
        public static IStockCache GetStockInfo(string reportCode, int marketNo)
        {
            // Does the same lookup as GetStockType but is static and returns the whole cached
            // record, so callers can read more than the type. The result is not read here, so what
            // callers receive is exactly what GetPK returned.
            IClientCacheReader clientCache = GContext.Get<IClientCacheReader>();
            IStockCacheTable stock = clientCache.Stock;
            IStockCache stockInfo = stock.GetPK(reportCode, marketNo, false);
            return stockInfo;
        }

        #region 改单
        /// <summary>
        /// 改单
        /// </summary>
        public bool ChangeOrder(ChangeOrderEntity changeorderentity, ref string retmsg)
        {
            // result stays false unless one of the six branches gets an ErrorNo of 0 back from the
            // service.
            bool result = false;
            // This message remains in retmsg when the direction matches none of the three
            // categories. It also remains when the service returns null, so a false result with
            // this text does not always mean a wrong direction.
            retmsg = "委托类型错误";
            // IsAdvice chooses the investment-advice services; otherwise the entrust services are
            // used. Within each family the direction is tested as repo first, then equity, then
            // bond, and the first match wins.
            if (changeorderentity.IsAdvice)
            {
                // The classifier is given the direction's string form, not the value itself.
                if (SpotEntrustDirectComm.EntrustDirectIsRepo(changeorderentity.EntrustDirection.ToString()))
                {
                    // Builds a request with exactly one revision record. Only price, amount,
                    // serial number and price type are sent, so the serial number is what tells
                    // the service which existing order to revise.
                    LSINPUT_回购_改单投资建议 inputMode = new LSINPUT_回购_改单投资建议();
                    hsrepo_entrust_revise_in rEntity = new hsrepo_entrust_revise_in();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsrepoEntrustReviseIn.Add(rEntity);

                    // The call is synchronous and is not wrapped in try/catch, so a
                    // ServiceCallerException or any other exception raised by it reaches the
                    // caller of ChangeOrder.
                    LSOUTPUT_回购_改单投资建议 outputMode = GContext.Get<LSControllerEQ>().LS_回购_改单投资建议.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        // An ErrorNo of 0 means success. Any other value copies the service's own
                        // error text into retmsg and leaves result false.
                        if (outputMode.ErrorNo == 0)
                        {
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsEquityBuySell(changeorderentity.EntrustDirection.ToString()))
                {
                    //权益
                    LSINPUT_权益买卖_投资建议改单 inputMode = new LSINPUT_权益买卖_投资建议改单();
                    // The equity request uses its own revision record type but fills the same four
                    // fields as the repo branch.
                    hsmm_entrust_revise_in rEntity = new hsmm_entrust_revise_in();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsmmEntrustReviseIn.Add(rEntity);

                    LSOUTPUT_权益买卖_投资建议改单 outputMode = GContext.Get<LSControllerEQ>().LS_权益买卖_投资建议改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        if (outputMode.ErrorNo == 0)
                        {
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(changeorderentity.EntrustDirection.ToString()))
                {
                    //债券
                    LSINPUT_债券买卖_改单投资建议 inputMode = new LSINPUT_债券买卖_改单投资建议();
                    // The bond request also has its own record type and the same four fields.
                    hsbond_reviseentrust rEntity = new hsbond_reviseentrust();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsbondReviseentrust.Add(rEntity);

                    LSOUTPUT_债券买卖_改单投资建议 outputMode = GContext.Get<LSControllerEQ>().LS_债券买卖_改单投资建议.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        if (outputMode.ErrorNo == 0)
                        {
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
            }
            else
            {
                // The entrust branches mirror the advice branches in test order and fields and
                // differ only in the request, response and service member used.
                if (SpotEntrustDirectComm.EntrustDirectIsRepo(changeorderentity.EntrustDirection.ToString()))
                {
                    LSINPUT_回购_委托改单 inputMode = new LSINPUT_回购_委托改单();
                    hsrepo_entrust_revise_in rEntity = new hsrepo_entrust_revise_in();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsrepoEntrustReviseIn.Add(rEntity);

                    LSOUTPUT_回购_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_回购_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        if (outputMode.ErrorNo == 0)
                        {
                            // All six branches set this same success text when ErrorNo is 0.
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsEquityBuySell(changeorderentity.EntrustDirection.ToString()))
                {
                    //权益
                    LSINPUT_权益买卖_委托改单 inputMode = new LSINPUT_权益买卖_委托改单();
                    hsmm_entrust_revise_in rEntity = new hsmm_entrust_revise_in();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsmmEntrustReviseIn.Add(rEntity);

                    LSOUTPUT_权益买卖_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_权益买卖_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        if (outputMode.ErrorNo == 0)
                        {
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(changeorderentity.EntrustDirection.ToString()))
                {
                    //债券
                    LSINPUT_债券买卖_委托改单 inputMode = new LSINPUT_债券买卖_委托改单();
                    hsbond_reviseentrust rEntity = new hsbond_reviseentrust();
                    rEntity.EntrustPrice = changeorderentity.EntrustPrice;
                    rEntity.EntrustAmount = changeorderentity.EntrustAmount;
                    rEntity.EntrustSerialNo = changeorderentity.EntrustSerialNo;
                    rEntity.EntrustPriceType = changeorderentity.EntrustPriceType;
                    inputMode.HsbondReviseentrust.Add(rEntity);

                    LSOUTPUT_债券买卖_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_债券买卖_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (outputMode != null)
                    {
                        if (outputMode.ErrorNo == 0)
                        {
                            retmsg = "投资建议改单成功！";
                            result = true;
                        }
                        else
                        {
                            retmsg = outputMode.ErrorInfo;
                        }
                    }
                }
            }
            // The result is true only when a category matched, the service returned output and
            // that output had ErrorNo 0.
            return result;
        }
        /// <summary>
        /// 批量改单
        /// </summary>
        public bool BasketChangeOrder(bool IsAdvice, List<BatchChangeOrderEntity> changeorderentitylist, ref List<BatchEntrustDialog> resultDialogs)
        {
            // Starts true and is changed only by the final check over the dialogs. The individual
            // service calls do not set it directly.
            bool result = true;

            #region 构建entity
            // Orders are split by category so that each category is revised with one batch call
            // rather than one call per order.
            List<BatchChangeOrderEntity> stocklist = new List<BatchChangeOrderEntity>();
            List<BatchChangeOrderEntity> bondlist = new List<BatchChangeOrderEntity>();
            List<BatchChangeOrderEntity> repolist = new List<BatchChangeOrderEntity>();

            // Every input entry gets a dialog appended before any call is made, including entries
            // whose direction matches no category. Those entries are never sent, so their ErrorNo
            // keeps whatever value a new BatchEntrustDialog starts with.
            foreach (var item in changeorderentitylist)
            {
                BatchEntrustDialog dialog = new BatchEntrustDialog();
                // Id takes the serial number because every later lookup finds a dialog by
                // comparing Id with a response row's serial number.
                dialog.Id = item.EntrustSerialNo;
                dialog.EntrustBatchNo = item.EntrustBatchlNo;
                dialog.ReportCode = item.ReportCode;
                dialog.StockName = item.StockName;
                dialog.EntrustDirection = item.EntrustDirection;
                dialog.Value = item.EntrustAmount;
                dialog.Price = item.EntrustPrice;
                dialog.PriceType = item.EntrustPriceType;
                dialog.PriceMode = item.EntrustPriceMode;
                dialog.AssetId = item.AssetId;
                dialog.FundId = item.FundId;
                dialog.ComboId = item.CombiId;
                // resultDialogs is appended to, not replaced, so it must be non-null. Any dialogs
                // already in it also count in the final success check.
                resultDialogs.Add(dialog);
                #region
                // The tests run equity, then bond, then repo, which is a different order from
                // ChangeOrder's repo-first check.
                if (SpotEntrustDirectComm.EntrustDirectIsEquityBuySell(item.EntrustDirection.ToString()))
                {
                    //权益
                    
                    stocklist.Add(item);
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(item.EntrustDirection.ToString()))
                {
                    //债券
                    bondlist.Add(item);
                }
                else if (SpotEntrustDirectComm.EntrustDirectIsRepo(item.EntrustDirection.ToString()))
                {
                    repolist.Add(item);
                }
                #endregion
            }
            #endregion

            // The advice and entrust sections each make up to three calls in the order equity,
            // bond, repo. Each call covers all orders of its category.
            if (IsAdvice)
            {
                #region 投资建议
                // A category with no entries makes no call.
                if (stocklist.Count > 0)
                {
                    LSINPUT_权益买卖_投资建议改单 inputMode = new LSINPUT_权益买卖_投资建议改单();

                    // Each order of the category adds one revision record carrying price, amount,
                    // serial number and price type.
                    foreach (var item in stocklist)
                    {
                        hsmm_entrust_revise_in rEntity = new hsmm_entrust_revise_in();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsmmEntrustReviseIn.Add(rEntity);
                    }

                    try
                    {

                        // Each service call sits in its own try block, so a failure in one
                        // category does not stop the categories after it.
                        LSOUTPUT_权益买卖_投资建议改单 outputMode = GContext.Get<LSControllerEQ>().LS_权益买卖_投资建议改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            // Each response row updates the dialog with the same serial number.
                            // Find returns the first dialog with that Id, so if serial numbers
                            // repeat, only the first matching dialog is updated.
                            foreach (var item_new in outputMode.HsmmAdviseRevisentrustOut)
                            {
                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        // A failed call marks every order of the category with the exception's
                        // error number and text, because no per-order response exists. Exceptions
                        // of other types are not caught and abort the rest of the method.
                        foreach (var item_new in stocklist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }

                if (bondlist.Count > 0)
                {
                    // The bond batch follows the same build, call and match steps; its rows come
                    // back in HsbondAdvisemodify.
                    LSINPUT_债券买卖_改单投资建议 inputMode = new LSINPUT_债券买卖_改单投资建议();

                    foreach (var item in bondlist)
                    {
                        hsbond_reviseentrust rEntity = new hsbond_reviseentrust();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsbondReviseentrust.Add(rEntity);
                    }
                    try
                    {

                        LSOUTPUT_债券买卖_改单投资建议 outputMode = GContext.Get<LSControllerEQ>().LS_债券买卖_改单投资建议.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            foreach (var item_new in outputMode.HsbondAdvisemodify)
                            {
                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        foreach (var item_new in bondlist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }

                if (repolist.Count > 0)
                {
                    // The repo batch is the same again, with response rows in
                    // HsrepoAdviseRevisentrustOut.
                    LSINPUT_回购_改单投资建议 inputMode = new LSINPUT_回购_改单投资建议();

                    foreach (var item in repolist)
                    {
                        hsrepo_entrust_revise_in rEntity = new hsrepo_entrust_revise_in();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsrepoEntrustReviseIn.Add(rEntity);
                    }
                    try
                    {

                        LSOUTPUT_回购_改单投资建议 outputMode = GContext.Get<LSControllerEQ>().LS_回购_改单投资建议.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            foreach (var item_new in outputMode.HsrepoAdviseRevisentrustOut)
                            {
                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        foreach (var item_new in repolist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 委托
                // The entrust section uses the entrust services and reads each category's own
                // response collection, while keeping the same per-category error handling.
                if (stocklist.Count > 0)
                {
                    LSINPUT_权益买卖_委托改单 inputMode = new LSINPUT_权益买卖_委托改单();

                    foreach (var item in stocklist)
                    {
                        hsmm_entrust_revise_in rEntity = new hsmm_entrust_revise_in();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsmmEntrustReviseIn.Add(rEntity);
                    }
                    try
                    {

                        LSOUTPUT_权益买卖_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_权益买卖_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            foreach (var item_new in outputMode.HsmmEntrustReviseOut)
                            {
                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        foreach (var item_new in stocklist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }
                // Bond entrust revisions read their rows from HsbondEntrustReviseOut.
                if (bondlist.Count > 0)
                {
                    LSINPUT_债券买卖_委托改单 inputMode = new LSINPUT_债券买卖_委托改单();

                    foreach (var item in bondlist)
                    {
                        hsbond_reviseentrust rEntity = new hsbond_reviseentrust();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsbondReviseentrust.Add(rEntity);
                    }
                    try
                    {
                       

                        LSOUTPUT_债券买卖_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_债券买卖_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            foreach (var item_new in outputMode.HsbondEntrustReviseOut)
                            {
                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        foreach (var item_new in bondlist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }
                // Repo entrust revisions read their rows from HsrepoEntrustReviseOut.
                if (repolist.Count > 0)
                {
                    LSINPUT_回购_委托改单 inputMode = new LSINPUT_回购_委托改单();

                    foreach (var item in repolist)
                    {
                        hsrepo_entrust_revise_in rEntity = new hsrepo_entrust_revise_in();
                        rEntity.EntrustPrice = item.EntrustPrice;
                        rEntity.EntrustAmount = item.EntrustAmount;
                        rEntity.EntrustSerialNo = item.EntrustSerialNo;
                        rEntity.EntrustPriceType = item.EntrustPriceType;
                        inputMode.HsrepoEntrustReviseIn.Add(rEntity);
                    }
                    try
                    {


                        LSOUTPUT_回购_委托改单 outputMode = GContext.Get<LSControllerEQ>().LS_回购_委托改单.Call(inputMode, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                        if (outputMode != null)
                        {
                            foreach (var item_new in outputMode.HsrepoEntrustReviseOut)
                            {
                                BatchChangeOrderEntity de = repolist.Find(p => p.EntrustSerialNo == item_new.EntrustSerialNo);

                                BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                                dialog.ErrorInfo = item_new.ErrorInfo;
                                dialog.ErrorNo = item_new.ErrorNo;
                            }
                        }
                    }
                    catch (ServiceCallerException cex)
                    {
                        foreach (var item_new in repolist)
                        {
                            BatchEntrustDialog dialog = resultDialogs.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = cex.ErrorInfo;
                            dialog.ErrorNo = cex.ErrorNo;
                        }
                    }
                }
                #endregion
            }
            // Returns false if any dialog in the list, including dialogs the caller passed in, has
            // a non-zero ErrorNo. Example: with IsAdvice false, two equity orders and one repo
            // order make two calls. If the repo call throws a ServiceCallerException with a
            // non-zero ErrorNo, the repo dialog takes it and the method returns false, even though
            // both equity rows came back with 0.
            if (resultDialogs.Exists(p => p.ErrorNo != 0))
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// 港股通改单
        /// </summary>
        public bool ChangeOrderBat(bool IsAdvice, List<BatchChangeOrderEntity> changeOrderList, ref List<BatchEntrustDialog> resultList)
        {
            // Sends every order in one call without sorting by direction, and it replaces
            // resultList with a new list instead of appending to it as BasketChangeOrder does.
            if (!IsAdvice)
            {
                LSINPUT_港股通交易_改单 mInput = new LSINPUT_港股通交易_改单();
                bool returnResult = false;
                resultList = new List<BatchEntrustDialog>();
                // A null or empty input list makes no call and returns false with an empty
                // resultList.
                if (changeOrderList != null && changeOrderList.Count > 0)
                {
                    foreach (var item in changeOrderList)
                    {
                        hktrd_bizreviseentrust entity = new hktrd_bizreviseentrust();
                        entity.EntrustAmount = item.EntrustAmount;
                        entity.EntrustPrice = item.EntrustPrice;
                        entity.EntrustPriceType = item.EntrustPriceType;
                        entity.EntrustSerialNo = item.EntrustSerialNo;
                        mInput.HktrdBizreviseentrust.Add(entity);
                    }
                    // This call has no try/catch, so a service exception leaves resultList as the
                    // new list built above and reaches the caller.
                    LSOUTPUT_港股通交易_改单 mOutput = GContext.Get<LSControllerEQ>().LS_港股通交易_改单.Call(mInput, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (mOutput != null)
                    {
                        // In this branch dialogs are built only from response rows. An order the
                        // service does not return gets no dialog and does not affect the result.
                        // Each row's serial number must match an input entry, because the dialog's
                        // fields are copied from that entry.
                        foreach (var item in mOutput.HktrdBizreentrustreturn)
                        {
                            BatchChangeOrderEntity entityinput = changeOrderList.Find(p => p.EntrustSerialNo == item.EntrustSerialNo);

                            BatchEntrustDialog dialog = new BatchEntrustDialog();
                            dialog.ErrorInfo = item.ErrorInfo;
                            dialog.ErrorNo = item.ErrorNo;
                            dialog.Id = entityinput.EntrustSerialNo;
                            dialog.EntrustBatchNo = entityinput.EntrustBatchlNo;
                            dialog.ReportCode = entityinput.ReportCode;
                            dialog.StockName = entityinput.StockName;
                            dialog.EntrustDirection = entityinput.EntrustDirection;
                            dialog.Value = entityinput.EntrustAmount;
                            dialog.Price = entityinput.EntrustPrice;
                            dialog.PriceType = entityinput.EntrustPriceType;
                            dialog.AssetId = entityinput.AssetId;
                            dialog.FundId = entityinput.FundId;
                            dialog.ComboId = entityinput.CombiId;
                            resultList.Add(dialog);
                        }
                        // True only when output was returned and no dialog has a non-zero ErrorNo.
                        // With null output the result stays false.
                        if (!resultList.Exists(p => p.ErrorNo != 0))
                        {
                            returnResult = true;
                        }
                    }
                }
                return returnResult;
            }
            else
            {
                #region 投资建议
                // The advice branch fills request records and dialogs in the same loop, so each
                // order has its dialog before the call.
                LSINPUT_港股通投资建议_改单投资建议 entity = new LSINPUT_港股通投资建议_改单投资建议();
                bool returnResult = false;
                resultList = new List<BatchEntrustDialog>();
                if (changeOrderList != null && changeOrderList.Count > 0)
                {
                    foreach (var item in changeOrderList)
                    {
                        hkadv_entrust_revise_in mInput = new hkadv_entrust_revise_in();

                        mInput.EntrustAmount = item.EntrustAmount;
                        mInput.EntrustPrice = item.EntrustPrice;
                        mInput.EntrustPriceType = item.EntrustPriceType;
                        mInput.EntrustSerialNo = item.EntrustSerialNo;
                        entity.HkadvEntrustReviseIn.Add(mInput);
                        // Each dialog starts with ErrorNo 0 and empty text, so an order missing
                        // from the response counts as a success. Example: with three orders and
                        // response rows for two, both with ErrorNo 0, the method returns true.
                        BatchEntrustDialog dialog = new BatchEntrustDialog();
                        dialog.ErrorInfo = "";
                        dialog.ErrorNo = 0;
                        dialog.Id = item.EntrustSerialNo;
                        dialog.EntrustBatchNo = item.EntrustBatchlNo;
                        dialog.ReportCode = item.ReportCode;
                        dialog.StockName = item.StockName;
                        dialog.EntrustDirection = item.EntrustDirection;
                        dialog.Value = item.EntrustAmount;
                        dialog.Price = item.EntrustPrice;
                        dialog.PriceType = item.EntrustPriceType;
                        dialog.AssetId = item.AssetId;
                        dialog.FundId = item.FundId;
                        dialog.ComboId = item.CombiId;
                        resultList.Add(dialog);
                    }

                    LSOUTPUT_港股通投资建议_改单投资建议 output = GContext.Get<LSControllerEQ>().LS_港股通投资建议_改单投资建议.Call(entity, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

                    if (output != null)
                    {
                        foreach (var item_new in output.HkadvAdviseRevisentrustOut)
                        {
                            // Response rows overwrite the preset values of the dialog with the
                            // same serial number.
                            BatchEntrustDialog dialog = resultList.Find(p => p.Id == item_new.EntrustSerialNo);

                            dialog.ErrorInfo = item_new.ErrorInfo;
                            dialog.ErrorNo = item_new.ErrorNo;
                        }
                        if (!resultList.Exists(p => p.ErrorNo != 0))
                        {
                            returnResult = true;
                        }
                    }
                }
                return returnResult;

                #endregion
            }

        }
        #endregion
        #region 新后台埋单方法封装

        /// <summary>
        /// 发送止损止盈指令
        /// </summary>
        public LSOUTPUT_埋单策略方案_现货埋单方案止盈止损单新建 StopLoss(PositionEntity positionentity, List<StopProfitLoss> stopLoss, char riskwarning)
        {


            ReturnStop returnStop = new ReturnStop();
            returnStop.Succes = false;


            // One scheme row is built per StopProfitLoss item. Every row gets the same position's
            // asset, fund, combination, market and code, so the whole list applies to a single
            // holding.
            var input = new LSINPUT_埋单策略方案_现货埋单方案止盈止损单新建();

            foreach (var item in stopLoss)
            {
                var service = new qymdcl_scheme_new_stopsl();
                service.AlgoEntrustPriceType = item.AlgoPriceType;//算法委托价格类型
                // If the offset is a floating or decimal value, Convert.ToInt32 rounds it to the
                // nearest integer, with halves going to even, instead of truncating. For example,
                // 2.5 becomes 2 and 3.5 becomes 4.
                service.AlgoEntrustPriceInterval = Convert.ToInt32(item.OffsetPrice);//算法委托价格偏移量
                service.QuotePriceType = '1';//基准价格类型
                // The order's price type and price come from the item's quote fields, while the
                // trigger level comes from Price.
                service.EntrustPriceType = item.QuotePriceType;//委托价格类型
                service.StopOrderType = item.ProfitOrLoss;//止损止盈方式
                // The quantity is sent as a double.
                service.EntrustAmount = (double)item.Num;//委托数量
                service.EntrustDirection = item.EntrustDirection;//买卖方向
                service.EntrustPrice = item.QuotePrice;//委托价格
                service.TriggerPrice = item.Price;//设定的价格
                // The wait before re-entrusting is converted with the same rounding as the offset.
                service.ReentrustTime = Convert.ToInt32(item.ProfitsPreOrderInterval);//撤单再委托的无成交时长
                service.AssetId = positionentity.AssetId;//委托资产单元
                service.MarketNo = positionentity.TraddingMarketId;//市场编号
                service.ReportCode = positionentity.StockCode;//证券代码
                service.FundId = positionentity.FundId;//基金ID
                service.CombiId = positionentity.ComboId;//组合ID
                service.RiskWarningInteractive = riskwarning;//风险警示
                // This variant always sends interface type 1. StopLossAdvise instead chooses
                // between two other codes using isDecide.
                service.TradeInterfaceType = 1;//交易接口
                service.SchemeStartTime = "";//开始时间
                // The end time is the expiry value's ToString form followed by a fixed time of
                // day. That string form therefore has to be a date text the service accepts, while
                // EndDate carries the raw value.
                service.SchemeEndTime = item.ProfitsExpDate.ToString() + " 17:30:00";//结束时间
                service.EndDate = item.ProfitsExpDate;//结束日期
                input.QymdclSchemeNewStopsl.Add(service);
            }
            // The output is returned unchanged. This method does not check error numbers and lets
            // exceptions from the call reach the caller.
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案止盈止损单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }

        /// <summary>
        /// 投资建议止损止盈
        /// </summary>
        public LSOUTPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建 StopLossAdvise(PositionEntity positionentity, List<StopProfitLoss> stopLoss, char riskwarning, bool isDecide)
        {


            ReturnStop returnStop = new ReturnStop();
            returnStop.Succes = false;


            // Rows are built exactly as in StopLoss; only the request type, the interface code and
            // the service member differ.
            var input = new LSINPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建();

            foreach (var item in stopLoss)
            {
                var service = new qymdcl_scheme_new_stopsl();
                service.AlgoEntrustPriceType = item.AlgoPriceType;//算法委托价格类型
                service.AlgoEntrustPriceInterval = Convert.ToInt32(item.OffsetPrice);//算法委托价格偏移量
                service.QuotePriceType = '1';//基准价格类型
                service.EntrustPriceType = item.QuotePriceType;//委托价格类型
                service.StopOrderType = item.ProfitOrLoss;//止损止盈方式
                service.EntrustAmount = (double)item.Num;//委托数量
                service.EntrustDirection = item.EntrustDirection;//买卖方向
                service.EntrustPrice = item.QuotePrice;//委托价格
                service.TriggerPrice = item.Price;//设定的价格
                service.ReentrustTime = Convert.ToInt32(item.ProfitsPreOrderInterval);//撤单再委托的无成交时长
                service.AssetId = positionentity.AssetId;//委托资产单元
                service.MarketNo = positionentity.TraddingMarketId;//市场编号
                service.ReportCode = positionentity.StockCode;//证券代码
                service.FundId = positionentity.FundId;//基金ID
                service.CombiId = positionentity.ComboId;//组合ID
                service.RiskWarningInteractive = riskwarning;//风险警示
                // isDecide picks 77 and otherwise 15; every other field matches StopLoss.
                service.TradeInterfaceType = isDecide ? 77 : 15;//交易接口
                service.SchemeStartTime = "";//开始时间
                service.SchemeEndTime = item.ProfitsExpDate.ToString() + " 17:30:00";//结束时间
                service.EndDate = item.ProfitsExpDate;//结束日期
                input.QymdclSchemeNewStopsl.Add(service);
            }
            // As in StopLoss, the raw output is returned without inspection.
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_投资建议_现货埋单方案止盈止损单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }

        /// <summary>
        /// 埋单发送手工单
        /// </summary>
        public LSOUTPUT_埋单策略方案_现货埋单方案手工单新建 HandAdvOrder(OrderIn orderInput, char riskwarning)
        {


            // A manual scheme holds a single row built from the order input.
            var input = new LSINPUT_埋单策略方案_现货埋单方案手工单新建();

            var service = new qymdcl_scheme_new_manual();
            // Fund, asset, combination, direction and market are converted to integers, and price
            // and amount to doubles. A value Convert cannot turn into a number throws before any
            // service call is made.
            service.FundId = Convert.ToInt32(orderInput.FundNo);//基金编号
            service.AssetId = Convert.ToInt32(orderInput.AssetNo);//资产单元
            service.CombiId = Convert.ToInt32(orderInput.CombiId);//组合编号
            service.ReportCode = orderInput.StockCode;//证券代码
            service.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            service.EntrustPriceType = orderInput.PriceType;
            service.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            service.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            service.MarketNo = Convert.ToInt32(orderInput.MarketNo);//市场编号
            // Manual orders send a zero price offset and set no trigger, re-entrust time or scheme
            // end time.
            service.AlgoEntrustPriceInterval = 0;//算法委托价格偏移量
            service.RiskWarningInteractive = riskwarning;//风险警示
            // The direct manual order always uses interface type 1.
            service.TradeInterfaceType = 1;//交易接口
            input.QymdclSchemeNewManual.Add(service);
            // The output is returned as the service gives it, with no error check here.
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案手工单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }
        /// <summary>
        /// 投资建议手工单
        /// </summary>
        public LSOUTPUT_埋单策略方案_投资建议_现货埋单方案手工单新建 HandAdvOrderAdvise(OrderIn orderInput, char riskwarning)
        {
            // Builds the same single manual row as HandAdvOrder but sends it to the advice
            // service.
            var input = new LSINPUT_埋单策略方案_投资建议_现货埋单方案手工单新建();

            var service = new qymdcl_scheme_new_manual();
            service.FundId = Convert.ToInt32(orderInput.FundNo);//基金编号
            service.AssetId = Convert.ToInt32(orderInput.AssetNo);//资产单元
            service.CombiId = Convert.ToInt32(orderInput.CombiId);//组合编号
            service.ReportCode = orderInput.StockCode;//证券代码
            service.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            service.EntrustPriceType = orderInput.PriceType;
            service.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            service.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            service.MarketNo = Convert.ToInt32(orderInput.MarketNo);//市场编号
            service.AlgoEntrustPriceInterval = 0;//算法委托价格偏移量
            service.RiskWarningInteractive = riskwarning;//风险警示
            // Here the interface code comes from orderInput.IsDecide, whereas StopLossAdvise takes
            // that choice as a parameter.
            service.TradeInterfaceType = orderInput.IsDecide ? 77 : 15;//交易接口
            input.QymdclSchemeNewManual.Add(service);
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_投资建议_现货埋单方案手工单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }
        /// <summary>
        /// 后台埋单价格触发买卖
        /// </summary>
        public LSOUTPUT_埋单策略方案_现货埋单方案价格单新建 PriceAdvOrder(OrderIn orderInput, char riskwarning)
        {

            // A price-triggered scheme also holds a single row; it combines the manual-order
            // fields with trigger settings.
            var input = new LSINPUT_埋单策略方案_现货埋单方案价格单新建();

            var service = new qymdcl_scheme_new_price();
            service.FundId = Convert.ToInt32(orderInput.FundNo);//基金编号
            service.AssetId = Convert.ToInt32(orderInput.AssetNo);//资产单元
            service.CombiId = Convert.ToInt32(orderInput.CombiId);//组合编号
            service.ReportCode = orderInput.StockCode;//证券代码
            service.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            service.EntrustPriceType = orderInput.PriceType;
            service.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            service.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            service.MarketNo = Convert.ToInt32(orderInput.MarketNo);//市场编号
            service.AlgoEntrustPriceInterval = 0;//算法委托价格偏移量
            // The trigger fields come from orderInput.Advinput, which must be non-null. The
            // trigger price is Advinput's EntrustPrice, while the order price comes from
            // orderInput itself.
            service.CompareDirection = orderInput.Advinput.CompareDirection;//比较方向
            service.QuotePriceType = '1';//基准价格类型
            service.TriggerPriceType = '1';//触发价格类型
            service.TriggerPrice = Convert.ToDouble(orderInput.Advinput.EntrustPrice);//触发价格
            service.TradeInterfaceType = 1;//交易接口
            // ReentrustTime takes WithDrawTime without conversion, unlike the stop-loss rows,
            // which convert their interval.
            service.ReentrustTime = orderInput.Advinput.WithDrawTime;//撤单时间
            service.RiskWarningInteractive = riskwarning;//风险警示
            service.SchemeStartTime = "";//开始时间
            // The end time is built from the advance expiry with the same fixed time-of-day suffix
            // as the stop-loss rows.
            service.SchemeEndTime = orderInput.Advinput.AdvanceExpDate.ToString() + " 17:30:00";//结束时间
            service.EndDate = orderInput.Advinput.AdvanceExpDate;//结束日期
            input.QymdclSchemeNewPrice.Add(service);
            // The output is returned unchanged, and exceptions from the call reach the caller.
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案价格单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }

        /// <summary>
        /// 投资建议先触发买卖
        /// </summary>
        public LSOUTPUT_埋单策略方案_投资建议_现货埋单方案价格单新建 PriceAdvOrderAdvise(OrderIn orderInput, char riskwarning)
        {
            // Builds the same price-triggered row as PriceAdvOrder but sends it to the advice
            // service.
            var input = new LSINPUT_埋单策略方案_投资建议_现货埋单方案价格单新建();

            var service = new qymdcl_scheme_new_price();
            service.FundId = Convert.ToInt32(orderInput.FundNo);//基金编号
            service.AssetId = Convert.ToInt32(orderInput.AssetNo);//资产单元
            service.CombiId = Convert.ToInt32(orderInput.CombiId);//组合编号
            service.ReportCode = orderInput.StockCode;//证券代码
            service.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            service.EntrustPriceType = orderInput.PriceType;
            service.EntrustPrice = Convert.ToDouble(orderInput.EntrustPrice);
            service.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            service.MarketNo = Convert.ToInt32(orderInput.MarketNo);//市场编号
            service.AlgoEntrustPriceInterval = 0;//算法委托价格偏移量
            service.CompareDirection = orderInput.Advinput.CompareDirection;//比较方向
            service.QuotePriceType = '1';//基准价格类型
            service.TriggerPriceType = '1';//触发价格类型
            service.TriggerPrice = Convert.ToDouble(orderInput.Advinput.EntrustPrice);//触发价格
            // The only field that differs from PriceAdvOrder: the interface code is chosen from
            // orderInput.IsDecide.
            service.TradeInterfaceType = orderInput.IsDecide ? 77 : 15;//交易接口
            service.ReentrustTime = orderInput.Advinput.WithDrawTime;//撤单时间
            service.RiskWarningInteractive = riskwarning;//风险警示
            service.SchemeStartTime = "";//开始时间
            service.SchemeEndTime = orderInput.Advinput.AdvanceExpDate.ToString() + " 17:30:00";//结束时间
            service.EndDate = orderInput.Advinput.AdvanceExpDate;//结束日期
            input.QymdclSchemeNewPrice.Add(service);
            var output = GContext.Get<LSControllerEQ>().LS_埋单策略方案_投资建议_现货埋单方案价格单新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            return output;
        }

        /// <summary>
        /// Pauses one strategy by its serial number. A serial number of 0 returns at once without a
        /// call and leaves resultout as the caller passed it, so callers must initialize or check
        /// it before reading.
        /// </summary>
        public void StrategyPause(int strategy, ref LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 resultout)
        {
            if (strategy == 0)
            {
                return;
            }
            // The request carries exactly one serial-number record.
            LSINPUT_轻量策略方案_现货轻量级策略方案暂停 input = new LSINPUT_轻量策略方案_现货轻量级策略方案暂停();
            qyqlcl_strategy_serial_no item = new qyqlcl_strategy_serial_no();
            item.StrategySerialNo = strategy;
            input.QyqlclStrategySerialNo.Add(item);
            // resultout is overwritten with the service output, and exceptions from the call reach
            // the caller.
            resultout = GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案暂停.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);


        }

        /// <summary>
        /// Activates one strategy, with the same 0 check and ref output handling as StrategyPause.
        /// </summary>
        public void StrategyActive(int strategy, ref LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 resultout)
        {
            if (strategy == 0)
            {
                return;
            }
            LSINPUT_轻量策略方案_现货轻量级策略方案激活 input = new LSINPUT_轻量策略方案_现货轻量级策略方案激活();
            qyqlcl_strategy_serial_no item = new qyqlcl_strategy_serial_no();
            item.StrategySerialNo = strategy;
            input.QyqlclStrategySerialNo.Add(item);
            resultout = GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案激活.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
        }

        /// <summary>
        /// Cancels one strategy, with the same early return for 0 and a single-record request.
        /// </summary>
        public void StrategyCancelOrder(int strategy, ref LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 resultout)
        {
            if (strategy == 0)
            {
                return;
            }
            LSINPUT_轻量策略方案_现货轻量级策略方案撤销 input = new LSINPUT_轻量策略方案_现货轻量级策略方案撤销();
            qyqlcl_strategy_serial_no item = new qyqlcl_strategy_serial_no();
            item.StrategySerialNo = strategy;
            input.QyqlclStrategySerialNo.Add(item);
            resultout = GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案撤销.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
        }

        /// <summary>
        /// Advice-side cancel of one strategy; a serial number of 0 skips the call and leaves
        /// resultout unchanged.
        /// </summary>
        public void StrategyCancelOrderAdvise(int strategy, ref LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 resultout)
        {
            if (strategy == 0)
            {
                return;
            }
            LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 input = new LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销();
            qyqlcl_strategy_serial_no item = new qyqlcl_strategy_serial_no();
            item.StrategySerialNo = strategy;
            input.QyqlclStrategySerialNo.Add(item);
            // Of the strategy methods, only this one sets AdviseFlag, and it sets it to '1'.
            input.AdviseFlag = '1';
            resultout = GContext.Get<LSControllerEQ>().LS_轻量策略方案_投资建议_现货轻量级策略方案撤销.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
        }

        /// <summary>
        /// Force-cancels one strategy, with the same early return for 0 and the same single-record
        /// request as the other strategy methods.
        /// </summary>
        public void StrategyForceCancelOrder(int strategy, ref LSOUTPUT_轻量策略方案_现货轻量级策略方案强制撤销 resultout)
        {
            if (strategy == 0)
            {
                return;
            }
            LSINPUT_轻量策略方案_现货轻量级策略方案强制撤销 input = new LSINPUT_轻量策略方案_现货轻量级策略方案强制撤销();
            qyqlcl_strategy_serial_no item = new qyqlcl_strategy_serial_no();
            item.StrategySerialNo = strategy;
            input.QyqlclStrategySerialNo.Add(item);
            resultout = GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案强制撤销.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
        }
        #endregion


    }
}
