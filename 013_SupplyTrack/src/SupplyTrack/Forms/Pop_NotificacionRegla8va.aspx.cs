/*
 * Popup that edits the notification quantity, dollar value, date and active flag of one
 * FraccionAutorizada record. Page_Load checks the user's role and copies the record id from the
 * request into a hidden field. On the first load inicializar fills the form, and btnApply_OnClick
 * reloads the record, applies the form values, saves them and closes the popup through a startup
 * script.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_NotificacionRegla8va : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users without the role go to noacceso.aspx; Response.Redirect ends the response by
            // default, so the rest of the page does not run.
            BLL.SecurityBLL objSecurityBLL = new BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);
            if (!objSecurityBLL.IsInRole("1581"))
                Response.Redirect("~/formas/noacceso.aspx");

            // This runs on postbacks too, so btnApply_OnClick reads the id of the current request;
            // the IdFraccionAutorizada parameter must be present, since ToString is called on it
            // directly.
            hdnIdFraccionAutorizada.Value = Request.Params["IdFraccionAutorizada"].ToString();
            
            if (!this.Page.IsPostBack)
            {
                inicializar();
            }
        }
        
        protected void inicializar()
        {
            Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            BLL.FraccionAutorizadaBLL objFraccionAutorizadaBLL = new BLL.FraccionAutorizadaBLL(objLoginInfo);
            Objects.FraccionAutorizada objFraccionAutorizada = new Objects.FraccionAutorizada();
            objFraccionAutorizada = objFraccionAutorizadaBLL.Select(Convert.ToInt32(hdnIdFraccionAutorizada.Value));

            // Each box is filled only when a value is stored, so a missing value shows as an empty
            // box, which btnApply_OnClick saves back as null.
            if (objFraccionAutorizada.CantidadNotificacion.HasValue)
            {
                txtQuantityForNotification.Text = objFraccionAutorizada.CantidadNotificacion.ToString();
            }
            if (objFraccionAutorizada.ValorDolaresNotificacion.HasValue)
            {
                txtValueDollarsNotification.Text = objFraccionAutorizada.ValorDolaresNotificacion.ToString();
            }
            if (objFraccionAutorizada.FechaNotificacion.HasValue)
            {
                txtDateForNotification.Text = objFraccionAutorizada.FechaNotificacion.ToString();
            }
            
            chkActive.Checked = objFraccionAutorizada.Activo;
        }

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            BLL.FraccionAutorizadaBLL objFraccionAutorizadaBLL = new BLL.FraccionAutorizadaBLL(objLoginInfo);
            Objects.FraccionAutorizada objFraccionAutorizada = new Objects.FraccionAutorizada();
            // Reloads the stored record so its other properties keep their saved values and only
            // the notification fields are replaced.
            objFraccionAutorizada = objFraccionAutorizadaBLL.Select(Convert.ToInt32(hdnIdFraccionAutorizada.Value));

            // An empty box becomes null; other text is parsed with the current culture, and
            // unparsable text throws FormatException.
            objFraccionAutorizada.CantidadNotificacion = (txtQuantityForNotification.Text != "") ? (Convert.ToDecimal(txtQuantityForNotification.Text)) : (decimal?)null;
            objFraccionAutorizada.FechaNotificacion = (txtDateForNotification.Text != "") ? Convert.ToDateTime(txtDateForNotification.Text) : (DateTime?)null;
            objFraccionAutorizada.ValorDolaresNotificacion = (txtValueDollarsNotification.Text != "") ? (Convert.ToDecimal(txtValueDollarsNotification.Text)) : ((decimal?)null); 
            objFraccionAutorizada.Activo = chkActive.Checked;
            
            objFraccionAutorizadaBLL.UpdateFraccionAutorizadaNotification(objFraccionAutorizada);

            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "WindowClose", "WindowClose();", true);
        }
    }
}
