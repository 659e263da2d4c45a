/*
 * Lets the user pick a page size for one or more GridViews in the same naming container and
 * applies it to all of them. On the first request it fills the drop-down from the PageSize enum,
 * splits the comma-separated GridViewIDs, keeps the array in view state and sets every grid to ten
 * rows. On a later selection it reads that array back and applies the size, or turns paging off
 * for -1. It then raises PageSizeChanged.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackGridViewPager : System.Web.UI.UserControl
    {
        private const int DEFAULT_PAGE_SIZE = 10;
        private int labelWidth = 50;
        private int comboBoxWidth = 50;

        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; }
        }

        public int ComboBoxWidth
        {
            get { return comboBoxWidth; }
            set { comboBoxWidth = value; }
        }

        private string gridViewIDs;
        private string labelID;

        protected EventHandler<GridViewPagerControlEventArgs> pageSizeChanged;
        private PageSize defaultPageSize;

        public PageSize DefaultPageSize
        {
            get { return defaultPageSize; }
            set { defaultPageSize = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [System.ComponentModel.Category("Action")]
        public event EventHandler<GridViewPagerControlEventArgs> PageSizeChanged
        {
            add { pageSizeChanged += value; }
            remove { pageSizeChanged -= value; }
        }

        public string LabelID
        {
            get { return labelID; }
            set { labelID = value; }
        }

        public string GridViewIDs
        {
            get { return gridViewIDs; }
            set { gridViewIDs = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Widths are percentages, and values outside 0 to 100 fall back to 50%, e.g. 120 gives
            // "50%" and 30 gives "30%".
            tdLabel.Width = labelWidth <= 100 && labelWidth >= 0 ? labelWidth + "%" : "50%";
            tdComboBox.Width = comboBoxWidth <= 100 && comboBoxWidth >= 0 ? comboBoxWidth + "%" : "50%";

            base.OnPreRender(e);
        }

        /// <summary>
        /// Grids are looked up in this control's NamingContainer, so each ID must name a GridView
        /// there, or the as-cast yields null and the assignment throws; PageIndex goes back to 0 so
        /// no grid keeps a page index past its new page count.
        /// </summary>
        private void setAllPageSizes(string[] grids, int size)
        {
            GridView gridView;
            foreach (string s in grids)
            {
                gridView = NamingContainer.FindControl(s) as GridView;
                gridView.PageSize = size;
                gridView.PageIndex = 0;
                gridView.AllowPaging = true;
            }
        }

        private void deletePageSizes(string[] grids)
        {
            GridView gridView;
            foreach (string s in grids)
            {
                gridView = NamingContainer.FindControl(s) as GridView;
                gridView.AllowPaging = false;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadPageSizes();
                // The drop-down is filled before this check, so it appears even with no grids
                // configured; nothing is stored then, and later selections do nothing.
                if (gridViewIDs == null || gridViewIDs.Equals(string.Empty))
                {
                    return;
                }

                // IDs are not trimmed, so "grdA,grdB" works but "grdA, grdB" looks up " grdB".
                var grids = gridViewIDs.Split(',');
                // GridViewIDs is read only on the first request, so the selection handler depends
                // on this stored array.
                ViewState.Add("grids", grids);
                setAllPageSizes(grids, DEFAULT_PAGE_SIZE);
            }
        }

        private void loadPageSizes()
        {
            cmbPageSize.Items.Clear();
            // Each value is unboxed as int, so PageSize must be int-based; Enum.GetValues orders
            // by unsigned value, so -1, shown as All, comes last.
            foreach (int pageSize in Enum.GetValues(typeof(PageSize)))
            {
                cmbPageSize.Items.Add(new ListItem(pageSize.Equals(-1) ? Resources.SupplyTrack.All : pageSize.ToString(), pageSize.ToString()));
            }
            cmbPageSize.SelectedValue = DEFAULT_PAGE_SIZE.ToString();
        }

        protected void cmbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no stored grids, nothing is resized and no event is raised.
            var grids = ViewState["grids"] != null ? ViewState["grids"] as string[] : null;
            if (grids == null || grids.Length <= 0)
            {
                return;
            }

            int size = int.Parse(cmbPageSize.SelectedValue);

            if (size == -1) //All
            {
                deletePageSizes(grids);
            }
            else
            {
                setAllPageSizes(grids, size);
            }

            var args = new GridViewPagerControlEventArgs();
            args.PageSize = size;
            // The event carries the chosen size, -1 included, after every grid has been updated.
            if (pageSizeChanged != null)
            {
                pageSizeChanged(this, args);
            }
        }
    }
}
