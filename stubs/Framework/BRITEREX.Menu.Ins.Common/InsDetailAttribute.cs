// Stand-in for the detail attribute of BRITEREX.Menu.Ins.Common (the real client library is not available): marks
// a view-model property that InsDetailPanel shows, with its caption, an optional format or dictionary, and
// whether it shows when trading by asset unit and when trading by combination.
using System;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>指令明细面板显示的字段</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InsDetailAttribute : Attribute
    {
        /// <param name="assetVisible">按资产单元交易时显示</param>
        /// <param name="caption">标题</param>
        /// <param name="combiVisible">按组合交易时显示</param>
        public InsDetailAttribute(bool assetVisible, string caption, bool combiVisible)
        {
            this.AssetVisible = assetVisible;
            this.Caption = caption;
            this.CombiVisible = combiVisible;
        }

        /// <param name="format">值的格式，如 "{0:N2}"</param>
        public InsDetailAttribute(string caption, string format, bool assetVisible, bool combiVisible)
            : this(assetVisible, caption, combiVisible)
        {
            this.Format = format;
        }

        /// <param name="dictNo">数据字典编号：值按字典翻译成名称</param>
        public InsDetailAttribute(bool assetVisible, string caption, int dictNo, bool combiVisible)
            : this(assetVisible, caption, combiVisible)
        {
            this.DictNo = dictNo;
        }

        public InsDetailAttribute(string caption, bool visible, int dictNo)
            : this(visible, caption, dictNo, visible)
        {
        }

        public string Caption { get; private set; }

        public string Format { get; private set; }

        public int DictNo { get; private set; }

        public bool AssetVisible { get; private set; }

        public bool CombiVisible { get; private set; }
    }
}
