/*
 * Builds and resets a quotation panel control. The constructor sets default field values and skin
 * images, then calls InitializeComponent. OnLoad does nothing in design mode. Otherwise it creates
 * a Graphics object, resets the panel through initQuotationPanel and initView, sets up the price
 * tooltip, registers RefreshView for automatic runs, and then applies fonts and separator colours.
 * The IsLevel2 flag steers every stage: it picks the panel width, which of level1Panel and
 * level2Panel is visible, and which set of order-book labels gets fonts and "--" placeholders.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HSUCF.Controls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel2 : OUserControl
    {
        /// <summary>
        /// 实例化一个CommonQuotationPanel2对象
        /// </summary>
        public CommonQuotationPanel2()
        {
            // Defaults are assigned before InitializeComponent, so they are already in place when
            // the child controls are created.
            _showTopLine = true;
            _topLineColor = OSkinManager.ColorAdapter.面板_边框_正常;
            _isAssetMoneyPanelShow = true;
            _moneyPanelName = "普通交易面板";
            _stockCode = string.Empty;
            // Formats a value with exactly two decimals through string.Format, e.g. 3.456 becomes
            // "3.46" and 5 becomes "5.00".
            formatstring = @"{0:0.00}";
            // The stock name has two font sizes, 10 and 9 points, both in the same named family
            // and the regular style.
            _bigStockNameFont = new Font("微软雅黑", 10, FontStyle.Regular);
            _smallStockNameFont = new Font("微软雅黑", 9, FontStyle.Regular);
            _toolTipStockName = string.Empty;
            isAvailableInfoShow = true;
            isAvailableInfoPanelShow = true;
            isNetValuePanelShow = true;
            isSimpleShow = true;

            // The up, down and flat images are read from the skin image pool once, at
            // construction, and kept in fields.
            upImage = OSkinManager.ImagePools.盘口_涨_箭头;
            downImage = OSkinManager.ImagePools.盘口_跌_箭头;
            flatImage = OSkinManager.ImagePools.盘口_不涨不跌;

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so the Load event is raised as usual. The design-mode check
            // then keeps the designer from touching the cache, creating graphics or starting
            // refreshes.
            base.OnLoad(e);
            if (FormHelper.IsDesignMode())
                return;

            //画线的时候要用, 放在OnLoad比较合理, 在HandleCreated之前调用
            _graphics = CreateGraphics();
            _graphics.PageUnit = GraphicsUnit.Pixel;	//指示g的世界单元在此设置为 GraphicsUnit.Pixel ，并且将 PageScale 属性设置为 1.0f

            // The reset comes before the font setup. It fixes the control width and fills every
            // label with "--" before fonts are applied to them.
            initQuotationPanel();

            InitShowPriceToolTip();

            //这里是合理的初始化时自动回刷
            RegisterVisibleAutoRunHandler(RefreshView,1000, true);

            // These three calls run after the auto-refresh registration. InitDigitalFont also
            // switches level1Panel and level2Panel visibility, so it must see the same IsLevel2
            // value as initQuotationPanel.
            InitFont();
            InitDigitalFont();
            InitSeparateLabeColor();
        }

        /// <summary>
        /// Gives each of the five buy-level and five sell-level labels its own skin image style,
        /// one per depth.
        /// </summary>
        private void InitImage()
        {
            lblBuy1.ImageStyle = OSkinManager.ImageSetEnum.盘口_买_1图片;
            lblBuy2.ImageStyle = OSkinManager.ImageSetEnum.盘口_买_2图片;
            lblBuy3.ImageStyle = OSkinManager.ImageSetEnum.盘口_买_3图片;
            lblBuy4.ImageStyle = OSkinManager.ImageSetEnum.盘口_买_4图片;
            lblBuy5.ImageStyle = OSkinManager.ImageSetEnum.盘口_买_5图片;
            lblSell1.ImageStyle = OSkinManager.ImageSetEnum.盘口_卖_1图片;
            lblSell2.ImageStyle = OSkinManager.ImageSetEnum.盘口_卖_2图片;
            lblSell3.ImageStyle = OSkinManager.ImageSetEnum.盘口_卖_3图片;
            lblSell4.ImageStyle = OSkinManager.ImageSetEnum.盘口_卖_4图片;
            lblSell5.ImageStyle = OSkinManager.ImageSetEnum.盘口_卖_5图片;
        }

        /// <summary>
        /// 提示图片
        /// </summary>
        private void InitRiskWarnImage()
        {
            // Looks up the stock by StockCode and MarketNo in the client cache. Its status,
            // market, type and board are then turned into a risk-warning message. The result is
            // used below before any null check.
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(StockCode, MarketNo, false);
            // lblRisk is shown up front and hidden again only in the final else branch. Example:
            // RiskWarnStatus '9' keeps it visible with the first image, '6' keeps it visible with
            // the second, and any other character hides it.
            lblRisk.Visible = true;
            BRITEREX.EquityCommon.RiskWarnMsg tipMsg = CommonRiskWarnMsg.GetQuotationStatus(stock.StockStatus, stock.MarketNo, stock.StockType, stock.BoardType);
            if (tipMsg.RiskWarnStatus == '8'
                || tipMsg.RiskWarnStatus == '9')
            {
                lblRisk.ImageStyle = OSkinManager.ImageSetEnum.盘口_仅提示far;
            }
            else if (tipMsg.RiskWarnStatus == '6'
                    || tipMsg.RiskWarnStatus == '7')
            {
                lblRisk.ImageStyle = OSkinManager.ImageSetEnum.盘口_暂停交易far;
            }
            else
            {
                lblRisk.Visible = false;
            }
        }

        /// <summary>
        /// Called once per digit label, each time asking ControlPaintEx.CreateSystemFont for a
        /// 12-point font.
        /// </summary>
        private Font getDigitalFont()
        {
            return ControlPaintEx.CreateSystemFont(12);
        }

        /// <summary>
        /// Every caption and value label in InitFont gets the same Arail9 pool font from the skin
        /// manager.
        /// </summary>
        private Font GetFont()
        {
            return OSkinManager.FontPools.Arail9;
        }

        /// <summary>
        /// 设置分割线颜色
        /// </summary>
        private void InitSeparateLabeColor()
        {
            // Six separator labels get a transparent LineColor1. Only oSeparateLabel4 and slSimple
            // also get the dashed-line foreground colour.
            this.oSeparateLabel1.LineColor1 = System.Drawing.Color.Transparent;  //设置透明
            this.slSimple.LineColor1 = System.Drawing.Color.Transparent;
            this.oSeparateLabel4.LineColor1 = System.Drawing.Color.Transparent;
            this.oSeparateLabel5.LineColor1 = System.Drawing.Color.Transparent;
            this.oSeparateLabel7.LineColor1 = System.Drawing.Color.Transparent;
            this.slblCanuse.LineColor1 = System.Drawing.Color.Transparent;

            this.oSeparateLabel4.ForeColor = OSkinManager.ColorAdapter.盘口_垂直虚线;
            this.slSimple.ForeColor = OSkinManager.ColorAdapter.盘口_垂直虚线;
        }

        private void InitDigitalFont()
        {
            // The stock code label uses the 10-point pool font instead of the 12-point digit font.
            this.lblStockCode.Font = OSkinManager.FontPools.Arail10;
            //设置委托面板的字体数字字体
            if (IsLevel2)
            {
                this.level1Panel.Visible = false;
                this.level2Panel.Visible = true;
                InitLevel2Digit();
            }
            else
            {
                this.level1Panel.Visible = true;
                this.level2Panel.Visible = false;
                InitLevel1Digit();
            }

            // These summary price and volume labels get the digit font whichever level is active.
            this.lblTopPrice.Font = getDigitalFont();
            this.lblBottomPrice.Font = getDigitalFont();
            this.lblPreClosePrice.Font = getDigitalFont();
            this.lblOpenPrice.Font = getDigitalFont();
            this.lblHighPrice.Font = getDigitalFont();
            this.lblLowPrice.Font = getDigitalFont();
            this.lblUplimitedPrice.Font = getDigitalFont();
            this.lblDownlimitedPrice.Font = getDigitalFont();
            this.lblTurnover.Font = getDigitalFont();
            this.lblVolNum.Font = getDigitalFont();
            this.lblWavgPrice.Font = getDigitalFont();


            this.lblLastVolNum.Font = getDigitalFont();
            this.lblDayAveragePrice.Font = getDigitalFont();
            this.lblClosePrice.Font = getDigitalFont();

        }

        /// <summary>
        /// Level-1 depth is five sell and five buy levels, each with a price label and a quantity
        /// label, so 20 labels in all.
        /// </summary>
        private void InitLevel1Digit()
        {
            this.lblSellPrice1.Font = getDigitalFont();
            this.lblSellPrice2.Font = getDigitalFont();
            this.lblSellPrice3.Font = getDigitalFont();
            this.lblSellPrice4.Font = getDigitalFont();
            this.lblSellPrice5.Font = getDigitalFont();
            this.lblSellNum1.Font = getDigitalFont();
            this.lblSellNum2.Font = getDigitalFont();
            this.lblSellNum3.Font = getDigitalFont();
            this.lblSellNum4.Font = getDigitalFont();
            this.lblSellNum5.Font = getDigitalFont();

            this.lblBuyPrice1.Font = getDigitalFont();
            this.lblBuyPrice2.Font = getDigitalFont();
            this.lblBuyPrice3.Font = getDigitalFont();
            this.lblBuyPrice4.Font = getDigitalFont();
            this.lblBuyPrice5.Font = getDigitalFont();
            this.lblBuyNum1.Font = getDigitalFont();
            this.lblBuyNum2.Font = getDigitalFont();
            this.lblBuyNum3.Font = getDigitalFont();
            this.lblBuyNum4.Font = getDigitalFont();
            this.lblBuyNum5.Font = getDigitalFont();
        }

        /// <summary>
        /// Level-2 depth is ten levels per side, each with a price label and a quantity label, so
        /// 40 labels in all.
        /// </summary>
        private void InitLevel2Digit()
        {
            this.lblL2SellPrice1.Font = getDigitalFont();
            this.lblL2SellPrice2.Font = getDigitalFont();
            this.lblL2SellPrice3.Font = getDigitalFont();
            this.lblL2SellPrice4.Font = getDigitalFont();
            this.lblL2SellPrice5.Font = getDigitalFont();
            this.lblL2SellPrice6.Font = getDigitalFont();
            this.lblL2SellPrice7.Font = getDigitalFont();
            this.lblL2SellPrice8.Font = getDigitalFont();
            this.lblL2SellPrice9.Font = getDigitalFont();
            this.lblL2SellPrice10.Font = getDigitalFont();
            this.lblL2SellNum1.Font = getDigitalFont();
            this.lblL2SellNum2.Font = getDigitalFont();
            this.lblL2SellNum3.Font = getDigitalFont();
            this.lblL2SellNum4.Font = getDigitalFont();
            this.lblL2SellNum5.Font = getDigitalFont();
            this.lblL2SellNum6.Font = getDigitalFont();
            this.lblL2SellNum7.Font = getDigitalFont();
            this.lblL2SellNum8.Font = getDigitalFont();
            this.lblL2SellNum9.Font = getDigitalFont();
            this.lblL2SellNum10.Font = getDigitalFont();

            this.lblL2BuyPrice1.Font = getDigitalFont();
            this.lblL2BuyPrice2.Font = getDigitalFont();
            this.lblL2BuyPrice3.Font = getDigitalFont();
            this.lblL2BuyPrice4.Font = getDigitalFont();
            this.lblL2BuyPrice5.Font = getDigitalFont();
            this.lblL2BuyPrice6.Font = getDigitalFont();
            this.lblL2BuyPrice7.Font = getDigitalFont();
            this.lblL2BuyPrice8.Font = getDigitalFont();
            this.lblL2BuyPrice9.Font = getDigitalFont();
            this.lblL2BuyPrice10.Font = getDigitalFont();
            this.lblL2BuyNum1.Font = getDigitalFont();
            this.lblL2BuyNum2.Font = getDigitalFont();
            this.lblL2BuyNum3.Font = getDigitalFont();
            this.lblL2BuyNum4.Font = getDigitalFont();
            this.lblL2BuyNum5.Font = getDigitalFont();
            this.lblL2BuyNum6.Font = getDigitalFont();
            this.lblL2BuyNum7.Font = getDigitalFont();
            this.lblL2BuyNum8.Font = getDigitalFont();
            this.lblL2BuyNum9.Font = getDigitalFont();
            this.lblL2BuyNum10.Font = getDigitalFont();
        }
        private void InitFont()
        {
            // The time label gets its own 8-point font, built from the named family rather than
            // taken from the pool, plus the highlighted-text colour style.
            this.lblTime.Font = new Font(new FontFamily("微软雅黑"), 8f);
            this.lblTime.ForeColorStyle = LblForeColorEnum.盘口_突出文字;

            // Account amount labels, net-value labels and the quotation captions all share the
            // 9-point pool font.
            this.lblavailablesamount.Font = GetFont();
            this.lblavailablebamount.Font = GetFont();
            this.lblAvKey3.Font = GetFont();
            this.lblAvKey4.Font = GetFont();
            this.lblavailableBNum.Font = GetFont();
            this.lblavailableSNum.Font = GetFont();
            this.lblAvValue3.Font = GetFont();
            this.lblAvValue4.Font = GetFont();
            this.lblavailablemoneyNum.Font = GetFont();
            this.lblavailablemoney.Font = GetFont();
            this.lblNetValueKey.Font = GetFont();
            this.lblNetValueValue.Font = GetFont();

            this.lblPreClose.Font = GetFont();
            this.lblHigh.Font = GetFont();
            this.lblUp.Font = GetFont();
            this.lblAmount.Font = GetFont();
            this.lblWavg.Font = GetFont();
            this.lblOpen.Font = GetFont();
            this.lblLow.Font = GetFont();
            this.lblVol.Font = GetFont();
            this.lblLastVol.Font = GetFont();
            this.lblDown.Font = GetFont();
            this.lblTop.Font = GetFont();
            this.lblBottom.Font = GetFont();
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        public void initQuotationPanel()
        {
            // Clears the held quote reference and resets the code and name, then falls through to
            // initView. A full reset therefore also clears the prices.
            this._quoteSpot = null;
            this.lblStockCode.Text = "--";
            this.lblStockName.Text = "--";
            if (IsLevel2)
            {
                // The Level-2 layout is wider. Example: Width 301 gives tlpnlL2Sell a width of 301
                // / 2 = 150 by integer division. The Level-1 layout uses a width of 247 and leaves
                // tlpnlL2Sell alone.
                this.Width = 301;
                this.tlpnlL2Sell.Width = this.Width / 2;
            }
            else
            {
                this.Width = 247;
            }
            initView();

        }

        /// <summary>
        /// 每次刷新显示
        /// </summary>
        private void initView()
        {
            // Layout is suspended on both the control and pnlStock while dozens of labels change.
            // This avoids a relayout after every single assignment.
            try
            {
                this.pnlStock.SuspendLayout();
                this.SuspendLayout();

                this.lblStockPrice.Text = "--";
                // The change image is cleared and the change-percent text is emptied. It is left
                // blank rather than set to "--" like the other fields.
                picBox.Image = null;
                this.lblChgPct.Text = string.Empty;
                // The time label is reset to a fixed clock text, not to "--".
                this.lblTime.Text = @"09:40:49";

                // This branch on IsLevel2 matches the font setup, so the placeholders go to the
                // same panel that is made visible.
                if (IsLevel2)
                {
                    L2Init();
                }
                else
                {
                    L1Init();
                }

                lblTopPrice.Text = "--";
                lblBottomPrice.Text = "--";
                lblPreClosePrice.Text = "--";
                lblOpenPrice.Text = "--";
                lblHighPrice.Text = "--";
                lblLowPrice.Text = "--";
                lblUplimitedPrice.Text = "--";
                lblDownlimitedPrice.Text = "--";
                lblTurnover.Text = "--";
                lblVolNum.Text = "--";
                lblWavgPrice.Text = "--";


                // The last volume, day average and close labels are reset together with the
                // summary prices above.
                lblLastVolNum.Text = "--";
                lblDayAveragePrice.Text = "--";
                lblClosePrice.Text = "--";

                // The net-value panel is hidden on every reset, both through the
                // InnerShowNetValuePanel property and by hiding tlpnlNetValue directly.
                InnerShowNetValuePanel = false;
                tlpnlNetValue.Visible = false;
                lblNetValueValue.Text = "--";
            }
            finally
            {
                // The finally block resumes layout even if a label assignment throws. pnlStock is
                // laid out explicitly. The outer control resumes with ResumeLayout(false), which
                // does not force an immediate layout pass.
                this.pnlStock.ResumeLayout(false);
                this.pnlStock.PerformLayout();
                this.ResumeLayout(false);
            }
        }

        private void L1Init()
        {
            // All five sell levels and all five buy levels get "--" for both price and quantity.
            lblSellPrice1.Text = "--";
            lblSellPrice2.Text = "--";
            lblSellPrice3.Text = "--";
            lblSellPrice4.Text = "--";
            lblSellPrice5.Text = "--";

            // The same 卖 colour style is applied to all ten price labels, sell and buy alike.
            lblSellPrice1.ForeColorStyle = BtnForeColorEnum.卖;
            lblSellPrice2.ForeColorStyle = BtnForeColorEnum.卖;
            lblSellPrice3.ForeColorStyle = BtnForeColorEnum.卖;
            lblSellPrice4.ForeColorStyle = BtnForeColorEnum.卖;
            lblSellPrice5.ForeColorStyle = BtnForeColorEnum.卖;

            lblSellNum1.Text = "--";
            lblSellNum2.Text = "--";
            lblSellNum3.Text = "--";
            lblSellNum4.Text = "--";
            lblSellNum5.Text = "--";

            lblBuyPrice1.Text = "--";
            lblBuyPrice2.Text = "--";
            lblBuyPrice3.Text = "--";
            lblBuyPrice4.Text = "--";
            lblBuyPrice5.Text = "--";

            lblBuyPrice1.ForeColorStyle = BtnForeColorEnum.卖;
            lblBuyPrice2.ForeColorStyle = BtnForeColorEnum.卖;
            lblBuyPrice3.ForeColorStyle = BtnForeColorEnum.卖;
            lblBuyPrice4.ForeColorStyle = BtnForeColorEnum.卖;
            lblBuyPrice5.ForeColorStyle = BtnForeColorEnum.卖;

            lblBuyNum1.Text = "--";
            lblBuyNum2.Text = "--";
            lblBuyNum3.Text = "--";
            lblBuyNum4.Text = "--";
            lblBuyNum5.Text = "--";
        }
    }
}
