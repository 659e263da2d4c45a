/*
 * Popup that adds a storage service detail to an invoice and links it to warehouse receptions. On
 * first load it reads the invoice named by IdInvoice, as FacturaCompra or, when a Sale query key
 * is present, as FacturaVenta. It copies that invoice's ids, currency and rates into the shared
 * common control, which later supplies the detail's values. Picking a storage location in
 * slStorageLocation enables the swrReception search for that location; each reception found is
 * added to a list kept as JSON in hdnReceptions and shown in grdWHRToRelate. Either add button
 * inserts the detail with that list and recalculates the invoice, then closes or reloads the popup
 * and refreshes the opener.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Obout.Grid;
using System.Web.Script.Serialization;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailGeneralStorage : SupplyTrackPage
    {
        /// <summary>
        /// Kept in ViewState so it survives postbacks. It defaults to I, becomes EC when the loaded
        /// invoice has ExtraCharges, and is passed to insertServiceDetailReception.
        /// </summary>
        protected string Module
        {
            get { return ViewState["Module"] as string ?? "I"; }
            set { ViewState["Module"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.ServiceDetail;
                int v_IdInvoice;
                int v_IdLocationCompany = -1;

                // Without IdInvoice nothing is loaded and common keeps its defaults. A value that
                // is not numeric leaves TryParse at 0, and that 0 is what gets passed to Select.
                if (Request.QueryString["IdInvoice"] != null)
                {
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out v_IdInvoice);

                    try
                    {
                        LoginInfo v_LoginInfo = getLoginInfo();

                        common.preLoadCurrency();

                        // A Sale key with any value switches to FacturaVenta. The same test picks
                        // the recalculation call in addServiceDetail, so the two checks must stay
                        // in step.
                        if (Request.QueryString["Sale"] == null)
                        {
                            FacturaCompraBLL v_BLLInvoice = new FacturaCompraBLL(v_LoginInfo);
                            FacturaCompra v_Invoice = v_BLLInvoice.Select(v_IdInvoice);

                            common.IdInvoice = v_Invoice.IdFactura;
                            common.IdLocationSupplier = v_Invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = v_Invoice.IdUbicacionCliente;
                            common.IdCurrency = v_Invoice.IdMoneda;
                            common.CurrencyConversion = v_Invoice.FactorMoneda;
                            common.ExchangeRate = v_Invoice.TipoCambio;

                            v_IdLocationCompany = v_Invoice.IdUbicacionCompania;

                            Module = v_Invoice.ExtraCharges ? "EC" : "I";
                        }
                        else
                        {
                            FacturaVentaBLL v_BLLInvoice = new FacturaVentaBLL(v_LoginInfo);
                            FacturaVenta v_Invoice = v_BLLInvoice.Select(v_IdInvoice);

                            common.IdInvoice = v_Invoice.IdFactura;
                            common.IdLocationSupplier = v_Invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = v_Invoice.IdUbicacionCliente;
                            common.IdCurrency = v_Invoice.IdMoneda;
                            common.CurrencyConversion = v_Invoice.FactorMoneda;
                            common.ExchangeRate = v_Invoice.TipoCambio;

                            v_IdLocationCompany = v_Invoice.IdUbicacionCompania;

                            Module = v_Invoice.ExtraCharges ? "EC" : "I";
                        }

                        UbicacionBLL v_BLLLocation = new UbicacionBLL(v_LoginInfo);
                        // The company location comes from the invoice, while the supplier location
                        // was just copied into common. IsNational is true when both resolve to the
                        // same IdPais, e.g. 10 and 10, and false for 10 and 20.
                        common.IdCountryCia = v_BLLLocation.Select(v_IdLocationCompany).IdPais;
                        common.IdCountrySup = v_BLLLocation.Select(common.IdLocationSupplier).IdPais;
                        common.IsNational = (common.IdCountryCia == common.IdCountrySup);

                        common.ImageType = "WH+TPS";

                        JavaScriptSerializer v_Serializer = new JavaScriptSerializer();
                        // The reception list starts as an empty JSON array so later handlers can
                        // always deserialize it. The search control stays disabled until a storage
                        // location is validated.
                        hdnReceptions.Value = v_Serializer.Serialize(new List<Reception>());
                        swrReception.FilterParameters["IdCompany"] = getLoginInfo().IdCompany;
                        swrReception.FilterParameters["GetDetails"] = false;
                        swrReception.Enabled = false;

                        // Binds the grid to an empty list so it renders with no rows on first
                        // load.
                        FillObjects.FillOboutGrid(grdWHRToRelate, new List<Reception>(), getLoginInfo().Culture);

                    }
                    catch (Exceptions.SupplyTrackValidationException x)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan by IdReception, used to keep the list free of duplicates; an empty list
        /// returns false.
        /// </summary>
        private bool SearchPerId(IList<Reception> lst, int id)
        {
            foreach (Reception r in lst)
                if (r.IdReception == id)
                    return true;

            return false;
        }

        /// <summary>
        /// Does nothing unless common holds an invoice id above 0. With no loaded invoice, nothing
        /// is inserted and no script is registered.
        /// </summary>
        private void addServiceDetail(bool closeWindow)
        {
            if (common.IdInvoice > 0)
            {
                //Declaración de variables
                InvoiceServiceDetail v_ServiceDetail = new InvoiceServiceDetail();

                //Se le asignan los valores de los controles
                v_ServiceDetail.IdInvoice = common.IdInvoice;
                v_ServiceDetail.Item = common.Item;
                v_ServiceDetail.IdService = common.IdService;
                v_ServiceDetail.IdAnnex = common.IdAnnex;
                v_ServiceDetail.UnitaryPrice = common.UnitaryPrice;
                v_ServiceDetail.Quantity = common.Quantity;
                v_ServiceDetail.Comments = common.Comments;
                v_ServiceDetail.IdContract = -1;
                v_ServiceDetail.Buyer = string.Empty;
                v_ServiceDetail.IdServiceInDocument = 0;
                v_ServiceDetail.Own = common.IsOwn;
                v_ServiceDetail.Domestic = common.IsNational;
                v_ServiceDetail.Taxes = common.Taxes;
                v_ServiceDetail.IdCurrency = common.IdCurrency;
                v_ServiceDetail.CurrencyConversion = common.CurrencyConversion;
                v_ServiceDetail.ExchangeRate = common.ExchangeRate;

                //Se le asignan los valores del control del cliente
                JavaScriptSerializer v_Serializer = new JavaScriptSerializer();
                // The receptions come from the hidden field, not from the grid, so whatever
                // changes the list must also write it back to hdnReceptions before an add button
                // is pressed.
                v_ServiceDetail.Receptions = v_Serializer.Deserialize<List<Reception>>(hdnReceptions.Value);

                //Se hace el llamado al método de inserción
                LoginInfo v_LoginInfo = getLoginInfo();

                InvoiceServiceDetailBLL v_BLLServiceDetail = new InvoiceServiceDetailBLL(v_LoginInfo);
                v_BLLServiceDetail.insertServiceDetailReception(v_ServiceDetail, common.TPSInvoices, common.Images, Module);

                //Se recalcula la factura
                if (Request.QueryString["Sale"] == null)
                    new FacturaCompraBLL(v_LoginInfo).CalculateInvoice(new FacturaCompraBLL(v_LoginInfo).Select(v_ServiceDetail.IdInvoice));
                else
                    new FacturaVentaBLL(v_LoginInfo).PublicCalculateInvoice(new FacturaVentaBLL(v_LoginInfo).Select(v_ServiceDetail.IdInvoice));

                //Se cierra la ventana emergente
                if (closeWindow)
                {
                    //Se cierra y se recarga la forma principal
                    ScriptManager.RegisterStartupScript(udpApply, GetType(), "close", "window.close(); window.opener.Update();", true);
                }
                else
                {
                    //Se recarga la forma actual y se recarga la forma principal
                    ScriptManager.RegisterStartupScript(udpApply, GetType(), "refresh", "location.href='" + Page.Request.Url + "'; window.opener.Update();", true);
                }
            }
            
        }

        #region udpStorageLocation
        /// <summary>
        /// Runs when the location search resolves. On success, a reception already chosen from a
        /// different location is cleared first, then the reception search is scoped to the new
        /// location and enabled.
        /// </summary>
        protected void slStorageLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                Ubicacion v_Location = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    if (swrReception.SupplyTrackObject != null && v_Location.IdUbicacion != swrReception.SupplyTrackObject.IdLocation)
                        swrReception.Clear();

                    swrReception.FilterParameters["IdLocation"] = v_Location.IdUbicacion;
                    swrReception.Enabled = true;
                }
                else
                {
                    swrReception.Enabled = false;

                    // When ObjectFound is false, the not-found text is shown even if an exception
                    // is also set; otherwise the exception message is shown.
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.LocationNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
        #endregion

        #region udpWMSReception
        /// <summary>
        /// Adds each validated reception to the JSON list at most once, rebinds the grid, writes
        /// the list and its count back to the hidden fields, and clears the search box for the next
        /// entry. A reception already in the list is not added again, but the grid and fields are
        /// still refreshed.
        /// </summary>
        protected void swrReception_Validated(object sender, SupplyTrackSearchControlEventArgs<Reception> e)
        {
            try
            {
                if (e.Exception == null && e.ObjectFound)
                {
                    JavaScriptSerializer v_Serializer = new JavaScriptSerializer();
                    IList<Reception> v_Receptions = v_Serializer.Deserialize<List<Reception>>(hdnReceptions.Value);

                    int v_IdReception = e.SupplyTrackObject.IdReception;

                    if (!SearchPerId(v_Receptions, v_IdReception))
                    {
                        v_Receptions.Add(e.SupplyTrackObject);
                    }

                    FillObjects.FillOboutGrid(grdWHRToRelate, v_Receptions, getLoginInfo().Culture);
                    hdnReceptions.Value = v_Serializer.Serialize(v_Receptions);
                    // The count is stored separately as a string, e.g. 3 after three distinct
                    // receptions.
                    hdnReceptionsCount.Value = v_Receptions.Count.ToString();

                    swrReception.Clear();
                }
                else
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.ReceptionNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        #endregion

        #region grdWHRToRelate
        /// <summary>
        /// Handles a grid update that carries an Add value. It parses that value as a reception id
        /// (-1 if it cannot be parsed) and, if the id is not yet listed, fetches that reception for
        /// the current storage location and appends it before rebinding.
        /// </summary>
        protected void grdWHRToRelate_update(object sender, GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                JavaScriptSerializer v_Serializer = new JavaScriptSerializer();
                IList<Reception> v_Receptions = v_Serializer.Deserialize<List<Reception>>(hdnReceptions.Value);

                try
                {
                    int v_IdReception = -1;
                    int.TryParse(e.Record["Add"].ToString(), out v_IdReception);

                    if (!SearchPerId(v_Receptions, v_IdReception))
                    {
                        LoginInfo v_LoginInfo = getLoginInfo();
                        ReceptionFinder v_Filters = new ReceptionFinder();
                        v_Filters.Culture = v_LoginInfo.Culture;
                        v_Filters.IdReception = v_IdReception;
                        v_Filters.IdLocation = slStorageLocation.ObjectId;
                        v_Filters.GetDetails = false;

                        // Takes the first row returned by Select; the filter narrows by reception
                        // id, culture and storage location, with details off.
                        Reception v_SelectedReception = new ReceptionBLL(v_LoginInfo).Select(v_Filters)[0];

                        v_Receptions.Add(v_SelectedReception);
                    }

                    grdWHRToRelate.DataSource = v_Receptions;
                    grdWHRToRelate.DataBind();

                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    throw x;
                }

                // Reaching this point always ends in an exception whose message is lst&= followed
                // by the JSON list. This handler does not write hdnReceptions itself.
                throw new Exception("lst&=" + v_Serializer.Serialize(v_Receptions));

            }
        }

        /// <summary>
        /// Removes the row's reception from the JSON list by IdReception; with no match,
        /// Remove(null) leaves the list as it was. Like the update handler, it rebinds and then
        /// throws an exception carrying lst&amp;= and the JSON list instead of writing
        /// hdnReceptions.
        /// </summary>
        protected void grdWHRToRelate_delete(object sender, GridRecordEventArgs e)
        {
            JavaScriptSerializer v_Serializer = new JavaScriptSerializer();
            IList<Reception> v_Receptions = v_Serializer.Deserialize<List<Reception>>(hdnReceptions.Value);

            try
            {
                Reception v_ReceptionToRemove = null;
                foreach (Reception v_Reception in v_Receptions)
                {
                    if (v_Reception.IdReception == int.Parse(e.Record["IdReception"].ToString()))
                    {
                        v_ReceptionToRemove = v_Reception; break;
                    }
                }
                v_Receptions.Remove(v_ReceptionToRemove);

                grdWHRToRelate.DataSource = v_Receptions;
                grdWHRToRelate.DataBind();

            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                throw x;
            }

            throw new Exception("lst&=" + v_Serializer.Serialize(v_Receptions));
        }
        #endregion

        #region btnAdd
        /// <summary>
        /// Shared by both add buttons: only btnAddAndClose closes the popup, and any other sender
        /// reloads it. Validation errors are shown in lblMessage, while other exceptions are
        /// rethrown.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                addServiceDetail(sender == btnAddAndClose);
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
            catch (Exception x)
            {
                throw x;
            }
        }
        #endregion

        #region slStorageLocation
        /// <summary>
        /// Sets the reception search's location filter to 0, clears it and disables it, so no
        /// reception can be searched until a new location is validated.
        /// </summary>
        protected void slStorageLocation_Cleared(object sender, EventArgs e)
        {
            swrReception.FilterParameters["IdLocation"] = 0;
            swrReception.Clear();
            swrReception.Enabled = false;
        }
        #endregion
    }
}
