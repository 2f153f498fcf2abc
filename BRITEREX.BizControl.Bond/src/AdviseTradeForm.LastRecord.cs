/*
 * Keeps the advise single-trade form's last choices of fund, asset combination, price type and
 * goal type, plus one lock flag for each, in one process-wide instance. The first read of Intance
 * builds that instance from LastAdviseSingleTradeRecord.xml under the configured config path, or
 * from defaults when the file is absent or unreadable. Callers change the properties and then call
 * Save to write the whole object back to the same file.
 */
using System;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using System.IO;
using System.Xml.Serialization;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 上次交易记录
    /// </summary>
    public class AdviseSingleTradeLastRecord
    {
        #region 私有字段
        /// <summary>
        /// These start as empty strings rather than null, so a record built without a file reads as
        /// having no previous choice.
        /// </summary>
        string _lastFund = string.Empty;
        string _lastAssetCombi = string.Empty;
        string _lastPriceType = string.Empty;
        string _lastGoalType = string.Empty;

        /// <summary>
        /// Lock flags default to false, and the read-failure path leaves them at that default.
        /// </summary>
        bool _fundIsLocked;
        bool _assetIsLocked;
        bool _priceTypeIsLocked;
        bool _goalTypeIsLocked;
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

        public string LastGoalType
        {
            get { return _lastGoalType; }
            set { _lastGoalType = value; }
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

        public bool GoalTypeIsLocked
        {
            get { return _goalTypeIsLocked; }
            set { _goalTypeIsLocked = value; }
        }
        #endregion

        #region 单例
        private static AdviseSingleTradeLastRecord _intance;
        public static AdviseSingleTradeLastRecord Intance
        {
            get
            {
                if (_intance == null)
                {
                    // The default is assigned before the file is tried, so a missing file or a
                    // failed read still leaves a usable instance.
                    _intance = new AdviseSingleTradeLastRecord();
                    string path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastAdviseSingleTradeRecord.xml");
                    try
                    {
                        //文件存在
                        if (File.Exists(path))
                        {
                            // The default is replaced by the stored record only when both reading
                            // and deserializing succeed.
                            _intance = FormHelper.XmlDeserializeObject<AdviseSingleTradeLastRecord>(File.ReadAllText(path));
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any read or parse error the four strings are blanked again and the
                        // error is logged, never rethrown to the caller.
                        _intance._lastFund = "";
                        _intance._lastAssetCombi = "";
                        _intance._lastPriceType = "";
                        _intance.LastGoalType = "";
                        GContext.Get<ILogManager>().LogException("AppParam", "Read LastTradeRecord Xml", ex);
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
                string path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastAdviseSingleTradeRecord.xml");

                // CreateText creates the file or truncates an existing one, so each save replaces
                // the previous record entirely; write errors are logged and swallowed.
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.Write(FormHelper.ObjectSerializeXml<AdviseSingleTradeLastRecord>(this));
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("AppParam", "Write LastAdviseTradeRecord Xml", ex);
            }
        }
        #endregion
    }
}
