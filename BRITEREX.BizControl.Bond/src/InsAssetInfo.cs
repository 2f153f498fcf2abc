/*
 * Exposes one fund and asset pair's available cash, read from the shared client cache held in
 * GContext. Setting FundNo or AssetNo to a new value drops the stored cache record. While both ids
 * are positive, each read of ShszInsAvail fetches the record again. AvailableMoney reads through
 * ShszInsAvail, so it follows the current ids. Refresh reloads the whole ShszInsAvail cache from
 * the server and does not depend on this object's ids.
 */
using System.Runtime.CompilerServices;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class InsAssetInfo : IAvailableMoney
    {
        private int _assetNo;
        private int _fundNo;
        private IShszInsAvailCache _shszInsAvail;

        /// <summary>
        /// Returns T1CashAvailableValue of the record ShszInsAvail yields, or 0 when there is none,
        /// for example while FundNo or AssetNo is still 0.
        /// </summary>
        public double AvailableMoney
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ShszInsAvail != null)
                {
                    return ShszInsAvail.T1CashAvailableValue;
                }

                return 0;
            }
        }

        public int AssetNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _assetNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Clearing the stored record stops an old pair's record from being returned if the
                // new ids leave the lookup in the getter unreachable.
                if (value != _assetNo)
                {
                    _shszInsAvail = null;
                    _assetNo = value;
                }
            }
        }

        public int FundNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fundNo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != _fundNo)
                {
                    _shszInsAvail = null;
                    _fundNo = value;
                }
            }
        }

        public IShszInsAvailCache ShszInsAvail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both branches run the same lookup, so with FundNo and AssetNo both above zero
                // every read fetches by (FundNo, AssetNo). Otherwise the stored field is returned
                // unchanged, which is null after either id has changed.
                if (_shszInsAvail == null || _shszInsAvail.IsNull())
                {
                    if (FundNo > 0 && AssetNo > 0)
                    {
                        _shszInsAvail = GContext.Get<IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo, true);
                    }
                }
                else
                {
                    if (FundNo > 0 && AssetNo > 0)
                    {
                        _shszInsAvail = GContext.Get<IClientCacheReader>().ShszInsAvail.GetPK(FundNo, AssetNo, true);
                    }
                }

                return _shszInsAvail;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
            // Acts on the whole ShszInsAvail cache, not just this pair; later ShszInsAvail reads
            // fetch from the refreshed cache.
            GContext.Get<IClientCacheReader>().ShszInsAvail.RefreshFromServer();
        }
    }
}
