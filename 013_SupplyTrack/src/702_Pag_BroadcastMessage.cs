/*
 * Sends the editor's content as a broadcast message dated with the current time, together with any
 * extra e-mail addresses typed in. The company id is set to the signed-in company only when the
 * all-companies box is unchecked. On success a dialog shows the sent notice. A validation
 * exception is shown in lblError instead and hides the dialog, while any other exception leaves
 * the handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.WEB.Controls;
using RestSharp;
using SupplyTrack.Objects;
using System.Web.Script.Serialization;
using System.ServiceModel;
using BrimelorD.Logic;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BroadcastMessage : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void editor_ClickSubmit(object sender, EventArgs e)
        {
            try
            {
                Objects.BroadcastMessage broadcastMessage = new Objects.BroadcastMessage();
                BLL.BroadcastMessageBLL broadcastBLL = new BLL.BroadcastMessageBLL(getLoginInfo());
                broadcastMessage.BroadcastDate = DateTime.Now;
                broadcastMessage.BroadcastMessageStr = editor.Content;

                // IdCompany is assigned only here; with the box checked it keeps the default that
                // BroadcastMessage gives it.
                if (!chkForAllCompanies.Checked)
                {
                    broadcastMessage.IdCompany = getLoginInfo().IdCompany;
                }
                broadcastBLL.SendBroadcastMessage(broadcastMessage, txtAdditionalEMails.Text);
                dlgSendMail.VisibleOnLoad = true;
                divMessageSendMail.InnerText = Resources.SupplyTrack.SentMail;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException e1)
            {
                lblError.Text = getSupplyTrackErrorMessage(e1.Message);
                dlgSendMail.VisibleOnLoad = false;
            }
        }
    }
}
