/*
 * Loads and stores a small XML settings object made of a sum mode and an algorithm flag, kept in
 * the application's config folder. Read builds the full path from the given file name, writes a
 * default file first if none exists, and then deserializes that file. Any failure while reading
 * falls back to defaults (sum mode None, AllAlgo false); Save logs its own failures and does not
 * rethrow, so neither method throws on a bad or missing file. The loaded object is kept in the
 * instance field that Intance returns.
 */
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using System;
using System.IO;


namespace BRITEREX.BizControl.Bond
{
    public class DealTreeParamConfig
    {
        /// <summary>
        /// Static, so the last file name passed to Read is shared by every instance.
        /// </summary>
        private static string paramFileName = "";

        public EntrustSumMode SumMode { get; set; }
        public bool AllAlgo { get; set; }

        /// <summary>
        /// Holds the last object produced by Read; it stays null until Read has been called on this
        /// instance.
        /// </summary>
        private DealTreeParamConfig _intance;

        public DealTreeParamConfig Intance
        {
            get
            {
                return _intance;
            }
        }

        public DealTreeParamConfig Read(string fileName)
        {
            paramFileName = fileName;
            var path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, paramFileName);
            // A missing file is created with defaults before the read below, so a first run leaves
            // a file on disk for later edits.
            if (!File.Exists(path))
            {
                _intance = new DealTreeParamConfig();
                _intance.SumMode = EntrustSumMode.None;
                _intance.AllAlgo = false;
                Save(_intance, paramFileName);
            }
            try
            {
                // This runs even after the default file has just been written, so the defaults are
                // read back from disk. If that Save failed, the file is still missing, this
                // throws, and the catch supplies the same defaults.
                _intance = FormHelper.XmlDeserializeObject<DealTreeParamConfig>(File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("RiskControl", "SpecialCalculationConfig.Read", ex);
                _intance = new DealTreeParamConfig();
                _intance.SumMode = EntrustSumMode.None;
                _intance.AllAlgo = false;
            }

            return _intance;
        }
        

        /// <summary>
        /// Creates or overwrites the file at the config path. Errors are logged rather than thrown,
        /// so a caller cannot tell from the return whether the write succeeded.
        /// </summary>
        public void Save(DealTreeParamConfig param, string fileName)
        {
            try
            {
                string path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, fileName);
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.Write(FormHelper.ObjectSerializeXml<DealTreeParamConfig>(param));
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException("RiskControl", "SpecialCalculationConfig.Save", ex);
            }
        }
    }
}
