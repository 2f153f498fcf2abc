/*
 * Selects, orders and gathers entrust records for the all-entrust tree panel. Each status filter
 * first applies the shared spot or fixed cache filter and then a status check keyed by one radio
 * button's Text. The comparator puts records with higher batch serial numbers first. The nested
 * classes carry captured state (the owning panel, a cache or entity, target lists), so their
 * methods can be handed to collection calls as predicates or per-item actions. Advise matchers
 * pick advises in the same batch, optionally narrowed by the owner's comma-separated _menuIdList.
 * The entrust number collectors add each serial number to an overall list and to one category list
 * chosen from the captured entity.
 */
namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.Cache.DerCache;
    using BRITEREX.Cache.EquityCache;
    using BRITEREX.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
    {
        /// <summary>
        /// Reversed comparison: the higher serial counts as Less, so it sorts first. For example,
        /// p=5 and q=3 gives Less, so p comes before q. Equal serials give Equal, leaving their
        /// relative order to the sort algorithm.
        /// </summary>
        private static SortResult CompareByBatchSerialNoDesc(IAllEntrustViewEntity p, IAllEntrustViewEntity q)
        {
            return ((p.BatchSerialNo != q.BatchSerialNo) ? ((p.BatchSerialNo > q.BatchSerialNo) ? SortResult.Less : SortResult.Greater) : SortResult.Equal);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the status check only runs for records that already
        /// pass SpotEntrustCacheFilter. The status is passed as the button's display Text, so
        /// renaming a radio button label changes what SpotfilterStatus receives.
        /// </summary>
        private bool SpotAllAlgoFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtAllAlgo.Text, param));
        }

        private bool SpotAllFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtAll.Text, param));
        }

        private bool SpotUnfinishFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtUnfinish.Text, param));
        }

        private bool SpotFinishFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtFinish.Text, param));
        }

        private bool SpotCancelFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtCancel.Text, param));
        }

        private bool SpotAbolishFilter(ISpotEntrustCache param)
        {
            return (this.SpotEntrustCacheFilter(param) && this.SpotfilterStatus(this.rbtAbolish.Text, param));
        }

        /// <summary>
        /// Same two-stage pattern as the spot filters, using the fixed-income cache filter and
        /// status check with the same radio button texts.
        /// </summary>
        private bool FixedAllAlgoFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtAllAlgo.Text, param));
        }

        private bool FixedAllFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtAll.Text, param));
        }

        private bool FixedUnfinishFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtUnfinish.Text, param));
        }

        private bool FixedFinishFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtFinish.Text, param));
        }

        private bool FixedCancelFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtCancel.Text, param));
        }

        private bool FixedAbolishFilter(IFixedEntrustCache param)
        {
            return (this.FixedEntrustCacheFilter(param) && this.FixedfilterStatus(this.rbtAbolish.Text, param));
        }

        public delegate void CancelEntrustBefore();

        public delegate void CancelEntrustDate(string mark);

        /// <summary>
        /// Holds the owner and one fixed entrust so IsBatchAdvise can be passed as a predicate over
        /// advise caches. Both fields must be set before use.
        /// </summary>
        private sealed class FixedAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public IFixedEntrustCache cache;

            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    // A null or empty menu list means no interface restriction: every advise in
                    // the same batch matches.
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    // Entries are split on commas with no trimming, so the text from
                    // TradeInterfaceType.ToString() must equal an entry exactly. For example, "1,
                    // 2" yields "1" and " 2", so a type rendering as "2" would not match.
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Captures one future entrust so its instrument, scheme or batch can be compared against
        /// each advise tested.
        /// </summary>
        private sealed class FutureAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public IFutureEntrustCache cache;

            public bool IsSameInstrument(IAdviseCache p)
            {
                return (p.InsId == this.cache.InsId);
            }

            public bool IsSameScheme(IAdviseCache p)
            {
                // SchemeCode is converted on every call, once per advise tested, rather than once
                // when the matcher is built.
                return (p.SchemeSerialNo == Convert.ToInt32(this.cache.SchemeCode));
            }

            /// <summary>
            /// Same batch and menu-list rule as the other advise matchers. Keep all six copies
            /// consistent when the rule changes.
            /// </summary>
            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Spot counterpart of the future matcher, with identical instrument, scheme and batch
        /// comparisons.
        /// </summary>
        private sealed class SpotAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public ISpotEntrustCache cache;

            public bool IsSameInstrument(IAdviseCache p)
            {
                return (p.InsId == this.cache.InsId);
            }

            public bool IsSameScheme(IAdviseCache p)
            {
                return (p.SchemeSerialNo == Convert.ToInt32(this.cache.SchemeCode));
            }

            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Batch-only matcher for bulk entrusts, using the shared menu-list restriction.
        /// </summary>
        private sealed class BulkAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public IBulkEntrustCache cache;

            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Batch-only matcher for rzrq entrusts, with the same menu-list restriction.
        /// </summary>
        private sealed class RzrqAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public IRzrqEntrustCache cache;

            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Batch-only matcher for neeq entrusts, with the same menu-list restriction.
        /// </summary>
        private sealed class NeeqAdviseMatcher
        {
            public AllEntrustTreePanel owner;
            public INeeqEntrustCache cache;

            public bool IsBatchAdvise(IAdviseCache p)
            {
                if (p.BatchSerialNo == this.cache.BatchSerialNo)
                {
                    if (string.IsNullOrEmpty(this.owner._menuIdList))
                    {
                        return true;
                    }
                    return this.owner._menuIdList.Split(new char[] { ',' }).Contains<string>(p.TradeInterfaceType.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Owner.AddList puts each serial number into listno and into one category list. All five
        /// lists and the entity must be assigned before the Add methods run.
        /// </summary>
        private sealed class FirstEntrustNoCollector
        {
            public List<int> listno;
            public List<int> spotlistno;
            public List<int> fixedlistno;
            public List<int> repolistno;
            public List<int> hklistno;
            public IAllEntrustViewEntity entity;
            public AllEntrustTreePanel owner;

            public void AddSpotEntrust(ISpotEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                // The branch reads the captured entity's MarketNo, not the cache item's. So every
                // entrust collected for one entity lands in the same category list: market 0x23 or
                // 0x24 goes to hklistno, and anything else goes to spotlistno.
                if ((this.entity.MarketNo == 0x23) || (this.entity.MarketNo == 0x24))
                {
                    this.owner.AddList(this.hklistno, x.EntrustSerialNo);
                }
                else
                {
                    this.owner.AddList(this.spotlistno, x.EntrustSerialNo);
                }
            }

            public void AddFixedEntrust(IFixedEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                // Only market 1 with direction 10, 3 or 4 goes to fixedlistno. Market 1 with
                // direction 5 goes to repolistno, and so does any other market, such as market 2
                // with direction 3.
                if (this.entity.MarketNo == 1)
                {
                    if (((this.entity.EntrustDirect == 10) || (this.entity.EntrustDirect == 3)) || (this.entity.EntrustDirect == 4))
                    {
                        this.owner.AddList(this.fixedlistno, x.EntrustSerialNo);
                    }
                    else
                    {
                        this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                    }
                }
                else
                {
                    this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                }
            }
        }

        /// <summary>
        /// Same routing as FirstEntrustNoCollector. A change to the market or direction rules must
        /// be made in all three collectors.
        /// </summary>
        private sealed class SecondEntrustNoCollector
        {
            public List<int> listno;
            public List<int> spotlistno;
            public List<int> fixedlistno;
            public List<int> repolistno;
            public List<int> hklistno;
            public IAllEntrustViewEntity entity;
            public AllEntrustTreePanel owner;

            public void AddSpotEntrust(ISpotEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                if ((this.entity.MarketNo == 0x23) || (this.entity.MarketNo == 0x24))
                {
                    this.owner.AddList(this.hklistno, x.EntrustSerialNo);
                }
                else
                {
                    this.owner.AddList(this.spotlistno, x.EntrustSerialNo);
                }
            }

            public void AddFixedEntrust(IFixedEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                if (this.entity.MarketNo == 1)
                {
                    if (((this.entity.EntrustDirect == 10) || (this.entity.EntrustDirect == 3)) || (this.entity.EntrustDirect == 4))
                    {
                        this.owner.AddList(this.fixedlistno, x.EntrustSerialNo);
                    }
                    else
                    {
                        this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                    }
                }
                else
                {
                    this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                }
            }
        }

        /// <summary>
        /// IsChild matches only direct children, whose ParentKey equals the captured entity's
        /// PrimaryKey. Grandchildren are not reached by this predicate.
        /// </summary>
        private sealed class ChildEntityMatcher
        {
            public IAllEntrustViewEntity entity;

            public bool IsChild(IAllEntrustViewEntity p)
            {
                return (p.ParentKey == this.entity.PrimaryKey);
            }
        }

        /// <summary>
        /// IsSameEntrust selects change records whose EntrustId equals that of the captured pending
        /// spot entity.
        /// </summary>
        private sealed class PendingChangeMatcher
        {
            public AllEntrustTreePanel.ChildEntityMatcher childScope;
            public SpotAllEntrustViewEntity pendingentity;

            public bool IsSameEntrust(EntrustChangeEntity p)
            {
                return (p.EntrustId == this.pendingentity.EntrustId);
            }
        }

        /// <summary>
        /// Appends each change's EntrustId with no check, so repeated ids are kept. listno must be
        /// assigned before use.
        /// </summary>
        private sealed class ChangeNoCollector
        {
            public List<int> listno;

            public void AddEntrustId(EntrustChangeEntity x)
            {
                this.listno.Add(x.EntrustId);
            }
        }

        /// <summary>
        /// Same direct-child test as ChildEntityMatcher, carried alongside a collector so its
        /// matches can be routed into ChangeNoCollector.listno.
        /// </summary>
        private sealed class CollectingChildEntityMatcher
        {
            public AllEntrustTreePanel.ChangeNoCollector collectorScope;
            public IAllEntrustViewEntity entity;

            public bool IsChild(IAllEntrustViewEntity p)
            {
                return (p.ParentKey == this.entity.PrimaryKey);
            }
        }

        /// <summary>
        /// Matches change records to the pending spot entity by EntrustId, like
        /// PendingChangeMatcher, in the scope that also carries the id collector.
        /// </summary>
        private sealed class CollectingPendingChangeMatcher
        {
            public AllEntrustTreePanel.CollectingChildEntityMatcher childScope;
            public AllEntrustTreePanel.ChangeNoCollector collectorScope;
            public SpotAllEntrustViewEntity pendingentity;

            public bool IsSameEntrust(EntrustChangeEntity p)
            {
                return (p.EntrustId == this.pendingentity.EntrustId);
            }
        }

        /// <summary>
        /// Third copy of the entrust number routing, with the same market 0x23/0x24, market 1 and
        /// direction 10/3/4 rules as the first two collectors.
        /// </summary>
        private sealed class ThirdEntrustNoCollector
        {
            public List<int> listno;
            public List<int> spotlistno;
            public List<int> fixedlistno;
            public List<int> repolistno;
            public List<int> hklistno;
            public IAllEntrustViewEntity entity;
            public AllEntrustTreePanel owner;

            public void AddSpotEntrust(ISpotEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                if ((this.entity.MarketNo == 0x23) || (this.entity.MarketNo == 0x24))
                {
                    this.owner.AddList(this.hklistno, x.EntrustSerialNo);
                }
                else
                {
                    this.owner.AddList(this.spotlistno, x.EntrustSerialNo);
                }
            }

            public void AddFixedEntrust(IFixedEntrustCache x)
            {
                this.owner.AddList(this.listno, x.EntrustSerialNo);
                if (this.entity.MarketNo == 1)
                {
                    if (((this.entity.EntrustDirect == 10) || (this.entity.EntrustDirect == 3)) || (this.entity.EntrustDirect == 4))
                    {
                        this.owner.AddList(this.fixedlistno, x.EntrustSerialNo);
                    }
                    else
                    {
                        this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                    }
                }
                else
                {
                    this.owner.AddList(this.repolistno, x.EntrustSerialNo);
                }
            }
        }

        public delegate void NoMoreTipChangedHandler(string type, bool args);
    }
}
