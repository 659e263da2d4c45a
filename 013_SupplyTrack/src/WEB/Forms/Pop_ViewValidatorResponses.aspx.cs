/*
 * Shows, in a popup, the responses a validator returned for one pre-customs entry. On the first
 * load it reads the entry id from the query string and asks the business layer for the response
 * list, the file name and the send date. It adds the name and date to their labels and binds the
 * list to a grid, and each row then gets an icon chosen from its severity.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using SupplyTrack.Tools;
using Resources;
using XmlV2Class;
using System.Xml.Schema;
using System.Xml.Xsl;
using XmlValidatorXSDS;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewValidatorResponses : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps postbacks from adding the file name and date
            // to the labels a second time, since the labels keep their text across postbacks.
            if (!IsPostBack)
            {
                try
                {
                    // Only WebException is caught and shown in lblErrorMessage; any other
                    // exception from loading propagates.
                    cargarDatos();
                }
                catch (System.Net.WebException ex)
                {
                    lblErrorMessage.Text = ex.Message;
                }
            }
        }

        public void cargarDatos()
        {
            SupplyTrack.Objects.LoginInfo LoginInfo = getLoginInfo();
            RelatedFilesSAAIM3ToPedimentoBLL oRelatedFilesSAAIM3ToPedimentoBLL = new RelatedFilesSAAIM3ToPedimentoBLL(LoginInfo);
            List<ValidatorResponse> ValidatorResponses = new List<ValidatorResponse>();
            int PreCustomsEntryId = -1;
            string FileName = "";
            string SendDate = "";
            // An empty id skips loading and leaves the grid unbound; a non-numeric id makes
            // int.Parse throw a FormatException.
            if (Request.QueryString["IdPrepedimento"].ToString() != string.Empty)
            {
                PreCustomsEntryId = int.Parse(Request.QueryString["IdPrepedimento"]);
                // Besides returning the list, the call fills FileName and SendDate through its ref
                // parameters.
                ValidatorResponses = oRelatedFilesSAAIM3ToPedimentoBLL.GetListValidatorResponse(PreCustomsEntryId, ref FileName, ref SendDate);
                lblViewResponseValidatorFileName.Text += ": " + FileName;
                lblViewResponseValidatorSendDate.Text += ": " + SendDate;
                grdValidatorResponses.DataSource = ValidatorResponses;
                grdValidatorResponses.DataBind();
            }
        }

        protected void grdValidatorResponses_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ValidatorResponse item = e.Row.DataItem as ValidatorResponse;
                Image imgException = ((Image)e.Row.FindControl("imgException"));
                // 'E' gets the red exception image and 'A' the warning icon; any other severity
                // keeps whatever image URL the markup sets.
                switch(item.Severity)
                {
                    case 'E': imgException.ImageUrl = "../Images/Exceptions en rojo.png";
                        break;
                    case 'A': imgException.ImageUrl = "../Images/icons/Warning.PNG";
                        break;
                }
            }
        }
    }
}
