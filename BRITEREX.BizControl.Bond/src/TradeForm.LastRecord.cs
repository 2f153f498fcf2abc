/*
 * Remembers the single-trade form's last fund, asset combination and price type, with a lock flag
 * for each, in one lazily created shared instance. Intance loads it once from
 * LastSingleTradeRecord.xml in the config path and falls back to empty defaults. Save serializes
 * the current instance back over that file.
 */
using System;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using System.IO;

namespace BRITEREX.BizControl.Bond
{
    public class SingleTradeLastRecord
    {
        #region 私有字段
        /// <summary>
        /// Empty-string defaults mean a first run with no file yields blanks instead of nulls.
        /// </summary>
        string _lastFund = string.Empty;
        string _lastAssetCombi = string.Empty;
        string _lastPriceType = string.Empty;
        bool _fundIsLocked;
        bool _assetIsLocked;
        bool _priceTypeIsLocked;
        #endregion

        #region 公有属性
        public string LastFund
        {
            get { return _lastFund; }
            set { _lastFund = value; }
        }
        public string LastAssetCombi
        {
            get { return _lastAssetCombi; }
            set { _lastAssetCombi = value; }
        }
        public string LastPriceType
        {
            get { return _lastPriceType; }
            set { _lastPriceType = value; }
        }
        public bool FundIsLocked
        {
            get { return _fundIsLocked; }
            set { _fundIsLocked = value; }
        }
        public bool AssetIsLocked
        {
            get { return _assetIsLocked; }
            set { _assetIsLocked = value; }
        }
        public bool PriceTypeIsLocked
        {
            get { return _priceTypeIsLocked; }
            set { _priceTypeIsLocked = value; }
        }
        #endregion

        #region 单例
        private static SingleTradeLastRecord _intance;
        public static SingleTradeLastRecord Intance
        {
            get
            {
                // Only the first access touches the disk; later calls return the cached object, so
                // edits made anywhere are seen by every caller until Save persists them.
                if (_intance == null)
                {
                    _intance = new SingleTradeLastRecord();
                    string path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastSingleTradeRecord.xml");
                    try
                    {
                        //文件存在
                        if (File.Exists(path))
                        {
                            // If reading or deserialization throws, this assignment never happens
                            // and the default object built above is kept.
                            _intance = FormHelper.XmlDeserializeObject<SingleTradeLastRecord>(File.ReadAllText(path));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The strings of that default are blanked again and the error is logged;
                        // the lock flags stay false.
                        _intance._lastFund = "";
                        _intance._lastAssetCombi = "";
                        _intance._lastPriceType = "";
                        GContext.Get<ILogManager>().LogException("AppParam", "Read LastSingleTradeRecord Xml", ex);
                    }
                }
                return _intance;
            }
        }
        #endregion

        #region 保存
        public void Save()
        {
            try
            {
                //文件名
                string path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastSingleTradeRecord.xml");

                // Each save overwrites the whole file, and any exception is logged rather than
                // raised, so a failed save is silent to the caller.
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.Write(FormHelper.ObjectSerializeXml<SingleTradeLastRecord>(this));
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("AppParam", "Write LastSingleTradeRecord Xml", ex);
            }
        }
        #endregion
    }
}
