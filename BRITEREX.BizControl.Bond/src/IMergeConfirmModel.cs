/*
 * Row model for a confirmation grid: ConfirmStr is a visible column drawn with a custom image,
 * TipStr shows the message text, and ConfirmResult holds the hidden ConfirmType key; all three are
 * settable.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using System.ComponentModel;

namespace BRITEREX.BizControl.Bond
{
    public interface IMergeConfirmModel
    {

        /// <summary>
        /// 提示
        /// </summary>
        [ColumnWidth(70)]
        [Browsable(true), DisplayName("提示"), CellCustomImage]
        string ConfirmStr { get; set; }



        /// <summary>
        /// 提示key
        /// </summary>
        [Browsable(false)]
        ConfirmType ConfirmResult { get; set; }


        /// <summary>
        /// 提示信息
        /// </summary>
        [Browsable(true), DisplayName("提示信息")]
        string TipStr { get; set; }

    }
}
