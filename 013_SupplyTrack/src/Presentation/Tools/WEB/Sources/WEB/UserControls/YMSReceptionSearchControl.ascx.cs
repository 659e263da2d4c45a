/*
 * Implements a search control for YMSReception records on top of the generic
 * SupplyTrackSearchControl base. LoadChildControlsAttributes wires the client-side search button
 * to open a pop-up search page, passing ValidateButton's UniqueID as controlClientId along with
 * any reference number already typed. The two GetSupplyTrackObject overloads look a reception up
 * through YMSReceptionBLL, using a finder filled from the current login, one by numeric id and one
 * by the typed reference text. Both return the reception only when exactly one match exists. Fill
 * then copies the found reception into the date label, the text box and the base control's
 * ObjectId and SupplyTrackObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Tools.SecurityManager;

namespace SupplyTrack.WEB.UserControls
{
public class SupplyTrackSearchYMSReception : SupplyTrackSearchControl<YMSReception, YMSReceptionFinder>
{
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
    protected TextBox hdnObjectId;
    protected Button ClearButton;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }

    protected override void LoadChildControlsAttributes()
    {
        base.LoadChildControlsAttributes();   

        string searchPopUpUrl = string.Empty;

        string extraParameters = GetPopUpParametersString();

        // The pop-up URL carries ValidateButton.UniqueID as controlClientId, and extra parameters
        // from GetPopUpParametersString are appended with '&' only when that string is non-empty.
        searchPopUpUrl = this.ResolveUrl("~/WEB/Forms/Pop_SearchYMSReception.aspx") + "?controlClientId=" + ValidateButton.UniqueID +
            ((extraParameters != string.Empty) ? "&" + extraParameters : string.Empty);

        // Builds a JavaScript call that is evaluated in the browser at click time. The current
        // value of txtReferenceNumber is read with jQuery and added as filterParam only when
        // non-empty, so typing 42 appends &filterParam=42 and an empty box appends nothing. The
        // window name and the 700 by 500 size are passed to searchSupplyTrackObject.
        searchPopUpUrl = "searchSupplyTrackObject('" + searchPopUpUrl+
            "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? " +
            " ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : '')" +
                                                        ", 'searchReception', '700', '500')"; 

        // SearchButtonOnClientClick from the base class is emitted first, followed by the pop-up
        // call.
        SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + searchPopUpUrl);
    }

    /// <summary>
    /// Looks a reception up by numeric id, also filtering by the login's culture, company and login
    /// name.
    /// </summary>
    protected override YMSReception GetSupplyTrackObject(int id)
    {            
        try
        {
            LoginInfo li = GetLoginInfo();
            YMSReceptionBLL receptionBll = new YMSReceptionBLL(li); 
            YMSReceptionFinder finder = GetFinder();
            finder.IdYMSReception = id;
            finder.Culture = li.Culture;
            finder.IdCompany = li.IdCompany;
            finder.Login = li.Login;
            IList<YMSReception> receptionList;
            try
            {
                receptionList = receptionBll.Select(finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // One result is returned, more than one raises a validation exception, and a null or
            // empty list returns null.
            if (receptionList != null && receptionList.Count == 1) return receptionList[0];
            else if (receptionList != null && receptionList.Count > 1)
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.SeveralReceptionsWithTheSameNumberFound);
            else return null;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Resolves typed reference text by parsing it as an integer id; unlike the id overload, the
    /// finder's Login is not set here.
    /// </summary>
    protected override YMSReception GetSupplyTrackObject(string referenceNumber)
    {
        try
        {
            LoginInfo li = GetLoginInfo();
            YMSReceptionBLL receptionBll = new YMSReceptionBLL(li);
            YMSReceptionFinder finder = GetFinder();
            IList<YMSReception> receptionList = null;
            int reception;

            // TryParse leaves reception at 0 for non-numeric or empty text, for example 'ABC'.
            int.TryParse(referenceNumber, out reception);

            finder.IdYMSReception = reception;
            finder.Culture = li.Culture;
            finder.IdCompany = li.IdCompany;
            try
            {
                // The BLL is only queried for a positive id, so zero, negative or unparsable input
                // leaves receptionList null and the method returns null.
                if (reception > 0) receptionList = receptionBll.Select(finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }  

            if (receptionList != null && receptionList.Count == 1) return receptionList[0];
            else if (receptionList != null && receptionList.Count > 1)
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.SeveralReceptionsWithTheSameNumberFound);
            else return null;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// A null reception throws ArgumentNullException. Otherwise the id is written back to the text
    /// box, so the shown reference matches the stored ObjectId.
    /// </summary>
    public override void Fill(YMSReception ymsReception)
    {
        if (ymsReception != null)
        {
            lblDate.Text = ymsReception.Date.ToString();
            txtReferenceNumber.Text = ymsReception.IdYMSReception.ToString();

            ObjectId = ymsReception.IdYMSReception;
            SupplyTrackObject = ymsReception;
        }
        else
        {
            throw new ArgumentNullException("The YMS reception can not be null.");
        }
    }

    protected override void ClearData()
    {
        // Only the date label is reset here; the reference text box is left unchanged.
        lblDate.Text = string.Empty;
    }

}
}
