/*
 * A generic WinForms dialog shows a list of items that implement IMergeConfirmModel in a grid,
 * sorted by ConfirmResult, and asks the user to confirm. Above the grid are a summary line and up
 * to two custom lines. Below it are an optional remark box and a "don't ask again" checkbox. The
 * constructors and write-only properties only store values in private fields, and
 * DistributeConfirm_Load applies them all when the form first loads, so configuration must happen
 * before the dialog is shown. The grid handlers apply default styling and then forward each event,
 * with the row object attached, to the events callers subscribed to. Clicking OK captures the
 * remark and the checkbox state, which the caller reads through RemarkStr and NeedConfrim after
 * the dialog closes.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// The IMergeConfirmModel constraint is what lets Load sort the rows and test them by
    /// ConfirmResult without casting.
    /// </summary>
    public class MergeConfirmDialog<T> : FlatForm where T : IMergeConfirmModel
    {
        #region 构造

        /// <summary>
        /// 初始化一个新的<see cref="MergeConfirmDialog"/>类的实例。
        /// </summary>
        private MergeConfirmDialog()
        {
            // The public constructors chain here, so the designer controls exist before they touch
            // comboRemark1 or cbNeedTips.
            this.InitializeComponent();
        }

        /// <summary>
        /// 初始化一个新的<see cref="MergeConfirmDialog"/>类的实例。
        /// </summary>
        /// <param name="data">数据源</param>
        /// <param name="title">窗体标题</param>
        public MergeConfirmDialog(List<T> data, string title) : this()
        {
            // Nothing is displayed yet; the title and data are only read in Load.
            this._title = title;
            this._data = data;
        }

        /// <summary>
        /// 初始化一个新的<see cref="MergeConfirmDialog"/>类的实例（附带备注）
        /// </summary>
        /// <param name="data">数据源</param>
        /// <param name="title">窗体标题</param>
        public MergeConfirmDialog(List<T> data, string title, string remarkLableText, string remarkFileName,
                                  bool showRemark = false, bool showSumInfo = true)
            : this()
        {
            this._title = title;
            this._data = data;
            // When showRemark is false, localShowRemark stays false and the remark combo keeps its
            // designer defaults; when true, the remark box replaces the "don't ask again"
            // checkbox.
            if (showRemark)
            {
                this.localShowRemark = showRemark;
                this.comboRemark1.LabelText = remarkLableText;
                this.comboRemark1.Title = remarkLableText;
                // The control's Name is overwritten with the caller's remarkFileName value.
                this.comboRemark1.Name = remarkFileName;
                this.cbNeedTips.Visible = false;
            }
            this.localShowSum = showSumInfo;

        }
        /// <summary>
        /// Same as the previous constructor, except showbNeed decides the checkbox visibility last.
        /// </summary>
        public MergeConfirmDialog(Boolean showbNeed, List<T> data, string title, string remarkLableText, string remarkFileName,
                          bool showRemark = false, bool showSumInfo = true)
            : this()
        {
            this._title = title;
            this._data = data;
            if (showRemark)
            {
                this.localShowRemark = showRemark;
                this.comboRemark1.LabelText = remarkLableText;
                this.comboRemark1.Title = remarkLableText;
                this.comboRemark1.Name = remarkFileName;
                this.cbNeedTips.Visible = false;

            }
            // This runs after the remark branch, so showbNeed true re-shows the checkbox even when
            // the remark box is shown.
            this.cbNeedTips.Visible = showbNeed;
            this.localShowSum = showSumInfo;
        }


        #endregion construct

        #region props

        /// <summary>
        /// Stays true unless the user ticks cbNeedTips and presses OK; Cancel or closing the window
        /// leaves it at its default.
        /// </summary>
        public bool NeedConfrim { get { return this.needConfirm; } }

        /// <summary>
        /// 读写属性：是否保存位置、顺序、宽度、排序（默认保存）
        /// </summary>
        public bool SaveColumnOrder
        {
            // When false, Load clears gvConfirm.GridViewName instead of keeping the designer value
            // "MergeConfirmDialog".
            get { return this.localSaveColumnOrder; }
            set { this.localSaveColumnOrder = value; }
        }

        /// <summary>
        /// 只写属性：要排除的字段，默认为空
        /// </summary>
        public string[] ExcludeFieldName
        {
            set
            {
                // Columns whose FieldName appears here are removed from the grid in Load, so the
                // setter has no effect after loading.
                this.localExcludeFieldName = value;
            }
        }


        /// <summary>
        /// 隐藏列
        /// </summary>
        public string[] HideFieldName
        {
            set
            {
                // Unlike ExcludeFieldName, matching columns stay in the collection and are only
                // made invisible.
                localHideFieldName = value;
            }
        }

        /// <summary>
        /// 只读属性：备注内容，如果弹出窗口设置了备注，默认为空
        /// </summary>
        public string RemarkStr { get { return _remark; } }

        /// <summary>
        /// 只写属性：是否排序（Descending）
        /// </summary>
        public bool Descending
        {
            set
            {
                // Read only in Load: true sorts by ConfirmResult descending, false ascending.
                this._descending = value;
            }
        }

        /// <summary>
        /// 只写属性：ok按钮的文本（默认文本=确定）
        /// </summary>
        public string BtnOkText
        {
            set { this.localBtnOkText = value; }
        }

        /// <summary>
        /// 只写属性：不显示“已选中XX条XX，ddd”这一行；默认是显示。
        /// </summary>
        public bool ShowSumInfo { set { this.localShowSum = value; } }

        /// <summary>
        /// 只写属性：描述数据项的状态文字（默认文字为：正在进行中）
        /// </summary>
        public string Active { set { if (string.IsNullOrEmpty(value)) return; this.localActive = value; } }

        /// <summary>
        /// 只写属性：描述XX条数据的单位文字（默认为：条）
        /// </summary>
        public string Unit { set { if (string.IsNullOrEmpty(value)) return; this.localUnit = value; } }

        /// <summary>
        /// 只写属性：描述XX条数据的名词文字
        /// </summary>
        public string Noun { set { if (string.IsNullOrEmpty(value)) return; this.localNoun = value; } }

        /// <summary>
        /// 只写属性：自定义行数：（最多2行，默认0行）
        /// </summary>
        public int CustomRow { set {
            // Clamps to the range 0..2: for example, 5 is stored as 2 and -1 as 0. Load uses this
            // count to size panelSum.
            if (value < 0) { this.localCustomRow = 0;}
            else if (value > 2) { this.localCustomRow = 2;}
            else this.localCustomRow = value;
        } }

        /// <summary>
        /// 只写属性：自定义行数为1,2行时，可自定义这一行的文本。
        /// </summary>
        public string CustomLableText1 { set { this.localCustomLableText1 = value; } }

        /// <summary>
        /// 只写属性：自定义行数为2行时，可自定义第二行的文本。
        /// </summary>
        public string CustomLableText2 { set { this.localCustomLableText2 = value; } }

        /// <summary>
        /// 只写属性：自定义行数为1，2行时，可自定义第一行的文本的字体颜色。
        /// </summary>
        public LblForeColorEnum CustomLableForeColorStyle1 { set { this.localCustomLableForeColorStyle1 = value; } }

        /// <summary>
        /// 只写属性：自定义行数为2行时，可自定义第二行的文本的字体颜色。
        /// </summary>
        public LblForeColorEnum CustomLableForeColorStyle2 { set { this.localCustomLableForeColorStyle2 = value; } }

        /// <summary>
        /// gvConfirm想定义自己的绘图可用这个委托
        /// </summary>
        public event Action<object, RowCellCustomDrawEventArgs> GridCustomDrawCellEvent
        {
            // Subscribers are stored in a private delegate, which gvConfirm_CustomDrawCell calls
            // after applying its own colours.
            add
            {
                this.localCustomDrawCellEvent += value;
            }
            remove
            {
                this.localCustomDrawCellEvent -= value;
            }
        }

        /// <summary>
        /// Fires from gvConfirm_ImageCellCustomImage only for rows whose data object is not null.
        /// </summary>
        public event EventHandler<DialogImageCellCustomImageArgs> DialogImageCellCustomImage
        {
            add
            {
                this.localImageCellCustomImage += value;
            }
            remove
            {
                this.localImageCellCustomImage -= value;
            }
        }

        /// <summary>
        /// Fires from gvConfirm_RowCellStyle after the default font and colour are set, so a
        /// subscriber can override them.
        /// </summary>
        public event EventHandler<DialogRowCellStyleArgs> DialogRowCellStyle
        {
            add
            {
                this.localRowCellStyle += value;
            }
            remove
            {
                this.localRowCellStyle -= value;
            }
        }

        /// <summary>
        /// Fires for every display-text request, with the row object attached even when it is null.
        /// </summary>
        public event EventHandler<DialogCustomColumnDisplayTextArgs> DialogCustomColumnDisplayText
        {
            add
            {
                this.localCustomColumnDisplayText += value;
            }
            remove
            {
                this.localCustomColumnDisplayText -= value;
            }
        }

        #endregion props

        #region eventhandler

        /// <summary>
        /// 加载
        /// </summary>

        private void DistributeConfirm_Load(object sender, EventArgs e)
        {
            #region 设置panelSum部分，标签显示

            // Each custom line adds 25 pixels to a 35-pixel base: 0 lines gives 35, 1 gives 60 and
            // 2 gives 85, the designer height.
            this.panelSum.Height = 35 + this.localCustomRow * 25;
            switch (this.localCustomRow)
            {
                case 0:
                    this.lblCustom1.Visible = false;
                    this.lblCustom2.Visible = false;
                    break;
                case 1:
                    this.lblCustom1.Text = this.localCustomLableText1;
                    this.lblCustom1.ForeColorStyle = this.localCustomLableForeColorStyle1;
                    this.lblCustom2.Visible = false;
                    break;
                // The setter clamps the value to 0..2, so the default label only ever receives 2
                // here.
                case 2:
                default:
                    this.lblCustom1.Text = this.localCustomLableText1;
                    this.lblCustom2.Text = this.localCustomLableText2;
                    this.lblCustom1.ForeColorStyle = this.localCustomLableForeColorStyle1;
                    this.lblCustom2.ForeColorStyle = this.localCustomLableForeColorStyle2;
                    break;
            }

            #endregion panelSum

            #region 设置gvConfirm本地化属性

            // An empty name is how SaveColumnOrder = false is applied to the grid view.
            this.gvConfirm.GridViewName = this.localSaveColumnOrder ? "MergeConfirmDialog" : string.Empty;

            #endregion gvConfirm

            #region 设置数据

            // ToList builds a new sorted list for the grid; the order of _data itself is
            // unchanged.
            this.gcConfirm.DataSource = this._descending ? this._data.OrderByDescending(temp => temp.ConfirmResult).ToList()
                                                            : this._data.OrderBy(temp => temp.ConfirmResult).ToList();

            #endregion data

            #region 其他设置

            this.Text = this._title;
            this.btnOk.Text = this.localBtnOkText;

            // Without an explicit Noun, the dialog title becomes the noun in the summary.
            if (string.IsNullOrEmpty(this.localNoun))
                this.localNoun = this._title;

            // For 3 items with the defaults and the title X, the labels read "已选中正在进行中", "3" and
            // "条X". The count covers every row, whatever its ConfirmResult.
            this.lblTip1.Text = "已选中" + localActive;
            this.lblTip2.Text = string.Format("{0}", this._data.Count);
            this.lblTip2.ForeColorStyle = LblForeColorEnum.蓝色;
            this.lblTip3.Text = localUnit + localNoun;

            // If no row is 可执行 or 触犯风控, there is nothing to confirm, so OK is hidden and the
            // remark panel is suppressed; only Cancel remains.
            if (!this._data.Exists(temp => temp.ConfirmResult == ConfirmType.可执行 || temp.ConfirmResult == ConfirmType.触犯风控))
            {
                this.btnOk.Visible = false;
                this.localShowRemark = false;
            }


            this.panelRemark.Visible = this.localShowRemark;

            // Without the remark panel, the summary and bottom areas switch to plain white
            // backgrounds.
            if (!this.localShowRemark)
            {
                this.panelSum.BackColorStyle = PnlBackColorEnum.纯白色;
                this.panlBottom.BackColorStyle = PnlBackColorEnum.纯白色;
                this.panelSumLable.BackColorStyle = PnlBackColorEnum.纯白色;
            }

            this.panelSum.Visible = this.localShowSum;

            this.panlBottom.Dock = DockStyle.Bottom;
            this.gcConfirm.Dock = DockStyle.Fill;

            if (this.localHideFieldName != null)
            {
                for (int i = 0; i < this.gvConfirm.Columns.Count; i++)
                {
                    if (this.localHideFieldName.Contains(this.gvConfirm.Columns[i].FieldName))
                    {
                        this.gvConfirm.Columns[i].Visible = false;
                    }
                }
            }
            if (this.localExcludeFieldName != null)
            {
                // The index advances only when nothing is removed, because Remove shifts the next
                // column into slot i. For example, with columns A,B,C and B excluded: i=1 removes
                // B, C moves to index 1, and i stays at 1 to test it.
                for (int i = 0; i < this.gvConfirm.Columns.Count; )
                {
                    if (this.localExcludeFieldName.Contains(this.gvConfirm.Columns[i].FieldName))
                    {
                        this.gvConfirm.Columns.Remove(this.gvConfirm.Columns[i]);
                        continue;
                    }
                    i++;
                }
            }

            #endregion
        }

        /// <summary>
        /// ok
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In WinForms, Visible also reads false when a parent is hidden, so with panelRemark
            // hidden, _remark stays empty.
            if (this.comboRemark1.Visible == true)
            {
                this._remark = this.comboRemark1.Text;
            }
            // A ticked "don't ask again" box turns NeedConfrim false.
            this.needConfirm = !this.cbNeedTips.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// cancel
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // The designer also sets this button's DialogResult and makes it the form's
            // CancelButton, so Escape follows the same path.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 鼠标移入gvConfirm显示tooltip的结果：原因、
        /// </summary>
        private void gvConfirm_MouseMove(object sender, MouseEventArgs e)
        {
            // The hit test maps the mouse position to a grid row handle and column.
            GridHitInfo hi = this.gvConfirm.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // Outside any data cell, the tip is hidden and _rowHandle is reset to -1, so the next
            // entry into a row is re-evaluated.
            if (hi.RowHandle < 0 || hi.Column == null)
            {
                this.confirmTip.Hide(this);
                this._rowHandle = -1;
                return;
            }

            // This skips redrawing while the tip is already showing for the same row; a move to
            // another column of that row keeps the tip.
            if (hi.RowHandle == _rowHandle && isTip) return;

            this._rowHandle = hi.RowHandle;

            this.confirmTip.Hide(this);

            // Grid rows are the T items from the sorted list, so they cast to IMergeConfirmModel.
            var row = this.gvConfirm.GetRow(hi.RowHandle) as IMergeConfirmModel;

            // The tooltip appears only over the ConfirmStr column of rows that are not 可执行, with
            // ConfirmStr as the title and TipStr as the body.
            if (hi.Column.FieldName == "ConfirmStr" && row.ConfirmResult != ConfirmType.可执行)
            {
                isTip = true;
                this.confirmTip.ToolTipTitle = row.ConfirmStr;
                this.confirmTip.Show(row.TipStr, this, this.PointToClient(Control.MousePosition));
                return;
            }

            // Clearing isTip makes a later move within the same row run the check again instead of
            // returning early.
            isTip = false;
        }

        /// <summary>
        /// 调整ConfirmStr文字样式
        /// </summary>
        private void gvConfirm_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

            // This compares the cell text with enum names, so it colours only cells whose
            // ConfirmStr text equals 不可执行 or 触犯风控.
            if (e.Column.FieldName == "ConfirmStr" && e.DisplayText == ConfirmType.不可执行.ToString())
            {
                e.Appearance.ForeColor = System.Drawing.Color.Orange;
            }
            else if (e.Column.FieldName == "ConfirmStr" && e.DisplayText == ConfirmType.触犯风控.ToString())
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }

            // The caller's handler runs after the default colours, so it can replace them.
            if (this.localCustomDrawCellEvent != null)
            {
                this.localCustomDrawCellEvent(sender, e);
            }
        }

        /// <summary>
        /// 由调用者决定显示内容
        /// </summary>
        private void gvConfirm_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            if (e == null)
                return;

            // The handler resolves the data object for the event's row handle and stops if there
            // is none.
            object rowData = this.gvConfirm.GetRow(e.RowHandle);

            if (rowData == null)
                return;

            if (this.localImageCellCustomImage != null)
            {
                // The wrapper carries both the DevExpress arguments and the row object, so
                // subscribers need not query the grid.
                DialogImageCellCustomImageArgs ex = new DialogImageCellCustomImageArgs();
                ex.EventArgs = e;
                ex.RowData = rowData;
                this.localImageCellCustomImage(sender, ex);
            }
        }

        /// <summary>
        /// 由调用者决定前景色、背景色、字体样式。
        /// </summary>
        private void gvConfirm_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e == null)
                return;

            object rowData = this.gvConfirm.GetRow(e.RowHandle);

            if (rowData != null)
            {
                IMergeConfirmModel model = rowData as IMergeConfirmModel;

                // Styling applies to the ConfirmStr column, or to a column whose ToString yields
                // that literal text.
                if (e.Column.FieldName == "ConfirmStr" || (e.Column.ToString()) == "DataEntity.DataEntity.DataEntity")
                {
                    // Font and colour come from the skin, chosen by ConfirmResult; other results
                    // keep the grid's defaults.
                    e.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;

                    if (model.ConfirmResult == ConfirmType.不可执行)
                    { e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝; }
                    else if (model.ConfirmResult == ConfirmType.触犯风控)
                    { e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成; }
                    else if (model.ConfirmResult == ConfirmType.可执行)
                    {
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    }
                }

            }

            // This is forwarded even when rowData is null, in which case the default styling above
            // was skipped.
            if (this.localRowCellStyle != null)
            {
                DialogRowCellStyleArgs ex = new DialogRowCellStyleArgs();
                ex.EventArgs = e;
                ex.RowData = rowData;
                this.localRowCellStyle(sender, ex);
            }
        }

        /// <summary>
        /// 由调用者决定对于列显示的内容
        /// </summary>
        private void gvConfirm_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e == null)
                return;

            // The row object is not checked here, so subscribers may receive a null RowData.
            object rowData = this.gvConfirm.GetRow(e.RowHandle);

            if (this.localCustomColumnDisplayText != null)
            {
                DialogCustomColumnDisplayTextArgs ex = new DialogCustomColumnDisplayTextArgs();
                ex.EventArgs = e;
                ex.RowData = rowData;
                this.localCustomColumnDisplayText(sender, ex);
            }
        }

        #endregion eventhandler
        
        #region fields

        /// <summary>
        /// All the following fields are read in Load or the OK handler; changing them after the
        /// form has loaded has no visible effect, except through those handlers.
        /// </summary>
        private bool localSaveColumnOrder = true;
        private string[] localExcludeFieldName = null;
        private string[] localHideFieldName = null;

        /// <summary>
        /// The row handle last seen under the mouse, or -1 after leaving the cells; it works with
        /// isTip to suppress tooltip flicker.
        /// </summary>
        private int _rowHandle;
        private bool isTip;

        private string _title;
        /// <summary>
        /// Starts true, so a caller that never sees OK pressed is still asked to confirm next time.
        /// </summary>
        private bool needConfirm = true;

        /// <summary>
        /// 弹出窗口的数据源
        /// </summary>
        private List<T> _data = new List<T>();

        private string _remark = string.Empty;

        private bool _descending;
        private bool localShowSum = true;
        private bool localShowRemark;

        private string localBtnOkText = "确定";
        private string localActive = "正在进行中";
        private string localNoun = string.Empty;
        private string localUnit = "条";
        #region 自定义操作提示文本

        /// <summary>
        /// Always 0..2 because of the CustomRow setter.
        /// </summary>
        private int localCustomRow = 0;
        private string localCustomLableText1 = string.Empty;
        private string localCustomLableText2 = string.Empty;
        private LblForeColorEnum localCustomLableForeColorStyle1 = LblForeColorEnum.蓝色;
        private LblForeColorEnum localCustomLableForeColorStyle2 = LblForeColorEnum.蓝色;

        #endregion

        /// <summary>
        /// These private delegates back the public events; each grid handler checks for null before
        /// invoking one.
        /// </summary>
        private Action<object, RowCellCustomDrawEventArgs> localCustomDrawCellEvent;
        private EventHandler<DialogImageCellCustomImageArgs> localImageCellCustomImage;
        private EventHandler<DialogRowCellStyleArgs> localRowCellStyle;
        private EventHandler<DialogCustomColumnDisplayTextArgs> localCustomColumnDisplayText;
        #endregion fields

        #region designer

        private System.ComponentModel.IContainer components = null;
        private OPanel panlBottom;
        private OFlatButtonH30 btnCancle;
        private OFlatButtonH30 btnOk;
        private OGridControl gcConfirm;
        private OGridView gvConfirm;
        private ComboRemark comboRemark1;
        private OToolTip confirmTip;
        private OPanel panelSum;
        private OPanel panelRemark;
        private OPanel panelSumLable;
        private OSeparateLabel oSeparateLabel2;
        private OLabel lblTip3;
        private OLabel lblTip2;
        private OLabel lblTip1;
        private OSeparateLabel oSeparateLabel3;
        private OLabel lblCustom2;
        private OLabel lblCustom1;
        private OSeparateLabel oSeparateLabel1;
        private OCheckBox cbNeedTips;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns confirmTip, so disposing it releases the tooltip as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls in reverse order of addition: panlBottom docks to the bottom
        /// first, then panelSum to the top and panelRemark to the bottom, and gcConfirm fills what
        /// remains. The Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panlBottom = new OPanel();
            this.cbNeedTips = new OCheckBox();
            this.oSeparateLabel3 = new OSeparateLabel();
            this.btnCancle = new OFlatButtonH30();
            this.btnOk = new OFlatButtonH30();
            this.comboRemark1 = new ComboRemark();
            this.gcConfirm = new OGridControl();
            this.gvConfirm = new OGridView();
            this.confirmTip = new OToolTip(this.components);
            this.panelSum = new OPanel();
            this.lblCustom2 = new OLabel();
            this.lblCustom1 = new OLabel();
            this.oSeparateLabel2 = new OSeparateLabel();
            this.panelSumLable = new OPanel();
            this.lblTip3 = new OLabel();
            this.lblTip2 = new OLabel();
            this.lblTip1 = new OLabel();
            this.panelRemark = new OPanel();
            this.oSeparateLabel1 = new OSeparateLabel();
            this.panlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConfirm)).BeginInit();
            this.panelSum.SuspendLayout();
            this.panelSumLable.SuspendLayout();
            this.panelRemark.SuspendLayout();
            this.SuspendLayout();
            // 
            // panlBottom
            // 
            this.panlBottom.Controls.Add(this.cbNeedTips);
            this.panlBottom.Controls.Add(this.oSeparateLabel3);
            this.panlBottom.Controls.Add(this.btnCancle);
            this.panlBottom.Controls.Add(this.btnOk);
            this.panlBottom.Dock = DockStyle.Bottom;
            this.panlBottom.Location = new System.Drawing.Point(0, 382);
            this.panlBottom.Name = "panlBottom";
            this.panlBottom.Size = new System.Drawing.Size(644, 52);
            this.panlBottom.TabIndex = 0;
            // 
            // cbNeedTips
            // 
            this.cbNeedTips.Location = new System.Drawing.Point(19, 17);
            this.cbNeedTips.Name = "cbNeedTips";
            this.cbNeedTips.Size = new System.Drawing.Size(76, 19);
            this.cbNeedTips.TabIndex = 7;
            this.cbNeedTips.Text = "Don't ask again";
            this.cbNeedTips.UseVisualStyleBackColor = false;
            // 
            // oSeparateLabel3
            // 
            this.oSeparateLabel3.Dock = DockStyle.Top;
            this.oSeparateLabel3.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel3.Name = "oSeparateLabel3";
            this.oSeparateLabel3.Size = new System.Drawing.Size(644, 1);
            this.oSeparateLabel3.TabIndex = 2;
            this.oSeparateLabel3.UseBorderColorStyle = true;
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancle.DialogName = null;
            this.btnCancle.DialogResult = DialogResult.Cancel;
            this.btnCancle.EButtonType = EButtonTypeH30.Default;
            this.btnCancle.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnCancle.Location = new System.Drawing.Point(550, 13);
            this.btnCancle.MenuName2 = null;
            this.btnCancle.MenuName3 = null;
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(76, 30);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "Cancel";
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.DialogName = null;
            this.btnOk.EButtonType = EButtonTypeH30.Primary;
            this.btnOk.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnOk.Location = new System.Drawing.Point(462, 13);
            this.btnOk.MenuName2 = null;
            this.btnOk.MenuName3 = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // comboRemark1
            // 
            this.comboRemark1.AutoSize = true;
            this.comboRemark1.EnableLockMode = true;
            this.comboRemark1.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboRemark1.LabelText = "Remark";
            this.comboRemark1.Location = new System.Drawing.Point(30, 30);
            this.comboRemark1.Margin = new Padding(0);
            this.comboRemark1.Name = "comboRemark1";
            this.comboRemark1.Size = new System.Drawing.Size(373, 28);
            this.comboRemark1.TabIndex = 0;
            this.comboRemark1.Title = "";
            // 
            // gcConfirm
            // 
            this.gcConfirm.Dock = DockStyle.Fill;
            this.gcConfirm.HeaderLineColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.gcConfirm.IsDrawBottomLine = false;
            this.gcConfirm.IsDrawHeaderLine = true;
            this.gcConfirm.Location = new System.Drawing.Point(0, 118);
            this.gcConfirm.MainView = this.gvConfirm;
            this.gcConfirm.Name = "gcConfirm";
            this.gcConfirm.Size = new System.Drawing.Size(644, 174);
            this.gcConfirm.TabIndex = 2;
            this.gcConfirm.UseDisabledStatePainter = false;
            this.gcConfirm.ViewCollection.AddRange(new BaseView[] {
            this.gvConfirm});
            // 
            // gvConfirm
            // 
            this.gvConfirm.GridControl = this.gcConfirm;
            this.gvConfirm.GridViewName = "MergeConfirmDialog";
            this.gvConfirm.IsCustomSort = false;
            this.gvConfirm.Name = "gvConfirm";
            this.gvConfirm.OFindControlView = null;
            this.gvConfirm.RefreshDataAction = null;
            this.gvConfirm.ImageCellCustomImage += new EventHandler<ImageCellCustomImageArgs>(this.gvConfirm_ImageCellCustomImage);
            this.gvConfirm.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvConfirm_CustomDrawCell);
            this.gvConfirm.RowCellStyle += new RowCellStyleEventHandler(this.gvConfirm_RowCellStyle);
            this.gvConfirm.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.gvConfirm_CustomColumnDisplayText);
            this.gvConfirm.MouseMove += new MouseEventHandler(this.gvConfirm_MouseMove);
            // 
            // confirmTip
            // 
            this.confirmTip.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.confirmTip.TagEx = null;
            // 
            // panelSum
            // 
            this.panelSum.Controls.Add(this.lblCustom2);
            this.panelSum.Controls.Add(this.lblCustom1);
            this.panelSum.Controls.Add(this.oSeparateLabel2);
            this.panelSum.Controls.Add(this.panelSumLable);
            this.panelSum.Dock = DockStyle.Top;
            this.panelSum.Location = new System.Drawing.Point(0, 33);
            this.panelSum.Name = "panelSum";
            this.panelSum.Size = new System.Drawing.Size(644, 85);
            this.panelSum.TabIndex = 0;
            // 
            // lblCustom2
            // 
            this.lblCustom2.AutoSize = true;
            this.lblCustom2.Location = new System.Drawing.Point(24, 57);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Size = new System.Drawing.Size(52, 15);
            this.lblCustom2.TabIndex = 11;
            this.lblCustom2.Text = "lblCustom2";
            // 
            // lblCustom1
            // 
            this.lblCustom1.AutoSize = true;
            this.lblCustom1.Location = new System.Drawing.Point(24, 36);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Size = new System.Drawing.Size(52, 15);
            this.lblCustom1.TabIndex = 10;
            this.lblCustom1.Text = "lblCustom1";
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Location = new System.Drawing.Point(15, 11);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateDirection = SeparateDirection.Vertical;
            this.oSeparateLabel2.Size = new System.Drawing.Size(2, 13);
            this.oSeparateLabel2.TabIndex = 1;
            // 
            // panelSumLable
            // 
            this.panelSumLable.Controls.Add(this.lblTip3);
            this.panelSumLable.Controls.Add(this.lblTip2);
            this.panelSumLable.Controls.Add(this.lblTip1);
            this.panelSumLable.Location = new System.Drawing.Point(30, 1);
            this.panelSumLable.Name = "panelSumLable";
            this.panelSumLable.Padding = new Padding(0, 8, 0, 0);
            this.panelSumLable.Size = new System.Drawing.Size(611, 33);
            this.panelSumLable.TabIndex = 0;
            // 
            // lblTip3
            // 
            this.lblTip3.AutoSize = true;
            this.lblTip3.Dock = DockStyle.Left;
            this.lblTip3.Location = new System.Drawing.Point(81, 8);
            this.lblTip3.Name = "lblTip3";
            this.lblTip3.Size = new System.Drawing.Size(0, 15);
            this.lblTip3.TabIndex = 2;
            // 
            // lblTip2
            // 
            this.lblTip2.AutoSize = true;
            this.lblTip2.Dock = DockStyle.Left;
            this.lblTip2.Location = new System.Drawing.Point(43, 8);
            this.lblTip2.Name = "lblTip2";
            this.lblTip2.Size = new System.Drawing.Size(38, 15);
            this.lblTip2.TabIndex = 1;
            this.lblTip2.Text = "0";
            // 
            // lblTip1
            // 
            this.lblTip1.AutoSize = true;
            this.lblTip1.Dock = DockStyle.Left;
            this.lblTip1.Location = new System.Drawing.Point(0, 8);
            this.lblTip1.Name = "lblTip1";
            this.lblTip1.Size = new System.Drawing.Size(43, 15);
            this.lblTip1.TabIndex = 0;
            this.lblTip1.Text = "已选中";
            // 
            // panelRemark
            // 
            this.panelRemark.Controls.Add(this.oSeparateLabel1);
            this.panelRemark.Controls.Add(this.comboRemark1);
            this.panelRemark.Dock = DockStyle.Bottom;
            this.panelRemark.Location = new System.Drawing.Point(0, 292);
            this.panelRemark.Name = "panelRemark";
            this.panelRemark.Size = new System.Drawing.Size(644, 90);
            this.panelRemark.TabIndex = 3;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.Size = new System.Drawing.Size(644, 1);
            this.oSeparateLabel1.TabIndex = 3;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // MergeConfirmDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancle;
            this.ClientSize = new System.Drawing.Size(644, 434);
            this.Controls.Add(this.gcConfirm);
            this.Controls.Add(this.panelRemark);
            this.Controls.Add(this.panelSum);
            this.Controls.Add(this.panlBottom);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(526, 263);
            this.Name = "MergeConfirmDialog";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "MergeConfirmDialog";
            this.Load += new EventHandler(this.DistributeConfirm_Load);
            this.panlBottom.ResumeLayout(false);
            this.panlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConfirm)).EndInit();
            this.panelSum.ResumeLayout(false);
            this.panelSum.PerformLayout();
            this.panelSumLable.ResumeLayout(false);
            this.panelSumLable.PerformLayout();
            this.panelRemark.ResumeLayout(false);
            this.panelRemark.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion designer
    }
}
