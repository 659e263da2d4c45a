/*
 * Shows, in a popup, the validator responses for the movement notice named in the IdMovementNotice
 * query string. The file name and send date are appended to their labels, and each grid row gets a
 * severity icon. Data loads only on the first request; postbacks do not reload it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Net;
using System.Collections.Generic;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewMovementNoticeResponses : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    cargarDatos();
                }
                catch (WebException ex)
                {
                    lblErrorMessage.Text = ex.Message;
                }
            }
        }

        public void cargarDatos()
        {

            LoginInfo li = getLoginInfo();
            RelatedFileMovementNoticeBLL rfmn = new RelatedFileMovementNoticeBLL(li);
            List<ValidatorResponse> respuestas = new List<ValidatorResponse>();
            // Without the query-string value nothing is loaded: the grid stays unbound and the
            // labels keep their markup text.
            Int32 idMovement = -1;
            String sFileName = "";
            String sSendDate = "";
            if (!string.IsNullOrEmpty(Request.QueryString["IdMovementNotice"]))
            {
                idMovement = Int32.Parse(Request.QueryString["IdMovementNotice"]);
                respuestas = rfmn.GetResponsesFromValidadorMovementNotice(idMovement, ref sFileName, ref sSendDate);
                // The file name and send date come back through the ref arguments and are appended
                // to each label's existing text.
                lblViewResponseValidatorFileName.Text += ": " + sFileName;
                lblViewResponseValidatorSendDate.Text += ": " + sSendDate;
                grdValidatorResponses.DataSource = respuestas;
                grdValidatorResponses.DataBind();
            }

        }

        protected void grdValidatorResponses_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ValidatorResponse vr = e.Row.DataItem as ValidatorResponse;

                Image imagen = (Image)e.Row.FindControl("imgException");
                // Severity E gets the red icon and A the grey one; any other value leaves the
                // image as declared in markup.
                switch (vr.Severity)
                {
                    case 'E':
                        imagen.ImageUrl = "../Images/Exceptions en rojo.png";
                        break;
                    case 'A':
                        imagen.ImageUrl = "../Images/Exceptions en gris.png";
                        break;
                }
            }
        }
    }
}
