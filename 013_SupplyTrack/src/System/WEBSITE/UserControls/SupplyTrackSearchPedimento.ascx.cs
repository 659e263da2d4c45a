/*
 * Lets a page pick one pedimento, either by typing its number or through a popup search, and then
 * shows its payment date, operation type and reference. The overrides plug into the generic search
 * control base: LoadChildControlsAttributes wires the popup, and the two GetSupplyTrackObject
 * overloads fill a finder with the session's culture and company plus either the id or the number.
 * Both overloads then pass the finder to findPedimento, which runs the single query. Fill displays
 * the result and records it as the selection, and ClearData blanks the labels.
 */
#region Using Directives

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
    public class SupplyTrackSearchPedimento : SupplyTrackSearchControl<Pedimento, PedimentoFinder>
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
        protected HtmlTableRow trOperationType;
        protected HtmlTableCell tdLabel4;
        protected HtmlTableCell tdValue4;
        protected Label lblOperationType;
        protected HtmlTableRow trReferencia;
        protected HtmlTableCell tdLabel3;
        protected HtmlTableCell tdValue3;
        protected Label lblReferencia;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        #endregion

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string lookupPath = "";

            string pPar = GetPopUpParametersString();

            // The ValidateButton UniqueID is sent as controlClientId. Extra base parameters are
            // appended only when the parameter string is non-empty.
            lookupPath = lookupPath
                        + this.ResolveUrl("~/WEB/Forms/Pop_SearchPedimento.aspx")
                        + "?controlClientId=" + ValidateButton.UniqueID
                        + ((pPar != string.Empty) ? ("&" + pPar) : string.Empty);

            // At click time, a non-empty reference text box adds &filterParam with its value. The
            // popup opens as searchPedimento in a 750 by 500 window.
            lookupPath = "searchSupplyTrackObject('" + lookupPath + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchPedimento', '750', '500')";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + lookupPath);

        }
        
        /// <summary>
        /// Searches by IdPrepedimento, the value Fill stores in ObjectId.
        /// </summary>
        protected override Pedimento GetSupplyTrackObject(int idPedimento)
        {
            Pedimento pResult = null;
            LoginInfo sessionInfo = GetLoginInfo();
            PedimentoFinder pFinder = GetFinder();
            pFinder.Culture = sessionInfo.Culture;

            pFinder.IdPrepedimento = idPedimento;
            pFinder.IdCompania = sessionInfo.IdCompany;
            pResult= findPedimento(pFinder);
            return pResult;
        }

        /// <summary>
        /// Searches by NumeroPedimento exactly as typed; the text is not parsed or checked before
        /// the query.
        /// </summary>
        protected override Pedimento GetSupplyTrackObject(string referenceNumber)
        {
            Pedimento pResult = null;
            PedimentoFinder finder = GetFinder();
            
            LoginInfo sessionInfo = GetLoginInfo();
            finder.Culture = sessionInfo.Culture;

            finder.NumeroPedimento = referenceNumber;
            finder.IdCompania = sessionInfo.IdCompany;
            pResult= findPedimento(finder);
            return pResult;
        }

        /// <summary>
        /// Shared by both lookups. It returns the single match, returns null when the result is
        /// null or empty, and throws SeveralPedimentosWithTheSameNumberFound when more than one
        /// pedimento comes back.
        /// </summary>
        private Pedimento findPedimento(PedimentoFinder finder)
        {
            LoginInfo sessionInfo = GetLoginInfo();
            Pedimento pResult = null;
            try
            {
                IList<Pedimento> PedimentoRes = null;
                PedimentoBLL PedimentoFacade = new PedimentoBLL(sessionInfo);

                PedimentoRes = PedimentoFacade.Select(finder);
                if (PedimentoRes != null && PedimentoRes.Count == 1)
                    pResult = PedimentoRes[0];
                else if (PedimentoRes != null && PedimentoRes.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralPedimentosWithTheSameNumberFound);
            }
            catch (Exception ex) { throw ex; }

            return pResult;
        }
        
        /// <summary>
        /// The text box receives NumeroPedimento and ObjectId receives IdPrepedimento, so a later
        /// lookup by either value finds the same record.
        /// </summary>
        public override void Fill(Pedimento pedimento)
        {
            if (pedimento != null)
            {
                // FechaPago is shown with the default ToString format.
                lblDate.Text = pedimento.FechaPago.ToString();                
                txtReferenceNumber.Text = pedimento.NumeroPedimento;
                ObjectId = pedimento.IdPrepedimento;
                SupplyTrackObject = pedimento;
                lblOperationType.Text = pedimento.OperationType;
                lblReferencia.Text = pedimento.Referencia;
            }
            else
            {
                throw new ArgumentNullException("The invoice can't be null.");
            }
        }

        protected override void ClearData()
        {
            lblDate.Text = string.Empty;
            lblOperationType.Text = string.Empty;
            lblReferencia.Text = string.Empty;
        }
    }
}
