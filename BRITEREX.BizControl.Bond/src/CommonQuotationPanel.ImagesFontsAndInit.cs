/*
 * Sets up the quotation panel's images, fonts and separator colours, and resets every displayed
 * quote value. InitImage assigns skin images to the buy and sell level labels. InitRiskWarnImage
 * picks a risk badge from the stock's cached status. InitDigitalFont and InitFont apply a 12-point
 * system font to numeric fields and the skin's Arail9 font to captions. initQuotationPanel clears
 * the held quote, sizes the control, then calls initView to blank every field under suspended
 * layout. IsLevel2 decides which depth labels each path touches, so it should hold the same value
 * across font setup and reset for the visible panel to be both fonted and cleared.
 */
using System.Drawing;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel : OUserControl
    {
        #region 初始构件

        /// <summary>
        /// Pairs each of the five buy and five sell level labels with the skin image of the same
        /// side and level number, so level N on screen always carries image N.
        /// </summary>
        void InitImage()
        {           
            lblBuy1.ImageStyle = OSkinManager.ImageSetEnum.Buy1;
            lblBuy2.ImageStyle = OSkinManager.ImageSetEnum.Buy2;
            lblBuy3.ImageStyle = OSkinManager.ImageSetEnum.Buy3;
            lblBuy4.ImageStyle = OSkinManager.ImageSetEnum.Buy4;
            lblBuy5.ImageStyle = OSkinManager.ImageSetEnum.Buy5;
            lblSell1.ImageStyle = OSkinManager.ImageSetEnum.Sell1;
            lblSell2.ImageStyle = OSkinManager.ImageSetEnum.Sell2;
            lblSell3.ImageStyle = OSkinManager.ImageSetEnum.Sell3;
            lblSell4.ImageStyle = OSkinManager.ImageSetEnum.Sell4;
            lblSell5.ImageStyle = OSkinManager.ImageSetEnum.Sell5;
        }

        void InitRiskWarnImage()
        {
        
            // Looks up the current stock by StockCode and MarketNo in the client cache; the
            // record's status, market, type and board type are the only inputs to the risk status
            // lookup below.
            IStockCache stockInfo = GContext.Get<IClientCacheReader>().Stock.GetPK(this.StockCode, this.MarketNo, false);
            // The label is made visible first and hidden only in the final else branch, so every
            // status outside '6' to '9' ends with no badge shown.
            lblRisk.Visible = true;
            RiskWarnMsg riskWarnMsgDto = CommonRiskWarnMsg.GetQuotationStatus(stockInfo.StockStatus, stockInfo.MarketNo, stockInfo.StockType, stockInfo.BoardType);

            // Status '8' or '9' selects the RiskDelisting image; for example, a status of '7'
            // skips this branch and takes the next one, showing RiskST.
            if (riskWarnMsgDto.RiskWarnStatus == '8' || riskWarnMsgDto.RiskWarnStatus == '9')
            {
                lblRisk.ImageStyle = OSkinManager.ImageSetEnum.RiskDelisting;
            }
            else if (riskWarnMsgDto.RiskWarnStatus == '6' || riskWarnMsgDto.RiskWarnStatus == '7')
            {
                lblRisk.ImageStyle = OSkinManager.ImageSetEnum.RiskST;
            }
            else
            {
                this.lblRisk.Visible = false;
            }
        }

        /// <summary>
        /// Each caller gets the result of its own CreateSystemFont(12f) call, so every label below
        /// is assigned through a separate call rather than a stored field.
        /// </summary>
        Font getDigitalFont()
        {
          
            return ControlPaintEx.CreateSystemFont(12f);
        }

        /// <summary>
        /// Returns the skin's pooled Arail9 font, so all caption labels share that one pool entry.
        /// </summary>
        Font GetFont()
        {
            
            return OSkinManager.FontPools.Arail9;
        }

        /// <summary>
        /// Sets LineColor1 to transparent on six separator labels; only oSeparateLabel4 and
        /// slSimple also take their ForeColor from the skin colour 盘口_垂直虚线.
        /// </summary>
        void InitSeparateLabeColor()
        {
          
            oSeparateLabel1.LineColor1 = Color.Transparent;
            slSimple.LineColor1 = Color.Transparent;
            oSeparateLabel4.LineColor1 = Color.Transparent;
            oSeparateLabel5.LineColor1 = Color.Transparent;
            oSeparateLabel7.LineColor1 = Color.Transparent;
            slblCanuse.LineColor1 = Color.Transparent;
            oSeparateLabel4.ForeColor = OSkinManager.ColorAdapter.盘口_垂直虚线;
            slSimple.ForeColor = OSkinManager.ColorAdapter.盘口_垂直虚线;
        }

        void InitDigitalFont()
        {
         
            lblStockCode.Font = OSkinManager.FontPools.Arail10;
            
            // Shows exactly one depth panel and applies the digital font only to that panel's
            // price and quantity labels, leaving the hidden panel's labels untouched; if IsLevel2
            // changes, this must run again for the newly shown labels to get the font.
            if (this.IsLevel2)
            {
                level1Panel.Visible = false;
                level2Panel.Visible = true;
                InitLevel2Digit();
            }
            else
            {
                level1Panel.Visible = true;
                level2Panel.Visible = false;
                InitLevel1Digit();
            }
            // These summary fields are shown for both depths, so they are set after the branch
            // regardless of IsLevel2.
            lblTopPrice.Font = getDigitalFont();
            lblBottomPrice.Font = getDigitalFont();
            lblPreClosePrice.Font = getDigitalFont();
            lblOpenPrice.Font = getDigitalFont();
            lblHighPrice.Font = getDigitalFont();
            lblLowPrice.Font = getDigitalFont();
            lblUplimitedPrice.Font = getDigitalFont();
            lblDownlimitedPrice.Font = getDigitalFont();
            lblTurnover.Font = getDigitalFont();
            lblVolNum.Font = getDigitalFont();
            lblWavgPrice.Font = getDigitalFont();
            lblLastVolNum.Font = getDigitalFont();
            lblDayAveragePrice.Font = getDigitalFont();
            lblClosePrice.Font = getDigitalFont();
        }

        /// <summary>
        /// Level-1 depth uses five levels per side, each with a price label and a quantity label,
        /// twenty labels in all.
        /// </summary>
        void InitLevel1Digit()
        {
            lblSellPrice1.Font  = getDigitalFont();
            lblSellPrice2.Font  = getDigitalFont();
            lblSellPrice3.Font  = getDigitalFont();
            lblSellPrice4.Font  = getDigitalFont();
            lblSellPrice5.Font  = getDigitalFont();
            lblSellNum1.Font    = getDigitalFont();
            lblSellNum2.Font    = getDigitalFont();
            lblSellNum3.Font    = getDigitalFont();
            lblSellNum4.Font    = getDigitalFont();
            lblSellNum5.Font    = getDigitalFont();
            lblBuyPrice1.Font   = getDigitalFont();
            lblBuyPrice2.Font   = getDigitalFont();
            lblBuyPrice3.Font   = getDigitalFont();
            lblBuyPrice4.Font   = getDigitalFont();
            lblBuyPrice5.Font   = getDigitalFont();
            lblBuyNum1.Font     = getDigitalFont();
            lblBuyNum2.Font     = getDigitalFont();
            lblBuyNum3.Font     = getDigitalFont();
            lblBuyNum4.Font     = getDigitalFont();
            lblBuyNum5.Font     = getDigitalFont();
        }

        /// <summary>
        /// Level-2 depth uses ten levels per side on the separate L2 label set, forty labels in
        /// all.
        /// </summary>
        void InitLevel2Digit()
        {
          
            lblL2SellPrice1.Font = getDigitalFont();
            lblL2SellPrice2.Font = getDigitalFont();
            lblL2SellPrice3.Font = getDigitalFont();
            lblL2SellPrice4.Font = getDigitalFont();
            lblL2SellPrice5.Font = getDigitalFont();
            lblL2SellPrice6.Font = getDigitalFont();
            lblL2SellPrice7.Font = getDigitalFont();
            lblL2SellPrice8.Font = getDigitalFont();
            lblL2SellPrice9.Font = getDigitalFont();
            lblL2SellPrice10.Font = getDigitalFont();
            lblL2SellNum1.Font = getDigitalFont();
            lblL2SellNum2.Font = getDigitalFont();
            lblL2SellNum3.Font = getDigitalFont();
            lblL2SellNum4.Font = getDigitalFont();
            lblL2SellNum5.Font = getDigitalFont();
            lblL2SellNum6.Font = getDigitalFont();
            lblL2SellNum7.Font = getDigitalFont();
            lblL2SellNum8.Font = getDigitalFont();
            lblL2SellNum9.Font = getDigitalFont();
            lblL2SellNum10.Font = getDigitalFont();
            lblL2BuyPrice1.Font = getDigitalFont();
            lblL2BuyPrice2.Font = getDigitalFont();
            lblL2BuyPrice3.Font = getDigitalFont();
            lblL2BuyPrice4.Font = getDigitalFont();
            lblL2BuyPrice5.Font = getDigitalFont();
            lblL2BuyPrice6.Font = getDigitalFont();
            lblL2BuyPrice7.Font = getDigitalFont();
            lblL2BuyPrice8.Font = getDigitalFont();
            lblL2BuyPrice9.Font = getDigitalFont();
            lblL2BuyPrice10.Font = getDigitalFont();
            lblL2BuyNum1.Font = getDigitalFont();
            lblL2BuyNum2.Font = getDigitalFont();
            lblL2BuyNum3.Font = getDigitalFont();
            lblL2BuyNum4.Font = getDigitalFont();
            lblL2BuyNum5.Font = getDigitalFont();
            lblL2BuyNum6.Font = getDigitalFont();
            lblL2BuyNum7.Font = getDigitalFont();
            lblL2BuyNum8.Font = getDigitalFont();
            lblL2BuyNum9.Font = getDigitalFont();
            lblL2BuyNum10.Font = getDigitalFont();
        }

        void InitFont()
        {

            // The time label gets its own 8-point font built from the 宋体 family, and a fore colour
            // style tied to transaction time, instead of the shared caption font.
            lblTime.Font = new Font(new FontFamily("宋体"), 8F);
           
            lblTime.ForeColorStyle = LblForeColorEnum.AutoTransactTime;
            // Available amount, quantity, money and net value labels, keys and values alike, use
            // the same caption font as the quote captions below.
            lblavailablesamount.Font = GetFont();
            lblavailablebamount.Font = GetFont();
            lblAvKey3.Font = GetFont();
            lblAvKey4.Font = GetFont();
            lblavailableBNum.Font = GetFont();
            lblavailableSNum.Font = GetFont();
            lblAvValue3.Font = GetFont();
            lblAvValue4.Font = GetFont();
            lblavailablemoneyNum.Font = GetFont();
            lblavailablemoney.Font = GetFont();
            lblNetValueKey.Font = GetFont();
            lblNetValueValue.Font = GetFont();
           
            lblPreClose.Font = GetFont();
            lblHigh.Font = GetFont();
            lblUp.Font = GetFont();
            lblAmount.Font = GetFont();
            lblWavg.Font = GetFont();
            lblOpen.Font = GetFont();
            lblLow.Font = GetFont();
            lblVol.Font = GetFont();
            lblLastVol.Font = GetFont();
            lblDown.Font = GetFont();
            lblTop.Font = GetFont();
            lblBottom.Font = GetFont();           
        }

        #endregion 初始构件

        #region 对外功能函数

        /// <summary>
        /// Public reset entry: drops the held quote snapshot and blanks code and name before
        /// resizing, so the panel shows no stale stock while it is cleared.
        /// </summary>
        public void initQuotationPanel()
        {
     
            _quoteSpot = null;

            lblStockCode.Text = "";
            lblStockName.Text = "";

            if (this.IsLevel2)
            {
                // Level-2 needs a wider control for its ten-level book; the Level-2 sell table
                // takes half the width by integer division, 301 / 2 = 150.
                this.Width = 301;
                tlpnlL2Sell.Width = this.Width / 2;
            }
            else
            {

                // Level-1 uses the narrower fixed width of 247.
                this.Width = 247;
            }
            // Runs after the width is set, so the layout resumed at the end of initView uses the
            // new size.
            initView();
        }

        void initView()
        {
            // Layout is suspended on both pnlStock and this control while many labels change, and
            // the finally block resumes it even if a step throws, so layout is never left
            // suspended.
            try
            {
                pnlStock.SuspendLayout();
                this.SuspendLayout();
                lblStockPrice.Text = "";
                picBox.Image = null;
                // Change percent and time get visible placeholders, while price and volume fields
                // below are set to empty strings.
                lblChgPct.Text = "--";
                lblTime.Text = "--:--:--";
                // Only the depth labels of the current mode are cleared; the other mode's labels
                // keep whatever text they last had.
                if (this.IsLevel2)
                {
                    L2Init();
                }
                else
                {
                    L1Init();
                }
                lblTopPrice.Text = "";
                lblBottomPrice.Text = "";
                lblPreClosePrice.Text = "";
                lblOpenPrice.Text = "";
                lblHighPrice.Text = "";
                lblLowPrice.Text = "";
                lblUplimitedPrice.Text = "";
                lblDownlimitedPrice.Text = "";
                lblTurnover.Text = "";
                lblVolNum.Text = "";
                lblWavgPrice.Text = "";
                lblLastVolNum.Text = "";
                lblDayAveragePrice.Text = "";
                lblClosePrice.Text = "";

                // Net value display is switched off through both the flag and the panel's
                // visibility, and its value text is emptied, so it starts hidden after every
                // reset.
                InnerShowNetValuePanel = false;
                tlpnlNetValue.Visible = false;

                lblNetValueValue.Text = "";
            }
            finally
            {
                // pnlStock resumes without an immediate layout and then gets one explicit
                // PerformLayout; the control itself resumes with false and performs no layout
                // here.
                pnlStock.ResumeLayout(false);
                pnlStock.PerformLayout();
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Clears all five Level-1 levels on both sides; price labels also go back to
        /// FloatLabelColor, while quantity labels only have their text cleared.
        /// </summary>
        void L1Init()
        {
            lblSellPrice1.Text = "";
            lblSellPrice2.Text = "";
            lblSellPrice3.Text = "";
            lblSellPrice4.Text = "";
            lblSellPrice5.Text = "";
            lblSellPrice1.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblSellPrice2.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblSellPrice3.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblSellPrice4.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblSellPrice5.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblSellNum1.Text = "";
            lblSellNum2.Text = "";
            lblSellNum3.Text = "";
            lblSellNum4.Text = "";
            lblSellNum5.Text = "";
            lblBuyPrice1.Text = "";
            lblBuyPrice2.Text = "";
            lblBuyPrice3.Text = "";
            lblBuyPrice4.Text = "";
            lblBuyPrice5.Text = "";
            lblBuyPrice1.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblBuyPrice2.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblBuyPrice3.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblBuyPrice4.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblBuyPrice5.ForeColorStyle = BtnForeColorEnum.FloatLabelColor;
            lblBuyNum1.Text = "";
            lblBuyNum2.Text = "";
            lblBuyNum3.Text = "";
            lblBuyNum4.Text = "";
            lblBuyNum5.Text = "";
        }

        #endregion 对外功能函数
    }
}
