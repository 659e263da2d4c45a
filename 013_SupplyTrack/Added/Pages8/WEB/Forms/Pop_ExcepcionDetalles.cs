// Written for the build: the exceptions popup that ~/Web/Forms/Pop_ExcepcionDetalles.aspx answers and no first-commit file
// holds. The Prepedimento page opens it when a pedimento it authorizes still has open exceptions (PedimentoBLL.
// ErroresEnPedimento), with the pedimento (IdPedimento) and its document type (DocType, GALDARIO); it lists the
// exceptions of that document (ExceptionTrackBLL.GetMilestoneException), as Pop_ViewExceptions lists a document's.
using System;
using System.Web.UI.WebControls;
using Brimelor.Shared.Enums;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ExcepcionDetalles : SupplyTrackPage
    {
        protected GridView grdExceptions;

        protected void Page_Load(object sender, EventArgs e)
        {
            int idPedimento;
            if (!IsPostBack && int.TryParse(Request.QueryString["IdPedimento"], out idPedimento))
            {
                DocumentGeneralType docType = Objects.Document.GetEnum(Request.QueryString["DocType"] ?? DocumentGeneralType.GALDARIO.ToString());
                grdExceptions.DataSource = new ExceptionTrackBLL(getLoginInfo()).GetMilestoneException(docType, idPedimento, 0);
                grdExceptions.DataBind();
            }
        }
    }
}
