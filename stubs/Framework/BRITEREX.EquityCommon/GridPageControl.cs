// Stand-in for BRITEREX.EquityCommon.PageControl (the real client library is not available): the pager under the
// paged trees - first/previous/next/last links around "current / count"; the panel moves the controller's page on
// the click events and writes PageCurrent/PageCount back.
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;

namespace BRITEREX.EquityCommon
{
    public class PageControl : OUserControl
    {
        private readonly LinkLabel localHead = new LinkLabel { Text = "首页", AutoSize = true };
        private readonly LinkLabel localLeft = new LinkLabel { Text = "上一页", AutoSize = true };
        private readonly Label localPage = new Label { AutoSize = true };
        private readonly LinkLabel localRight = new LinkLabel { Text = "下一页", AutoSize = true };
        private readonly LinkLabel localTail = new LinkLabel { Text = "末页", AutoSize = true };
        private string localPageCurrent;
        private string localPageCount;

        public PageControl()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { localHead, localLeft, localPage, localRight, localTail });
            Controls.Add(panel);
            localHead.LinkClicked += (s, e) => { if (PageHeadLinkClicked != null) PageHeadLinkClicked(this, e); };
            localTail.LinkClicked += (s, e) => { if (PageTailLinkClicked != null) PageTailLinkClicked(this, e); };
            localLeft.LinkClicked += (s, e) => { if (PageLeftClicked != null) PageLeftClicked(this, EventArgs.Empty); };
            localRight.LinkClicked += (s, e) => { if (PageRightClicked != null) PageRightClicked(this, EventArgs.Empty); };
        }

        public event LinkLabelLinkClickedEventHandler PageHeadLinkClicked;
        public event LinkLabelLinkClickedEventHandler PageTailLinkClicked;
        public event EventHandler PageLeftClicked;
        public event EventHandler PageRightClicked;

        /// <summary>当前页</summary>
        public string PageCurrent
        {
            get { return localPageCurrent; }
            set { localPageCurrent = value; showPage(); }
        }

        /// <summary>总页数</summary>
        public string PageCount
        {
            get { return localPageCount; }
            set { localPageCount = value; showPage(); }
        }

        private void showPage()
        {
            localPage.Text = string.Format("{0}/{1}", localPageCurrent, localPageCount);
        }
    }
}
