// Written for the build: the warehouse reception search that ~/WEB/Forms/Pag_SearchWMSReception.aspx answers and no
// first-commit file holds. Pag_WMSReceptionMenu (Consult), Pag_WMSReceptionPending, Pag_WMSReception (after a reception
// is closed or deleted), PackingList and DocumentoTransporte open it with no query string: it lists the company's warehouse
// receptions (ReceptionBLL.SelectHeader), those of the number typed when one is, each opening Pag_WMSReception at its
// location (idLocation, idReception, as that page reads them); New opens the pending locations, as the menu's New does.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchWMSReception : SupplyTrackPage
    {
        protected Label lblTitle;
        protected Label lblNumber;
        protected TextBox txtReceptionNumber;
        protected Button btnSearch;
        protected Button btnNew;
        protected Label lblMessages;
        protected GridView grdReceptions;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            if (!new SecurityBLL(getLoginInfo()).IsInRole("860"))
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

            if (!IsPostBack)
            {
                Page.Title = lblTitle.Text = LocRM.GetString("WMSRecepcion");
                lblNumber.Text = LocRM.GetString("NoRecepcion");
                btnSearch.Text = LocRM.GetString("Buscar");
                btnNew.Text = LocRM.GetString("Nuevo");
                grdReceptions.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
                grdReceptions.Columns[1].HeaderText = LocRM.GetString("NumeroUbicacion");
                grdReceptions.Columns[2].HeaderText = LocRM.GetString("Fecha");
                grdReceptions.Columns[3].HeaderText = LocRM.GetString("Recibio");
                LoadReceptions();
            }
        }

        private void LoadReceptions()
        {
            LoginInfo v_LoginInfo = getLoginInfo();
            ReceptionFinder v_Finder = new ReceptionFinder();
            v_Finder.IdCompany = v_LoginInfo.IdCompany;
            v_Finder.Login = v_LoginInfo.Login;
            v_Finder.ReceptionNumber = txtReceptionNumber.Text.Trim();
            try
            {
                grdReceptions.DataSource = new ReceptionBLL(v_LoginInfo).SelectHeader(v_Finder);
                grdReceptions.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            grdReceptions.PageIndex = 0;
            LoadReceptions();
        }

        protected void grdReceptions_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdReceptions.PageIndex = e.NewPageIndex;
            LoadReceptions();
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_WMSReceptionPending.aspx?TipoOperacion=1");
        }
    }
}
