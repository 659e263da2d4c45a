// Written for the build: the arguments of SupplyTrackGridViewPager.PageSizeChanged (src/WEB/UserControls/SupplyTrackGridViewPager.ascx.cs);
// no first-commit file holds the class. The pager sets PageSize to the size chosen in cmbPageSize (-1 = all rows) and the pages
// that handle the event (e.g. Pag_MaxMinConsole.gridPager_PageSizeChanged) search again with e.PageSize.
using System;

namespace SupplyTrack.WEB.UserControls
{
    public class GridViewPagerControlEventArgs : EventArgs
    {
        public int PageSize { get; set; }
    }
}
