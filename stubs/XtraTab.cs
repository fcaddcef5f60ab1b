// Stand-in for DevExpress.XtraTab, which can't be had here: a tab control and its pages over the
// Windows Forms TabControl and TabPage, with only the members SOLNOTOR calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Where the tab headers stand.
    /// </summary>
    public enum TabHeaderLocation
    {
        /// <summary>Above the pages.</summary>
        Top,

        /// <summary>Below the pages.</summary>
        Bottom,

        /// <summary>Left of the pages.</summary>
        Left,

        /// <summary>Right of the pages.</summary>
        Right
    }

    /// <summary>
    /// Handles a change of the selected page.
    /// </summary>
    /// <param name="sender">The tab control.</param>
    /// <param name="e">The pages before and after the change.</param>
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// The pages before and after a change of the selected page.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the TabPageChangedEventArgs class.
        /// </summary>
        /// <param name="previousPage">The page selected before.</param>
        /// <param name="page">The page selected now.</param>
        public TabPageChangedEventArgs(XtraTabPage previousPage, XtraTabPage page)
        {
            this.PrevPage = previousPage;
            this.Page = page;
        }

        /// <summary>Gets the page selected before.</summary>
        public XtraTabPage PrevPage { get; }

        /// <summary>Gets the page selected now.</summary>
        public XtraTabPage Page { get; }
    }

    /// <summary>
    /// A page of the tab control.
    /// </summary>
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>
    /// A tab control that tells when its selected page changes, once it is initialized.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool initializing;
        private XtraTabPage previousPage;

        /// <summary>Occurs when another page is selected.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>
        /// Gets or sets where the tab headers stand. The value is kept, and the headers stay on top:
        /// Mono clips the titles of side headers, and their strip covers the right edge of the pages.
        /// </summary>
        public TabHeaderLocation HeaderLocation { get; set; }

        /// <summary>Gets or sets the selected page.</summary>
        public XtraTabPage SelectedTabPage
        {
            get
            {
                return (XtraTabPage)this.SelectedTab;
            }

            set
            {
                this.SelectedTab = value;
            }
        }

        /// <summary>Begins the initialization by the designer code.</summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>Ends the initialization by the designer code.</summary>
        public void EndInit()
        {
            this.initializing = false;
            this.previousPage = this.SelectedTabPage;
        }

        /// <summary>
        /// Raises SelectedPageChanged after the selected page changed.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (this.initializing)
            {
                return;
            }

            XtraTabPage previous = this.previousPage;
            this.previousPage = this.SelectedTabPage;
            this.SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, this.previousPage));
        }
    }
}
