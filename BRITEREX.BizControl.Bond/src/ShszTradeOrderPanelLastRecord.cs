/*
 * Keeps the LastFund, LastAsset, LastCombi and LastTrader values with three lock flags as one
 * shared instance, loaded from ShszTradeOrderPanelLastRecord.xml in the config folder on first
 * access and written back there by Save.
 */
using System;
using BRITEREX.GlobalContext;
using System.IO;
using BRITEREX.Common;

namespace BRITEREX.BizControl.Bond
{
    public class ShszTradeOrderPanelLastRecord
    {
        static ShszTradeOrderPanelLastRecord _intance;

        public string LastFund { get; set; }

        public string LastAsset { get; set; }

        public string LastCombi { get; set; }

        public string LastTrader { get; set; }
        public bool FundIsLocked { get; set; }
        public bool AssetIsLocked{ get; set; }
        public bool TraderIsLocked{ get; set; }

        public static ShszTradeOrderPanelLastRecord Intance
        {
            get
            {
                if (_intance == null)
                {
                    // A blank instance is assigned before reading so the catch block has an object
                    // to fill; on success it is replaced by the deserialized one.
                    _intance = new ShszTradeOrderPanelLastRecord();
                    string fn = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "ShszTradeOrderPanelLastRecord.xml");
                    try
                    {
                        _intance = FormHelper.XmlDeserializeObject<ShszTradeOrderPanelLastRecord>(File.ReadAllText(fn));

                    }
                    catch
                    {
                        // Any failure, such as a missing file or unreadable XML, leaves empty
                        // strings and false locks instead of raising.
                        _intance.LastFund = string.Empty;
                        _intance.LastAsset = string.Empty;
                        _intance.LastCombi = string.Empty;
                        _intance.LastTrader = string.Empty;
                        _intance.FundIsLocked = false;
                        _intance.AssetIsLocked=false;
                        _intance.TraderIsLocked=false;
                    }
                }

                return _intance;
            }
        }

        public void Save()
        {
            try
            {
                string fn = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "ShszTradeOrderPanelLastRecord.xml");
                // File.CreateText creates or overwrites the file, so the whole record is replaced
                // each time.
                using (StreamWriter sw = File.CreateText(fn))
                {
                    sw.Write(FormHelper.ObjectSerializeXml<ShszTradeOrderPanelLastRecord>(this));
                }
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so callers see no exception when the file
                // cannot be written.
                GContext.Get<ILogManager>().LogException("ShszTradeOrderPanelLastRecord", "Save", e);
            }
        }
    }
}
