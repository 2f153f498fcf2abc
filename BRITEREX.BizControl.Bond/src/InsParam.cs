/*
 * Holds client order-entry settings as one lazily created shared instance that is saved to and
 * loaded from FixedParamInfo.xml under the configured config path. On first access, Intance
 * deserializes the whole object from that file. If reading or parsing fails for any reason, it
 * falls back to fixed defaults. Callers change the properties on that instance and then call Save,
 * which serializes it back to the same file. Save logs failures rather than throwing them.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using BRITEREX.BizControl.Bond.Properties;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using Resources = BRITEREX.BizControl.Bond.Properties.Resources;

namespace BRITEREX.BizControl.Bond
{
    public class InsParam
    {
        /// <summary>
        /// Set only by the Intance getter. After first access, every caller gets this same object
        /// until the process ends.
        /// </summary>
        private static InsParam intance;
        /// <summary>
        /// The three confirmation flags get no fallback value and start false when the file cannot
        /// be loaded.
        /// </summary>
        private bool _cancelIsNoTipsAgainChecked;
        private bool _modifyIsNoTipsAgainChecked;
        private bool _isNoTipsAgainChecked;
        private StockNumberMode _oddDefaultCal;
        private RiskCursorParam _riskDefaultPosition;
        private string _amountUnit;
        private string _isAvailableNeedConfirm;
        private string _needConfirm;
        private string _needTips;
        private string _undoNeedTips;
        private string _alterNeedTips;
        private ClearEntrustPanlParam _clearEntrustDefaultCal;

        public bool CancelIsNoTipsAgainChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _cancelIsNoTipsAgainChecked; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cancelIsNoTipsAgainChecked = value;
            }
        }

        public bool ModifyIsNoTipsAgainChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _modifyIsNoTipsAgainChecked; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _modifyIsNoTipsAgainChecked = value;
            }
        }

        public bool IsNoTipsAgainChecked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isNoTipsAgainChecked; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isNoTipsAgainChecked = value;
            }
        }

        public StockNumberMode OddDefaultCal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _oddDefaultCal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _oddDefaultCal = value;
            }
        }

        public RiskCursorParam RiskDefaultPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _riskDefaultPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _riskDefaultPosition = value;
            }
        }

        public string AmountUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _amountUnit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _amountUnit = value;
            }
        }

        public string IsAvailableNeedConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isAvailableNeedConfirm; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isAvailableNeedConfirm = value;
            }
        }

        public string NeedConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _needConfirm; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _needConfirm = value;
            }
        }

        public string NeedTips
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _needTips; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _needTips = value;
            }
        }

        public string UndoNeedTips
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _undoNeedTips; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _undoNeedTips = value;
            }
        }

        public string AlterNeedTips
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _alterNeedTips; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _alterNeedTips = value;
            }
        }

        public ClearEntrustPanlParam ClearEntrustDefaultCal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _clearEntrustDefaultCal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _clearEntrustDefaultCal = value;
            }
        }
        /// <summary>
        /// Only the first access touches the file. Later edits to FixedParamInfo.xml are not picked
        /// up until the process restarts.
        /// </summary>
        public static InsParam Intance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (intance == null)
                {
                    // Assigned before the try so the catch block has an object to fill with
                    // defaults if reading or deserializing throws.
                    intance = new InsParam();
                    var path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "FixedParamInfo.xml");

                    try
                    {
                        var str = File.ReadAllText(path);
                        // On success, the deserialized object replaces the new instance, and its
                        // values come entirely from the file.
                        intance = FormHelper.XmlDeserializeObject<InsParam>(str);
                    }
                    catch
                    {
                        // Any exception ends up here, whether the file is missing, unreadable or
                        // holds malformed XML. The fallback uses fixed enum defaults, a fixed unit
                        // string, and "0" for every string flag.
                        intance.OddDefaultCal = StockNumberMode.LastStep;
                        intance.RiskDefaultPosition = RiskCursorParam.Continue;
                        intance.AmountUnit = "股";
                        intance.IsAvailableNeedConfirm = "0";
                        intance.NeedConfirm = "0";
                        intance.NeedTips = "0";
                        intance.UndoNeedTips = "0";
                        intance.AlterNeedTips = "0";
                        intance.ClearEntrustDefaultCal = ClearEntrustPanlParam.AllClear;
                    }
                }

                return intance;
            }
        }

        /// <summary>
        /// Writes the current state of this object, normally the Intance singleton, so that the
        /// next process start loads it through Intance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            try
            {
                var path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "FixedParamInfo.xml");
                // File.CreateText creates the file or overwrites it, so the saved XML fully
                // replaces the earlier contents.
                using (var textfile = File.CreateText(path))
                {
                    textfile.Write(FormHelper.ObjectSerializeXml<InsParam>(this));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller is not told that the save
                // failed and the settings stay only in memory.
                GContext.Get<ILogManager>().LogException(Resources.SaveFixedConfigFail, "保存客户端常规参数配置失败: ", ex);
            }
        }
    }
}
