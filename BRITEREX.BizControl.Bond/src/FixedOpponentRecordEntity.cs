/*
 * Keeps the most recently used counterparty, contact, seat and contract-number lists as a single
 * shared object that is loaded from an XML file and saved back to that same file. The first read
 * of Instance builds the object from the file, or gives it four empty lists if reading or
 * deserializing fails. Save serializes whichever object it is called on and overwrites the file.
 * Save errors are logged and not passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.BizControl.Bond.Properties;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 暂时保存最近一次的交易对手、对手联系人及交易席位列表
    /// </summary>
    public class FixedOpponentRecordEntity
    {
        /// <summary>
        /// Cached singleton; it stays null until the first Instance get and is then reused for the
        /// rest of the process.
        /// </summary>
        private static FixedOpponentRecordEntity _Instance;

        /// <summary>
        /// 交易对手列表
        /// </summary>
        public List<string> OpponetContactList { get; set; }

        /// <summary>
        /// 对手联系人列表
        /// </summary>
        public List<string> ContactList { get; set; }

        /// <summary>
        /// 交易席位列表
        /// </summary>
        public List<string> OpponentSeatList { get; set; }

        /// <summary>
        /// 交易合同号
        /// </summary>
        public List<string> OpponentNoList { get; set; }

        /// <summary>
        /// 单例对象 
        /// </summary>
        public static FixedOpponentRecordEntity Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Created before the try so the catch block has an object to fill; a
                    // successful deserialize replaces it.
                    _Instance = new FixedOpponentRecordEntity();
                    // Same path as Save uses; if one changes, the other must change too, or saved
                    // data will never be read back.
                    var fileName = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastFixedOpponentRecord.xml");
                    try
                    {
                        // Any failure here lands in the catch, such as a missing file, unreadable
                        // text or malformed XML.
                        _Instance = FormHelper.XmlDeserializeObject<FixedOpponentRecordEntity>(File.ReadAllText(fileName));
                    }
                    catch
                    {
                        // On failure every list is set to a new empty list, so callers can add to
                        // them without checking for null.
                        _Instance.OpponetContactList = new List<string>();
                        _Instance.ContactList = new List<string>();
                        _Instance.OpponentSeatList = new List<string>();
                        _Instance.OpponentNoList = new List<string>();
                    }

                }
                return _Instance;
            }
        }

        /// <summary>
        /// 保存交易对手、联系人及交易席位列表信息
        /// </summary>
        public void Save()
        {
            try
            {
                string fileName = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "LastFixedOpponentRecord.xml");
                // File.CreateText creates the file or truncates an existing one, so each save
                // replaces the previous contents completely.
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.Write(
                    FormHelper.ObjectSerializeXml(this));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failed save is silent to the caller.
                GContext.Get<ILogManager>().LogException(Resources.SaveLastRecordFail, "FixedOpponentRecordEntity_Save", ex);
            }
        }
    }
}
