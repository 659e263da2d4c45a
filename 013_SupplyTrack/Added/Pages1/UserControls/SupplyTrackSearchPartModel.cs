// Written for the build: no first-commit file holds the part/model search user control (SupplyTrackSearchPartModel.ascx)
// that the pages declare. It follows the other SupplyTrackSearchControl<T, U> controls (SupplyTrackSearchEntity, ...):
// it validates a part/model number of the company (ParteModeloBLL over ParteModeloFinder) and opens Pop_SearchPartsModels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchPartModel : SupplyTrackSearchControl<ParteModelo, ParteModeloFinder>
    {
        protected HtmlTable tblGeneral;
        protected Label ReferenceNumberLabel;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trDescription;
        protected Label lblDescription;
        protected HtmlTableRow trSupplierCustomer;
        protected Label lblSupplierCustomer;
        protected TextBox hdnObjectId;
        protected Button ClearButton;
        protected Label lblError;

        public SupplyTrackSearchPartModel()
        {
            // Every instance starts out searching all kinds of materials until a page sets Type.
            this.Type = SupplyTrackSearchPartModelType.All;
        }

        /// <summary>
        /// Kind of materials to search: parts (purchase), models (sale), services or all.
        /// </summary>
        [DefaultValue(SupplyTrackSearchPartModelType.All)]
        public SupplyTrackSearchPartModelType Type
        {
            get { return (SupplyTrackSearchPartModelType)(this.ViewState["Type"] ?? SupplyTrackSearchPartModelType.All); }
            set { this.ViewState["Type"] = value; }
        }

        /// <summary>
        /// Supplier whose parts are searched (-1: any); it goes to the finder and the pop-up as IdProveedor.
        /// </summary>
        [DefaultValue(-1)]
        public int IdSupplier
        {
            get { return (int)(this.ViewState["IdSupplier"] ?? -1); }
            set
            {
                this.ViewState["IdSupplier"] = value;
                // A positive id adds IdProveedor to the filter parameters. Zero or a negative id
                // removes it, so setting 15 and then -1 leaves no supplier filter behind.
                if (value > 0) this.FilterParameters["IdProveedor"] = value;
                else this.FilterParameters.Remove("IdProveedor");
            }
        }

        /// <summary>
        /// The message of the last failed validation (empty when it succeeded).
        /// </summary>
        public string getError()
        {
            // With no error label, the error reads as empty.
            return this.lblError != null ? this.lblError.Text : string.Empty;
        }

        private void SetError(string message)
        {
            // Messages are dropped when the control has no error label.
            if (this.lblError != null) this.lblError.Text = message;
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string type = this.GetTypeString();
            string extraQueryWords = this.GetPopUpParametersString();

            // The address carries ValidateButton's UniqueID, the type letter and any extra
            // parameters. For example, type Model gives "&SelectType=M" and type All gives
            // "&SelectType=X".
            string url = this.ResolveUrl("~/WEB/Forms/Pop_SearchPartsModels.aspx") + "?controlClientId=" + this.ValidateButton.UniqueID + (type != string.Empty ? "&SelectType=" + type : string.Empty) + (extraQueryWords != string.Empty ? "&" + extraQueryWords : string.Empty);
            // When clicked, the client call appends "&filterParam=" with the reference box's text
            // only if it is not empty. The pop-up opens as window 'searchPartModel'.
            url = "searchSupplyTrackObject('" + url + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchPartModel', '700', '600')";

            // The script in SearchButtonOnClientClick runs before the pop-up call.
            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        protected override ParteModelo GetSupplyTrackObject(int id)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            ParteModeloFinder finder = this.GetFinder();
            // Lookup by id matches IdParte. Both lookups share FindPartModel's filters.
            finder.IdParte = id;
            return this.FindPartModel(finder, loginInfo);
        }

        protected override ParteModelo GetSupplyTrackObject(string referenceNumber)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            ParteModeloFinder finder = this.GetFinder();
            // Lookup by the typed number matches the company's part/model number, NumeroCompania.
            finder.NumeroCompania = referenceNumber;
            return this.FindPartModel(finder, loginInfo);
        }

        private ParteModelo FindPartModel(ParteModeloFinder finder, LoginInfo loginInfo)
        {
            // The previous error is cleared first, so a successful lookup leaves getError empty.
            this.SetError(string.Empty);
            try
            {
                finder.Culture = loginInfo.Culture;
                finder.IdCompania = loginInfo.IdCompany;
                char type = this.GetTypeChar();
                // '\0' (type All) sets no Tipo, so parts, models and services all match.
                if (type != '\0') finder.Tipo = type;
                // Customer/supplier data is asked for only when the finder already has a supplier
                // or customer id.
                finder.WithCustomerSupplier = finder.IdProveedor > 0 || finder.IdCliente > 0;

                IList<ParteModelo> collection = new ParteModeloBLL(loginInfo).Select(finder);

                // Only a single match is a result. A null or empty collection returns null.
                if (collection != null && collection.Count == 1)
                    return collection[0];
                // An ambiguous number is refused instead of taking the first match.
                if (collection != null && collection.Count > 1)
                    throw new SupplyTrackValidationException("Several parts/models with the same number were found.");

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, including the ambiguity above, is recorded for getError and then
                // rethrown, so callers still receive it.
                this.SetError(ex.Message);
                throw;
            }
        }

        public override void Fill(ParteModelo partModel)
        {
            if (partModel != null)
            {
                this.lblDescription.Text = partModel.Description;
                // The supplier/customer label shows the part's Proveedor.
                this.lblSupplierCustomer.Text = partModel.Proveedor;
                this.txtReferenceNumber.Text = partModel.NumeroCompania;
                // ObjectId and SupplyTrackObject are set together with the number, so the three
                // always describe the same part.
                this.ObjectId = partModel.IdParte;
                this.SupplyTrackObject = partModel;
            }
            else
            {
                throw new ArgumentNullException("The part/model can not be null.");
            }
        }

        protected override void ClearData()
        {
            // Clearing also resets the error message, together with the two labels.
            this.SetError(string.Empty);
            this.lblDescription.Text = string.Empty;
            this.lblSupplierCustomer.Text = string.Empty;
        }

        private char GetTypeChar()
        {
            switch (this.Type)
            {
                case SupplyTrackSearchPartModelType.Part: return 'P';
                case SupplyTrackSearchPartModelType.Model: return 'M';
                case SupplyTrackSearchPartModelType.Service: return 'S';
                // All, and any value not listed, means no type filter.
                default: return '\0';
            }
        }

        private string GetTypeString()
        {
            char type = this.GetTypeChar();
            // "X" is used in place of the empty type, so the pop-up receives SelectType=X for All.
            return type == '\0' ? "X" : type.ToString();
        }
    }
}
