// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage, TabPageChangedEventHandler/Args), built on
// WinForms' TabControl: only the members that 006 Viewer.cs uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : System.EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        /// <summary>
        /// Holds only the new page. DevExpress's TabPageChangedEventArgs also gives the previous
        /// page as PrevPage.
        /// </summary>
        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangedEventHandler SelectedPageChanged;

        // Mono's TabControl can keep a SelectedIndex past the last page after its pages are cleared.
        public XtraTabPage SelectedTabPage
        {
            // Read-only here, whereas DevExpress's SelectedTabPage can also be set.
            get
            {
                var i = SelectedIndex;
                return i >= 0 && i < TabPages.Count ? TabPages[i] as XtraTabPage : null;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : SelectedIndex; }
            set
            {
                if (value >= 0 && value < TabPages.Count) SelectedIndex = value;
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page != null && SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(page));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
