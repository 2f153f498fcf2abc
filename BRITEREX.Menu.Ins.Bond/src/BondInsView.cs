/*
 * Hosts a bond instruction menu with two tab pages, a single-product instruction view and an
 * instruction management view. On load it checks bond-change support for markets 1 and 2, whether
 * each is overdue, the bulk-trade system parameter and the license state, then either shows the
 * tabs by menu authority, shows a tip, or hides both tabs. Each child view is built only the first
 * time its tab is selected, with parent redraw suspended while it is added. Refresh requests go
 * only to the selected tab's child, and closing the plugin closes whichever children exist.
 */
#region 命名空间
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.DataService;
using BRITEREX.Menu.Ins.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;
using BRITEREX.Authority;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF;
using DevExpress.XtraGrid.Views.Grid;
using BRITEREX.Common;
using System.Runtime.InteropServices; 
#endregion
namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 债券指令控件
    /// </summary>
    [MenuRequiredCache("Bond", "market_no:1,2")]
    [MenuRequiredCache("Stock", "market_no:1,2")]
    [MenuRequiredCache("SysParamValue")]
    public partial class BondInsView : OMenuBase
    {
        /// <summary>
        /// Stays null until the single-product tab is first selected, so every later use checks for
        /// null.
        /// </summary>
        private BondSingleInsView localSingleInsView;
        private InsAdmin localInsAdmin;
        /// <summary>
        /// Win32 call that stops a window from redrawing; passing IntPtr.Zero releases the lock.
        /// </summary>
        [DllImport("User32.dll")]
        extern static bool LockWindowUpdate(IntPtr hWndLock);
        /// <summary>
        ///构造函数：初始化组件
        /// </summary>
        public BondInsView()
        {
            InitializeComponent();
            // Registration is skipped in the designer, where no data service is available.
            if (!FormHelper.IsDesignMode())
            {
                GContext.Get<IDataService>().TraderInfo.RegisterMenu(this);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returns before any GContext lookup so the designer can load the control.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // Entered when at least one of the three bond features is configured; otherwise both
            // tabs are hidden below.
            if (CommFunc.SupportBondChange(1) || CommFunc.SupportBondChange(2) || CommFunc.judgeBulkBondTradeSZSysParam())
            {
                // Tabs follow menu authority when at least one feature is usable: market 1 or 2
                // supported and not overdue, or the bulk-trade parameter set with a non-trial
                // license.
                if (CommFunc.SupportBondChange(1) && !CommFunc.BondChangeOverdue(1)
                    || CommFunc.SupportBondChange(2) && !CommFunc.BondChangeOverdue(2)
                    || CommFunc.judgeBulkBondTradeSZSysParam() && GContext.Get<IAuthorityManage>().GetLICState(INSCoreConfig.SecondGenProducts.Bond).State != LICState.Trial)
                {
                    this.tabSingle.PageVisible = GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_31002201_债券指令单产品指令);
                    this.tabInsAdmin.PageVisible = GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_31002202_债券指令指令管理);
                }
                else
                {
                    // Each tip line is appended only when its condition holds, else an empty
                    // string; page visibility is left as the designer set it in this branch.
                    string tips = ((CommFunc.BondChangeOverdue(1) ? "固定收益平台二代已过排单期，无法使用该二代功能菜单。" + Environment.NewLine : string.Empty))
                        + ((CommFunc.SupportBondChange(2) ? ("固定收益平台二代已过专用席位使用期，无法使用该二代功能菜单。" + Environment.NewLine) : string.Empty))
                        + ((CommFunc.judgeBulkBondTradeSZSysParam() && GContext.Get<IAuthorityManage>().GetLICState(INSCoreConfig.SecondGenProducts.Bond).State == LICState.Trial ? ("综合业务系统（债券批量交易指令录入）试运行期间，无法使用综合业务系统生成的指令推送至TD交易系统。" + Environment.NewLine) : string.Empty));
                    BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(this.FindForm(), tips, true);
                }
            }
            else
            {
                this.tabSingle.PageVisible = false;
                this.tabInsAdmin.PageVisible = false;
            }
            // The designer selects tabSingle before the handler is attached, so no event fires for
            // the initial page; this call builds its view. The handler never reads e, so null is
            // fine.
            tabBondIns_SelectedPageChanged(this.tabBondIns, null);
        }
        private void tabBondIns_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.tabBondIns.SelectedTabPage == tabSingle)
            {
                // Authority is checked again on selection, so an unauthorized tab never gets a
                // child view.
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_31002201_债券指令单产品指令))
                {
                    return;
                }
                if (localSingleInsView == null)
                {
                    try
                    {
                        // Redraw is locked only when a parent exists, and the finally block
                        // releases it even if construction throws, so the parent is not left
                        // frozen.
                        if (this.Parent != null)
                        {
                            LockWindowUpdate(Parent.Handle);
                        }

                        localSingleInsView = new BondSingleInsView();
                        localSingleInsView.Dock = System.Windows.Forms.DockStyle.Fill;
                        tabSingle.Controls.Add(localSingleInsView);
                    }
                    finally
                    {
                        if (this.Parent != null)
                        {
                            LockWindowUpdate(IntPtr.Zero);
                        }
                    }


                }
            }
            else if (this.tabBondIns.SelectedTabPage == tabInsAdmin)
            {
                if (!GContext.Get<IAuthorityManage>().MenuAuthorized(MenuNo.CNS_31002202_债券指令指令管理))
                {
                    return;
                }
                // Same lazy build as the single-product tab, so switching tabs again reuses the
                // existing view.
                if (localInsAdmin == null)
                {
                    try
                    {
                        if (this.Parent != null)
                        {
                            LockWindowUpdate(Parent.Handle);
                        }

                        localInsAdmin = new InsAdmin();
                        localInsAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
                        tabInsAdmin.Controls.Add(localInsAdmin);
                    }
                    finally
                    {
                        if (this.Parent != null)
                        {
                            LockWindowUpdate(IntPtr.Zero);
                        }

                    }
                }
            }

        }

        protected override void OnPluginClosed(EventArgs e)
        {
            base.OnPluginClosed(e);
            // Only children that were actually created are closed; a tab never opened has nothing
            // to close.
            if (localSingleInsView != null)
            {
                localSingleInsView.Close();
            }
            if (localInsAdmin != null)
            {
                localInsAdmin.Close();
            }
        }

        public override void RefreshData()
        {
            // Only the visible tab is refreshed; a child that was never built is skipped by the
            // null-conditional call.
            if (this.tabBondIns.SelectedTabPage == tabSingle)
            {
                localSingleInsView?.RefreshData();
            }
            else if (this.tabBondIns.SelectedTabPage == tabInsAdmin)
            {
                localInsAdmin?.RefreshData();
            }

        }
    }
}
