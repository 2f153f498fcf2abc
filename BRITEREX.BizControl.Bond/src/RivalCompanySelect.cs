/*
 * Wraps one rival-company lookup in a user control that tracks the chosen company code and reports
 * it through ValueChanged. The code is set when focus leaves and the lookup's selection is read
 * back, by SetTradeCompanyRivalCode from a "code name" string, or cleared by Reset. Label,
 * read-only and IHSControlValidate members pass straight through to the inner lookup, so
 * validation state lives there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.Cache;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    [ToolboxItem(true)]
    
    public partial class RivalCompanySelect : OUserControl, IHSControlValidate   
    {
        

        #region 属性

        /// <summary>
        /// The setter returns early when unchanged, and writes to the inner control only when its
        /// value differs, then repaints this control and its children.
        /// </summary>
        int _labelWidth = 70;
        [Category("自定属性"), Description("输入控件标签的宽度"), DefaultValue(70)]
        public int LabelWidth
        {
            get { return _labelWidth; }
            set
            {
                if (_labelWidth == value) return;
                _labelWidth = value;

                if (this.oTradeRivalCompany.LabelWidth != value)
                {
                    this.oTradeRivalCompany.LabelWidth = value;
                    this.Invalidate(true);
                }
            }
        }

        /// <summary>
        /// Same pattern as LabelWidth: the inner control's LabelText is written and repainted only
        /// when it differs.
        /// </summary>
        string _labelContext = "对手方：";
        [Category("自定属性"), Description("标签名称")]
        public string LabelContext
        {
            get { return _labelContext; }
            set
            {
                if (_labelContext == value) return;
                _labelContext = value;

                if (this.oTradeRivalCompany.LabelText != value)
                {
                    this.oTradeRivalCompany.LabelText = value;
                    this.Invalidate(true);
                }
            }
        }

        /// <summary>
        /// Raised with the current code each time focus leaves the lookup, and with an empty string
        /// from Reset; SetTradeCompanyRivalCode does not raise it.
        /// </summary>
        public delegate void ValueChangedEventHandler(string tradeRivalCompanyCode);
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Empty when nothing is selected; the property has no setter, so only Reset, the leave
        /// handler and SetTradeCompanyRivalCode change it.
        /// </summary>
        private string _tradeRivalCompanyCode =string.Empty;
        public string TradeRivalCompanyCode
        {
            get
            {
                return _tradeRivalCompanyCode;
            }
           
            }
        

        #endregion

        #region 构造函数

        public RivalCompanySelect()
            : base()
        {
            InitializeComponent();
            // These match the designer values, so the lookup keys on FixedCompanyCode and shows
            // the two fields SetTradeCompanyRivalCode fills.
            oTradeRivalCompany.KeyName = "FixedCompanyCode";
            oTradeRivalCompany.VisibleColumnNames = "FixedCompanyCode,FixedCompanyName";
        }

        #endregion

        #region 公共方法

        public void Reset()
        {
            // ItemIndex -1 leaves no row selected; subscribers are then told the code is empty.
            this.oTradeRivalCompany.ItemIndex = -1;
            _tradeRivalCompanyCode = string.Empty;
            if(ValueChanged != null)
            {
                ValueChanged(_tradeRivalCompanyCode);
            }
        }
        public void EnableControl()
        { 
        }

        public void SetTradeCompanyRivalCode(string keyword)
        {
            this.oTradeRivalCompany.Text = keyword;
            // keyword must not be null. It is used only when splitting on single spaces gives
            // exactly two parts: "A01 Bank" gives code A01 and name Bank, while "A01 Big Bank"
            // gives three parts and only sets the text.
            string[] firstValue = keyword.Split(' '); 
            if (firstValue.Length == 2)
             {
                List<TradeRivalCompany> list = new List<TradeRivalCompany>();
                TradeRivalCompany item = new TradeRivalCompany();
                item.FixedCompanyCode = firstValue[0];
                item.FixedCompanyName = firstValue[1];
                list.Add(item);
                // The data source becomes this single item and it is selected, so a later leave
                // reads it back as the selection.
                this.oTradeRivalCompany.LookUpEdite.DataSource = list;
                this.oTradeRivalCompany.LookUpEdite.SelectedIndex = 0;
                _tradeRivalCompanyCode = item.FixedCompanyCode;
             }
        }

       

        public bool ReadOnly
        {
            get { return this.oTradeRivalCompany.ReadOnly; }
            set { this.oTradeRivalCompany.ReadOnly = value; }
        }

        public void RecordHistory()
        {
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 当页面失去了焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Runs the same check as the inner control's Leave event; the handler ignores its
            // arguments, so nulls are passed.
            oTradeRivalCompany_Leave(null, null);
        }

        private void oTradeRivalCompany_Leave(object sender, EventArgs e)
        {
         
            // The as cast gives null both when nothing is selected and when the item is not a
            // TradeRivalCompany; both clear the code through Reset, which also raises
            // ValueChanged.
            TradeRivalCompany trcValue = oTradeRivalCompany.GetSelectItem() as TradeRivalCompany;
            if (trcValue == null)
            {
                _tradeRivalCompanyCode =string.Empty;
                this.Reset();
                return;
            }

            _tradeRivalCompanyCode = trcValue.FixedCompanyCode;
            if (ValueChanged != null)
            {
                ValueChanged(_tradeRivalCompanyCode);
            }

        }
        #endregion

        #region IHSControlValidate 成员

        public bool DoValidate(out string errorMsg)
        {
            // Validation calls and events are delegated to the inner control through its
            // IHSControlValidate implementation.
            return ((IHSControlValidate)oTradeRivalCompany).DoValidate(out errorMsg);
        }

        public void DoValidated()
        {
            ((IHSControlValidate)oTradeRivalCompany).DoValidated();
        }

        [Browsable(false)]
        public bool EnableInstantValidation
        {
            get { return ((IHSControlValidate)oTradeRivalCompany).EnableInstantValidation; }
        }

        public void SetValid(bool isValid)
        {
            ((IHSControlValidate)oTradeRivalCompany).SetValid(isValid);
        }

        [Description("数据校验通过后事件")]
        public event EventHandler<HSValidatedEventArgs> HSValidated
        {
            add
            {
                oTradeRivalCompany.HSValidated += value;
            }
            remove
            {
                oTradeRivalCompany.HSValidated -= value;
            }
        }

        [Description("数据校验事件")]
        public event EventHandler<HSValidatingEventArgs> HSValidating
        {
            add
            {
                oTradeRivalCompany.HSValidating += value;
            }
            remove
            {
                oTradeRivalCompany.HSValidating -= value;
            }
        }

        private void oTradeRivalCompany_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
