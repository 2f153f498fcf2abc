/*
 * Event data carrying an asset id and a combi id through settable properties; both stay zero until
 * assigned.
 */
using System;

namespace BRITEREX.BizControl.Bond
{
    public class AssetEventArgs : EventArgs
    {
        private int assetId;
        private int combiId;

        public int AssetId
        {
            get { return assetId; }
            set { assetId = value; }
        }

        public int CombiId
        {
            get { return combiId; }
            set { combiId = value; }
        }
    }
}
