// Written for the build: the load details popup that ~/WEB/Forms/Pop_GLOSALoadDetails.aspx answers and no first-commit
// file holds. The GLOSA audit (Pag_AuditGLOSA) and the data stage upload (Pag_UploadGLOSADataStage) open it from their
// load summary's link with the load (IdFile); it lists the load's files with their registers and processed registers
// (GLOSAFilesLoadedBLL.SelectST_GLOSAFilesLoadedItem) and the field errors found in them (SelectST_GLOSAFilesLoadedItemDetail),
// which the summary's legend reports (HasErrorsLoadDetail).
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GLOSALoadDetails : SupplyTrackPage
    {
        protected GridView grdFiles;
        protected GridView grdErrors;

        protected void Page_Load(object sender, EventArgs e)
        {
            int idFile;
            if (!IsPostBack && int.TryParse(Request.QueryString["IdFile"], out idFile))
            {
                GLOSAFilesLoadedBLL bll = new GLOSAFilesLoadedBLL(getLoginInfo());
                IList<GLOSAFilesLoadedItem> files = bll.SelectST_GLOSAFilesLoadedItem(idFile) ?? new List<GLOSAFilesLoadedItem>();
                List<GLOSAFilesLoadedItemDetail> errors = new List<GLOSAFilesLoadedItemDetail>();
                foreach (GLOSAFilesLoadedItem file in files)
                    errors.AddRange(bll.SelectST_GLOSAFilesLoadedItemDetail(file.IdFileItem));
                grdFiles.DataSource = files;
                grdFiles.DataBind();
                grdErrors.DataSource = errors;
                grdErrors.DataBind();
            }
        }
    }
}
