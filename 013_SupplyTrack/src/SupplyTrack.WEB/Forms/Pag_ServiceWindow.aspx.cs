/*
 * Builds a service-window record for the logged-in user's company from two date boxes and an
 * optional e-mail list, then has the business layer notify and store it. Only validation
 * exceptions are caught and shown in the error label; others propagate.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Globalization;
using System.Collections.Generic;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ServiceWindow : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            LoginInfo login = getLoginInfo();
            try
            {
                // Validators failing ends the click without any message here.
                if (!IsValid)
                    return;

                ServiceWindow serviceWindow = new ServiceWindow();
                serviceWindow.IdCompany = login.IdCompany;

                // Parsing uses the login's culture, so day and month order follows the user; false
                // ignores machine overrides.
                CultureInfo cultureInfo = new CultureInfo(login.Culture, false);
                serviceWindow.StartDate = DateTime.Parse(txbStartDate.Text, cultureInfo);
                serviceWindow.EndDate = DateTime.Parse(txbEndDate.Text, cultureInfo);

                if (!string.IsNullOrEmpty(txbAdditionalEMails.Text))
                {
                    string additionalEMails = txbAdditionalEMails.Text;

                    // Only one trailing comma is stripped: "a@x,b@y," becomes "a@x,b@y".
                    if (additionalEMails.EndsWith(","))
                        additionalEMails = additionalEMails.Remove(additionalEMails.Length - 1);

                    serviceWindow.AdditionalEMails = additionalEMails;
                }

                // Equal start and end values are rejected too.
                if (serviceWindow.EndDate <= serviceWindow.StartDate)
                    throw new SupplyTrackValidationException("BLL341");

                ServiceWindowBLL bll = new ServiceWindowBLL(login);
                // If sending throws, Insert is never reached.
                bll.SendNotification(serviceWindow);
                bll.Insert(serviceWindow);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
