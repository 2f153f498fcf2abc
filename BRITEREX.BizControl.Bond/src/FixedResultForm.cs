/*
 * Holds one row of a results grid for bond interbank intent-order execution; attributes on each
 * property set the column caption, width, colour, number format and lookup translation. Show
 * marshals to the UI thread when needed, builds an EntrustOrInsResult dialog over the rows,
 * attaches a handler that draws the priority column, shows the dialog modally, then copies the
 * dialog's "don't show again" choice into a static flag. Price can only be written; the value is
 * stored in _price and displayed through PriceString, which formats it by market, security type
 * and direction. ShowCustomInfo is an older generic path that shows any IResultForm list without
 * the priority drawing and without updating the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using BRITEREX.GlobalContext;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 带报表号、市场、证券代码、证券名称、委托方向、委托数量、委托价格、数值、操作用户、产品、组合列的返回信息类
    /// </summary>
    public class FixedResultForm : IResultForm
    {
        /// <summary>
        /// Static, so a single value is shared by every caller; it is overwritten after each dialog
        /// opened through Show closes.
        /// </summary>
        private static bool _isNoTipsAgainChecked;
        /// <summary>
        /// Written by the Price setter and read by PriceString; there is no Price getter, so this
        /// field is the only stored copy of the price.
        /// </summary>
        internal double _price;

        /// <summary>
        /// 指令执行结果对应的ID
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("指令序号")]
        [Browsable(true)]
        public int Id { get; set; }

        /// <summary>
        /// 指令执行结果
        /// </summary>
        [DisplayName("执行结果")]
        [ColumnWidth(75, -1, -1, true)]
        [CellCustomImage]
        [Browsable(true)]
        public string Result { get { return ErrorNo == 0 ? "成功" : "失败"; } }
        
        /// <summary>
        /// 并发指令的优先级别
        /// </summary>
        [DisplayName("优先级")]
        [CellCustomImage]
        [ColumnShowPriorityColumn]
        [ColumnWidth(75, -1, -1, true)]
        [Browsable(true)]
        public int InsPriority { get; set; }

        #region 证券
        /// <summary>
        /// 证件报表申报代码
        /// </summary>
        [DisplayName("证券代码")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__DarkColor, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(75, -1, -1, true)]
        [Browsable(true)]
        public string ReportCode { get; set; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__Color, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(75, -1, -1, true)]
        [Browsable(true)]
        public string StockName { get; set; }
        #endregion

        /// <summary>
        /// 申报方向
        /// </summary>
        [DisplayName("委托方向")]
        [CellDictionary(610403, new string[] { }, new string[] { })]
        [EntrustDirectionCellColorAttribute]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public int EntrustDirection { get; set; }

        /// <summary>
        /// 申报数量
        /// </summary>
        [DisplayName("数量")]
        [CellNumberDisplayFormat((NumberDisplayFormat)7, "{0:N0}", (RoundMode)0)]
        [ColumnFont(true)]
        [ColumnColorAttribute((OSkinManager.ColorSetEnum)38, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public string Value { get; set; }

        /// <summary>
        /// 市场
        /// </summary>
        [DisplayName("市场")]
        [Browsable(false)]
        public int MarkerNo { get; set; }

        /// <summary>
        /// 证券类别
        /// </summary>
        [DisplayName("证券类别")]
        [Browsable(false)]
        public int StockType { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [Browsable(false)]
        [DisplayName("价格")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__RedDarkColor, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat((NumberDisplayFormat)7, "{0:N3}", (RoundMode)0)]
        public double Price { set { _price = value; } }

        /// <summary>
        /// 价格(字符)
        /// </summary>
        [DisplayName("价格")]
        [Browsable(true)]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__RedDarkColor, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(70, -1, -1, true)]
        public string PriceString
        {
            get
            {
                // The raw price is formatted using MarkerNo, StockType and EntrustDirection. Those
                // properties must be set before the grid reads this column, or the formatting uses
                // their default values of 0.
                return InsComm.ConvertInsPrice(MarkerNo,
                                               StockType,
                                               EntrustDirection,
                                               _price,
                                               false,
                                               0);
            }
        }

        /// <summary>
        /// 当前数据的实时数值
        /// </summary>
        [DisplayName("金额")]
        [CellNumberDisplayFormat((NumberDisplayFormat)7, "{0:N2}", (RoundMode)0)]
        [ColumnFont(true)]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__GrayColor, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public double Amount { get; set; }

        /// <summary>
        /// 产品
        /// </summary>
        [DisplayName("产品")]
        [CellTranslate(typeof(IFundCacheTable), "FundName")]
        [ColumnWidth(135, -1, -1, true)]
        [Browsable(true)]
        public int FundID { get; set; }

        /// <summary>
        /// 资产
        /// </summary>
        [DisplayName("单元")]
        [ColumnShowSupportComboFloor(false)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName")]
        [ColumnWidth(135, -1, -1, true)]
        [Browsable(true)]
        public int AssetID { get; set; }

        /// <summary>
        /// 组合
        /// </summary>
        [Browsable(true)]
        [DisplayName("组合")]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName")]
        [ColumnShowSupportComboFloor(true)]
        [ColumnWidth(135, -1, -1, true)]
        public int CombiID { get; set; }

        /// <summary>
        /// 错误号
        /// </summary>
        [DisplayName("错误编号")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__Red, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(75, -1, -1, true)]
        [Browsable(true)]
        public int ErrorNo { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [DisplayName("错误信息")]
        [ColumnColorAttribute(OSkinManager.ColorSetEnum.SecondryPage__Red, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty, OSkinManager.ColorSetEnum.Empty)]
        [ColumnWidth(200, -1, -1, true)]
        [Browsable(true)]
        public string ErrorInfo { get; set; }

        /// <summary>
        /// 不再提示
        /// </summary>
        public static bool IsNoTipsAgainChecked
        {
            // Callers read this after Show returns to learn whether the user ticked "don't show
            // again" in the last dialog.
            get { return _isNoTipsAgainChecked; }
            set { _isNoTipsAgainChecked = value; }
        }
        /// <summary>
        /// 自定义表格(不允许编辑 只用于显示信息)
        /// </summary>
        /// <param name="baseForm">父级窗体</param>
        /// <param name="data">显示数据</param>
        /// <param name="shortcut">是否启用快捷键</param>
        public static void Show(Form baseForm, List<FixedResultForm> data, bool shortcut = true)
        {
            // A null exclusion list leaves the dialog's ExcludeFieldName untouched, so no columns
            // are removed.
            FixedResultForm.Show(baseForm, data, shortcut, null);
        }

        /// <summary>
        /// 自定义表格(不允许编辑 只用于显示信息)
        /// </summary>
        /// <param name="baseForm">父级窗体</param>
        /// <param name="data">显示数据</param>
        /// <param name="shortcut">是否启用快捷键</param>
        /// <param name="excludeFieldName">需要排除列名</param>
        public static void Show(Form baseForm, List<FixedResultForm> data, bool shortcut, string[] excludeFieldName)
        {
            // When called off the UI thread, the method re-queues itself through
            // AsyncManager.InvokeUI with the same arguments and returns; the real work then runs
            // in the UI-thread call.
            if (GContext.Get<IFrameUtility>().MainForm.InvokeRequired)
            {
                // The delegate targets the four-parameter overload, and the object array must keep
                // that parameter order: form, data, shortcut, exclusions.
                GContext.Get<AsyncManager>().InvokeUI(new Action<Form, List<FixedResultForm>, bool, string[]>(Show), new object[] { baseForm, data, shortcut, excludeFieldName });
                return;
            }
            // The title is fixed, so this overload always presents the rows as bond interbank
            // intent-order results.
            EntrustOrInsResult<FixedResultForm> dialog = new EntrustOrInsResult<FixedResultForm>(data, "债券 | 银行间意向单 | 执行结果", shortcut);
            // Sets the verb, noun and unit wording on the dialog; ShowCustomInfo lets callers
            // supply these strings instead.
            dialog.Active = "下达";
            dialog.Noun = "意向单";
            dialog.Unit = "条";
            // The handler is static, so no row or form instance is captured; the dialog is
            // disposed after use.
            dialog.DialogImageCellCustomImage += new EventHandler<DialogImageCellCustomImageArgs>(dialog_DialogImageCellCustomImage);
            //排除字段
            if (excludeFieldName != null)
            {
                // The assignment only happens for a non-null list, so the dialog's own default is
                // kept otherwise.
                dialog.ExcludeFieldName = excludeFieldName;
            }
            // ShowDialog blocks until the user closes the dialog, so the flag read on the next
            // line reflects the user's final choice.
            dialog.ShowDialog(baseForm);
            IsNoTipsAgainChecked = dialog.IsNoTipsAgainChecked;
            // Disposed only after the flag has been copied out, because the flag is read from the
            // dialog.
            dialog.Dispose();
        }

        /// <summary>
        /// Raised by the dialog for image-capable cells; it only acts on the InsPriority column and
        /// leaves every other column as the grid draws it.
        /// </summary>
        static void dialog_DialogImageCellCustomImage(object sender, DialogImageCellCustomImageArgs args)
        {
            // A null args object is ignored, so a call with no event data does nothing.
            if (args == null) return;
            //动态修改当前单元格里的图形样式
            if (args.EventArgs.Column.FieldName == "InsPriority")
            {
                FixedResultForm entity = args.RowData as FixedResultForm;
                // Rows that are not FixedResultForm instances are skipped.
                if (entity == null) return;
                // This is set before the switch, so it also applies to priorities other than 1 or
                // 2.
                args.EventArgs.ImageIsNullShowDisplay = false;
                // Only priorities 1 and 2 get an image and label; for example, InsPriority 0 or 3
                // matches neither case and keeps the default image and text.
                switch (entity.InsPriority)
                {
                    case 1:
                        // The numeric values are cast directly to the skin's image enum.
                        args.EventArgs.ImageEnum = (OSkinManager.ImageSetEnum)691;
                        args.EventArgs.DisplayText = "优先级：一级";
                        break;
                    case 2:
                        args.EventArgs.ImageEnum = (OSkinManager.ImageSetEnum)692;
                        args.EventArgs.DisplayText = "优先级：二级";
                        break;
                }
            }
        }
        /// <summary>
        /// 自定义表格(不允许编辑 只用于显示信息)
        /// </summary>
        /// <param name="baseForm">父级窗体</param>
        /// <param name="data">数据</param>
        /// <param name="title">标题</param>
        /// <param name="shortcut">是否启用快捷键</param>
        /// <param name="active">动作词汇</param>
        /// <param name="noun">名词词汇</param>
        /// <param name="unit">单位</param>
        [Obsolete("窗体已开放，请创建EntrustOrInsResult<T>对象")]
        public static void ShowCustomInfo<T>(Form baseForm, List<T> data, string title, bool shortcut = true, string active = "下达", string noun = "指令", string unit = "条")
            where T : IResultForm
        {
            // This uses the same off-thread re-queue as Show, with a delegate over the generic
            // method and all seven arguments in parameter order.
            if (GContext.Get<IFrameUtility>().MainForm.InvokeRequired)
            {
                GContext.Get<AsyncManager>().InvokeUI(new Action<Form, List<T>, string, bool, string, string, string>(ShowCustomInfo<T>), new object[] { baseForm, data, title, shortcut, active, noun, unit });
                return;
            }
            // Unlike Show, this path attaches no image handler and does not copy
            // IsNoTipsAgainChecked, so the static flag is left unchanged.
            EntrustOrInsResult<T> dialog = new EntrustOrInsResult<T>(data, title, shortcut);
            dialog.Active = active;
            dialog.Noun = noun;
            dialog.Unit = unit;
            dialog.ShowDialog(baseForm);
            // The dialog is disposed right after it closes, because nothing is read back from it
            // here.
            dialog.Dispose();
        }
    }
}
