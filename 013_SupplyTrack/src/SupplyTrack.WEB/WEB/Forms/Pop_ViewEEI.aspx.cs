/*
 * Shows an EEI record as up to three HTML tables in a popup. Page_Load sets the thread culture
 * from the session and builds a resource manager, then on the first request loadEEI asks EEIBLL
 * for the HTML view of the id in the EEI query value. That HTML is split on "<Table" and the first
 * three pieces go to the header, details and parties literals, each inside a centred panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Configuration;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_ViewEEI : SupplyTrackPage
    {
        protected HtmlGenericControl lblTitulo;
        protected Panel Panel1;
        protected Literal LtlGridEEI;
        protected Panel Panel2;
        protected Literal LtlGridEEIDetails;
        protected Panel Panel3;
        protected Literal LtlGridEEIParties;
        protected ResourceManager locRM;

        public int EEI
        {
            get
            {
                int VValor = -1;
                // TryParse writes 0 on failure, so a missing or non-numeric value yields 0, not
                // the initial -1.
                Int32.TryParse(Request.QueryString["EEI"], out VValor);

                return VValor;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);

            locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                                        Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                loadEEI();
            }
        }

        private void loadEEI()
        {
            EEIBLL bllEEI = new EEIBLL(getLoginInfo());
            String viewHTML = String.Empty;
            String[] split = new String[] { "<Table" };

            Panel1.Style.Add("margin-right", "auto");
            Panel1.Style.Add("margin-left", "auto");

            Panel2.Style.Add("margin-right", "auto");
            Panel2.Style.Add("margin-left", "auto");

            Panel3.Style.Add("margin-right", "auto");
            Panel3.Style.Add("margin-left", "auto");

            // Ids of zero or below skip the business call and leave all three literals empty.
            if (EEI > 0)
                viewHTML = bllEEI.GetHTMLView(EEI);
            else
                viewHTML = "";

            // Split drops the "<Table" delimiter and RemoveEmptyEntries drops the empty piece
            // before a leading table; for "<Table a></Table><Table b>" the pieces are "a></Table>"
            // and "b>".
            split = viewHTML.Split(split, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                // The delimiter is put back on each piece; a fourth or later table is not shown.
                LtlGridEEI.Text = split.Length > 0 ? "<Table" + split[0] : "";
                LtlGridEEIDetails.Text = split.Length > 1 ? "<Table" + split[1] : "";
                LtlGridEEIParties.Text = split.Length > 2 ? "<Table" + split[2] : "";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
