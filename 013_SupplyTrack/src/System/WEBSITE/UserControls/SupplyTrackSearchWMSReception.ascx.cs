/*
 * Lets a page pick one warehouse reception, either by typing its number or through a popup search,
 * and then shows its date. The overrides plug into the generic search control base: the two
 * GetSupplyTrackObject overloads query reception headers by id or by number for the session's
 * company and culture. Unlike the other search controls, they treat zero matches as an error. Any
 * failure is written to lblError before it propagates, and getError exposes that text. Fill
 * records the found reception, and ClearData blanks the date and the error.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackSearchWMSReception : SupplyTrackSearchControl<Reception, ReceptionFinder>
    {
        #region Controls

        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trDate;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblDate;
        protected HtmlTableRow tr1;
        protected HtmlTableCell td1;
        protected Label lblError;
        protected HtmlTableCell td2;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        #endregion

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string lookupPath = "";

            string pPar = GetPopUpParametersString();

            lookupPath = this.ResolveUrl("~/WEB/Forms/Pop_SearchReception.aspx")
                        + "?controlClientId=" + ValidateButton.UniqueID
                        + ((pPar != string.Empty) ? ("&" + pPar) : string.Empty);

            // At click time, a non-empty reference text box adds &filterParam with its value. The
            // popup opens as searchReception in a 700 by 500 window.
            lookupPath = "searchSupplyTrackObject('" + lookupPath + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchReception', '700', '500')";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + lookupPath);            
        }

        /// <summary>
        /// Searches by IdReception, the value Fill stores in ObjectId.
        /// </summary>
        protected override Reception GetSupplyTrackObject(int id)
        {
            try
            {
                LoginInfo sessionInfo = GetLoginInfo();
                ReceptionBLL receptionFacade = new ReceptionBLL(sessionInfo);
                ReceptionFinder finder = GetFinder();
                IList<Reception> resultEntities;

                finder.IdReception = id;
                finder.Culture = sessionInfo.Culture;
                finder.IdCompany = sessionInfo.IdCompany;
                // Only the id lookup also filters by the session login.
                finder.Login = sessionInfo.Login;

                try
                {
                    resultEntities = receptionFacade.SelectHeader(finder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                // Exactly one header is returned as the result. Zero headers raises
                // ReceptionNotFound, and two or more raises
                // SeveralReceptionsWithTheSameNumberFound. A null list returns null without an
                // error.
                if (resultEntities != null)
                {
                    if (resultEntities.Count == 1)
                        return resultEntities[0];

                    else if (resultEntities.Count == 0)
                        throw new SupplyTrackValidationException(Resources.Errors.ReceptionNotFound);
                    else
                        throw new SupplyTrackValidationException(Resources.Errors.SeveralReceptionsWithTheSameNumberFound);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Catches errors from the query as well as the not-found and several-found
                // exceptions above. The message is left in lblError for display or for getError
                // before being rethrown.
                lblError.Text = ex.Message;
                throw ex;
            }
        }

        protected override Reception GetSupplyTrackObject(string referenceNumber)
        {
            try
            {
                // Clears the date and any earlier error first, so a failed lookup shows only its
                // own message and a stale date never stays next to a new number.
                ClearData();
                LoginInfo sessionInfo = GetLoginInfo();
                ReceptionBLL receptionFacade = new ReceptionBLL(sessionInfo);
                ReceptionFinder finder = GetFinder();
                IList<Reception> resultEntities;


                finder.ReceptionNumber = referenceNumber;
                finder.Culture = sessionInfo.Culture;
                finder.IdCompany = sessionInfo.IdCompany;

                try
                {
                    resultEntities = receptionFacade.SelectHeader(finder);
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                if (resultEntities != null)
                {
                    if (resultEntities.Count == 1)
                        return resultEntities[0];
                    else if (resultEntities.Count == 0)
                        throw new SupplyTrackValidationException(Resources.Errors.ReceptionNotFound);
                    else
                        throw new SupplyTrackValidationException(Resources.Errors.SeveralReceptionsWithTheSameNumberFound);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                throw ex;
            }
        }

        public override void Fill(Reception reception)
        {
            if (reception != null)
            {
                lblDate.Text = reception.Date.ToString();                

                txtReferenceNumber.Text = reception.Number;
                ObjectId = reception.IdReception;                
                SupplyTrackObject = reception;
            }
            else
            {
                // A null reception is rejected rather than treated as a clear.
                throw new ArgumentNullException("The reception can not be null.");
            }
        }

        protected override void ClearData()
        {
            lblDate.Text = string.Empty;
            lblError.Text = string.Empty;
        }

        /// <summary>
        /// Returns the message left in lblError by the last failed lookup, or an empty string after
        /// ClearData.
        /// </summary>
        public string getError()
        {
            return lblError.Text;
        }
    }
}
