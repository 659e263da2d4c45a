/*
 * Web user control for choosing an order, either by typing its number or through a popup search
 * page. The Type value kept in ViewState decides which order kind is searched and which popup is
 * opened. Both GetSupplyTrackObject overloads build an OrdenFinder from the login info, restricted
 * to the user's company and to active orders, and pass it to findOrder. findOrder picks the
 * general, purchase or sale BLL from Type and accepts only a single match. Fill then shows the
 * order's number and incoterm and keeps the order, without its details, as the control's current
 * object.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Collections.Generic;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchOrder : SupplyTrackSearchControl<Orden, OrdenFinder>
    {
        public SupplyTrackSearchOrder()
            : base()
        {
            // Writes All into ViewState at construction, so the Purchase fallback in the getter
            // below is used only when that entry is gone.
            Type = SupplyTrackOrderType.All;
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(SupplyTrackOrderType.All)]
        public SupplyTrackOrderType Type
        {
            // With no ViewState entry the getter gives Purchase, not the All named in
            // DefaultValue.
            get { return (SupplyTrackOrderType)(this.ViewState["Type"] ?? SupplyTrackOrderType.Purchase); }
            set { this.ViewState["Type"] = value; }
        }

        #region Load

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();
            string popUpUrlString = string.Empty;
            string popUpParameters = GetPopUpParametersString();
            // Builds the popup URL. Type becomes P, S or A, ValidateButton's UniqueID goes in
            // controlClientId, and extra parameters get a leading '&' only when not empty; for
            // example, Type Sale with no extra parameters gives
            // Pop_SearchOrders.aspx?Type=S&controlClientId= followed by the button's UniqueID.
            popUpUrlString = popUpUrlString + ResolveUrl("~/WEB/Forms/Pop_SearchOrders.aspx") + "?Type=" + (Type == SupplyTrackOrderType.Purchase ? "P" : (Type == SupplyTrackOrderType.Sale ? "S" : "A")) + "&controlClientId=" + ValidateButton.UniqueID + (popUpParameters != string.Empty ? "&" + popUpParameters : string.Empty);
            // Wraps the URL in a JavaScript call. The text box value is read in the browser at
            // click time and added as filterParam only when non-empty. The popup is 750 pixels
            // wide for Purchase, 550 otherwise, and 500 high.
            popUpUrlString = "searchSupplyTrackObject('" + popUpUrlString + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchOrder', '" + (Type == SupplyTrackOrderType.Purchase ? "750" : "550") + "', '500')";
            // The base class's client script runs first, ahead of the popup call.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + popUpUrlString);
        }

        #endregion

        #region Búsquedas

        protected override Orden GetSupplyTrackObject(int idOrder)
        {
            try
            {
                Orden order = null;
                LoginInfo loginInfo = this.GetLoginInfo();
                OrdenFinder finder = GetFinder();
                finder.Culture = loginInfo.Culture;
                finder.IdOrden = idOrder;
                finder.IdCompania = loginInfo.IdCompany;
                // Restricts the lookup to the logged-in user's company and to active orders; the
                // number lookup below adds the same filters.
                finder.Activo = true;
                order = findOrder(finder);
                return order;
            }
            catch (Exception ex)
            {
                // The message is shown on the control before the exception is rethrown, so the
                // page sees the text even if a caller catches the error.
                lblError.Text = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Busca la Orden por el número de la orden
        /// </summary>
        /// <param name="referenceNumber">Número de la orden que se desea buscar</param>
        protected override Orden GetSupplyTrackObject(string referenceNumber)
        {
            try
            {
                Orden order = null;
                OrdenFinder finder = GetFinder();
                LoginInfo loginInfo = this.GetLoginInfo();
                finder.Culture = loginInfo.Culture;
                finder.NumeroOrden = referenceNumber;
                finder.IdCompania = loginInfo.IdCompany;
                finder.Activo = true;
                // An exact number match is asked for here, but when Type is All findOrder resets
                // ExactNumber to false.
                finder.ExactNumber = true;
                order = findOrder(finder);
                return order;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// Busca la orden y si se especificó el tipo de la orden lo valida
        /// </summary>
        private Orden findOrder(OrdenFinder finder)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            Orden order = default(Orden);
            try
            {
                // Clears the incoterm and any earlier error first, so a failed lookup does not
                // leave the previous order's data on screen.
                ClearData();
                if (Type == SupplyTrackOrderType.All)
                {
                    IList<Orden> list = null;
                    OrdenBLL bll = new OrdenBLL(loginInfo);
                    // The All branch overrides the caller's finder: partial number matching, with
                    // details loaded.
                    finder.ExactNumber = false;
                    finder.WithDetails = true;
                    list = bll.Select(finder);
                    // A null list skips every check and returns null without error. One row is
                    // returned; zero rows throws not found; two or more throws the
                    // duplicate-number error.
                    if (list != null)
                    {
                        if (list.Count == 1)
                            order = list[0];
                        else
                        {
                            if (list.Count == 0)
                                throw new SupplyTrackValidationException(Resources.LogMessages.OrderNumberNotFound);
                            else
                                throw new SupplyTrackValidationException(Resources.Errors.SeveralOrdersWithTheSameNumberFound);
                        }
                    }
                }
                else if (Type == SupplyTrackOrderType.Purchase)
                {
                    IList<OrdenCompra> list = null;
                    OrdenCompraBLL bll = new OrdenCompraBLL(loginInfo);
                    // Purchase orders come from their own BLL; each OrdenCompra is returned as an
                    // Orden.
                    list = bll.Select(finder);
                    if (list != null)
                    {
                        if (list.Count == 1)
                            order = list[0];
                        else
                        {
                            if (list.Count == 0)
                                throw new SupplyTrackValidationException(Resources.LogMessages.OrderNumberNotFound);
                            else
                                throw new SupplyTrackValidationException(Resources.Errors.SeveralOrdersWithTheSameNumberFound);
                        }
                    }
                }
                else
                {
                    // Any Type other than All or Purchase is searched as a sale order.
                    IList<OrdenVenta> list = null;
                    OrdenVentaBLL bll = new OrdenVentaBLL(loginInfo);
                    list = bll.Select(finder);
                    if (list != null)
                    {
                        if (list.Count == 1)
                            order = list[0];
                        else
                        {
                            if (list.Count == 0)
                                throw new SupplyTrackValidationException(Resources.LogMessages.OrderNumberNotFound);
                            else
                                throw new SupplyTrackValidationException(Resources.Errors.SeveralOrdersWithTheSameNumberFound);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return order;
        }

        /// <summary>
        /// Llena el control con los datos del objeto pasado por parámetro y almacena dicho objeto en la sesión
        /// </summary>
        /// <param name="order">Objeto de la orden</param>
        public override void Fill(Orden order)
        {
            if (order != null)
            {
                lblIncoterm.Text = order.Incoterm;
                txtReferenceNumber.Text = order.NumeroOrden;
                ObjectId = order.IdOrden;
                // Details are dropped from the same object before it is kept, so the kept order
                // carries none even when the All search loaded them.
                order.Detalles = null;
                SupplyTrackObject = order;
            }
            else
                throw new ArgumentNullException("The order can't be null.");
        }

        protected override void ClearData()
        {
            // Resets only the incoterm and error labels; the number text box and stored object are
            // left as they are.
            this.lblIncoterm.Text = string.Empty;
            this.lblError.Text = "";
        }


        #endregion
        public string getError()
        {
            // Returns the last message set by a failed lookup, or an empty string after ClearData.
            return this.lblError.Text;
        }
    }
}
