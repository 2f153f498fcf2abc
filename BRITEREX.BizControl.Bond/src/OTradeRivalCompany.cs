/*
 * Makes a labelled drop-down for choosing a counterparty dealer, loading entries by keyword from a
 * remote bond-dealer cache query and holding them in a per-keyword dictionary shared by all
 * instances. Typing fires TextChanged, which starts a short timer and records the first
 * space-separated word of the text. On the timer's tick, that word is served from the shared
 * dictionary, or fetched through Sync and stored there first. RefreshDataSource then rebuilds the
 * list and opens or closes the popup depending on the init flag. A market-cache change empties the
 * shared dictionary, and the rest of the class maps skin colours, fonts, borders and lock-icon
 * states onto the base appearance object.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;
using TORREBEX.Controls;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易对手下拉框
    /// </summary>
	[Description("对手交易商控件")]
    public class OTradeRivalCompany : hsLabelComboBox, IHSSkipSupport, ISkinControl
    {
        /// <summary>
        /// 用于定时触发刷新列表的定时器
        /// </summary>
        private Timer timerRefresh;
        /// <summary>
        /// 下拉列表的原形值字段名
        /// </summary>
        private string KeyName = "FixedCompanyCode";
        /// <summary>
        /// 下拉列表显示的值字段名
        /// </summary>
        private string VisibleColumnNames = "FixedCompanyCode,FixedCompanyName";
        /// <summary>
        /// 项平均高度
        /// </summary>
		private int itemHenght = 10;
        /// <summary>
        /// 定时器刷新时间。
        /// </summary>
        private int refreshInterval = 100;
        /// <summary>
        /// 输入框匹配文本，用于在用户输入时与本地缓存匹配
        /// </summary>
        private string tradeRivalText = string.Empty;
        /// <summary>
        /// 记录按键上次被按下的时间，如果用户输入时间比较短，
        /// 在还没有第一个定时器的间隔时间后又进行了第二次按键，
        /// 那么就取消完成第一次键入的定时器检查，而是重开等待，
        /// 避免提前刷新。
        /// </summary>
        private DateTime PressTime = DateTime.MinValue;
        /// <summary>
        /// 异步管理器(使用异步来更新交易商)
        /// </summary>
        private AsyncManager _asyncManager;
        /// <summary>
        /// 本地存储的交易对手所有字典，为了控制显示这里会用到两个列表实体
        /// </summary>
        private static ConcurrentDictionary<string, List<TradeRivalCompany>> localDic;
        /// <summary>
        /// 第一次进入下拉列表标识
        /// </summary>
        private bool init = true;
        /// <summary>
        /// Single editor instance behind LookUpEdite, RoundStyle and CreateLookUpEdite; each of
        /// them creates it lazily if it is still null, so whichever runs first creates the one they
        /// all share.
        /// </summary>
        private OLookUpEditeTradeRival _lookUpEdite=null;
        /// <summary>
        /// Lock label whose colours and mouse handler are set in EnableChanged and
        /// SetLabelBackColor; it starts as a fresh Label, not null.
        /// </summary>
        private Label _lblLock = new Label();
        private FontSizeType _fontSize = FontSizeType.Normal;
        private ComboBoxStyle _dropDownStyle = ComboBoxStyle.DropDownList;
        private bool _allowMouseWheel;
        private bool _isShowBorderLine = true;
        /// <summary>
        /// Backing value for AutoUnLock; the setter only stores it and does not pass it to the base
        /// control.
        /// </summary>
        private bool _autoUnLock = true;
        /// <summary>
        ///如果变更前选中项存在于新的数据源，则保留选中并不触发ValueChanged
        /// </summary>
        private bool _isResetValue = true;
        /// <summary>
        /// Backing values for the IHSSkipSupport flags, read by the explicit interface members at
        /// the end of the class.
        /// </summary>
        private bool _isSkipByDown = true;
        private bool _isSkipByEnter = true;
        private bool _isSkipByUp = true;

        /// <summary>
        /// 是否LookUpEdit控件
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OLookUpEditeTradeRival LookUpEdite
        {
            get
            {
                // Lazy creation keeps this getter usable from InitControl, which the constructor
                // calls before anything else touches the editor.
                if (_lookUpEdite == null)
                    _lookUpEdite = new OLookUpEditeTradeRival();
                return _lookUpEdite;
            }
        }

        [Obsolete(@"过期属性，看到就删除")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CustomTheme
        {
            get;
            set;
        }

        /// <summary>
        /// 右边预留空白区域宽度 
        /// </summary>
        [Description("右边预留空白区域宽度")]
        [DefaultValue(45)]
        public int KeepGapWidth
        {
            get
            {
                return LookUpEdite.KeepGapWidth;
            }
            set
            {
                // Negative widths are stored as 0, so setting -5 leaves a gap width of 0.
                if (value < 0)
                {
                    LookUpEdite.KeepGapWidth = 0;
                    return;
                }
                LookUpEdite.KeepGapWidth = value;
            }
        }
        /// <summary>
        /// 是否预留空白
        /// </summary>
        [Description("是否预留空白区域")]
        [DefaultValue(false)]
        public bool IsKeepGap
        {
            get
            {
                return LookUpEdite.IsKeepGap;
            }
            set
            {
                // Assigning the same value is skipped, so the editor does not reapply an unchanged
                // flag.
                if (LookUpEdite.IsKeepGap == value)
                {
                    return;
                }
                LookUpEdite.IsKeepGap = value;
            }
        }

        [Description("SkinType属性值为Black时字号大小,SkinType属性值为White时无效"), DefaultValue(FontSizeType.Normal)]
        public virtual FontSizeType FontSizeType
        {
            get { return _fontSize; }
            set
            {
                // An unchanged size is ignored so the font and paddings are not rebuilt and
                // repainted needlessly.
                if (value == _fontSize) { return; }
                _fontSize = value;
                //主题为Traditional时，且更改了字体大小以后，自定义修改下拉框的各项值
                FontSizeTypeChanged();
                this.Invalidate();
            }
        }

        [Description("字体,SkinType属性值为Black时无效")]
        public Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ComboBoxEditAppearance ComboBoxEditAppearance
        {
            get { return base.ComboBoxEditAppearance; }
        }
        [Description("设置下拉框的外观样式1"), DefaultValue(ComboBoxStyle.DropDownList)]
        public ComboBoxStyle DropDowStyle
        {
            get { return _dropDownStyle; }
            set
            {
                // The value is kept locally and pushed to the base, and styleSet later reapplies
                // the stored value.
                if (_dropDownStyle == value) { return; }
                _dropDownStyle = value;
                base.DropDowStyle = _dropDownStyle;
            }
        }


        [DefaultValue(false)]
        public bool AllowMouseWheel
        {
            // The getter reads the base value, while the setter compares against the local field
            // before forwarding.
            get { return base.AllowMouseWheel; }
            set
            {
                if (_allowMouseWheel == value) { return; }
                _allowMouseWheel = value;
                base.AllowMouseWheel = _allowMouseWheel;
            }
        }

        [DefaultValue(true)]
        [Description("是否显示边框线")]
        public bool IsShowBorderLine
        {
            get { return _isShowBorderLine; }
            set
            {
                // Colours are reapplied on every assignment, even when the value does not change.
                _isShowBorderLine = value;
                borderLineStyleChanged();
            }
        }

        [DefaultValue(false)]
        [Description("控制能否更改编辑控件的文本。")]
        public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                // Lock-label colours depend on ReadOnly, so they are refreshed when it changes,
                // but only in lock mode.
                if (EnableLockMode)
                {
                    SetLabelBackColor(_lblLock, Enabled);
                }
            }
        }

        [DefaultValue(true)]
        [Description("修改值后是否自动解锁")]
        public override bool AutoUnLock
        {
            get { return _autoUnLock; }
            set
            {
                if (_autoUnLock == value) { return; }
                _autoUnLock = value;
            }
        }

        [DefaultValue(true)]
        [Description("获取或设置当用户变更数据源时，如果变更前选中项存在于新的数据源，则保留选中并不触发ValueChanged")]
        public override bool IsResetValue
        {
            get
            {
                return base.IsResetValue;
            }
            set
            {
                // Forwarded straight to the base; the local _isResetValue only feeds the initial
                // styleSet call.
                base.IsResetValue = value;
            }
        }

        [Description("simple模式下最大可输入文本长度")]
        [DefaultValue(0)]
        public int MaxLength
        {
            // Stored on the editor's own properties, so it creates the editor if needed.
            get { return LookUpEdite.Properties.MaxLength; }
            set { LookUpEdite.Properties.MaxLength = value; }
        }

        /// <summary>
        /// Reports a height one pixel below what the base control would prefer.
        /// </summary>
        protected override int PreferredHeight => base.PreferredHeight - 1;

        public OTradeRivalCompany()
        {
            // Skin, style and font are applied first, then the key and display columns that the
            // drop-down reads from TradeRivalCompany are configured.
            InitControl();
            //设置实体属性
            base.KeyName = KeyName;
            base.VisibleColumnNames = VisibleColumnNames;
            this.ItemHeight = itemHenght;
            base.DropDowStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.LabelText = "交易方";
            // No blank row is added to the list, so RefreshDataSource skips its null-item branch
            // unless this is changed later.
            this.InsertNullItem = false;
            this.KeyPressInterval = 100;
            base.Text = string.Empty;
            ((Control)this).Text = string.Empty;
            // In the designer, no timer, event wiring or cache subscription is set up.
            if (FormHelper.IsDesignMode()) { return; }
            // Timer interval 100 ms; it stays off until TextChanged turns it on, and the tick
            // turns it off again.
            timerRefresh = new Timer();
            timerRefresh.Interval = refreshInterval;
            timerRefresh.Enabled = false;
            timerRefresh.Tick += new EventHandler(timerRefresh_Tick);
            // Registers the control so RefreshSkin can be invoked when the skin changes.
            SkinRegisterControl.Instance.Register(this);
            TextChanged += OTradeRival_TextChanged;
            LookUpEdite.Click += LookUpEdite_Click;
            LookUpEdite.GotFocus += LookUpEdite_GotFocus;
            LookUpEdite.LostFocus += LookUpEdite_LostFocus;

            //市场缓存变化，清除交易商本地缓存
           GContext.Get<IClientCacheReader>().Market.Changed += Market_Changed;
        }

        /// <summary>
        /// Any market change, whatever the operation type, wipes the shared dictionary for every
        /// instance, so the next tick for each keyword queries the server again.
        /// </summary>
        private void Market_Changed(IMarketCache entity, CacheOperateType opType)
        {
            localDic.Clear();
        }

        /// <summary>
        /// With nothing chosen, a click empties the text and shows whatever is cached under the
        /// empty key; if the text actually changed, TextChanged also starts the timer.
        /// </summary>
        private void LookUpEdite_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(base.Value))
            {
                this.Text = string.Empty;
                RefreshDataSource(string.Empty);
            }
        }

        /// <summary>
        /// The border colour shows focus state; SetBorderColor switches to the disabled colour when
        /// the control is off.
        /// </summary>
        private void LookUpEdite_GotFocus(object sender, EventArgs e)
        {
            SetBorderColor(true);
        }

        private void LookUpEdite_LostFocus(object sender, EventArgs e)
        {
            SetBorderColor(false);
            // Leaving with no value sets init again, so the next refresh closes the popup instead
            // of opening it.
            if (string.IsNullOrWhiteSpace(base.Value))
            {
                init = true;
                RefreshDataSource(string.Empty);
            }
        }

        private void SetBorderColor(bool focus)
        {
            if (Enabled)
            {
                if (focus)
                {
                    ComboBoxEditAppearance.BorderColor = OSkinManager.ColorAdapter.输入框_边框_点击;
                }
                else
                {
                    ComboBoxEditAppearance.BorderColor = OSkinManager.ColorAdapter.输入框_边框_正常;
                }
            }
            else
            {
                ComboBoxEditAppearance.BorderColor = OSkinManager.ColorAdapter.输入框_背景_禁用;
            }
        }

        /// <summary>
        /// A timer that is already running is not restarted, so the tick comes about 100 ms after
        /// the first change in a burst and reads whatever text is current then.
        /// </summary>
        private void OTradeRival_TextChanged(object sender, EventArgs e)
        {
            //这里启用定时器，定时器检查无新的键入，则继续调用GetDataSource
            //把这个方式置于修复一次性输入过多字符到控件内会造成界面延时问题
            if (!timerRefresh.Enabled)
                timerRefresh.Enabled = true;
            //在开始放实体词
            string[] strTemp = this.Text.Split(' ');
            if (strTemp.Length > 0)
                tradeRivalText = strTemp[0];
            else
                tradeRivalText = string.Empty;
        }

        /// <summary>
        /// Cached keywords are shown directly; uncached ones go through GetDataSource, which
        /// queries, stores and then shows them.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            string inputText = tradeRivalText;
            if (localDic.ContainsKey(inputText))
            {
                RefreshDataSource(inputText);
            }
            else
            {
                GetDataSource(inputText);
            }
            // Turning the timer off lets the next TextChanged start a new wait.
            timerRefresh.Enabled = false;
        }

        /// <summary>
        /// The query runs synchronously on the tick, so the UI waits for the remote call to return.
        /// </summary>
        private void GetDataSource(string inputText)
        {
            List<TradeRivalCompany> trdaeRivalList = Sync(inputText);
            // If another path already stored this keyword, GetOrAdd keeps the existing list and
            // drops the new one; a failed query stores an empty list, which stays until the next
            // market change clears it.
            localDic.GetOrAdd(inputText, trdaeRivalList);
            RefreshDataSource(inputText);
        }

        /// <summary>
        /// Builds a fresh list for the editor, with an optional blank first row followed by the
        /// entries cached under the keyword.
        /// </summary>
        private void RefreshDataSource(string localtext)
        {
            List<TradeRivalCompany> lstAll = new List<TradeRivalCompany>();
            //在顶部插入【空行】
            if (base.InsertNullItem)
            {
                TradeRivalCompany Temp = new TradeRivalCompany();
                Temp.FixedCompanyCode = "";
                Temp.FixedCompanyName = "";
                lstAll.Add(Temp);
            }
            // For empty or whitespace text, entries are added only if the empty key is cached, so
            // on first load the list may be empty.
            if (string.IsNullOrWhiteSpace(localtext))
            {
                if (localDic.ContainsKey(""))
                {
                    lstAll.AddRange(localDic[localtext]);
                }
            }
            else
            {
                // For non-empty text, the keyword must already be in the dictionary; the indexer
                // throws otherwise, which is why the tick fills it through GetDataSource first.
                lstAll.AddRange(localDic[localtext]);
            }
            LookUpEdite.DataSource = lstAll;
            // The first refresh, and the first one after focus is lost with no value, closes the
            // popup; every other refresh opens it so matches appear while typing.
            if (init)
            {
                init = false;
                LookUpEdite.ClosePopup();
            }
            else
            {
                LookUpEdite.ShowPopup();
            }
        }

        /// <summary>
        /// Runs one fuzzy-keyword cache query and turns the reply into entries, keeping only the
        /// first row for each FixedCompanyCode.
        /// </summary>
        protected List<TradeRivalCompany> Sync(string name)
        {
            LSINPUT_权益缓存查询_债券交易商模糊缓存加载 _localOperateEntity = new LSINPUT_权益缓存查询_债券交易商模糊缓存加载();
            List<TradeRivalCompany> items = new List<TradeRivalCompany>();
            List<string> lstTemp = new List<string>();
            qypub_bondcamcache_in _xxxin = new qypub_bondcamcache_in();
            _xxxin.Keyword = name;
            // Fixed market number sent with every query, whatever the keyword.
            _xxxin.MarketNo = 2;
            _localOperateEntity.QypubBondcamcacheIn.Add(_xxxin);
            try
            {
                LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 _Output = GContext.Get<LSControllerEQ>()
                    .LS_权益缓存查询_债券交易商模糊缓存加载.Call(_localOperateEntity, -1);
                // A null reply is turned into an exception naming the function, so it is logged
                // through the same catch as call failures.
                if (_Output == null)
                {
                    var _info = GContext.Get<LSControllerEQ>()
                        .LS_权益缓存查询_债券交易商模糊缓存加载.Info;
                    throw new Exception(_info.FunctionId + "|" + _info.Name + "没返回数据");
                }

                foreach (var item in _Output.QyclientBondfixedcodecache)
                {
                    // Duplicate codes are skipped, so a reply listing code X twice yields one
                    // entry with the first row's name and market.
                    if (!lstTemp.Contains(item.FixedCompanyCode))
                    {
                        TradeRivalCompany temp = new TradeRivalCompany();
                        temp.FixedCompanyCode = item.FixedCompanyCode;
                        temp.FixedCompanyName = item.FixedCompanyName;
                        temp.MarketNo = item.MarketNo;

                        items.Add(temp);
                        lstTemp.Add(item.FixedCompanyCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets whatever entries were
                // collected before the failure, possibly none.
                GContext.Get<ILogManager>().LogException("OTradeRivalCompany交易商缓存查询",
                    "", ex);
            }
            return items;
        }

        /// <summary>
        /// The dictionary is static, so every control of this type shares one cache keyed by search
        /// text.
        /// </summary>
        static OTradeRivalCompany()
        {
            localDic = new ConcurrentDictionary<string, List<TradeRivalCompany>>();
        }
        /// <summary>
        /// 刷新皮肤
        /// </summary>
        public void RefreshSkin()
        {
            // Reapplies skin colours, then the label background, and in lock mode the lock label
            // colours, so a skin switch updates all parts.
            SkinTypeChanged();
            base.OnSetLabelBackColor();
            if (EnableLockMode)
            {
                this.SetLabelBackColor(_lblLock, this.Enabled);
            }
        }

        /// <summary>
        /// Runs from the constructor before the key, columns and drop-down style are set; styleSet
        /// briefly applies the stored DropDownList style, which the constructor then replaces with
        /// DropDown.
        /// </summary>
        private void InitControl()
        {
            LookUpEdite.Popup += _textBox_Popup;
            SkinTypeChanged();
            styleSet();
            FontSizeTypeChanged();
        }

        private void borderLineStyleChanged()
        {

            // With border lines on, each state gets its own border colour; with them off, every
            // border state uses the input background colour so the border blends in.
            if (_isShowBorderLine)
            {
                base.ComboBoxEditAppearance.BorderColor = OSkinManager.ColorAdapter.输入框_边框_正常;
                base.ComboBoxEditAppearance.FocusedBorderColor = OSkinManager.ColorAdapter.输入框_边框_正常;
                base.ComboBoxEditAppearance.DisabledBorderColor = OSkinManager.ColorAdapter.输入框_边框_禁用;
                base.ComboBoxEditAppearance.ReadOnlyBorderColor = OSkinManager.ColorAdapter.输入框_边框_只读;
            }
            else
            {
                base.ComboBoxEditAppearance.BorderColor = OSkinManager.ColorAdapter.输入框_背景;
                base.ComboBoxEditAppearance.FocusedBorderColor = OSkinManager.ColorAdapter.输入框_背景;
                base.ComboBoxEditAppearance.DisabledBorderColor = OSkinManager.ColorAdapter.输入框_背景;
                base.ComboBoxEditAppearance.ReadOnlyBorderColor = OSkinManager.ColorAdapter.输入框_背景;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Lock colours need the final Enabled and ReadOnly state, which is known by load time.
            if (EnableLockMode)
            {
                this.SetLabelBackColor(_lblLock, this.Enabled);
            }
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // Initial fill with the empty key while init is still true, so the popup stays closed.
            RefreshDataSource(string.Empty);
        }

        /// <summary>
        /// 交易对手释放各种资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Skipped in design mode because the constructor did not subscribe there.
            if (!FormHelper.IsDesignMode())
            {
                //市场缓存变化，清除交易商本地缓存
                GContext.Get<IClientCacheReader>().Market.Changed -= Market_Changed;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default RoundStyle value given as the string "1" for the designer.
        /// </summary>
        [DefaultValue(typeof(RoundStyle), "1")]
        [Description("圆角样式")]
        public RoundStyle RoundStyle
        {
            get
            {
                if (_lookUpEdite == null)
                    _lookUpEdite = new OLookUpEditeTradeRival();
                return _lookUpEdite.RoundStyle;
            }
            set
            {
                if (_lookUpEdite == null)
                    _lookUpEdite = new OLookUpEditeTradeRival();
                _lookUpEdite.RoundStyle = value;
            }
        }

        /// <summary>
        /// The base obtains its editor here, and it receives the same lazily created instance that
        /// the properties use.
        /// </summary>
        protected override hsLookUpEdite CreateLookUpEdite()
        {
            if (_lookUpEdite == null)
                _lookUpEdite = new OLookUpEditeTradeRival();
            return _lookUpEdite;
        }

        protected override void DrawRightRadius(ref Message m)
        {
            // With RoundStyle.None, no right-side rounding is drawn at all.
            if (RoundStyle == RoundStyle.None)
                return;
            base.DrawRightRadius(ref m);
        }
        #region Skin

        /// <summary>
        /// Runs each time the popup opens; each width branch assigns ImagePools.Empty, so the
        /// selected-item image is Empty at every popup width.
        /// </summary>
        private void _textBox_Popup(object sender, EventArgs e)
        {

            hsLookUpEdite textBox = sender as hsLookUpEdite;
            if (textBox == null)
                return;
            if (textBox.Properties.PopupWidth < 150)
            {
                ComboBoxEditAppearance.DropDownSelectedImage = OSkinManager.ImagePools.Empty;
            }
            if (textBox.Properties.PopupWidth < 250)
            {
                ComboBoxEditAppearance.DropDownSelectedImage = OSkinManager.ImagePools.Empty;
            }
            else
            {
                ComboBoxEditAppearance.DropDownSelectedImage = OSkinManager.ImagePools.Empty;
            }
        }

        /// <summary>
        /// 皮肤样色改变
        /// </summary>
        private void SkinTypeChanged()
        {
            // Pulls every colour from OSkinManager.ColorAdapter, so calling this again after a
            // skin switch recolours the control.
            base.GetLabel().ForeColor = OSkinManager.ColorAdapter.字体_常规;

            base.ComboBoxEditAppearance.DefaultColor = OSkinManager.ColorAdapter.输入框_边框_虚线框_默认;
            #region 按钮
            base.ComboBoxEditAppearance.ButtonArrow = OSkinManager.ColorAdapter.操作图标_背景_正常;
            base.ComboBoxEditAppearance.ButtonArrowClick = OSkinManager.ColorAdapter.操作图标_背景_点击;
            base.ComboBoxEditAppearance.ButtonArrowHover = OSkinManager.ColorAdapter.操作图标_背景_悬浮;
            base.ComboBoxEditAppearance.ButtonArrowDisabled = OSkinManager.ColorAdapter.操作图标_背景_禁用;
            #endregion

            #region 输入框
            base.ComboBoxEditAppearance.BackColor = OSkinManager.ColorAdapter.输入框_背景;
            base.ComboBoxEditAppearance.DisabledBackColor = OSkinManager.ColorAdapter.输入框_背景;
            base.ComboBoxEditAppearance.FocusedBackColor = OSkinManager.ColorAdapter.输入框_背景;
            base.ComboBoxEditAppearance.ReadOnlyBackColor = OSkinManager.ColorAdapter.输入框_背景;

            base.ComboBoxEditAppearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
            base.ComboBoxEditAppearance.DisabledForeColor = OSkinManager.ColorAdapter.字体_禁用一;
            base.ComboBoxEditAppearance.ReadOnlyForeColor = OSkinManager.ColorAdapter.字体_常规;
            base.ComboBoxEditAppearance.FocusedForeColor = OSkinManager.ColorAdapter.字体_常规;
            // The border colours depend on IsShowBorderLine, so they are reapplied here instead of
            // being set once.
            borderLineStyleChanged();
            #endregion

            #region 单位（锁）图片
            base.ComboBoxEditAppearance.LockColorNormal = OSkinManager.ColorAdapter.输入框单位图标_背景_正常;
            base.ComboBoxEditAppearance.LockColorDisable = OSkinManager.ColorAdapter.输入框单位图标_背景_禁用;
            #endregion

            #region 下拉框
            base.ComboBoxEditAppearance.DropDownBackColor = OSkinManager.ColorAdapter.输入框_下拉面板_背景;
            base.ComboBoxEditAppearance.DropDownBorderColor = OSkinManager.ColorAdapter.输入框_下拉面板_外边框;
            base.ComboBoxEditAppearance.DropDownBorderColorIn = OSkinManager.ColorAdapter.输入框_下拉面板_内边框;
            base.ComboBoxEditAppearance.DropDownBorderColorTop = OSkinManager.ColorAdapter.输入框_下拉面板_边框_上边线;
            base.ComboBoxEditAppearance.DropDownForeColor = OSkinManager.ColorAdapter.字体_常规;
            base.ComboBoxEditAppearance.DropDownSelectedBorderColor = OSkinManager.ColorAdapter.透明;
            base.ComboBoxEditAppearance.DropDownSelectedBorderColorBottom = OSkinManager.ColorAdapter.输入框_下拉面板_选中_下边线2;
            base.ComboBoxEditAppearance.DropDownSelectedColor = OSkinManager.ColorAdapter.输入框_下拉面板_选中_背景;
            #endregion
        }

        private void styleSet()
        {
            // Pushes the stored drop-down style, reset behaviour and wheel setting to the base,
            // then sets fixed appearance values: radius 2 and items 24 px high.
            base.DropDowStyle = _dropDownStyle;
            base.IsResetValue = _isResetValue;
            base.AllowMouseWheel = _allowMouseWheel;

            base.ComboBoxEditAppearance.IsDefault = true;
            base.ComboBoxEditAppearance.CustomVScroll = true;
            base.ComboBoxEditAppearance.Radius = 2;
            base.ComboBoxEditAppearance.DropDownItemHeight = 24;
            base.ComboBoxEditAppearance.DropDownPadding = new Padding(13, 5, 0, 4);
        }

        /// <summary>
        /// FontSizeType 改变，控件字号大小会随之改变
        /// </summary>
        private void FontSizeTypeChanged()
        {
            // Small uses a 9 pt font and Normal a 10 pt font, each with matching paddings for the
            // input and the label; any other value leaves font and paddings unchanged.
            switch (_fontSize)
            {
                case FontSizeType.Small:
                    base.Font = new Font(new FontFamily("微软雅黑"), 9);
                    ComboBoxEditAppearance.Padding = new Padding(7, 6, 0, 2);
                    base.GetLabel().Padding = new Padding(0, 7, 3, 0);
                    break;
                case FontSizeType.Normal:
                    base.Font = new Font(new FontFamily("微软雅黑"), 10);
                    ComboBoxEditAppearance.Padding = new Padding(7, 6, 0, 0);
                    base.GetLabel().Padding = new Padding(0, 7, 2, 0);
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Clears the base DataSource property; the editor's list and the shared dictionary are
        /// left as they are.
        /// </summary>
        public void Clear()
        {
            this.DataSource = null;
        }
        #region RESET
        [Description("按下向下箭头跳转焦点到下一个按钮")]
        [DefaultValue(true)]
        public virtual bool IsSkipByDown
        {
            get { return _isSkipByDown; }
            set { _isSkipByDown = value; }
        }

        [Description("按下Enter跳转焦点到下一个按钮")]
        [DefaultValue(true)]
        public virtual bool IsSkipByEnter
        {
            get { return _isSkipByEnter; }
            set { _isSkipByEnter = value; }
        }

        [Description("按下向上箭头跳转焦点到上一个按钮")]
        [DefaultValue(true)]
        public virtual bool IsSkipByUp
        {
            get { return _isSkipByUp; }
            set { _isSkipByUp = value; }
        }


        /// <summary>
        /// Explicit interface members that report the public skip flags, so overrides of those
        /// properties are what IHSSkipSupport sees.
        /// </summary>
        bool IHSSkipSupport.IsSkipByDown => IsSkipByDown;

        bool IHSSkipSupport.IsSkipByEnter => IsSkipByEnter;

        bool IHSSkipSupport.IsSkipByUp => IsSkipByUp;
        #endregion
        /// <summary>
        /// The base icon is computed and discarded; the returned image always comes from
        /// GetDefaultLockImage.
        /// </summary>
        protected override Image GetLockIcon(bool isLocked, bool isEnterLocked, bool isMouseDown)
        {
            base.GetLockIcon(isLocked, isEnterLocked, isMouseDown);
            return GetDefaultLockImage(isLocked, isEnterLocked, isMouseDown);
        }
        #region 锁定功能
        /// <summary>
        /// 设置默认皮肤的锁定图片
        /// </summary>
        private Image GetDefaultLockImage(bool isLocked, bool isEnterLocked, bool isMouseDown)
        {
            // Chooses by locked state, then Enabled, then hover, then mouse-down. For example,
            // locked, enabled, hovered and not pressed returns 锁_上锁_经过. When disabled, hover and
            // press are ignored.
            if (isLocked)
            {
                if (Enabled)
                {
                    if (isEnterLocked)
                    {
                        if (isMouseDown)
                        {
                            return OSkinManager.ImagePools.锁_上锁_点击;
                        }
                        return OSkinManager.ImagePools.锁_上锁_经过;
                    }
                    return OSkinManager.ImagePools.锁_上锁_正常;

                }
                return OSkinManager.ImagePools.锁_上锁_禁用;
            }

            if (Enabled)
            {
                if (isEnterLocked)
                {
                    if (isMouseDown)
                    {
                        return OSkinManager.ImagePools.锁_解锁_点击;
                    }
                    return OSkinManager.ImagePools.锁_解锁_经过;
                }
                return OSkinManager.ImagePools.锁_解锁_正常;

            }
            return OSkinManager.ImagePools.锁_解锁_禁用;
        }

        protected override void EnableChanged(hsLabel lblTitle, Label lblLock)
        {
            lblTitle.DisableColor = OSkinManager.ColorAdapter.字体_禁用一;
            // The lock label is 24 px wide, and its icon starts in the plain state with no hover
            // and no press.
            lblLock.Width = 24;
            // Wires the mouse handler and alignment only when the field is null, so repeated
            // enable changes do not add handlers again.
            if (_lblLock == null)
            {
                _lblLock = lblLock;
                _lblLock.MouseDown += _lblLock_MouseDown;
                _lblLock.TextAlign = ContentAlignment.MiddleCenter;
                _lblLock.ImageAlign = ContentAlignment.MiddleCenter;
            }
            lblLock.Image = GetLockIcon(IsLocked, false, false);
            base.SetLabelBackColor(lblLock, Enabled);
            base.EnableChanged(lblTitle, lblLock);
        }

        private void _lblLock_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click moves focus onto the lock label itself.
            if (e.Button == MouseButtons.Left)
            {
                _lblLock.Focus();
            }
        }

        protected override void SetLabelBackColor(Control lbllock, bool isEnabled)
        {
            // ReadOnly takes priority: a read-only control uses the read-only colours whether it
            // is locked or not, and only an editable control distinguishes locked from unlocked.
            if (ReadOnly)
            {
                GetLabel().ForeColor = OSkinManager.ColorAdapter.输入框单位图标_字体_只读禁用;
                base.ComboBoxEditAppearance.LockColorNormal = OSkinManager.ColorAdapter.输入框单位图标_背景_只读;
                lbllock.BackColor = OSkinManager.ColorAdapter.输入框单位图标_背景_只读;
            }
            else
            {
                GetLabel().ForeColor = OSkinManager.ColorAdapter.字体_常规;
                if (!IsLocked)
                {
                    base.ComboBoxEditAppearance.LockColorNormal = OSkinManager.ColorAdapter.输入框单位图标_锁_背景;
                    lbllock.BackColor = OSkinManager.ColorAdapter.输入框单位图标_锁_背景;
                }
                else
                {
                    base.ComboBoxEditAppearance.LockColorNormal = OSkinManager.ColorAdapter.输入框单位图标_背景_只读;
                    lbllock.BackColor = OSkinManager.ColorAdapter.输入框单位图标_背景_只读;
                }
            }
            // The base runs after the local colours are set, with the same label and enabled flag.
            base.SetLabelBackColor(lbllock, isEnabled);
        }
        #endregion
    }
}
