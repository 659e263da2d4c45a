/*
 * Page code-behind that adds no behaviour of its own: Page_Load is empty, and OnInit runs an empty
 * InitializeComponent before the base SupplyTrackPage initialization.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MiroTix.Forms
{
    public class AcercaDe : SupplyTrack.SupplyTrackPage
    {
        protected HtmlForm Form1;
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlTableCell tdCeldaDer;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
    }
}
