// Written for the build: the new exception of Pop_ViewExceptions. Its Page_Load hands "Nuevo" (bNew) the script
// openException_<ClientID>() and no first-commit file holds it nor the code behind it: the markup defines the function,
// which shows the popup's hidden panel pnlNewException (the document's causes and cause factors, as a row's edit lists
// them, observations, critical); its Save raises the exception on the popup's document (DocType, IdDocument:
// ExceptionTrackBLL.InsertException) and lists it again (LoadExceptions; a popup opened for one exception, as a line's
// exception button opens it, then shows the new one: the ViewState["IdException"] its IdException reads).
using System;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewExceptions
    {
        protected Panel pnlNewException;
        protected DropDownList ddlNewCausa;
        protected DropDownList ddlNewCausaFactor;
        protected TextBox txtNewObservations;
        protected CheckBox chkNewCritical;
        protected Label lblNewExceptionMessage;

        protected void pnlNewException_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ddlCauses_OnLoad(ddlNewCausa);
                ddlCausaFactor_OnLoad(ddlNewCausaFactor);
            }
        }

        protected void btnSaveException_Click(object sender, EventArgs e)
        {
            int idCausa, idFactorActor;
            if (IdDocument <= 0 || !int.TryParse(ddlNewCausa.SelectedValue, out idCausa))
            {
                lblNewExceptionMessage.Visible = true;
                pnlNewException.Style["display"] = "";
                return;
            }
            LoginInfo login = getLoginInfo();
            ExceptionTrack exception = new ExceptionTrack();
            exception.TipoDocumento = Objects.Document.GetEnum(DocType).ToString();
            exception.IdDocument = IdDocument;
            exception.IdCausa = idCausa;
            exception.IdFactorActor = int.TryParse(ddlNewCausaFactor.SelectedValue, out idFactorActor) ? idFactorActor : -1;
            exception.IdFactorEntity = login.IdCompany;
            exception.Observaciones = txtNewObservations.Text;
            exception.Critico = chkNewCritical.Checked;
            exception.Compania = login.IdCompany;
            exception.Login = login.Login;
            exception.Fecha = DateTime.Now;
            exception.GUIDMLUpdate = Guid.NewGuid();
            int idException = new ExceptionTrackBLL(login).InsertException(exception);
            if (Request.QueryString["IdException"] != null)
                ViewState["IdException"] = idException;
            txtNewObservations.Text = string.Empty;
            chkNewCritical.Checked = false;
            lblNewExceptionMessage.Visible = false;
            LoadExceptions();
        }
    }
}
