/*
 * Holds one shared list of entrust direction codes. The static constructor fills it before the
 * class is first used. The field is public and the list can be changed, so any caller can change
 * its contents.
 */
using System.Collections.Generic;

namespace BRITEREX.BizControl.Bond
{
    public class ShszInsTradeCommon
    {
        public static List<int> NoDealDirectionList;

        static ShszInsTradeCommon()
        {
            //方向
            NoDealDirectionList = new List<int>();
            NoDealDirectionList.Add(9); //资产注入
            NoDealDirectionList.Add(10);//资产返还
            NoDealDirectionList.Add(11);//证券调入
            NoDealDirectionList.Add(12);//证券调出
            NoDealDirectionList.Add(13);//有价证券托管转入
            NoDealDirectionList.Add(25);//大宗交易接盘
            NoDealDirectionList.Add(50);//除权除息通知
            NoDealDirectionList.Add(51);//配股配号通知
            NoDealDirectionList.Add(53);//质押创设
            NoDealDirectionList.Add(54);//质押解除
        }

    }
}
