/*
 * Header for dashboard pages. During OnInit, before calling the base, it reads Session "FSDB" and
 * treats a missing value as "0". When the value is "1", it makes the menu load its FS variant and
 * sets StyleFS to "display: none" for markup that applies it; otherwise StyleFS stays empty.
 */
using SupplyTrack.Tools;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Sections
{
    public partial class HeaderDashboard : System.Web.UI.UserControl
    {
        protected SupplyTrack.WEB.UserControls.LoadingPageControl LoadingPageControl1;
        protected Banner Banner1;
        protected MenuForDashboard Menu1;

        public string StyleFS = "";
        protected override void OnInit(EventArgs e)
        {
            string fsdbBanner = (HttpContext.Current.Session["FSDB"] ?? "0").ToString();
            if (fsdbBanner == "1")
            {
                Menu1.LoadMenuFS();
                StyleFS = @"display: none";
            }
            else
                StyleFS = "";
            base.OnInit(e);
        }
}
}
