// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage), drawn with plain WinForms: a row of header
// buttons over the page area; only the selected page is shown, hidden pages (PageVisible = false) get no button.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>Appearance of a page.</summary>
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page of a tab control; holds the controls of the page.</summary>
    public class XtraTabPage : Panel
    {
        private bool _pageVisible = true;

        public XtraTabPage() { Visible = false; }

        internal XtraTabControl TabControl { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>Whether the page has a header; hiding the selected page selects another one.</summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set { _pageVisible = value; TabControl?.LayoutPages(); }
        }

        public override string Text { get { return base.Text; } set { base.Text = value; TabControl?.LayoutPages(); } }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            item.TabControl = _owner;
            item.Dock = DockStyle.Fill;
            _owner.PageArea.Controls.Add(item);
            _owner.LayoutPages();
        }
    }

    /// <summary>Tab control: header buttons switch the selected page and raise SelectedPageChanged.</summary>
    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _headers = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
        internal readonly Panel PageArea = new Panel { Dock = DockStyle.Fill };
        private XtraTabPage _selected;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Controls.Add(PageArea);
            Controls.Add(_headers);
        }

        public XtraTabPageCollection TabPages { get; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                var prev = _selected;
                _selected = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Rebuilds the header buttons (pages added, hidden, renamed) and shows the selected page.</summary>
        internal void LayoutPages()
        {
            // A hidden selected page (or none) hands the selection to the first shown page.
            if (_selected == null || !_selected.PageVisible)
            {
                var prev = _selected;
                _selected = TabPages.FirstOrDefault(p => p.PageVisible);
                if (prev != _selected) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, _selected));
            }
            _headers.SuspendLayout();
            foreach (Control c in _headers.Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var page in TabPages.Where(p => p.PageVisible))
            {
                var p = page;
                var b = new Button { Text = p.Text, Tag = p, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(0, 0, 2, 0) };
                b.Click += (s, e) => SelectedTabPage = p;
                _headers.Controls.Add(b);
            }
            _headers.ResumeLayout();
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (Button b in _headers.Controls)
            {
                b.BackColor = b.Tag == _selected ? SystemColors.Highlight : SystemColors.Control;
                b.ForeColor = b.Tag == _selected ? SystemColors.HighlightText : SystemColors.ControlText;
            }
            foreach (var page in TabPages)
            {
                page.Visible = page == _selected;
                if (page.Appearance.PageClient.Options.UseBackColor) page.BackColor = page.Appearance.PageClient.BackColor;
            }
        }
    }
}
