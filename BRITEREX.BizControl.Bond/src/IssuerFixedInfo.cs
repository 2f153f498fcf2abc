/*
 * Shows one security's details as captioned labels, keyed by a market number and a report code.
 * GetEntity queries FixedDataService with the stored key and copies the result into an entity.
 * RefreshView then turns that entity into label text, looking up the type and market names in the
 * client cache. When the entity is null, each label shows its caption alone. The keyed constructor
 * only fetches; OnLoad does the first render. UpdateEntity, Reset and RefreshData each change or
 * refetch the shared key and entity and then re-render.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    [ToolboxItem(true)]
    public partial class IssuerFixedInfo : OUserControl
    {
        /// <summary>
        /// Current key, set by the keyed constructor, UpdateEntity or Reset and read only by
        /// GetEntity.
        /// </summary>
        int marketno;
        string reportcode;
        /// <summary>
        /// Null after a failed fetch or Reset, so RefreshView falls back to captions.
        /// </summary>
        IssuerFixedInfoEntity entity;

        /// <summary>
        /// Leaves the key and entity unset, so OnLoad shows captions alone until UpdateEntity
        /// supplies a key.
        /// </summary>
        public IssuerFixedInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key must be stored before GetEntity, which reads it; the labels are filled later, in
        /// OnLoad.
        /// </summary>
        public IssuerFixedInfo(int MarketNO, string ReportCode)
        {
            marketno = MarketNO;
            reportcode = ReportCode;
            InitializeComponent();
            GetEntity();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips rendering in the designer, so no client cache lookup runs there.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            RefreshView();
        }

        private void RefreshView()
        {
            if (entity != null)
            {
                ltxtStockCode.Text = "证券代码:" + entity.StockCode;
                ltxtStockName.Text = "证券名称:" + entity.StockName;
                // A type code absent from the cache leaves just the caption instead of failing.
                IStockTypeDefineCache stocktype = GContext.Get<IClientCacheReader>().StockTypeDefine.GetPK(entity.StockType, false);
                if (stocktype == null)
                {
                    ltxtStockType.Text = "证券类别:";
                }
                else
                {
                    ltxtStockType.Text = "证券类别:" + stocktype.StocktypeName;
                }
                ltxtIssueAmount.Text = "发行总量:" + entity.IssueAmount;
                // Zero marks a missing date: PublishDate 0 gives "发行日期:" with nothing after it.
                if (entity.PublishDate == 0)
                {
                    ltxtPublishDate.Text = "发行日期:";
                }
                else
                {
                    ltxtPublishDate.Text = "发行日期:" + entity.PublishDate.ToString("d");
                }
                if (entity.ListingDate == 0)
                {
                    ltxtListingDate.Text = "上市日期:";
                }
                else
                {
                    ltxtListingDate.Text = "上市日期:" + entity.ListingDate.ToString("d");
                }
                if (entity.MaturityDate == 0)
                {
                    ltxtMaturityDate.Text = "到期日期:";
                }
                else
                {
                    ltxtMaturityDate.Text = "到期日期:" + entity.MaturityDate.ToString("d");
                }
                // Uses the market number returned by the service, not the requested marketno
                // field.
                IMarketCache market = GContext.Get<IClientCacheReader>().Market.GetPK(entity.MarketNo, false);
                if (market == null)
                {
                    ltxtMarketNo.Text = "交易市场:";
                }
                else
                {
                    ltxtMarketNo.Text = "交易市场:" + market.MarketName;
                }
            }
            else
            {
                ltxtStockCode.Text = "证券代码:";
                ltxtStockName.Text = "证券名称:";
                ltxtStockType.Text = "证券类别:";
                ltxtIssueAmount.Text = "发行总量:";
                ltxtPublishDate.Text = "发行日期:";
                ltxtListingDate.Text = "上市日期:";
                ltxtMaturityDate.Text = "到期日期:";
                ltxtMarketNo.Text = "交易市场:";
            }
        }

        /// <summary>
        /// Clears state without calling the service; a later RefreshData would then query with
        /// market 0 and an empty code.
        /// </summary>
        public void Reset()
        {
            marketno = 0;
            reportcode = "";
            entity = null;
            RefreshView();
        }

        /// <summary>
        /// When the service returns null (no bond of the same issuer) the entity is dropped, so the
        /// panel shows its captions alone.
        /// </summary>
        private void GetEntity()
        {
            LSOUTPUT_客户端缓存查询_同发行人债券信息查询 isbond = FixedDataService.IssuerBondInfo(marketno, reportcode);
            if (isbond != null)
            {
                // The entity is reused across fetches of the same key (UpdateEntity drops it for a
                // new key), so a field not reassigned keeps its old value.
                if (entity == null)
                {
                    entity = new IssuerFixedInfoEntity();
                }
                // The lookup is keyed by the code and market the service returned.
                IStockCache stk = GContext.Get<IClientCacheReader>().Stock.GetPK(isbond.ReportCode, isbond.MarketNo, false);

                entity.StockCode = isbond.ReportCode;
                entity.StockName = isbond.StockName;
                // StockType is only set when the stock is in the cache, so it may hold the type of
                // an earlier fetch of the same key.
                if (stk != null)
                {
                    entity.StockType = stk.StockType;
                }
                entity.IssueAmount = isbond.IssueAmount;
                entity.PublishDate = isbond.PublishDate;
                entity.ListingDate = isbond.ListingDate;
                entity.MaturityDate = isbond.MaturityDate;
                entity.MarketNo = isbond.MarketNo;
            }
            else entity = null;
        }

        /// <summary>
        /// Dropping the entity first keeps values from the previous key from leaking into the new
        /// one.
        /// </summary>
        public void UpdateEntity(int MarketNO, string ReportCode)
        {
            marketno = MarketNO;
            reportcode = ReportCode;
            entity = null;
            GetEntity();
            RefreshView();
        }
        /// <summary>
        /// Refetches the same key into the existing entity, so a stock missing from the cache keeps
        /// its earlier StockType.
        /// </summary>
        public void RefreshData()
        {
            GetEntity();
            RefreshView();
        }
    }
}
