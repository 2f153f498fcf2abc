/*
 * Drop-down lookup editor that paints its own square or rounded border, can keep a blank strip at
 * its right edge and may add an ellipsis button for it, and shows a tooltip for the selected popup
 * row when that row's joined text is wider than the popup. Painting goes through DrawBorder, which
 * asks FocusedBorderColor subscribers for colors and hands off to DrawCurBorder, which also clips
 * the control to a region built by GetRegion. The first DataSource assignment goes to the base
 * editor; later DataTable or list sources are copied into a DataTable bound straight to
 * Properties, and GetObjectBySearchText maps matches in that copy back to the assigned source. The
 * small classes at the end re-lay out the popup, trim display text and rebind adapter data.
 */
using BRITEREX.BaseControlWF;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using HSUCF.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易对手搜索框
    /// </summary>
    [ToolboxItem(false)]
    public class OLookUpEditeTradeRival : HSUCF.Controls.hsLookUpEdite
    {
        /// <summary>
        /// Size the control had when its clipping Region was last built; DrawCurBorder builds a new
        /// Region only when there is none or the current size differs from this.
        /// </summary>
        private Size recentSize = Size.Empty;
        /// <summary>
        /// Reentrancy guard for ButtonsCollectionChanged: adding a button from inside that handler
        /// changes the collection again, and this flag makes the nested call return at once.
        /// </summary>
        private bool _isButtonAdd = false;
        /// <summary>
        /// Tooltip text for the selected row, set by OnDrawRowTooltip; it is empty when the row
        /// text fits inside the popup.
        /// </summary>
        private string _newTooltip = string.Empty;
        /// <summary>
        /// Text last shown in the row tooltip; comparing it with _newTooltip stops MouseMove from
        /// showing the same text again on every pointer move.
        /// </summary>
        private string _oldToolTip = string.Empty;
        private ToolTip _rowToolTip;
        private RoundStyle _roundStyle = RoundStyle.All;
        private object defaultColor;
        /// <summary>
        /// Width in pixels of the blank strip kept at the right edge while IsKeepGap is true; the
        /// KeepGapWidth setter keeps it at zero or more.
        /// </summary>
        private int _rightKeepGapWidth = 45;
        private bool _isKeepGap = false;

        public OLookUpEditeTradeRival()
        {
            // The built-in border is off; the visible outline comes from the DrawBorder override.
            this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        void _popForm_MouseLeave(object sender, EventArgs e)
        {
            // Showing an empty string hides the row tooltip; clearing _oldToolTip lets the same
            // text appear again when the pointer comes back.
            RowToolTip.Show(string.Empty, this.PupupForm);
            _oldToolTip = string.Empty;
        }
        void _popForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Acts only when the selected row's tooltip text has changed, so moving over the same
            // row doesn't show the tooltip again.
            if (_newTooltip != _oldToolTip)
            {
                var point = this.PupupForm.PointToClient(Control.MousePosition);

                // The pointer must lie inside the popup's client area; a move outside leaves
                // _oldToolTip as it was, so the next move inside tries again.
                if (this.PupupForm.ClientRectangle.Contains(point))
                {
                    // The tooltip is placed at the pointer position in popup coordinates.
                    RowToolTip.Show(_newTooltip, this.PupupForm, point);
                    _oldToolTip = _newTooltip;
                }
            }
        }

        /// <summary>
        /// 行tip.
        /// </summary>
        protected virtual ToolTip RowToolTip
        {
            get
            {
                // Created on first use and reused for every later show.
                if (_rowToolTip == null)
                {
                    _rowToolTip = new ToolTip();
                }
                return _rowToolTip;
            }
        }
        /// <summary>
        /// LookUpEdit画行tip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDrawRowTooltip(object sender, DrawRowEventHandle e)
        {

            // Only lookup rows drawn by a popup lookup view are handled; any other sender or row
            // type is ignored.
            var row = e.RowInfo as LookUpRowInfo;
            if (row == null)
            {
                return;
            }
            int rowIndex = row.RowIndex;
            var view = sender as PopupLookUpEditFormViewInfo;
            if (view == null)
            {
                return;
            }
            // A negative SelectedIndex means no row is highlighted; it is set to the first row
            // here, so row 0 is then treated as selected.
            if (view.SelectedIndex < 0)
            {
                view.SelectedIndex = 0;
            }
            // Only the selected row sets the tooltip text; draw calls for other rows leave
            // _newTooltip unchanged.
            if (view.SelectedIndex != rowIndex)
            {
                return;
            }
            //行字符串
            string str = string.Join(",", row.RecordStrings.Cast<string>().ToArray());

            int width = TextRenderer.MeasureText(str, this.Font).Width;
            // The tooltip is used only when the joined text is wider than the popup. With a 200 px
            // popup, text measuring 260 px becomes the tooltip, and text measuring 150 px gives an
            // empty string, which MouseMove then shows as a hidden tooltip.
            if (width > PopupForm.Width)
            {
                _newTooltip = string.Join(",", row.RecordStrings.Cast<string>().ToArray());
            }
            else
            {
                _newTooltip = string.Empty;
            }
        }





        /// <summary>
        /// 圆角样式
        /// </summary>
        [Description("圆角样式")]
        public RoundStyle RoundStyle
        {
            get
            {
                return _roundStyle;
            }
            set
            {
                _roundStyle = value;
            }
        }
        /// <summary>
        /// 右边预留空白区域宽度
        /// </summary>
        [Description("右边预留空白区域宽度"), DefaultValue(45)]
        public int KeepGapWidth
        {
            get { return _rightKeepGapWidth; }
            set
            {
                // Negative widths are stored as 0, so a value of -5 keeps no strip at all.
                if (value < 0)
                {
                    _rightKeepGapWidth = 0;
                }
                else
                    _rightKeepGapWidth = value;
            }
        }
        /// <summary>
        /// 是否预留空白区域
        /// </summary>
        [Description("是否预留空白区域"), DefaultValue(false)]
        public bool IsKeepGap
        {
            get { return _isKeepGap; }
            set
            {
                // Assigning the current value returns early, so AddButton isn't called again and
                // nothing is repainted.
                if (_isKeepGap == value)
                    return;

                _isKeepGap = value;
                // Turning the gap on may add the ellipsis button; Invalidate repaints so that
                // DrawBorder fills the blank strip or leaves it out.
                AddButton();
                this.Invalidate();
            }
        }


        /// <summary>
        /// Key under which FocusedBorderColor handlers are stored in the component's Events list;
        /// OnFocusedBorderColor looks them up with the same key.
        /// </summary>
        private readonly object _comboBoxFocusedBorderColorArgs = new object();
        public event EventHandler<ComboBoxFocusedBorderColorArgs> FocusedBorderColor
        {
            add { Events.AddHandler(_comboBoxFocusedBorderColorArgs, value); }
            remove { Events.RemoveHandler(_comboBoxFocusedBorderColorArgs, value); }
        }

        /// <summary>
        /// 关闭弹出框
        /// </summary>
        /// <param name="closeMode"></param>
        protected override void OnPopupClosed(PopupCloseMode closeMode)
        {
            // Base close handling runs first; if the control has been disposed by then, the
            // mouse-wheel setting is not touched.
            base.OnPopupClosed(closeMode);
            if (this.IsDisposed)
            {
                return;
            }
            //取消滚轮响应
            this.AllowMouseWheel = false;
        }

        /// <summary>
        /// 显示搜索框的下拉面板
        /// </summary>
        public override void ShowPopup()
        {
            // Mouse-wheel response is switched on here only for a drop-down-list editor whose
            // window handle exists; OnPopupClosed switches it off again.
            if (this.IsHandleCreated)
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    //强制控件响应滚轮事件
                    this.AllowMouseWheel = true;
                }
            }
            //设置默认列宽
            if (this.Properties != null && this.Properties.Columns != null && this.Properties.Columns.Count > 0)
            {
                //交易对手编号
                this.Properties.Columns[0].Width = 50;
                // The second column is sized only when it exists; 50 plus 145 gives 195 px, just
                // under the 200 px width that CalcPopupFormSize sets.
                if (this.Properties.Columns.Count > 1)
                {
                    //交易对手名称
                    this.Properties.Columns[1].Width = 145;
                }
            }
            // Column widths are set before the base call, so the popup is laid out with them.
            base.ShowPopup();
        }
        /// <summary>
        /// 重写计算弹出框的大小
        /// </summary>
        /// <returns></returns>
        protected override Size CalcPopupFormSize()
        {
            // Height comes from the base calculation; only the width is replaced with a fixed 200
            // px, whatever the columns or data.
            var size = base.CalcPopupFormSize();
            //默认宽度为200
            size.Width = 200;
            return size;
        }
        /// <summary>
        /// 边框颜色事件变化
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnFocusedBorderColor(ComboBoxFocusedBorderColorArgs e)
        {
            // Gets the delegate chain stored under the event key; with no subscribers it is null
            // and nothing is raised.
            var handler = Events[_comboBoxFocusedBorderColorArgs] as EventHandler<ComboBoxFocusedBorderColorArgs>;
            if (handler != null)
                handler(this, e);
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <param name="borderColor"></param>
        /// <param name="borderSize"></param>
        /// <param name="backColor"></param>
        /// <param name="ctrl"></param>
        /// <param name="isDot"></param>
        protected override void DrawBorder(Graphics g, Rectangle rect, int radius, Color borderColor, int borderSize, Color backColor, Control ctrl, bool isDot = false)
        {
            // High-quality smoothing and interpolation keep the arcs and dashed lines
            // anti-aliased.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //绘制预留空白区域
            if (IsKeepGap)
            {
                // The strip hugs the right edge: with Width 200 and KeepGapWidth 45 it starts at x
                // 154, is 45 px wide, runs the height minus one, and is filled with the appearance
                // back color.
                Rectangle rectSpethecl = new Rectangle(this.Width - KeepGapWidth - 1, 0, KeepGapWidth, this.Height - 1);
                using (SolidBrush brushFore = new SolidBrush(ComboBoxEditAppearance.BackColor))
                {
                    g.FillRectangle(brushFore, rectSpethecl);
                }
            }


            // Both colors start empty, so a color a subscriber leaves untouched means the defaults
            // below are used.
            ComboBoxFocusedBorderColorArgs args = new ComboBoxFocusedBorderColorArgs(isDot, Color.Empty, Color.Empty);
            OnFocusedBorderColor(args);
            // The borderColor passed in is always replaced, either by the subscriber's color or,
            // if none was set, by the appearance color for the enabled or disabled state.
            borderColor = args.BorderColor;
            if (args.BorderColor == Color.Empty)
            {

                if (!Enabled)
                {
                    borderColor = ComboBoxEditAppearance.DisabledBorderColor;
                }
                else
                {
                    borderColor = ComboBoxEditAppearance.BorderColor;
                }
            }

            if (args.FocusedBorderColor == System.Drawing.Color.Empty)
            {
                args.FocusedBorderColor = ComboBoxEditAppearance.DefaultColor;
            }

            // With isDot, the solid outline is drawn first and a dashed outline of the same shape
            // is drawn over it.
            if (isDot)
            {
                //绘制原来边框
                DrawCurBorder(g, rect, radius, borderColor, borderSize, backColor, ctrl, false);


                //绘制虚线边框
                DrawCurBorder(g, rect, radius, args.FocusedBorderColor, borderSize, backColor, ctrl, true);

            }
            else
            {
                //绘制边框
                DrawCurBorder(g, rect, radius, borderColor, borderSize, backColor, ctrl);
            }
        }
        /// <summary>
        /// 绘制搜索框的边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <param name="borderColor"></param>
        /// <param name="borderSize"></param>
        /// <param name="backColor"></param>
        /// <param name="ctrl"></param>
        /// <param name="isDot"></param>
        void DrawCurBorder(Graphics g, Rectangle rect, int radius, Color borderColor, int borderSize, Color backColor, Control ctrl, bool isDot = false)
        {
            // GDI+ rectangles and paths cover Width+1 by Height+1 pixels, so shrinking by one
            // keeps the right and bottom edges inside the control.
            rect.Width = rect.Width - 1;
            rect.Height = rect.Height - 1;
            // A radius of zero or less draws a square-cornered rectangle and leaves the control's
            // Region unchanged.
            if (radius <= 0)
            {
                using (Pen pen = new Pen(isDot ? ComboBoxEditAppearance.DefaultColor : borderColor))
                {
                    if (isDot)
                    {
                        // Dash pattern values are multiples of the pen width: 2 on, 2 off. Every
                        // dashed outline in this method uses the same pattern.
                        pen.DashStyle = DashStyle.Custom;
                        pen.DashPattern = new float[] { 2.0F, 2.0F };
                    }
                    g.DrawRectangle(pen, rect);
                }
            }
            else
            {
                //修正波纹大小
                bool correct = false;
                // correct is a constant false, so correctSize is always 0 and the arc positions
                // below depend on radius alone.
                int correctSize = (correct ? 1 : 0);
                using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, radius, RoundStyle, false))
                {
                    // The clipping region is built only when none is set or the size has changed
                    // since the last build; otherwise the existing Region stays.
                    if (ctrl.Region == null || ctrl.Size != recentSize)
                    {
                        recentSize = ctrl.Size;
                        // The region uses half the drawing radius; with radius 8 its corners have
                        // radius 4 and _size is 4.
                        Region region = GetRegion(RoundStyle, radius / 2, ctrl);
                        int _size = radius / 2;
                        //进行掩去非圆角四角
                        switch (RoundStyle)
                        {
                            // With _size 4, a left-rounded control loses the first 4 px of its top
                            // and bottom rows and of its left column at both ends, trimming the
                            // pixels around the rounded corners.
                            case RoundStyle.Left:
                                region.Exclude(new Rectangle(0, 0, _size, 1));
                                region.Exclude(new Rectangle(0, 0, 1, _size));
                                region.Exclude(new Rectangle(0, rect.Height - _size + 1, 1, _size));
                                region.Exclude(new Rectangle(0, rect.Height, _size, 1));
                                break;
                            // Mirror of the left case, using x = rect.Width for the rightmost
                            // column.
                            case RoundStyle.Right:

                                region.Exclude(new Rectangle(rect.Width - _size + 1, 0, _size, 1));
                                region.Exclude(new Rectangle(rect.Width, 0, 1, _size));
                                region.Exclude(new Rectangle(rect.Width, rect.Height - _size + 1, 1, _size));
                                region.Exclude(new Rectangle(rect.Width - _size + 1, rect.Height, _size, 1));
                                break;
                            // Any other style trims all four corners.
                            default:
                                region.Exclude(new Rectangle(0, 0, _size, 1));
                                region.Exclude(new Rectangle(0, 0, 1, _size));
                                region.Exclude(new Rectangle(0, rect.Height - _size + 1, 1, _size));
                                region.Exclude(new Rectangle(0, rect.Height, _size, 1));
                                region.Exclude(new Rectangle(rect.Width - _size + 1, 0, _size, 1));
                                region.Exclude(new Rectangle(rect.Width, 0, 1, _size));
                                region.Exclude(new Rectangle(rect.Width, rect.Height - _size + 1, 1, _size));
                                region.Exclude(new Rectangle(rect.Width - _size + 1, rect.Height, _size, 1));
                                break;
                        }
                        // Setting Region clips everything the control paints to this shape.
                        ctrl.Region = region;
                    }
                    try
                    {
                        using (Pen pen = new Pen(isDot ? ComboBoxEditAppearance.DefaultColor : borderColor, borderSize))
                        {
                            if (isDot)
                            {
                                pen.DashStyle = DashStyle.Custom;
                                pen.DashPattern = new float[] { 2.0F, 2.0F };
                            }
                            // The path from GraphicsPathHelper is outlined first; the arcs below
                            // then redraw the rounded corners with round caps and joins.
                            g.DrawPath(pen, path);
                        }
                        using (Pen pen = new Pen(isDot ? ComboBoxEditAppearance.DefaultColor : borderColor, borderSize))
                        {
                            pen.StartCap = LineCap.Round;
                            pen.EndCap = LineCap.Round;
                            pen.LineJoin = LineJoin.Round;
                            if (isDot)
                            {
                                pen.DashStyle = DashStyle.Custom;
                                pen.DashPattern = new float[] { 2.0F, 2.0F };
                            }
                            // Each arc is drawn in a square of side radius at a rounded corner;
                            // the top-left arc, for example, sweeps from 180 to 270 degrees. Every
                            // style also draws a vertical line at x 0 over the full height.
                            switch (RoundStyle)
                            {
                                case RoundStyle.Left:
                                    g.DrawArc(pen, rect.X, rect.Y, radius, radius, 180, 90);
                                    g.DrawCurve(pen, new Point[] { new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Top) });
                                    g.DrawCurve(pen, new Point[] { new Point(rect.Right, rect.Bottom), new Point(rect.Right, rect.Bottom) });
                                    g.DrawArc(pen, rect.X, rect.Bottom - radius - correctSize, radius, radius, 90, 90);
                                    g.DrawLine(pen, new System.Drawing.Point(0, 0), new System.Drawing.Point(0, rect.Height));
                                    break;
                                case RoundStyle.Right:
                                    g.DrawCurve(pen, new Point[] { new Point(rect.Left, rect.Top), new Point(rect.Left, rect.Top) });
                                    g.DrawArc(pen, rect.Right - radius - correctSize, rect.Y, radius, radius, 270, 90);
                                    g.DrawArc(pen, rect.Right - radius - correctSize, rect.Bottom - radius - correctSize, radius, radius, 0, 90);
                                    g.DrawCurve(pen, new Point[] { new Point(rect.Left, rect.Bottom), new Point(rect.Left, rect.Bottom) });
                                    g.DrawLine(pen, new System.Drawing.Point(0, 0), new System.Drawing.Point(0, rect.Height));
                                    break;
                                default:
                                    g.DrawArc(pen, rect.X, rect.Y, radius, radius, 180, 90);
                                    g.DrawArc(pen, rect.Right - radius - correctSize, rect.Y, radius, radius, 270, 90);
                                    g.DrawArc(pen, rect.Right - radius - correctSize, rect.Bottom - radius - correctSize, radius, radius, 0, 90);
                                    g.DrawArc(pen, rect.X, rect.Bottom - radius - correctSize, radius, radius, 90, 90);
                                    g.DrawLine(pen, new System.Drawing.Point(0, 0), new System.Drawing.Point(0, rect.Height));
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 获取区域
        /// </summary>
        /// <param name="roundStyle"></param>
        /// <param name="radius"></param>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        Region GetRegion(RoundStyle roundStyle, int radius, Control ctrl)
        {
            GraphicsPath path = new GraphicsPath();
            // The radius here has already been halved by the caller; pies of diameter 2*radius
            // give each rounded corner of the region this radius.
            if (radius > 0)
            {
                switch (roundStyle)
                {
                    case RoundStyle.Left:
                        path.AddPie(-0.5f, -0.5f, 2 * radius, 2 * radius, 180, 90);
                        path.AddPie(-0.5f, ctrl.Height - 2 * radius - 0.5f, 2 * radius, 2 * radius, 90, 90);
                        path.AddRectangle(new Rectangle(radius, 0, ctrl.Width - radius, ctrl.Height));
                        path.AddRectangle(new Rectangle(0, radius, radius, ctrl.Height - 2 * radius));
                        break;
                    case RoundStyle.Right:
                        path.AddPie(ctrl.Width - 2 * radius - 0.5f, -0.5f, 2 * radius, 2 * radius, 270, 90);
                        path.AddPie(ctrl.Width - 2 * radius - 0.5f, ctrl.Height - 2 * radius - 0.5f, 2 * radius, 2 * radius, 0, 90);
                        path.AddRectangle(new Rectangle(0, 0, ctrl.Width - radius, ctrl.Height));
                        path.AddRectangle(new Rectangle(ctrl.Width - radius, radius, radius, ctrl.Height - 2 * radius));
                        break;
                    // All-rounded shape: a full-height centre band from x radius to Width-radius,
                    // four corner quarter pies, and side bands filling the height between the top
                    // and bottom pies.
                    case RoundStyle.All:
                        path.AddRectangle(new Rectangle(radius, 0, ctrl.Width - 2 * radius, ctrl.Height));
                        path.AddPie(-0.5f, -0.5f, 2 * radius, 2 * radius, 180, 90);
                        path.AddPie(ctrl.Width - 2 * radius - 0.5f, -0.5f, 2 * radius, 2 * radius, 270, 90);
                        path.AddPie(ctrl.Width - 2 * radius - 0.5f, ctrl.Height - 2 * radius - 0.5f, 2 * radius, 2 * radius, 0, 90);
                        path.AddPie(-0.5f, ctrl.Height - 2 * radius - 0.5f, 2 * radius, 2 * radius, 90, 90);
                        path.AddRectangle(new Rectangle(0, radius, radius, ctrl.Height - 2 * radius));
                        path.AddRectangle(new Rectangle(ctrl.Width - radius, radius, radius, ctrl.Height - 2 * radius));
                        break;
                    // Styles other than Left, Right and All use the plain client rectangle, as
                    // does a radius of zero or less.
                    default:
                        path.AddRectangle(ctrl.ClientRectangle);
                        break;
                }
            }
            else
                path.AddRectangle(ctrl.ClientRectangle);
            return new Region(path);
        }

        protected override Rectangle ButtonRec
        {
            get
            {
                // With the gap on, the button area moves 60 px left and grows 20 px, so a base
                // rect at X 180, width 15 becomes X 120, width 35. Without the gap it grows 2 px
                // to the left, giving X 178, width 17.
                if (IsKeepGap)
                {
                    Rectangle r = base.ButtonRec;
                    r.X = r.X - 60;
                    r.Width = r.Width + 20;
                    return r;
                }
                else
                {
                    Rectangle r = base.ButtonRec;
                    r.Width += 2;
                    r.X -= 2;
                    return r;
                }
            }
        }
        /// <summary>
        /// 绘制箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rec"></param>
        /// <param name="arrow"></param>
        /// <param name="brush"></param>
        protected override void DrawArrowButton(Graphics g, Rectangle rec, ArrowDirection arrow, Brush brush)
        {
            // The arrow moves left by the gap width so it isn't drawn in the blank strip; with
            // KeepGapWidth 45, an arrow at X 180 is drawn at X 135.
            if (IsKeepGap)
            {
                rec.X -= KeepGapWidth;
            }

            base.DrawArrowButton(g, rec, arrow, brush);
        }
        /// <inheritdoc/>
        protected override void ButtonsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Ignores the change events caused by AddButton's own insertion.
            if (_isButtonAdd)
                return;
            if (IsKeepGap)
            {
                _isButtonAdd = true;
                AddButton();
                // The first button is set to 30 px after AddButton may have appended the 39 px
                // ellipsis button.
                if (this.Properties.Buttons.Count >= 1)
                {
                    this.Properties.Buttons[0].Width = 30;
                }
                _isButtonAdd = false;
            }
            else
            {
                // Without the gap, the button that was added or changed is narrowed to 15 px;
                // events that carry no element change no widths.
                if (e.Element != null)
                {
                    (e.Element as EditorButton).Width = 15;
                }
            }
        }
        /// <summary>
        /// 添加一个下拉的按钮
        /// </summary>
        void AddButton()
        {
            // Adds a button only when the gap is on and at most one button exists, so this method
            // never takes the collection past two buttons.
            if (IsKeepGap)
            {
                //由于下拉按钮不会实时添加到控件中，必须手动的添加提供宽度
                if (this.Properties.Buttons.Count <= 1)
                {
                    var buttonEdit = new EditorButton(ButtonPredefines.Ellipsis);
                    buttonEdit.Width = 39;
                    this.Properties.Buttons.Add(buttonEdit);
                }
            }
        }

        /// <summary>
        /// Set once DataSource has been assigned a second time; from then on the getter and
        /// GetObjectBySearchText use the copied table instead of the base editor's data.
        /// </summary>
        private bool _dataSourceChanged;
        /// <summary>
        /// The value last passed to DataSource, kept as given so that GetObjectBySearchText can
        /// return items from the assigned source.
        /// </summary>
        private object _nativeSource;
        /// <summary>
        /// DataTable copy of the latest source, bound to Properties.DataSource; it is null when the
        /// source was neither a DataTable nor an IList.
        /// </summary>
        private DataTable _originalDataSource;
        public override object DataSource
        {
            get
            {
                //修改成不自动排序
                if (_dataSourceChanged)
                {
                    // After the switch, the bound copy is returned rather than the value that was
                    // assigned.
                    return this.Properties.DataSource;
                }
                return base.DataSource;
            }
            set
            {
                _nativeSource = value;
                // The first assignment goes through the base setter; each later one bypasses it.
                if (!_first)
                {
                    _first = true;
                    base.DataSource = value;
                }
                else
                {
                    _dataSourceChanged = true;
                    //不自动排序
                    _originalDataSource = null;
                    // A DataTable is copied, and a list is converted to a DataTable and then
                    // copied; any other value leaves the copy null, which also clears
                    // Properties.DataSource.
                    if (value is DataTable)
                    {
                        _originalDataSource = (value as DataTable).Copy();
                    }
                    else if (value is IList)
                    {
                        var dt = DataTableUtility.ToDataTable(value as IList);
                        _originalDataSource = dt.Copy();
                    }
                    this.Properties.DataSource = _originalDataSource;
                    // A popup that already exists is resized and laid out again for the new rows.
                    if (this.PopupForm != null)
                    {
                        (this.PopupForm as OLookUpEditPopupForm).RefreshForm();
                    }
                }
            }
        }

        protected override void CreateRepositoryItem()
        {
            // The repository item is the trimming filter defined below, so display values looked
            // up through it come back trimmed.
            this.fProperties = new ORepositoryItemFilter(this);
        }

        /// <summary>
        /// 关闭弹出框
        /// </summary>
        /// <param name="closeMode"></param>
        /// <param name="acceptValue"></param>
        /// <param name="newValue"></param>
        /// <param name="oldValue"></param>
        protected override void UpdateEditValueOnClose(PopupCloseMode closeMode, bool acceptValue, object newValue, object oldValue)
        {
            // Cancel and Immediate closes keep the current edit value; every other close mode
            // passes the popup selection on to the base.
            if (closeMode == PopupCloseMode.Cancel || closeMode == PopupCloseMode.Immediate)
            {
                return;
            }
            base.UpdateEditValueOnClose(closeMode, acceptValue, newValue, oldValue);
        }
        protected override bool ProcessNewValueCore(bool partital, string text)
        {
            // The typed text is first treated as a display text; null means no row shows that
            // text.
            var keyValue = base.Properties.GetKeyValueByDisplayText(text);
            if (keyValue == null)
            {
                if (this.PopupForm != null && this.IsPopupOpen)
                {
                    this.PopupForm.HidePopupForm();
                }
                // The text is then treated as a key and replaced by that key's display text;
                // string.Concat turns a null result into an empty string.
                var samText = string.Concat(base.Properties.GetDisplayValueByKeyValue(text));
                base.EditValue = samText;
                base.Text = samText;
                // Returns false without calling the base, so the base new-value handling is
                // skipped.
                return false;
            }

            return base.ProcessNewValueCore(partital, text);
        }
        /// <summary>
        /// ProcessText
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="canImmediatePopup"></param>
        /// <param name="pressedKey"></param>
        /// <param name="partialSearch"></param>
        protected override void ProcessText(KeyPressHelper helper, bool canImmediatePopup, char pressedKey, bool partialSearch)
        {
            // The typed text becomes the edit value directly, and the caret moves to its end
            // before text-changed processing runs.
            this.EditValue = helper.Text;
            base.SelectionStart = helper.Text.Length;
            this.ActivateTextChanged(helper);
        }
        protected override PopupBaseForm CreatePopupForm()
        {
            var pop = new OLookUpEditPopupForm(this);
            // The popup can grow to at most 590 by 590 px; the two mouse handlers drive the row
            // tooltip.
            pop.MaximumSize = new Size(590, 590);
            pop.MouseMove += new MouseEventHandler(_popForm_MouseMove);
            pop.MouseLeave += new EventHandler(_popForm_MouseLeave);
            return pop;
        }


        /// <summary>
        /// False until DataSource is assigned for the first time, when the DataSource setter sets
        /// it.
        /// </summary>
        private bool _first = false;

        /// <summary>
        /// 按照检索文字框取出
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public override object GetObjectBySearchText(string searchText)
        {
            // Until DataSource has been assigned a second time, the lookup is left to the base
            // editor.
            if (!_dataSourceChanged)
            {
                return base.GetObjectBySearchText(searchText);
            }
            object result = new object();

            if (_originalDataSource == null)
            {
                return null;
            }
            // Rows are searched in the copied table, and only the first match is used.
            DataRow[] rows = base.GetDataRows(_originalDataSource, searchText);
            if (rows == null || rows.Length <= 0)
            {
                return null;
            }
            DataRow dataRow = rows[0];
            if (dataRow == null)
            {
                return null;
            }
            // For a DataTable source, the matching DataRow of the copy is returned, not a row of
            // the assigned table.
            if (_nativeSource is DataTable)
            {
                result = dataRow;
            }
            else if (_nativeSource is IList)
            {
                // For a list source, the row's position in the copy is used as the index into the
                // assigned list; an index outside the list gives null.
                int index = _originalDataSource.Rows.IndexOf(dataRow);
                if (index < 0 || index >= (_nativeSource as IList).Count)
                {
                    return null;
                }
                result = (_nativeSource as IList)[index];
            }
            return result;
        }
    }
    /// <summary>
    /// 弹出窗体
    /// </summary>
    internal class OLookUpEditPopupForm : MyLookUpEditPopForm
    {
        public OLookUpEditPopupForm(LookUpEdit edit)
            : base(edit)
        {
        }

        /// <summary>
        /// Recomputes the form size first and then the layout, so both reflect the new data; the
        /// DataSource setter calls this after binding a new copy.
        /// </summary>
        public void RefreshForm()
        {
            this.CalcFormSizeCore();
            this.LayoutChanged();
        }
    }
    /// <summary>
    /// repository对象
    /// </summary>
    internal class ORepositoryItemFilter : hsLookUpEditListDataAdapter.RepositoryItemFilter
    {
        public ORepositoryItemFilter(hsLookUpEdite edit)
            : base(edit)
        {
        }

        public override object GetDisplayValueByKeyValue(object keyValue)
        {
            object displayValue = base.GetDisplayValueByKeyValue(keyValue);
            // string.Concat maps null to an empty string before trimming, so this never returns
            // null; for example, "  001 " becomes "001".
            return string.Concat(displayValue).Trim();
        }
    }
    /// <summary>
    /// 类型适配器
    /// </summary>
    internal class ODataAdapter : hsLookUpEditListDataAdapter
    {
        public ODataAdapter(hsLookUpEditListDataAdapter.RepositoryItemFilter item)
            : base(item)
        {
        }
        protected override void OnDataSourceChanged()
        {
            // Clears the list source, then sets it again to the current DataSource, passing an
            // empty string as the last argument both times.
            this.SetListSource(null, null, string.Empty);
            this.SetListSource(null, this.DataSource, string.Empty);
        }
    }
}
