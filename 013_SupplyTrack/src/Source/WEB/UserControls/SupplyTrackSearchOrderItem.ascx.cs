/*
 * Lets a page pick one order line, either by typing its item number or through a popup search, and
 * then shows the line's part, supplier part number, quantity and unit price. The overrides plug
 * into the generic search control base: LoadChildControlsAttributes wires the popup, the two
 * GetSupplyTrackObject overloads look a line up, Fill displays it and ClearData blanks it. Both
 * lookups build a finder scoped to the session's company and culture, filter by the Type property
 * into purchase or sale lines, and accept only a single match.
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
    public class SupplyTrackSearchOrderItem : SupplyTrackSearchControl<OrdenDetalle, OrdenDetalleFinder>
    {
        #region Controls

        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trPartModel;
        protected HtmlTableCell tdLabel2;
        protected Label lblPartModelText;
        protected HtmlTableCell tdValue2;
        protected Label lblPart;
        protected HtmlTableRow trPartModelSupplier;
        protected HtmlTableCell tdLabel5;
        protected Label lblPartModelSupplierNumber;
        protected HtmlTableCell tdValue5;
        protected Label lblPartSupplierNumber;
        protected HtmlTableRow trQuantity;
        protected HtmlTableCell tdLabel3;
        protected HtmlTableCell tdValue3;
        protected Label lblQuantity;
        protected HtmlTableRow trUnitaryPrice;
        protected HtmlTableCell tdLabel4;
        protected HtmlTableCell tdValue4;
        protected Label lblUnitPrice;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        #endregion

        #region Properties

        /// <summary>
        /// When nothing is stored in view state, the getter returns Purchase. The value chooses the
        /// popup's Type code, the label text and the Compra filter.
        /// </summary>
        [System.ComponentModel.DefaultValue(SupplyTrackOrderType.All)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public SupplyTrackOrderType Type
        {
            get { return (SupplyTrackOrderType)(ViewState["Type"] ?? SupplyTrackOrderType.Purchase); }
            set { ViewState["Type"] = value; }
        }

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

            // Type maps to a one-letter code: Purchase to P, Sale to S, and anything else, such as
            // All, to A. A Sale control therefore yields ?Type=S. Extra parameters from the base
            // are appended after an ampersand only when that string is non-empty.
            lookupPath = lookupPath
                        + this.ResolveUrl("~/WEB/Forms/Pop_SearchOrderDetails.aspx")
                        + "?Type=" + (this.Type == SupplyTrackOrderType.Purchase ? "P" : (this.Type == SupplyTrackOrderType.Sale ? "S" : "A"))
                        + "&controlClientId=" + ValidateButton.UniqueID
                        + ((pPar != string.Empty) ? ("&" + pPar) : string.Empty);

            // The script reads the reference text box at click time, not at render time. If the
            // box holds 42, the popup opens at the URL plus &filterParam=42; if it is empty, the
            // URL is used unchanged. The window is named searchOrderItem and is 900 by 450.
            lookupPath = "searchSupplyTrackObject('" + lookupPath + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchOrderItem', '900', '450')";

            // Uses the same three-way Type split to label the row Part, Model or the combined
            // PartModel resource text, followed by a colon.
            this.lblPartModelText.Text = ((this.Type == SupplyTrackOrderType.Purchase) ? Resources.SupplyTrack.Part :  ((this.Type == SupplyTrackOrderType.Sale) ? Resources.SupplyTrack.Model : Resources.SupplyTrack.PartModel)) + ":";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + lookupPath);
        }

        /// <summary>
        /// Searches by row id, the value Fill stores in ObjectId. It returns the single match,
        /// returns null when the result is null or empty, and throws a validation exception when
        /// several lines come back.
        /// </summary>
        protected override OrdenDetalle GetSupplyTrackObject(int id)
        {
            LoginInfo sessionInfo = GetLoginInfo();
            OrdenDetalle orderItem = null;

            OrdenDetalleFinder finder = GetFinder();

            IList<OrdenDetalle> ordenDetalleRes = null;
            OrdenDetalleBLL orderItemFacade = new OrdenDetalleBLL(sessionInfo);
            
            finder.Culture = sessionInfo.Culture;
            finder.IdCompania = sessionInfo.IdCompany;
            finder.IdPartesXOrdenCompra = id;
            finder.SoloDetalles = true;

            // With Type All, Compra keeps whatever GetFinder set, so this method adds no purchase
            // or sale restriction.
            if (Type != SupplyTrackOrderType.All)
                finder.Compra = (Type == SupplyTrackOrderType.Purchase);

            // This applies only when Compra explicitly holds false. A positive IdProveedor is
            // moved into IdSupplier and IdProveedor is reset to -1, so IdProveedor 12 becomes
            // IdSupplier 12. If Compra is null or true, or IdProveedor is zero or less, both
            // fields are left untouched.
            if (!finder.Compra.GetValueOrDefault() && finder.Compra.HasValue)
            {
                if (finder.IdProveedor > 0)
                {
                    finder.IdSupplier = finder.IdProveedor;
                    finder.IdProveedor = -1;
                }
            }

            try
            {
                ordenDetalleRes = orderItemFacade.Select(finder);
                if (ordenDetalleRes != null && ordenDetalleRes.Count == 1)
                    orderItem = ordenDetalleRes[0];
                else if (ordenDetalleRes != null && ordenDetalleRes.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralOrderItemsWithTheSameNumberFound);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return orderItem; 
        }       

        protected override OrdenDetalle GetSupplyTrackObject(string referenceNumber)
        {
            LoginInfo sessionInfo = GetLoginInfo();
            OrdenDetalle orderItem = null;
            
            OrdenDetalleFinder finder = GetFinder();

            IList<OrdenDetalle> ordenDetalleRes = null;

            OrdenDetalleBLL orderItemFacade = new OrdenDetalleBLL(sessionInfo);

            int number;
            // 15 searches Item 15, while 15A or an empty string throws ArgumentException before
            // any query runs.
            if (!int.TryParse(referenceNumber, out number))
                throw new ArgumentException("The item number must be an integer value.");

            finder.Culture = sessionInfo.Culture;
            finder.IdCompania = sessionInfo.IdCompany;
            finder.Item = number;
            finder.SoloDetalles = true;

            if (Type != SupplyTrackOrderType.All)
                finder.Compra = (Type == SupplyTrackOrderType.Purchase) ? true : false;

            try
            {
                ordenDetalleRes = orderItemFacade.Select(finder);
                if (ordenDetalleRes != null && ordenDetalleRes.Count == 1)
                    orderItem = ordenDetalleRes[0];
                else if (ordenDetalleRes != null && ordenDetalleRes.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralOrderItemsWithTheSameNumberFound);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return orderItem;
        }

        /// <summary>
        /// The text box receives the item number and ObjectId receives the row id, which are the
        /// values the string and id lookups search on.
        /// </summary>
        public override void Fill(OrdenDetalle orderItem)
        {
            if (orderItem != null)
            {
                lblPart.Text = orderItem.NumeroParte + " / " + orderItem.Descripcion;
                lblQuantity.Text = orderItem.CantidadUMC.ToString();
                // F5 always shows five decimals, so 3.5 displays as 3.50000.
                lblUnitPrice.Text = orderItem.PrecioUnitario.ToString("F5");                

                txtReferenceNumber.Text = orderItem.Item.ToString();
                ObjectId = orderItem.IdPartesXOrdenCompra;
                SupplyTrackObject = orderItem;
                lblPartSupplierNumber.Text = orderItem.NumeroParteXProveedor;
            }
            else
            {
                throw new ArgumentNullException("The order can't be null.");
            }
        }

        protected override void ClearData()
        {
            lblPart.Text = string.Empty;
            lblQuantity.Text = string.Empty;
            lblUnitPrice.Text = string.Empty;            
        }


    }
}
