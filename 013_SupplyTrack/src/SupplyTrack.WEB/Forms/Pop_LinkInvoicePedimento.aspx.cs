/*
 * Pop-up page that links the invoice given by the IdInvoice request parameter to a customs
 * declaration record and edits the containers and seals attached to that link.
 * ApplicationSettings.LinkInvoiceToPrepedimento picks one of two modes. In the first, the user
 * types a GALDARIO number, patent and customs office; the page looks up a matching Pedimento,
 * links it after a confirmation dialog, or opens Prepedimento.aspx to create one. In the second,
 * InsertUpdate inserts or updates one FacturaXPedimento per invoice from the patent, customs,
 * regime and transport fields. Between postbacks the two GridViews hold the working data:
 * getListContainer and getListSealsXContainer rebuild lists from their rows, and RegisterContainer
 * ties a seal to its container's row index, or to -1 while that container is still being typed in
 * the footer. The hidden fields hold "-1" when no link is selected, and that value sends Apply to
 * the insert path rather than the override dialog.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Others;
using System.Data;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Linq;
using AjaxControlToolkit;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LinkInvoicePedimento : SupplyTrackPage
    {
        /// <summary>
        /// Row argument stored by grdLinkedForms_RowDeleting before the delete dialog opens. The
        /// page object is rebuilt on every request, so the value does not survive to the confirming
        /// postback; eliminar reads hdnIdFacturaXPedimento instead.
        /// </summary>
        protected Int32 index = -1;

        /// <summary>
        /// Filled by obtenerPedimento with the result of SelectPedimentoPatente. A null value after
        /// that call means no declaration matched the form, and insertar and actualizar then open
        /// the creation window. Like every instance field here, it is reset on each request, so
        /// callers run obtenerPedimento again before reading it.
        /// </summary>
        protected Pedimento pedimento = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On first load the form is built, then containers from the invoice's shipping notice
            // are copied in. That copy depends on hdnIdFacturaXPedimento, which inicializar may
            // already have set.
            if (!IsPostBack)
            {
                inicializar();
                LoadInformationFromShippingNotice();
            }
            else
            {
                // Calling GetPostBackEventReference makes the page emit the client __doPostBack
                // function, so client script can raise a postback whose __EVENTTARGET the next
                // line reads.
                ClientScript.GetPostBackEventReference(this, string.Empty);
                // Page.postEventSourceID is the name of the __EVENTTARGET form field; a missing
                // value is turned into an empty string, so the comparison below never sees null.
                String postEventSourceID = Request[Page.postEventSourceID] == null ? string.Empty : Request[Page.postEventSourceID];
                // A "PageBack" postback deletes the currently selected link, rebinds the linked
                // list and resets the form to the new-link state, in that order, because
                // limpiarCampos sets the hidden id back to "-1" that eliminar needs.
                if (postEventSourceID == "PageBack")
                {
                    eliminar();
                    llenarTabla();
                    limpiarCampos();
                }
            }
            // This block runs on every request, after inicializar, so the locks it applies win
            // over the per-role settings made in habilitarControles.
            Int32 idInvoice;

            FacturaBLL invoiceBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            if (Request.QueryString["IdInvoice"] != null)
            {
                // Int32.Parse throws FormatException when IdInvoice is present but not numeric;
                // when it is absent the lock is simply not applied.
                idInvoice = Int32.Parse(Request.QueryString["IdInvoice"]);
                if (invoiceBLL.IsFacturaModulated(idInvoice)) BloquearCamposMercanciaLiberada();
            }
        }

        protected void inicializar()
        {
            // Both branches fill the invoice number, carrier and patent list. The first keeps the
            // GALDARIO lookup fields and hides the regime row. The second hides those fields and
            // loads any stored link for the invoice into patent, customs, regime and transport ID.
            if (Tools.ApplicationSettings.LinkInvoiceToPrepedimento)
            {
                LoginInfo lInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                FacturaBLL bllInvoice = new FacturaBLL(lInfo);
                // Request.Params searches query string, form, cookies and server variables, so
                // IdInvoice is found after postbacks as long as the page URL still carries it.
                Factura objInvoice = bllInvoice.Select(Int32.Parse(Request.Params["IdInvoice"]));
                // The invoice number is appended to the label's existing text; this only runs on
                // the first request, so the number is not added twice.
                lblInvoice.Text += objInvoice.NumeroFactura.ToString();
                txtNumRemesa.Enabled = false;

                TransportistaBLL transportistaBLL = new TransportistaBLL(lInfo);

                // The carrier is copied only when the invoice has a positive carrier id; otherwise
                // hdnIdCarrier keeps the value it was rendered with, and later Convert.ToInt32
                // calls on it need that value to be numeric.
                if (objInvoice.IdTransportista > 0)
                {
                    hdnIdCarrier.Value = objInvoice.IdTransportista.ToString();
                    Transportista transportista = transportistaBLL.Select(objInvoice.IdTransportista);
                    if (transportista != null)
                    {
                        lblCarrierValue.Text = transportista.NumeroEntidad + " / " + transportista.RazonSocial;
                    }
                }



                // Patents available to the logged-in company, in the session culture, feed the
                // patent list. ConsultarAduanas then fills customs offices for whatever patent is
                // selected, clearing the customs list when it is "-1".
                DataTable tabla = clsEntidad.ConsultarPatentes(ApplicationSettings.ConnectionString, lInfo.IdCompany, true, Session["culture"].ToString()).Tables[0];
                FillObjects.LlenarCombo(ddlPatentNumber, tabla, "DisplayPatente", "IdPatente", true);
                ConsultarAduanas();
                llenarTabla();
                trRegimenAduana.Visible = false;
            }
            else
            {

                // In the direct mode the GALDARIO number, seals text box and new-link button are
                // hidden. Containers and seals are edited only through the grids, and InsertUpdate
                // saves them.
                LoginInfo lInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                FacturaBLL bllInvoice = new FacturaBLL(lInfo);
                Factura objInvoice = bllInvoice.Select(Int32.Parse(Request.Params["IdInvoice"]));
                lblInvoice.Text += objInvoice.NumeroFactura.ToString();
                txtNumRemesa.Enabled = false;
                btnNewlink.Visible = false;
                lblGALDARIONumber.Visible = false;
                txtGALDARIONumber.Visible = false;
                txtSeals.Visible = false;
                // For invoices in state "F" or "C", Apply is switched off and turned back on only
                // when the invoice is not modulated, TieneCOVE returns a non-empty string and
                // FacturaxPedimentosPagados is false. For example, state "F", not modulated, a
                // COVE value present and nothing paid leaves Apply enabled; any one failing test
                // keeps it disabled.
                if (objInvoice.IndicadorEstado == "F" || objInvoice.IndicadorEstado == "C")
                {
                    btnApply.Enabled = false;
                    if (!bllInvoice.IsFacturaModulated(objInvoice.IdFactura))
                    {
                        if (!string.IsNullOrEmpty(bllInvoice.TieneCOVE(objInvoice.IdFactura)))
                        {
                            if (!bllInvoice.FacturaxPedimentosPagados(objInvoice.IdFactura))
                            {
                                btnApply.Enabled = true;
                            }
                        }
                    }
                }
                RequiredFieldValidator1.Enabled = false;
                trConsolidatedRemesa.Visible = false;

                DataTable tabla = clsEntidad.ConsultarPatentes(ApplicationSettings.ConnectionString, lInfo.IdCompany, true, Session["culture"].ToString()).Tables[0];
                FillObjects.LlenarCombo(ddlPatentNumber, tabla, "DisplayPatente", "IdPatente", true);
                ConsultarRegimenes();

                // In this mode an invoice has at most one link, fetched by invoice id; null means
                // none exists yet, and btnApply will take the insert path.
                FacturaXPedimentoBLL facturaxpedimentoBLL = new FacturaXPedimentoBLL();
                FacturaXPedimento objFacturaEdita = new FacturaXPedimento();
                objFacturaEdita = facturaxpedimentoBLL.SelectObjectFacturaXPedimentoByIdFactura(Int32.Parse(Request.Params["IdInvoice"]));

                TransportistaBLL transportistaBLL = new TransportistaBLL(lInfo);

                if (objInvoice.IdTransportista > 0)
                {
                    hdnIdCarrier.Value = objInvoice.IdTransportista.ToString();
                    Transportista transportista = transportistaBLL.Select(objInvoice.IdTransportista);
                    if (transportista != null)
                    {
                        lblCarrierValue.Text = transportista.NumeroEntidad + " / " + transportista.RazonSocial;
                    }
                }



                // Storing the link id in hdnIdFacturaXPedimento is what lets LoadTableContainers
                // and LoadTableSalesXContainer read that link's containers, and it makes btnApply
                // open the override dialog instead of inserting.
                if (objFacturaEdita != null)
                {
                    hdnIdFacturaXPedimento.Value = objFacturaEdita.IdFacturaXPrepedimento.ToString();
                    // The patent has to be selected before ConsultarAduanas runs, because the
                    // customs list is loaded per patent and the stored customs id can only be
                    // selected once its item exists.
                    ddlPatentNumber.SelectedValue = objFacturaEdita.IdEntidadesXPatente.ToString();
                    ConsultarAduanas();
                    ddlCustomCode.SelectedValue = objFacturaEdita.IdAduana.ToString();
                    txtAduana.Text = objFacturaEdita.AAduanal;
                    ddlRegimen.SelectedValue = objFacturaEdita.IdRegimen.ToString();
                    txtTransportID.Text = objFacturaEdita.IdentificadorTransporte;
                    btnNewlink.Visible = false;
                    lblGALDARIONumber.Visible = false;
                    txtGALDARIONumber.Visible = false;
                    txtSeals.Visible = false;
                    RequiredFieldValidator1.Enabled = false;
                    trConsolidatedRemesa.Visible = false;
                }

                // Containers must be bound before seals, because LoadTableSalesXContainer matches
                // stored containers to grid rows through getListContainer. The equipment-type list
                // comes last because it lives in the container grid's footer, which exists only
                // after binding.
                LoadTableContainers();
                LoadTableSalesXContainer();
                LoadDropDownTrasportDlg();
            }
            // Permissions are applied last so the rules act on the grids' freshly bound rows and
            // footers.
            habilitarControles();
        }

        public void habilitarControles()
        {
            // Role codes are checked per invoice kind. A sale invoice (Compra false) needs 1623 or
            // 1624 to keep Apply enabled, a purchase needs 1625 or 1626. Seals and containers need
            // 1624 (sale) or 1626 (purchase), and the patent and customs fields need 1623 or 1625.
            // For example, a sale invoice and a user with only 1624 keeps Apply and the grids but
            // loses patent, customs and regime.
            SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

            LoginInfo lInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            FacturaBLL invoiceBLL = new FacturaBLL(lInfo);
            Factura invoice = invoiceBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));

            // This method only turns controls off, apart from copying btnApply's state onto the
            // grid buttons. Enabled is kept in view state, so a control disabled here stays
            // disabled on later postbacks until something sets it again.
            if (!invoice.Compra && !securityBLL.IsInRole("1623") && !securityBLL.IsInRole("1624"))
            {
                btnApply.Enabled = false;
            }
            if (invoice.Compra && !securityBLL.IsInRole("1625") && !securityBLL.IsInRole("1626"))
            {
                btnApply.Enabled = false;
            }

            //Rows en grdCotainers
            if (grdContainers.FooterRow != null)
            {
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                btnAddContainers.Enabled = btnApply.Enabled;
            }

            btnApplyContainer.Enabled = btnApply.Enabled;
            // Only data rows carry a delete button; FindControl returns null for rows without one,
            // so those are skipped.
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    Button ds = row.FindControl("btnDeleteContainers") as Button;
                    if (ds != null)
                    {
                        ds.Enabled = btnApply.Enabled;
                    }
                }
            }

            //Rows en grdSeals
            if (grdSeals.FooterRow != null)
            {
                Button btnAddSeal = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                btnAddSeal.Enabled = btnApply.Enabled;

                foreach (GridViewRow row in grdSeals.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        Button ds = row.FindControl("btnDeleteSeal") as Button;
                        if (ds != null)
                        {
                            ds.Enabled = btnApply.Enabled;
                        }
                    }
                }
            }

            //Campos Sellos
            if ((!invoice.Compra && !securityBLL.IsInRole("1624")) || (invoice.Compra && !securityBLL.IsInRole("1626")))
            {
                txtSeals.Enabled = false;
                grdSeals.Enabled = false;
                btnApplySeal.Enabled = false;
            }
            //Campor Contenedores
            if ((!invoice.Compra && !securityBLL.IsInRole("1624")) || (invoice.Compra && !securityBLL.IsInRole("1626")))
            {
                txtTransportID.Enabled = false;
                txtTransportID.CssClass = "";
                revTransportID.Enabled = false;

                //Rows en grdCotainers
                if (grdContainers.FooterRow != null)
                {
                    Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                    btnAddContainers.Enabled = false;
                }

                btnApplyContainer.Enabled = false;
                foreach (GridViewRow row in grdContainers.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        Button ds = row.FindControl("btnDeleteContainers") as Button;
                        if (ds != null)
                        {
                            ds.Enabled = false;
                        }
                    }
                }

                //Rows en grdSeals
                if (grdSeals.FooterRow != null)
                {
                    Button btnAddSeal = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                    btnAddSeal.Enabled = false;

                    foreach (GridViewRow row in grdSeals.Rows)
                    {
                        if (row.RowType == DataControlRowType.DataRow)
                        {
                            Button ds = row.FindControl("btnDeleteSeal") as Button;
                            if (ds != null)
                            {
                                ds.Enabled = false;
                            }
                        }
                    }
                }
            }
            // Without 1623 (sale) or 1625 (purchase) the patent, customs office, customs agent and
            // regime are locked, and their validators are turned off so the postback can still
            // pass validation.
            if ((!invoice.Compra && !securityBLL.IsInRole("1623")) || (invoice.Compra && !securityBLL.IsInRole("1625")))
            {
                ddlCustomCode.Enabled = false;
                ddlPatentNumber.Enabled = false;
                txtAduana.Enabled = false;
                ddlRegimen.Enabled = false;
                CompareValidator1.Enabled = false;
                vldPatentNumber.Enabled = false;
            }
        }

        private void ConsultarAduanas()
        {
            // "-1" is the value of the patent list's placeholder item; with it selected the
            // customs list is emptied rather than queried.
            if (ddlPatentNumber.SelectedValue != "-1")
            {
                DataTable tabla = clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString,
                   Int32.Parse(ddlPatentNumber.SelectedValue), Session["culture"].ToString()).Tables[0];

                FillObjects.LlenarCombo(ddlCustomCode, tabla, "Clave", "IdAduana", true);
            }
            else
                FillObjects.LimpiarCombo(ddlCustomCode);
        }

        /// <summary>
        /// Runs on the patent list's auto-postback; the customs list is refilled for the new
        /// patent.
        /// </summary>
        protected void ddlPatentNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ConsultarAduanas();
                // The container and seal dialogs are closed so they do not reopen when the page
                // re-renders after this postback.
                dlgContainer.VisibleOnLoad = false;
                dlgSeals.VisibleOnLoad = false;
            }
            catch (SupplyTrackValidationException) { }
        }

        /// <summary>
        /// Rebinds the list of links for the invoice from the database; each insert, update and
        /// delete path calls it so the list reflects the stored state.
        /// </summary>
        protected void llenarTabla()
        {
            FacturaXPedimentoBLL facturapedimento = new FacturaXPedimentoBLL();
            grdLinkedForms.DataSource = facturapedimento.SelectFacturasXPedimentoByIdFactura(Int32.Parse(Request.Params["IdInvoice"]));
            grdLinkedForms.DataBind();
        }

        // Esta función se lanza cuando el usuario solicita
        // Insertar el pedimento
        public void insertar()
        {
            // Antes de Insertar verificamos que no se repitan
            // Para eso llamamos al método obtenerPedimento
            obtenerPedimento();
            // Si obtenerPedimento no es null, existe un pedimento en la
            // base de datos, de otro modo, mandar a llamar el método
            // crearPedimento
            if (pedimento != null)
            {
                // A matching declaration exists. If it is already on this invoice an error is
                // shown. Otherwise, once CanLink agrees, only the confirmation dialog opens; the
                // row is written later, when btnAcceptGALDARIOExists_Click calls
                // insertarPedimentoXFactura.
                FacturaXPedimentoBLL fxpBLL = new FacturaXPedimentoBLL();
                FacturaXPedimento fxp = new FacturaXPedimento();
                fxp.IdPrepedimento = pedimento.IdPrepedimento;
                fxp.IdFactura = Int32.Parse(Request.Params["IdInvoice"]);

                if (fxpBLL.ExistePedimentoEnFactura(fxp))
                {
                    lblError.Text = lblError.Text = Resources.LogMessages.PedimentoAlreadyLinked;
                }
                else
                {

                    if (!CanLink(pedimento))
                    {
                        lblError.Text = lblError.Text = Resources.LogMessages.FacturaCantLink;

                    }
                    else
                    {
                        dlgGALDARIOExists.VisibleOnLoad = true;
                    }


                }
            }
            else
            {
                // No declaration matched the typed number, patent and customs office, so a window
                // is opened to create one instead of linking.
                crearPedimento();
            }
        }

        /// <summary>
        /// Linking is allowed at once when the declaration is already among those returned for the
        /// invoice, or when the invoice already has a consolidated declaration with a positive id.
        /// Otherwise clsPrepedimento.CanLinkInvoice decides from the declaration's operating
        /// entity, operation type, multi-location flag, location, the operating entity's country
        /// and its code.
        /// </summary>
        public bool CanLink(Pedimento pedimento)
        {

            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            bool canLink = false;

            // The multi-location flag goes to CanLinkInvoice as 1 or 0.
            Int32 publico = pedimento.Multiubicacion ? 1 : 0;
            Int32 IdEntidadOperacion = pedimento.IdEntidadOperacion;
            Int32 TipoOperacion = pedimento.TipoOperacion;
            // The country comes from the operating entity's own record, so one extra lookup is
            // made per call.
            Int32 paisIdEntidadOperacion = entidadBLL.Select(pedimento.IdEntidadOperacion).IdPais;
            Int32 idUbicacion = pedimento.IdUbicacion;
            String codePedimento = pedimento.Code;

            IList<Pedimento> lstPedimentos = new List<Pedimento>();
            lstPedimentos = new PedimentoBLL(getLoginInfo()).SelectPedimentoByIdFacturaIdDetalleFactura(Int32.Parse(Request.Params["IdInvoice"]));

            // The early return uses a match on the declaration id alone.
            foreach (Pedimento item in lstPedimentos)
            {
                if (item.IdPrepedimento == pedimento.IdPrepedimento)
                {
                    return true;
                }
            }

            Pedimento pedimentoConsolidated = new PedimentoBLL(getLoginInfo()).GetPedimentoConsolidatedByInvoice(Int32.Parse(Request.Params["IdInvoice"]));

            if (pedimentoConsolidated != null && pedimentoConsolidated.IdPrepedimento > 0)
            {
                return true;
            }
            else
            {
                // When neither shortcut applies, the result is whatever CanLinkInvoice returns.
                if (MELTEMEX.SupplyTrack.Clases.clsPrepedimento.CanLinkInvoice(ApplicationSettings.ConnectionString, Int32.Parse(Request.Params["IdInvoice"]), IdEntidadOperacion, TipoOperacion, publico, idUbicacion, paisIdEntidadOperacion, codePedimento))
                {
                    canLink = true;
                }

                return canLink;
            }
        }

        /// <summary>
        /// Runs when the user accepts the confirmation dialog on a new link. The lookup is repeated
        /// because the pedimento field set on the earlier postback is gone; the form values must
        /// still match the declaration found then.
        /// </summary>
        public void insertarPedimentoXFactura()
        {
            Int32 idFacturaPedimento = -1;
            FacturaXPedimentoBLL fxpBLL = new FacturaXPedimentoBLL();
            FacturaXPedimento fxp = new FacturaXPedimento();
            obtenerPedimento();
            fxp.IdPrepedimento = pedimento.IdPrepedimento;
            fxp.IdFactura = Int32.Parse(Request.Params["IdInvoice"]);
            // The link row is inserted first to get its id. Seals, carrier and remittance number
            // then go in a second call to UpdateCamposFacturaXPedimento on the same object.
            idFacturaPedimento = fxpBLL.InsertFacturaXPedimento(fxp);
            fxp.Seals = txtSeals.Text;
            fxp.IdTransportista = Convert.ToInt32(hdnIdCarrier.Value);
            // The remittance number is set only when the box has text; non-numeric text makes
            // Int32.Parse throw FormatException.
            if (txtNumRemesa.Text.Length > 0)
                fxp.Remesa = Int32.Parse(txtNumRemesa.Text);
            fxpBLL.UpdateCamposFacturaXPedimento(fxp);

            // Containers and their seals are saved only when the insert returned a positive id,
            // because ActualizarContainer stamps that id on each container.
            if (idFacturaPedimento > 0)
            {
                ActualizarContainer(idFacturaPedimento);
            }

            llenarTabla();
            limpiarCampos();
            dlgGALDARIOExists.VisibleOnLoad = false;
        }

        // Esta función se lanza cuando el usuario solicita
        // Eliminar el pedimento
        public void eliminar()
        {
            // "-1" means no link is selected, so nothing is deleted. The id comes from the hidden
            // field, which seleccionar and the load of a stored link set.
            if (hdnIdFacturaXPedimento.Value != "-1")
            {
                Int32 id = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
                FacturaXPedimentoBLL facturapedimento = new FacturaXPedimentoBLL();
                FacturaXPedimento fp = new FacturaXPedimento();
                fp.IdFacturaXPrepedimento = id;
                facturapedimento.DeleteFacturaXPedimento(fp);
                llenarTabla();
            }
        }
        // Esta función se lanza cuando el usuario de forma
        // que se obtengan todos los datos de un Pedimento
        // seleccionado y los muestre en los campos de en
        // la interfaz del usuario
        public void seleccionar(Int32 id)
        {
            // Loads one link into the form: hidden ids, GALDARIO number, patent, then customs
            // offices for that patent before the stored customs id is selected, and the seals
            // text.
            if (id != -1)
            {
                FacturaXPedimentoBLL bllfacturaxpedimento = new FacturaXPedimentoBLL();
                FacturaXPedimento fp = new FacturaXPedimento();
                PedimentoBLL pedimentobll = new PedimentoBLL(getLoginInfo());
                Pedimento pedimento;
                LoginInfo lInfo = getLoginInfo();
                fp = bllfacturaxpedimento.SelectObjectFacturaXPedimentoById(id);
                hdnIdPedimento.Value = fp.IdPrepedimento.ToString();
                hdnIdFacturaXPedimento.Value = fp.IdFacturaXPrepedimento.ToString();
                txtGALDARIONumber.Text = fp.NumeroPedimento;
                ddlPatentNumber.SelectedValue = fp.IdPatente.ToString();
                ConsultarAduanas();
                ddlCustomCode.SelectedValue = fp.IdAduana.ToString();
                txtSeals.Text = fp.Seals;

                #region CARGAR SELLOS

                var cnBLL = new ContainerBLL(lInfo);
                IList<Container> CONTENEDORES = new List<Container>();
                IList<SealXContainer> SELLOS = new List<SealXContainer>();

                // Containers stored for the link are merged into the container grid.
                // addNewContainerToGrid returns the same items with RegisterContainer set to the
                // grid row that shows each container code.
                CONTENEDORES = cnBLL.SelectContainerByIdFacturaXPrepedimentoList(fp.IdFacturaXPrepedimento);
                CONTENEDORES = addNewContainerToGrid(CONTENEDORES);

                if (CONTENEDORES.Count > 0)
                {
                    SELLOS = new List<SealXContainer>();
                    // Seals already in the grid are the starting list, so a seal is appended only
                    // when no row under the same container row index has the same text. For
                    // example, seal "A" already on row 0 and stored seals "A" and "B" for that
                    // container: only "B" is added.
                    var SELLOS_GRIDSEALS = getListSealsXContainer();
                    foreach (var itemcont in CONTENEDORES)
                    {
                        SELLOS = new ContainerBLL(lInfo).SelectSealsByIdContainer(itemcont.IdContainer);
                        foreach (var itemseals in SELLOS)
                        {
                            Boolean exist = false;
                            foreach (var itemseals_grid in SELLOS_GRIDSEALS)
                            {
                                if (itemseals_grid.RegisterContainer == itemcont.RegisterContainer)
                                {
                                    if (itemseals.Seal == itemseals_grid.Seal)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                            if (!exist)
                            {
                                // Empty stored seals are not shown. The ids of appended seals are
                                // set to -1, so ActualizarContainer will insert them as new seal
                                // rows when the link is saved.
                                if (!String.IsNullOrEmpty(itemseals.Seal))
                                {
                                    itemseals.IdSealXContainer = -1;
                                    itemseals.IdContainer = -1;
                                    itemseals.RegisterContainer = itemcont.RegisterContainer;
                                    SELLOS_GRIDSEALS.Add(itemseals);
                                }
                            }
                        }
                    }


                    // CUANDO NO EXISTEN SELLOS SOLO MOSTRAR LA FILA DE CREAR UN NUEVO SELLO
                    if (SELLOS_GRIDSEALS.Count > 0)
                    {
                        grdSeals.DataSource = SELLOS_GRIDSEALS.ToList();
                        grdSeals.DataBind();

                    }
                    else
                    {
                        // A GridView bound to an empty list renders no footer, so one blank seal
                        // is bound and its row hidden; the footer with the add-seal controls stays
                        // visible, and getListSealsXContainer skips the blank row because its
                        // label is empty.
                        SealXContainer sealC3 = new SealXContainer();
                        SELLOS_GRIDSEALS.Add(sealC3);
                        grdSeals.DataSource = SELLOS_GRIDSEALS;
                        grdSeals.DataBind();
                        grdSeals.Visible = true;
                        grdSeals.Rows[0].Visible = false;
                    }
                    // The seal dialog grows 20 pixels per seal on top of a 150-pixel base; for
                    // example, 3 seals give a height of 210.
                    dlgSeals.Height = 150 + (SELLOS_GRIDSEALS.Count * 20);
                }
                #endregion
                // This local variable hides the pedimento field. Only consolidated declarations
                // enable the remittance number box and show the stored value; any other case
                // clears and locks it.
                pedimento = pedimentobll.Select(fp.IdPrepedimento);
                if (pedimento != null)
                {
                    if (pedimento.Consolidated)
                    {
                        chkConsolidated.Checked = true;
                        txtNumRemesa.Text = Convert.ToString(fp.Remesa);
                        txtNumRemesa.Enabled = true;
                    }
                    else
                    {
                        chkConsolidated.Checked = false;
                        txtNumRemesa.Text = "";
                        txtNumRemesa.Enabled = false;
                    }
                }
                else
                    chkConsolidated.Checked = false;
            }
        }

        // Esta función se lanza cuando el usuario escribe un 
        // nuevo número de pedimento con algún otro campo 
        // ,distinto a estos valores:
        // Número de patente
        // Aduana
        // Número Pedimento
        // De esta manera el sistma se actualiza cuando contiene
        // nuevos datos
        public void actualizar()
        {
            // Runs when the user accepts the override dialog in the lookup mode. It first finds
            // the declaration matching the edited GALDARIO number, patent and customs office.
            obtenerPedimento();

            
            if (pedimento != null)
            {
                FacturaXPedimentoBLL fxpBLL = new FacturaXPedimentoBLL();
                FacturaXPedimento fxp = new FacturaXPedimento();

                // A different declaration than the one stored in hdnIdPedimento means the link is
                // being moved. After the duplicate and CanLink checks, the new id is kept in
                // hdnIdPedimento and the confirmation dialog opens; accepting it with a selected
                // link runs guardarCambios, which writes the new declaration id.
                if (pedimento.IdPrepedimento != Int32.Parse(hdnIdPedimento.Value.ToString()))
                {
                    fxp.IdPrepedimento = pedimento.IdPrepedimento;
                    fxp.IdFactura = Int32.Parse(Request.Params["IdInvoice"]);
                    if (fxpBLL.ExistePedimentoEnFactura(fxp))
                    {
                        lblError.Text = Resources.LogMessages.PedimentoAlreadyLinked;
                    }
                    else
                    {
                        
                        if (!CanLink(pedimento))
                        {

                            lblError.Text = lblError.Text = Resources.LogMessages.FacturaCantLink;

                        }
                        else
                        {

                            hdnIdPedimento.Value = pedimento.IdPrepedimento.ToString();
                            dlgGALDARIOExists.VisibleOnLoad = true;
                        }

                    }
                }
                else
                {
                    // The same declaration: the stored link is reread, and seals, carrier,
                    // remittance number and containers are saved only if number, patent and
                    // customs id are unchanged. Any difference shows the already-linked message
                    // and writes nothing.
                    fxp = fxpBLL.SelectObjectFacturaXPedimentoById(Int32.Parse(hdnIdFacturaXPedimento.Value));
                    if (fxp.NumeroPedimento== txtGALDARIONumber.Text
                        && fxp.IdPatente==Convert.ToInt32(ddlPatentNumber.SelectedValue)
                        && fxp.IdAduana == Convert.ToInt32(ddlCustomCode.SelectedValue) )
                    {
                        fxp.IdFacturaXPrepedimento = Int32.Parse(hdnIdFacturaXPedimento.Value);
                    fxp.Seals = txtSeals.Text;
                    fxp.IdTransportista = Convert.ToInt32(hdnIdCarrier.Value);
                    if (txtNumRemesa.Text.Length > 0) 
                                                fxp.Remesa = Int32.Parse(txtNumRemesa.Text);
                    fxpBLL.UpdateCamposFacturaXPedimento(fxp);

                        // Containers are saved against the link id just written; a zero or
                        // negative id leaves the grids unsaved.
                        if (fxp.IdFacturaXPrepedimento > 0)
                        {
                            ActualizarContainer(fxp.IdFacturaXPrepedimento);
                        }
                    limpiarCampos();
                    }
                    else
                        lblError.Text = Resources.LogMessages.PedimentoAlreadyLinked;
                }
                
            }
            else
            {
                // No declaration matched the edited values, so the creation window opens as in
                // insertar.
                crearPedimento();
            }
            // The override dialog is closed and the linked list rebound on every path, including
            // those that only set an error.
            dlgOverride.VisibleOnLoad = false;
            llenarTabla();
        }

        public void guardarCambios()
        {
            // hdnIdPedimento holds the declaration chosen by actualizar; "-1" means no declaration
            // was chosen, and nothing is written. Only the link's declaration id is updated here;
            // containers and seals are not saved by this path.
            if (hdnIdPedimento.Value != "-1")
            {
                FacturaXPedimentoBLL fxpBLL = new FacturaXPedimentoBLL();
                FacturaXPedimento fp = new FacturaXPedimento();
                Int32 idRegistroFactura = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
                fp.IdFacturaXPrepedimento = idRegistroFactura;
                fp.IdPrepedimento = Int32.Parse(hdnIdPedimento.Value.ToString());
                fp.IdFactura = Int32.Parse(Request.Params["IdInvoice"]);
                fxpBLL.UpdateFacturaXPedimento(fp);
                llenarTabla();
                limpiarCampos();
                dlgOverride.VisibleOnLoad = false;
                dlgGALDARIOExists.VisibleOnLoad = false;
            }
        }

        public void obtenerPedimento()
        {
            // Builds search criteria from the form and replaces the field with the lookup result.
            // The operation type is 1 for purchase invoices and 2 otherwise, and the company id
            // comes from Session["IdCompania"].
            FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            Factura factura = facturaBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));
            PedimentoBLL pedbll = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            pedimento = new Pedimento();
            pedimento.NumeroPedimento = txtGALDARIONumber.Text;
            // Convert.ToInt32 turns the placeholder "-1" into -1, but throws FormatException when
            // a list has no items, because SelectedValue is then an empty string.
            pedimento.IdPatente = Convert.ToInt32(ddlPatentNumber.SelectedValue);
            pedimento.IdAduana = Convert.ToInt32(ddlCustomCode.SelectedValue);
            pedimento.TipoOperacion = factura.Compra ? 1 : 2;
            pedimento.IdEntidadOperacion = Int32.Parse(Session["IdCompania"].ToString());
            pedimento.Consolidated = chkConsolidated.Checked;
            pedimento = pedbll.SelectPedimentoPatente(pedimento);
        }

        /// <summary>
        /// Opens Prepedimento.aspx in a new window with the form's values so a new declaration can
        /// be created for this invoice; nothing is written to the database here.
        /// </summary>
        public void crearPedimento()
        {
            FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            Factura factura = facturaBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));
            Int32 idRegistroFactura = Int32.Parse(Request.Params["IdInvoice"]);
            String NumeroPedimento1 = txtGALDARIONumber.Text;
            Int32 IdPatente1 = Convert.ToInt32(ddlPatentNumber.SelectedValue);
            Int32 IdAduana1 = Convert.ToInt32(ddlCustomCode.SelectedValue);
            // Same encoding as obtenerPedimento: 1 for a purchase invoice, 2 otherwise; the
            // consolidated flag is sent as 1 or 0.
            Int32 compra = factura.Compra ? 1 : 2;
            Int32 consolidated = chkConsolidated.Checked ? 1 : 0;
            String seals = txtSeals.Text;
            Int32 idCarrier = Convert.ToInt32(hdnIdCarrier.Value);

            String remesa = txtNumRemesa.Text;

            // Free-text values are URL-encoded so slashes or ampersands in seals cannot break the
            // query. For example, purchase invoice 15 with consolidation checked starts
            // "Consolidado=1&Nuevo=1&LinkInvoice=true&IdInvoice=15" and carries
            // "IdTipoOperacion=1".
            String strQueryString = "Consolidado=" + consolidated + "&Nuevo=1&LinkInvoice=true&IdInvoice=" + idRegistroFactura + "&IdPatente=" + IdPatente1 + "&NumeroPedimento=" + HttpUtility.UrlEncode(NumeroPedimento1) + "&IdAduana=" + IdAduana1 + "&IdTipoOperacion=" + compra + "&Seals=" + HttpUtility.UrlEncode(seals) + "&IdTransportista=" + idCarrier + "&Remesa=" + HttpUtility.UrlEncode(remesa);
            // JavaScriptStringEncode keeps the query valid inside the single-quoted script
            // literal; the startup script runs on the client after this response renders,
            // including partial postbacks through ScriptManager.
            ScriptManager.RegisterStartupScript(Page, GetType(), "me", "javascript:window.open('../../Formas/Prepedimento.aspx?" + HttpUtility.JavaScriptStringEncode(strQueryString) + "',null,'width=900,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        /// <summary>
        /// Reports whether a declaration id is already in the linked list by comparing it with the
        /// second data key of each row; an empty list gives false.
        /// </summary>
        public Boolean pedimentoEnTabla(Int32 IdPrepedimento)
        {
            Boolean repetido = false;
            Int32 auxpedimento = -1;
            foreach (GridViewRow item in grdLinkedForms.Rows)
            {
                System.Collections.Specialized.IOrderedDictionary dKeys = grdLinkedForms.DataKeys[item.RowIndex].Values;
                // The key is unboxed as Int32, so that data key must be bound as a 32-bit integer
                // or the cast throws.
                auxpedimento = (Int32)dKeys[1];
                if (auxpedimento == IdPrepedimento)
                {
                    repetido = true;
                    break;
                }
            }
            return repetido;
        }

        /// <summary>
        /// Puts the form back in the new-link state. Both hidden ids become "-1", so the next Apply
        /// inserts, and SelectedIndex -1 clears both list selections; the customs list's items stay
        /// as they were.
        /// </summary>
        public void limpiarCampos()
        {
            txtGALDARIONumber.Text = "";
            txtSeals.Text = "";
            txtNumRemesa.Text = "";
            txtNumRemesa.Enabled = false;
            ddlCustomCode.SelectedIndex = -1;
            ddlPatentNumber.SelectedIndex = -1;
            hdnIdFacturaXPedimento.Value = "-1";
            hdnIdPedimento.Value = "-1";
            lblError.Text = "";
            chkConsolidated.Checked = false;
            // Both grids are rebound with a single hidden blank row, dropping any unsaved
            // containers and seals.
            BorrarDatosGridContainersGridSeals();
        }

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // The invoice and roles are read again on each click, because nothing from the earlier
            // requests is kept in fields.
            SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

            LoginInfo lInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            FacturaBLL invoiceBLL = new FacturaBLL(lInfo);
            Factura invoice = invoiceBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));

            // Replaces whatever error was shown before with the message getSupplyTrackErrorMessage
            // builds from an empty text.
            lblError.Text = getSupplyTrackErrorMessage("");
            IList<Container> CONTAINERS = new List<Container>();
            dlgSeals.VisibleOnLoad = false;


            bool isValid = true;
            // True for a sale invoice when the user has 1624 and for a purchase when the user has
            // 1626, the roles that allow container editing. Those users must leave at least one
            // visible container row, so a grid showing only its hidden blank row stops the save
            // with ContainersNeeded.
            if ((invoice.Compra || securityBLL.IsInRole("1624")) && (!invoice.Compra || securityBLL.IsInRole("1626")))
            {
                CONTAINERS = getListContainer();
                if (CONTAINERS.Count == 0)
                {
                    isValid = false;
                    lblError.Text = Resources.SupplyTrack.ContainersNeeded;
                }
            }


            if (isValid)
            {
                // A new link is saved through the mode's insert path, then the page is redirected
                // to itself with only IdInvoice. Response.Redirect ends the request, so the lines
                // after this block only run on the override or invalid paths.
                if (hdnIdFacturaXPedimento.Value == "-1")
                {
                    if (ApplicationSettings.LinkInvoiceToPrepedimento)
                    {
                        insertar();
                    }
                    else
                    {
                        InsertUpdate();
                    }
                    String idInvoice = Request.Params["IdInvoice"].ToString();
                    Response.Redirect("Pop_LinkInvoicePedimento.aspx?IdInvoice=" + idInvoice);

                }
                else
                {
                    // An existing link is only changed after the user confirms the override
                    // dialog.
                    dlgOverride.VisibleOnLoad = true;
                }
            }
            dlgContainer.VisibleOnLoad = false;
            dlgSeals.VisibleOnLoad = false;

        }

        /// <summary>
        /// Clears the form so the next Apply creates a new link instead of overriding the selected
        /// one.
        /// </summary>
        protected void btnNewLink_OnClick(object sender, EventArgs e)
        {
            limpiarCampos();
            hdnIdFacturaXPedimento.Value = "-1";
        }

        /// <summary>
        /// The command argument carries the link id bound to the row, which seleccionar loads into
        /// the form.
        /// </summary>
        protected void grdLinkedForms_SelectedIndexChanging(object sender, CommandEventArgs e)
        {
            Int32 id = Int32.Parse(e.CommandArgument.ToString());
            seleccionar(id);
        }

        /// <summary>
        /// Only opens the delete confirmation; the delete itself happens in btnAcceptDelete_Click.
        /// </summary>
        protected void grdLinkedForms_RowDeleting(object sender, CommandEventArgs e)
        {
            index = Int32.Parse(e.CommandArgument.ToString());
            dlgDelete.VisibleOnLoad = true;
        }

        protected void btnAcceptGALDARIOExists_Click(object sender, EventArgs e)
        {
            // "-1" means the dialog confirmed a brand-new link. Any other value means actualizar
            // moved an existing link to another declaration.
            if (hdnIdFacturaXPedimento.Value == "-1")
            {
                insertarPedimentoXFactura();
            }
            else
            {
                guardarCambios();
            }
        }

        protected void btnCancelGALDARIOExists_Click(object sender, EventArgs e)
        {
            dlgGALDARIOExists.VisibleOnLoad = false;
        }

        protected void btnAcceptOverride_Click(object sender, EventArgs e)
        {
            // The mode decides the override: actualizar compares the edited declaration in the
            // lookup mode, InsertUpdate rewrites the single link in the other.
            if (ApplicationSettings.LinkInvoiceToPrepedimento)
            {
                actualizar();
            }
            else
            {
                InsertUpdate();
            }
            dlgOverride.VisibleOnLoad = false;
            dlgSeals.VisibleOnLoad = false;
        }

        protected void btnCancelOverride_Click(object sender, EventArgs e)
        {
            dlgOverride.VisibleOnLoad = false;
            dlgSeals.VisibleOnLoad = false;
        }

        protected void btnAcceptDelete_Click(object sender, EventArgs e)
        {
            // Deletes the link in hdnIdFacturaXPedimento, which also rebinds the linked list, then
            // clears the selection.
            dlgSeals.VisibleOnLoad = false;

            eliminar();
            hdnIdFacturaXPedimento.Value = "-1";
        }

        protected void btnCancelDelete_Click(object sender, EventArgs e)
        {
            dlgDelete.VisibleOnLoad = false;
            hdnIdFacturaXPedimento.Value = "-1";

            dlgSeals.VisibleOnLoad = false;
        }

        /// <summary>
        /// The remittance number is only editable for consolidated declarations. Unchecking clears
        /// it, and the save paths skip Remesa when the box is empty.
        /// </summary>
        protected void CheckConsolidated_Clicked(object sender, EventArgs e)
        {
            if (chkConsolidated.Checked)
                txtNumRemesa.Enabled = true;
            else
            {
                txtNumRemesa.Text = "";
                txtNumRemesa.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the containers of the invoice's cross-dock cargo release into the container grid,
        /// then runs the same save step as Apply: insert for a new link, the override dialog for an
        /// existing one.
        /// </summary>
        protected void btnAcceptCopyCDContainer_Click(object sender, EventArgs e)
        {

            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            FacturaBLL invoiceBLL = new FacturaBLL(lInfo);
            Factura invoice = invoiceBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));
            // Obtener Los Contenedores Del Cross Dock
            CargoRelease cr = new CargoRelease();
            CargoReleaseBLL crBLL = new CargoReleaseBLL(lInfo);
            ContainerBLL containerBLL = new ContainerBLL(lInfo);
            IList<Container> LSTCONTAINER = new List<Container>();
            IList<SealXContainer> SELLOS = new List<SealXContainer>();
            EntidadBLL bllEntidadEmpresa = new EntidadBLL(lInfo);
            cr = crBLL.Select(invoice.IdCrossDock);
            LSTCONTAINER = containerBLL.SelectContainerByIdCargoReleaseList(invoice.IdCrossDock);
            // Containers already in the grid with the same code are not added again.
            LSTCONTAINER = addNewContainerToGrid(LSTCONTAINER);
            if (ApplicationSettings.LinkInvoiceToPrepedimento)
            {
                // In the lookup mode all seals of the copied containers are joined into the seals
                // text box with "/". For example, an empty box and seals "A" and "B" give "A/B",
                // while a box already holding "X" gives "X/A/B".
                foreach (var itemcont in LSTCONTAINER)
                {
                    Container thiscontainer = itemcont;
                    SELLOS = containerBLL.SelectSealsByIdContainer(thiscontainer.IdContainer);
                    foreach (var item in SELLOS)
                    {
                        if (!String.IsNullOrEmpty(txtSeals.Text))
                        {
                            txtSeals.Text += "/" + item.Seal;
                        }
                        else
                        {
                            txtSeals.Text += item.Seal;
                        }
                    }
                }
                // A trailing "/" appears when the last seal is empty, for example "A/" from seals
                // "A" and "". Remove cuts from the last "/" to the end, giving "A".
                if (txtSeals.Text.Length > 0 && txtSeals.Text.Last() == '/')
                {
                    txtSeals.Text = txtSeals.Text.Remove(txtSeals.Text.LastIndexOf('/'));
                }
            }
            else
            {
                //LLENAR TABLA HTML
                #region CARGAR SELLOS

                if (LSTCONTAINER.Count > 0)
                {
                    SELLOS = new List<SealXContainer>();
                    var SELLOS_GRIDSEALS = getListSealsXContainer();
                    foreach (var itemcont in LSTCONTAINER)
                    {
                        Container thiscontainer = itemcont;
                        SELLOS = new ContainerBLL(lInfo).SelectSealsByIdContainer(thiscontainer.IdContainer);
                        foreach (var itemseals in SELLOS)
                        {
                            Boolean exist = false;
                            foreach (var itemseals_grid in SELLOS_GRIDSEALS)
                            {
                                if (itemseals_grid.RegisterContainer == thiscontainer.RegisterContainer)
                                {
                                    if (itemseals.Seal == itemseals_grid.Seal)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                            if (!exist)
                            {
                                if (!String.IsNullOrEmpty(itemseals.Seal))
                                {
                                    itemseals.IdSealXContainer = -1;
                                    itemseals.IdContainer = -1;
                                    itemseals.RegisterContainer = thiscontainer.RegisterContainer;
                                    SELLOS_GRIDSEALS.Add(itemseals);
                                }
                            }
                        }
                    }


                    // CUANDO NO EXISTEN SELLOS SOLO MOSTRAR LA FILA DE CREAR UN NUEVO SELLO
                    if (SELLOS_GRIDSEALS.Count > 0)
                    {
                        grdSeals.DataSource = SELLOS_GRIDSEALS.ToList();
                        grdSeals.DataBind();

                    }
                    else
                    {
                        SealXContainer sealC3 = new SealXContainer();
                        SELLOS_GRIDSEALS.Add(sealC3);
                        grdSeals.DataSource = SELLOS_GRIDSEALS;
                        grdSeals.DataBind();
                        grdSeals.Visible = true;
                        grdSeals.Rows[0].Visible = false;
                    }
                    dlgSeals.Height = 150 + (SELLOS_GRIDSEALS.Count * 20);

                }

                #endregion 

            }
            // Both the accept and the cancel buttons of the copy dialog end with this same save
            // step; only accepting copies the containers first.
            if (hdnIdFacturaXPedimento.Value == "-1")
            {
                if (ApplicationSettings.LinkInvoiceToPrepedimento)
                {
                    insertar();
                }
                else
                {
                    InsertUpdate();
                }
            }
            else
            {
                dlgOverride.VisibleOnLoad = true;
            }

            dlgCopyCDContainer.VisibleOnLoad = false;
            dlgSeals.VisibleOnLoad = false;
        }


        /// <summary>
        /// Declining the copy still saves, with the grids as they stand.
        /// </summary>
        protected void btnCancelCopyCDContainer_Click(object sender, EventArgs e)
        {

            if (hdnIdFacturaXPedimento.Value == "-1")
            {
                if (ApplicationSettings.LinkInvoiceToPrepedimento)
                {
                    insertar();
                }
                else
                {
                    InsertUpdate();
                }
            }
            else
            {
                dlgOverride.VisibleOnLoad = true;
            }

            dlgCopyCDContainer.VisibleOnLoad = false;
            dlgSeals.VisibleOnLoad = false;

        }

        public void ConsultarRegimenes()
        {

            // Fills the regime list from catalog domain 38 in the user's culture, ordered by the
            // catalog.
            CatalogoBLL bllcatalogo = new CatalogoBLL(getLoginInfo());
            Catalogo objCriterio = new Catalogo();
            ListItem li = new ListItem("(---)", "-1");

            //BUSCANDO LOS REGIMENES
            objCriterio.IdDominio = 38;
            objCriterio.Culture = getLoginInfo().Culture;
            ddlRegimen.DataSource = bllcatalogo.SelectCatOrdered(objCriterio);

            if (Session["culture"].ToString().Substring(0, 2) == "en")
                ddlRegimen.DataTextField = "StringVar1";
            else
                ddlRegimen.DataTextField = "StringVar1";

            // The placeholder "(---)" with value "-1" is inserted after DataBind, because binding
            // replaces the list's items.
            ddlRegimen.DataValueField = "IdCatalogo";
            ddlRegimen.DataBind();
            //Agregamos la opción "(---)"
            ddlRegimen.Items.Insert(0, li);
            // END OF BUSCANDO LOS REGIMENES
        }



        //********************************************************
        // SELLOS
        //********************************************************
        protected void btnAddSeal_Click(object sender, EventArgs e)
        {

            // Adds the typed seal and keeps the seal dialog open for the next one;
            // btnApplySeal_Click does the same and closes it.
            addNewSealXContainer();

            dlgSeals.VisibleOnLoad = true;

        }

        /// <summary>
        /// Adds the seal typed in the seal grid's footer to the container whose dialog is open.
        /// hdnRegistroContenedor holds that container's row index, or "-1" for the container still
        /// being typed in the container footer.
        /// </summary>
        public void addNewSealXContainer()
        {
            Int32 TotalSeals = 0;
            string closeError = "dlgErrorText('');";
            // Clears any earlier error in the dialog through the client dlgErrorText function
            // before this attempt.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", closeError, true);
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);


            IList<SealXContainer> SELLOS_GRIDSEALS = getListSealsXContainer();
            SealXContainer SEAL = new SealXContainer();

            Int32 IdRegister = Int32.Parse(hdnRegistroContenedor.Value);
            Int32 RegisterGridSeals = -1;
            String SealGridSeals = string.Empty;
            Boolean EXISTENTSEAL = false;

            // INSERTAR LOS DATOS DEL SELLOS
            TextBox txtSeal = ((TextBox)grdSeals.FooterRow.FindControl("grdtxtSeal"));

            // CUANDO ENCUENTRE EL SELLO EN LA GRILLA App, ACTIVAR BANDERA  
            foreach (GridViewRow item in grdSeals.Rows)
            {
                SealGridSeals = ((Label)item.FindControl("grdlblSeal")).Text;
                RegisterGridSeals = Convert.ToInt32(((Label)item.FindControl("grdSealLabelContainer")).Text);
                if (RegisterGridSeals == IdRegister)
                {
                    if (SealGridSeals == txtSeal.Text.Trim())
                    {
                        EXISTENTSEAL = true;
                        break;
                    }
                }
            }

            if (EXISTENTSEAL == false && txtSeal.Text.Trim() != "")
            {

                // hdnIdContainer is "-1" while the container is not stored yet. Such a seal lives
                // only in the grid until ActualizarContainer or addNewContainer writes it; for a
                // stored container the seal is inserted now and keeps its new id.
                Int32 IdCont = Int32.Parse(hdnIdContainer.Value);
                //LLENAR TABLA HTML
                SEAL.IdSealXContainer = -1;
                SEAL.IdContainer = IdCont;
                SEAL.Seal = txtSeal.Text;
                SEAL.RegisterContainer = IdRegister;
                SEAL.Active = true;

                if (IdCont != -1)
                {
                    SEAL.IdSealXContainer = cnBLL.InsertSealXContainer(SEAL);
                }
                SELLOS_GRIDSEALS.Add(SEAL);
                if (SELLOS_GRIDSEALS.Count > 0)
                {
                    grdSeals.DataSource = SELLOS_GRIDSEALS;
                    grdSeals.DataBind();
                    dlgSeals.Height = 150 + (SELLOS_GRIDSEALS.Count * 20);
                    // udpSeals.Update re-renders the seal UpdatePanel in the partial postback so
                    // the new row appears.
                    udpSeals.Update();
                }
                else
                {
                    SealXContainer sealC3 = new SealXContainer();
                    SELLOS_GRIDSEALS.Add(sealC3);
                    grdSeals.DataSource = SELLOS_GRIDSEALS;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                    udpSeals.Update();
                }

                #region SELECCIONAR GRIDSEALS
                // After rebinding, only the rows of the open container stay visible, and the
                // dialog height follows them. For example, with "2" in hdnRegistroContenedor and
                // two rows labelled "2", the height is 190.
                string registroCont = hdnRegistroContenedor.Value;

                foreach (GridViewRow item in grdSeals.Rows)
                {
                    Label lblRegistro = (Label)item.Cells[2].FindControl("grdSealLabelContainer");
                    if (lblRegistro.Text != registroCont)
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;
                        TotalSeals++;
                    }
                }

                dlgSeals.Height = 150 + (TotalSeals * 20);

                #endregion SELECCIONAR SELLOS

            }
            else
            {
                // No seal was added; the dialog shows why, either a repeated seal or an empty one.
                string ErrorMessageSeals = string.Empty;

                if (EXISTENTSEAL == true)
                {
                    ErrorMessageSeals = "dlgErrorText('" + Resources.SupplyTrack.SealAlreadyExists + "');";
                }
                else
                {
                    ErrorMessageSeals = "dlgErrorText('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                }

                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", ErrorMessageSeals, true);
            }
        }

        /// <summary>
        /// Rebuilds the seal list from every grid row, hidden ones included, so seals of containers
        /// whose rows are filtered out are kept. Rows with an empty seal label, such as the blank
        /// row, are skipped; the id comes from the first data key and the container row index from
        /// the row's label.
        /// </summary>
        public IList<SealXContainer> getListSealsXContainer()
        {
            IList<SealXContainer> lstSeals = new List<SealXContainer>();
            SealXContainer SEAL;
            string txtseals = string.Empty;
            foreach (GridViewRow row in grdSeals.Rows)
            {
                txtseals = ((Label)row.FindControl("grdlblSeal")).Text;
                if (txtseals != "")
                {
                    SEAL = new SealXContainer();
                    // IdContainer is not read from the row, so callers that need it set it
                    // themselves, as ActualizarContainer and AplicarSealsXContainer do.
                    SEAL.IdSealXContainer = Convert.ToInt32(grdSeals.DataKeys[row.RowIndex].Values[0]);
                    SEAL.Seal = txtseals;
                    SEAL.RegisterContainer = Convert.ToInt32(((Label)row.FindControl("grdSealLabelContainer")).Text);
                    lstSeals.Add(SEAL);
                }
            }
            return lstSeals;
        }


        /// <summary>
        /// The new page is filled from the database through LoadTableSalesXContainer, so seals that
        /// exist only in the grid are not part of the rebound data.
        /// </summary>
        protected void grdSeals_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdSeals.PageIndex = e.NewPageIndex;
            LoadTableSalesXContainer();
        }



        /// <summary>
        /// Removes one seal: the stored row is deleted when its data key is not -1, then the list
        /// rebuilt from the grid loses the entry at the deleted row's index. The grid's data keys
        /// must include IdSealXContainer for e.Keys to hold it.
        /// </summary>
        protected void grdSeals_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            Int32 TotalSeals = 0;
            string closeError = "dlgErrorText('');";
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", closeError, true);
            IList<SealXContainer> SELLOS_GRIDSEALS = getListSealsXContainer();
            Int32 IdSeal = Convert.ToInt32(e.Keys["IdSealXContainer"]);
            if (IdSeal != -1)
            {
                ContainerBLL cnBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
                cnBLL.DeleteSealXContainerById(IdSeal);

            }
            if (SELLOS_GRIDSEALS.Count > 0)
            {
                SELLOS_GRIDSEALS.RemoveAt(e.RowIndex);
            }
            // When the last seal is gone, the blank hidden row keeps the footer rendered.
            if (SELLOS_GRIDSEALS.Count == 0)
            {
                SealXContainer sealC3 = new SealXContainer();
                SELLOS_GRIDSEALS.Add(sealC3);
                grdSeals.DataSource = SELLOS_GRIDSEALS;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = SELLOS_GRIDSEALS;
                grdSeals.DataBind();
                udpSeals.Update();
            }
            #region SELECCIONAR GRIDSEALS
            // Rows are filtered again to the open container, because rebinding made every row
            // visible.
            string registroCont = hdnRegistroContenedor.Value;

            foreach (GridViewRow item in grdSeals.Rows)
            {
                Label lblRegistro = (Label)item.Cells[2].FindControl("grdSealLabelContainer");
                if (lblRegistro.Text != registroCont)
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                    TotalSeals++;
                }
            }


            dlgSeals.Height = 150 + (TotalSeals * 20);
            #endregion SELECCIONAR SELLOS
        }

        /// <summary>
        /// Loads the stored seals of the selected link and places each under the grid row of its
        /// container. Containers are matched by container code between the database list and the
        /// grid, and RegisterContainer is taken from the grid row; with no selected link (id "-1")
        /// only the blank row is bound.
        /// </summary>
        protected void LoadTableSalesXContainer()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            Int32 idInvoiceTran = 0;
            idInvoiceTran = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
            IList<Container> LSTCONTAINERS = new List<Container>();
            var cnBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
            IList<SealXContainer> SELLOS = new List<SealXContainer>();
            IList<SealXContainer> SELLOSAUX = new List<SealXContainer>();
            IList<Container> LSTCONTAINERSAUX = new List<Container>();
            if (idInvoiceTran > 0)
            {
                LSTCONTAINERS = cnBLL.SelectContainerByIdFacturaXPrepedimentoList(idInvoiceTran);
                LSTCONTAINERSAUX = getListContainer();
                foreach (var itemcont in LSTCONTAINERS)
                {
                    foreach (var itemaux in LSTCONTAINERSAUX)
                    {
                        if (itemaux.container == itemcont.container)
                        {
                            SELLOSAUX = cnBLL.SelectSealsByIdContainer(itemcont.IdContainer);
                            if (SELLOSAUX.Count > 0)
                            {
                                foreach (var item in SELLOSAUX)
                                {
                                    item.RegisterContainer = itemaux.RegisterContainer;
                                    SELLOS.Add(item);
                                }

                            }
                        }
                    }

                }
            }


            // A blank hidden row is bound when no seals were found, so the footer stays available.
            if (SELLOS.Count == 0)
            {
                SealXContainer sealC3 = new SealXContainer();
                SELLOS.Add(sealC3);
                grdSeals.DataSource = SELLOS;
                grdSeals.DataBind();
                grdSeals.Visible = true;
                grdSeals.Rows[0].Visible = false;
                udpSeals.Update();
            }
            else
            {
                udpSeals.Update();
                grdSeals.DataSource = SELLOS;
                grdSeals.DataBind();
                grdSeals.Visible = true;
            }

            // The height uses the number of bound items, which is 1 when only the blank row was
            // bound.
            dlgSeals.Height = 150 + (SELLOS.Count * 20);
        }

        // ASIGNAR LIST A BD
        protected void btnApplySeal_Click(object sender, EventArgs e)
        {
            // Adds the typed seal like btnAddSeal_Click, then closes the dialog.
            addNewSealXContainer();
            dlgSeals.VisibleOnLoad = false;

        }

        /// <summary>
        /// Replaces a stored container's seals: all its stored seals are deleted first, then every
        /// seal from the grid is inserted with this container id, whatever container row it was
        /// listed under.
        /// </summary>
        public void AplicarSealsXContainer(Int32 IdCon)
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);
            Int32 idcontiner = IdCon;
            cnBLL.DeleteSealByIdContainer(idcontiner); //ANTES DE INSERTAR BORRO LOS EXISTENTES
            foreach (var item in getListSealsXContainer())
            {
                item.IdContainer = idcontiner;
                cnBLL.InsertSealXContainer(item);

            }
        }



        /// <summary>
        /// The direct mode's save: the invoice's single link is loaded and updated, or created when
        /// none exists. Then the containers and seals in the grids are written against its id.
        /// </summary>
        public void InsertUpdate()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            FacturaXPedimentoBLL FXPBLL = new FacturaXPedimentoBLL();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);
            Container cnObj = new Container();
            FacturaXPedimento objFXP = FXPBLL.SelectObjectFacturaXPedimentoByIdFactura(Int32.Parse(Request.Params["IdInvoice"]));
            Boolean bInsert = false;

            if (objFXP == null)
            {
                objFXP = new FacturaXPedimento();
                bInsert = true;
            }

            objFXP.IdFactura = Int32.Parse(Request.Params["IdInvoice"]);
            objFXP.IdEntidadesXPatente = Int32.Parse(ddlPatentNumber.SelectedValue);
            // The regime, patent and customs values are parsed as given, so the placeholder "-1"
            // would be stored as -1, and an empty list throws FormatException.
            objFXP.IdRegimen = Int32.Parse(ddlRegimen.SelectedValue);
            objFXP.AAduanal = txtAduana.Text;
            objFXP.IdAduana = Int32.Parse(ddlCustomCode.SelectedValue);
            objFXP.IdTransportista = Convert.ToInt32(hdnIdCarrier.Value);
            objFXP.IdentificadorTransporte = txtTransportID.Text;
            if (bInsert)
            {
                // InsertFacturaXPedimentoF returns the new link id; containers are only saved when
                // it is positive.
                Int32 newId = FXPBLL.InsertFacturaXPedimentoF(objFXP);
                if (newId > 0)
                {
                    cnObj.IdFacturaXPrepedimento = newId;
                    cnObj.Active = true;
                    ActualizarContainer(newId);
                }
            }
            else
            {
                // The update path saves containers against the link's existing id.
                FXPBLL.UpdateCamposFacturaXPedimento(objFXP);
                if (objFXP.IdFacturaXPrepedimento > 0)
                {
                    ActualizarContainer(objFXP.IdFacturaXPrepedimento);
                }
            }
        }

        /// <summary>
        /// Copies transport ID, containers and seals from the invoice's cross-dock cargo release.
        /// The copy only happens when the invoice is in state "O" (any letter case) with a
        /// cross-dock id of 0 or more and no link selected.
        /// </summary>
        private void LoadInformationFromCrossDock()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            FacturaBLL invoiceBLL = new FacturaBLL(lInfo);
            Factura invoice = invoiceBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));
            // Obtener Los Contenedores Del Cross Dock
            CargoRelease cr = new CargoRelease();
            CargoReleaseBLL crBLL = new CargoReleaseBLL(lInfo);
            ContainerBLL containerBLL = new ContainerBLL(lInfo);
            IList<Container> LSTCONTAINERS = new List<Container>();
            IList<SealXContainer> SELLOS = new List<SealXContainer>();
            EntidadBLL bllEntidadEmpresa = new EntidadBLL(lInfo);
            if (invoice.IdCrossDock >= 0 && invoice.IndicadorEstado.ToUpper().Equals("O") && hdnIdFacturaXPedimento.Value == "-1")
            {
                cr = crBLL.Select(invoice.IdCrossDock);
                LSTCONTAINERS = containerBLL.SelectContainerByIdCargoReleaseList(invoice.IdCrossDock);
                // An empty transport ID on the cargo release leaves the box unchanged.
                if (!String.IsNullOrEmpty(cr.IdentificadorTransporte))
                {
                    txtTransportID.Text = cr.IdentificadorTransporte;
                }
                LSTCONTAINERS = addNewContainerToGrid(LSTCONTAINERS);
                // The seals go either into the "/"-joined text box or into the seal grid,
                // depending on the mode, with the same rules as btnAcceptCopyCDContainer_Click.
                if (ApplicationSettings.LinkInvoiceToPrepedimento)
                {
                    foreach (var itemcont in LSTCONTAINERS)
                    {
                        Container thiscontainer = itemcont;
                        SELLOS = new List<SealXContainer>();
                        SELLOS = containerBLL.SelectSealsByIdContainer(thiscontainer.IdContainer);
                        foreach (var item in SELLOS)
                        {
                            if (!String.IsNullOrEmpty(txtSeals.Text))
                            {
                                txtSeals.Text += "/" + item.Seal;
                            }
                            else
                            {
                                txtSeals.Text += item.Seal;
                            }
                        }
                    }


                    if (txtSeals.Text.Length > 0 && txtSeals.Text.Last() == '/')
                    {
                        txtSeals.Text = txtSeals.Text.Remove(txtSeals.Text.LastIndexOf('/'));
                    }

                }
                else
                {
                    //LLENAR TABLA HTML
                    #region CARGAR SELLOS

                    if (LSTCONTAINERS.Count > 0)
                    {
                        SELLOS = new List<SealXContainer>();
                        var SELLOS_GRIDSEALS = getListSealsXContainer();
                        foreach (var itemcont in LSTCONTAINERS)
                        {
                            Container thiscontainer = itemcont;
                            SELLOS = new ContainerBLL(lInfo).SelectSealsByIdContainer(thiscontainer.IdContainer);
                            foreach (var itemseals in SELLOS)
                            {
                                Boolean exist = false;
                                foreach (var itemseals_grid in SELLOS_GRIDSEALS)
                                {
                                    if (itemseals_grid.RegisterContainer == thiscontainer.RegisterContainer)
                                    {
                                        if (itemseals.Seal == itemseals_grid.Seal)
                                        {
                                            exist = true;
                                            break;
                                        }
                                    }
                                }
                                if (!exist)
                                {
                                    if (!String.IsNullOrEmpty(itemseals.Seal))
                                    {
                                        itemseals.IdSealXContainer = -1;
                                        itemseals.IdContainer = -1;
                                        itemseals.RegisterContainer = thiscontainer.RegisterContainer;
                                        SELLOS_GRIDSEALS.Add(itemseals);
                                    }
                                }
                            }
                        }


                        // CUANDO NO EXISTEN SELLOS SOLO MOSTRAR LA FILA DE CREAR UN NUEVO SELLO
                        if (SELLOS_GRIDSEALS.Count > 0)
                        {
                            grdSeals.DataSource = SELLOS_GRIDSEALS.ToList();
                            grdSeals.DataBind();

                        }
                        else
                        {
                            SealXContainer sealC3 = new SealXContainer();
                            SELLOS_GRIDSEALS.Add(sealC3);
                            grdSeals.DataSource = SELLOS_GRIDSEALS;
                            grdSeals.DataBind();
                            grdSeals.Visible = true;
                            grdSeals.Rows[0].Visible = false;
                        }
                        dlgSeals.Height = 150 + (SELLOS_GRIDSEALS.Count * 20);

                    }

                    #endregion 

                }
            }
        }

        /// <summary>
        /// Runs on first load. It copies transport ID, containers and seals from the invoice's
        /// shipping notice when the invoice has a positive shipping-notice id, is in state "O" and
        /// has no selected link.
        /// </summary>
        private void LoadInformationFromShippingNotice()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            FacturaBLL invoiceBLL = new FacturaBLL(lInfo);
            Factura invoice = invoiceBLL.Select(Int32.Parse(Request.Params["IdInvoice"]));
            ShippingNotice shippingNotice = new ShippingNotice();
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(lInfo);
            IList<Container> LSTCONTAINERS = new List<Container>();
            ContainerBLL containerBLL = new ContainerBLL(lInfo);
            IList<SealXContainer> SELLOS = new List<SealXContainer>();
            if (invoice.IdShippingNotice > 0 && invoice.IndicadorEstado.ToUpper().Equals("O") && hdnIdFacturaXPedimento.Value == "-1")
            {
                shippingNotice = shippingNoticeBLL.Select(invoice.IdShippingNotice);
                LSTCONTAINERS = containerBLL.SelectContainerByIdShippingNotice(invoice.IdShippingNotice);
                // Containers go into the grid skipping codes already shown; the returned items
                // carry the grid row index used for their seals below.
                LSTCONTAINERS = addNewContainerToGrid(LSTCONTAINERS);
                LSTCONTAINERS = addNewContainerToGrid(LSTCONTAINERS);
                if (!String.IsNullOrEmpty(shippingNotice.IdentificadorTransporte))
                {
                    txtTransportID.Text = shippingNotice.IdentificadorTransporte;
                }
                // As in the cross-dock copy, seals are either joined with "/" into the text box or
                // merged into the seal grid under each container's row index.
                if (ApplicationSettings.LinkInvoiceToPrepedimento)
                {
                    foreach (var itemcont in LSTCONTAINERS)
                    {
                        Container thiscontainer = itemcont;
                        SELLOS = new List<SealXContainer>();
                        SELLOS = containerBLL.SelectSealsByIdContainer(thiscontainer.IdContainer);
                        foreach (var item in SELLOS)
                        {
                            if (!String.IsNullOrEmpty(txtSeals.Text))
                            {
                                txtSeals.Text += "/" + item.Seal;
                            }
                            else
                            {
                                txtSeals.Text += item.Seal;
                            }
                        }
                    }

                    if (txtSeals.Text.Length > 0 && txtSeals.Text.Last() == '/')
                    {
                        txtSeals.Text = txtSeals.Text.Remove(txtSeals.Text.LastIndexOf('/'));
                    }

                }
                else
                {
                    //LLENAR TABLA HTML
                    #region CARGAR SELLOS

                    if (LSTCONTAINERS.Count > 0)
                    {
                        SELLOS = new List<SealXContainer>();
                        var SELLOS_GRIDSEALS = getListSealsXContainer();
                        foreach (var itemcont in LSTCONTAINERS)
                        {
                            Container thiscontainer = itemcont;
                            SELLOS = new ContainerBLL(lInfo).SelectSealsByIdContainer(thiscontainer.IdContainer);
                            foreach (var itemseals in SELLOS)
                            {
                                Boolean exist = false;
                                foreach (var itemseals_grid in SELLOS_GRIDSEALS)
                                {
                                    if (itemseals_grid.RegisterContainer == thiscontainer.RegisterContainer)
                                    {
                                        if (itemseals.Seal == itemseals_grid.Seal)
                                        {
                                            exist = true;
                                            break;
                                        }
                                    }
                                }
                                if (!exist)
                                {
                                    if (!String.IsNullOrEmpty(itemseals.Seal))
                                    {
                                        itemseals.IdSealXContainer = -1;
                                        itemseals.IdContainer = -1;
                                        itemseals.RegisterContainer = thiscontainer.RegisterContainer;
                                        SELLOS_GRIDSEALS.Add(itemseals);
                                    }
                                }
                            }
                        }


                        // CUANDO NO EXISTEN SELLOS SOLO MOSTRAR LA FILA DE CREAR UN NUEVO SELLO
                        if (SELLOS_GRIDSEALS.Count > 0)
                        {
                            grdSeals.DataSource = SELLOS_GRIDSEALS.ToList();
                            grdSeals.DataBind();

                        }
                        else
                        {
                            SealXContainer sealC3 = new SealXContainer();
                            SELLOS_GRIDSEALS.Add(sealC3);
                            grdSeals.DataSource = SELLOS_GRIDSEALS;
                            grdSeals.DataBind();
                            grdSeals.Visible = true;
                            grdSeals.Rows[0].Visible = false;
                        }
                        dlgSeals.Height = 150 + (SELLOS_GRIDSEALS.Count * 20);

                    }

                    #endregion 

                }
            }
        }

        /// <summary>
        /// Called from Page_Load on every request for a modulated invoice. It disables customs,
        /// regime, transport and every add or delete control for containers and seals, whatever the
        /// user's roles.
        /// </summary>
        public void BloquearCamposMercanciaLiberada()
        {
            ddlCustomCode.Enabled = false;
            grdSeals.Enabled = false;
            btnApplySeal.Enabled = false;
            ddlRegimen.Enabled = false;
            ddlPatentNumber.Enabled = false;
            txtTransportID.Enabled = false;
            txtAduana.Enabled = false;

            if (grdContainers.FooterRow != null)
            {
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                btnAddContainers.Enabled = false;
            }

            // The container apply button follows btnApply's current state instead of being forced
            // off.
            btnApplyContainer.Enabled = btnApply.Enabled;
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    Button ds = row.FindControl("btnDeleteContainers") as Button;
                    if (ds != null)
                    {
                        ds.Enabled = false;
                    }
                }
            }

            //Rows en grdSeals
            if (grdSeals.FooterRow != null)
            {
                Button btnAddSeal = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                btnAddSeal.Enabled = false;

                foreach (GridViewRow row in grdSeals.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        Button ds = row.FindControl("btnDeleteSeal") as Button;
                        if (ds != null)
                        {
                            ds.Enabled = false;
                        }
                    }
                }
            }
        }

        //********************************************************
        // CONTAINERS
        //********************************************************

        protected void grdContainers_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            // Removes one container row. A stored container has its stored seals deleted, then the
            // container itself. Its seals are dropped from the grid, and seals of later rows move
            // down one index so RegisterContainer still equals their container's row.
            string closeError = "dlgErrorText('');";
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError1", closeError, true);
            IList<Container> CONTAINERS = getListContainer();
            IList<SealXContainer> SELLOS = getListSealsXContainer();
            IList<SealXContainer> SELLOSREMOVE = new List<SealXContainer>();
            Int32 IdContainer = Convert.ToInt32(e.Keys["IdContainer"]);
            if (IdContainer != -1)
            {
                ContainerBLL cnBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
                foreach (var item in SELLOS)
                {
                    SealXContainer thisseal = item;
                    if (thisseal.IdContainer == IdContainer)
                    {
                        if (thisseal.IdSealXContainer > 0)
                        {
                            cnBLL.DeleteSealXContainerById(thisseal.IdSealXContainer);
                        }
                    }
                }
                cnBLL.DeleteSealByIdContainer(IdContainer);
                cnBLL.DeleteContainer(IdContainer);


            }
            // Seals are matched to the deleted row by row index. For example, deleting row 1 of
            // three removes seals labelled 1 and turns seals labelled 2 into 1.
            foreach (var item in SELLOS)
            {
                SealXContainer thisseal = item;
                if (thisseal.RegisterContainer == e.RowIndex)
                {
                    SELLOSREMOVE.Add(thisseal);
                }
            }
            foreach (var item in SELLOSREMOVE)
            {
                SELLOS.Remove(item);
            }
            if (CONTAINERS.Count > 0)
            {
                // RemoveAt uses the row index as a list position; getListContainer skips hidden
                // rows, so the two agree while every row before it is visible.
                CONTAINERS.RemoveAt(e.RowIndex);
            }
            foreach (var item in SELLOS)
            {
                if (item.RegisterContainer > e.RowIndex)
                {
                    item.RegisterContainer = item.RegisterContainer - 1;
                }
            }
            if (SELLOS.Count == 0)
            {
                SealXContainer sealC3 = new SealXContainer();
                SELLOS.Add(sealC3);
                grdSeals.DataSource = SELLOS;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;

            }
            else
            {
                grdSeals.DataSource = null;
                grdSeals.DataSource = SELLOS;
                grdSeals.DataBind();
            }
            if (CONTAINERS.Count == 0)
            {
                Container contenedor = new Container();
                CONTAINERS.Add(contenedor);
                grdContainers.DataSource = CONTAINERS;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = CONTAINERS;
                grdContainers.DataBind();
            }
            // Rebinding recreated the footer, so its equipment-type list is filled again.
            LoadDropDownTrasportDlg();
            dlgSeals.Height = 150 + (CONTAINERS.Count * 20);

        }

        /// <summary>
        /// Rebuilds the container list from visible rows only, so the hidden blank row is skipped
        /// and an all-blank grid returns an empty list. Each item takes its id from the first data
        /// key, its type name from the row label and its RegisterContainer from the row index.
        /// </summary>
        public IList<Container> getListContainer()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catBLL = new CatalogoBLL(lInfo);
            IList<Container> lstContainers = new List<Container>();
            Container con;
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.Visible)
                {
                    con = new Container();
                    con.IdContainer = Convert.ToInt32(grdContainers.DataKeys[row.RowIndex].Values[0]);
                    con.Nombre = ((Label)row.FindControl("lblddlContainers")).Text;
                    // The type id is found again from the displayed name through the catalog.
                    con.IdContainerType = Convert.ToInt32(catBLL.SelectIdCatalogoPorTipoDeContenedor(con.Nombre));
                    // Lookup results below 1 are stored as null, so a name not found in the
                    // catalog saves no container type; for example, a lookup giving 0 becomes null
                    // and one giving 5 stays 5.
                    con.IdContainerType = (con.IdContainerType.GetValueOrDefault() >= 1 || !con.IdContainerType.HasValue) ? con.IdContainerType : null;
                    con.container = ((Label)row.FindControl("grdlblContainers")).Text;
                    con.RegisterContainer = row.RowIndex;
                    lstContainers.Add(con);
                }
            }
            return lstContainers;
        }



        /// <summary>
        /// Fills the container footer's equipment-type list from active items of catalog domain 13.
        /// Items are sorted by Name for en-US and by Nombre otherwise, and shown by Nombre for
        /// es-MX and by Name otherwise. The footer must exist, that is, the grid must be bound
        /// first.
        /// </summary>
        private void LoadDropDownTrasportDlg()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(lInfo);
            CatalogoFinder objFinder = new CatalogoFinder();
            objFinder.IdDominio = 13;
            objFinder.Activo = true;

            IList<Catalogo> CATALOGO_DDLEQUIPMENTTYPE;
            CATALOGO_DDLEQUIPMENTTYPE = CATALOGO_DDLEQUIPMENTTYPE = catalogoBLL.Select(objFinder);
            DropDownList ddlTransportTypes = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            // Items and selection are cleared before binding so repeated calls do not stack items
            // or keep an old selection.
            ddlTransportTypes.Items.Clear();
            ddlTransportTypes.SelectedIndex = -1;
            ddlTransportTypes.SelectedValue = null;
            ddlTransportTypes.ClearSelection();
            if (lInfo.Culture.Equals("en-US"))
                ddlTransportTypes.DataSource = CATALOGO_DDLEQUIPMENTTYPE.OrderBy(item => item.Name);
            else
                ddlTransportTypes.DataSource = CATALOGO_DDLEQUIPMENTTYPE.OrderBy(item => item.Nombre);
            ddlTransportTypes.DataTextField = lInfo.Culture == "es-MX" ? "Nombre" : "Name";
            ddlTransportTypes.DataValueField = "IdCatalogo";
            ddlTransportTypes.DataBind();
            // The "(---)" placeholder with value "-1" is inserted after binding and selected;
            // addNewContainer refuses a container while it is selected.
            ddlTransportTypes.Items.Insert(0, "(---)");
            ddlTransportTypes.Items[0].Value = "-1";
            ddlTransportTypes.SelectedValue = "-1";
        }

        //********************************************************
        // EVENTOS 
        //********************************************************
        // Crear Boton Seals que conserve el valor del registro del container y con ese valor
        // actualizar el modal popup para los datos de la tabla que corresponden
        protected void grdContainers_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Int32 TotalSeals = 0;


            // Both seal commands open the seal dialog; any other row command closes it.
            if (e.CommandName.Equals("btnSealsOnRegister") || e.CommandName.Equals("btnSealsOnFotter"))
            {
                dlgSeals.VisibleOnLoad = true;
            }
            else
            {
                dlgSeals.VisibleOnLoad = false;
            }

            // For a grid row, the command argument is its row index. It is stored as the open
            // container's index, and the container's data key is stored as its id, "-1" when the
            // container is not saved yet. Only seal rows labelled with that index are shown.
            if (e.CommandName.Equals("btnSealsOnRegister"))
            {
                String index = e.CommandArgument.ToString();
                hdnRegistroContenedor.Value = index;
                string idContainer = grdContainers.DataKeys[int.Parse(index)].Values[0].ToString();
                if (idContainer == "-1" || idContainer == "" || idContainer == null)
                {
                    hdnIdContainer.Value = "-1";
                }
                else
                {
                    hdnIdContainer.Value = idContainer;
                }

                #region SELECCIONAR GRIDSEALS
                foreach (GridViewRow item in grdSeals.Rows)
                {
                    Label lblRegistro = (Label)item.Cells[2].FindControl("grdSealLabelContainer");
                    if (lblRegistro.Text != index)
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;
                        TotalSeals++;
                    }
                }


                dlgSeals.Height = 150 + (TotalSeals * 20);
                udpSeals.Update();
                #endregion SELECCIONAR SELLOS
            }

            // For the container still being typed in the footer, the open index and id are "-1",
            // and only non-empty seal rows labelled "-1" are shown. addNewContainer later moves
            // those seals to the new row.
            if (e.CommandName.Equals("btnSealsOnFotter"))
            {
                hdnRegistroContenedor.Value = "-1";
                hdnIdContainer.Value = "-1";
                #region SELECCIONAR SELLOS
                foreach (GridViewRow item in grdSeals.Rows)
                {
                    Label lblRegistro = (Label)item.Cells[2].FindControl("grdSealLabelContainer");
                    Label seal = (Label)item.Cells[0].FindControl("grdlblSeal");
                    if (lblRegistro.Text != "-1")
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;
                        TotalSeals++;
                    }
                    if (seal.Text == "")
                    {
                        item.Visible = false;
                    }

                }


                dlgSeals.Height = 150 + (TotalSeals * 20);
                udpSeals.Update();
                #endregion SELECCIONAR SELLOS
            }

        }

        /// <summary>
        /// The new page is filled from the database by LoadTableContainers, so containers not yet
        /// saved are not part of it.
        /// </summary>
        protected void grdContainers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdContainers.PageIndex = e.NewPageIndex;
            LoadTableContainers();
        }

        /// <summary>
        /// Binds the selected link's stored containers, or the blank hidden row when no link is
        /// selected or none are stored. Each container's display name comes from the equipment
        /// catalog in the session culture: Nombre for es-MX, Name otherwise, and an empty name when
        /// the catalog has no entry.
        /// </summary>
        protected void LoadTableContainers()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            Int32 idInvoiceCont = -1;
            idInvoiceCont = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
            var cnBLL = new ContainerBLL(SupplyTrackPage.getLoginInfo());
            IList<Container> LSTCONTAINERS = new List<Container>();
            if (idInvoiceCont > 0)
                LSTCONTAINERS = cnBLL.SelectContainerByIdFacturaXPrepedimentoList(idInvoiceCont);

            Int32 idContainerType = -1;
            String culture = Session["culture"].ToString();
            CatalogoBLL catBLL = new CatalogoBLL(lInfo);
            Catalogo equpCatalogo;
            foreach (var item in LSTCONTAINERS)
            {
                idContainerType = item.IdContainerType.GetValueOrDefault(-1);
                if (idContainerType > 0)
                {
                    equpCatalogo = new Catalogo();
                    equpCatalogo = catBLL.SelectCatalogoEquipmentByIdCatalogo(idContainerType);
                    if (equpCatalogo != null)
                    {
                        if (culture == "es-MX")
                        {
                            item.Nombre = equpCatalogo.Nombre;
                        }
                        else
                        {
                            item.Nombre = equpCatalogo.Name;
                        }
                    }
                    else
                    {
                        item.Nombre = "";
                    }
                }
            }

            if (LSTCONTAINERS.Count == 0)
            {
                Container contenedor = new Container();
                LSTCONTAINERS.Add(contenedor);
                grdContainers.DataSource = LSTCONTAINERS;
                grdContainers.DataBind();
                grdContainers.Visible = true;
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = LSTCONTAINERS;
                grdContainers.DataBind();
                grdContainers.Visible = true;
            }
            dlgSeals.Height = 150 + (LSTCONTAINERS.Count * 20);
        }


        /// <summary>
        /// Adds the footer's container and keeps the dialog open, reloading the footer list that
        /// rebinding recreated; btnApplyContainer_Click adds and closes.
        /// </summary>
        protected void btnAddContainer_Click(object sender, EventArgs e)
        {
            addNewContainer();
            LoadDropDownTrasportDlg();
            dlgContainer.VisibleOnLoad = true;

        }

        protected void btnApplyContainer_Click(object sender, EventArgs e)
        {
            addNewContainer();
            dlgContainer.VisibleOnLoad = false;
        }


        /// <summary>
        /// Adds the container typed in the footer. It is refused when the code is empty, no
        /// equipment type is chosen, or a row already shows the same trimmed code. With a selected
        /// link the container is inserted at once to get its id; otherwise it waits for
        /// ActualizarContainer.
        /// </summary>
        public void addNewContainer()
        {

            Int32 idInvoiceCont = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
            string closeError = "dlgErrorTextCont('');";
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", closeError, true);
            Int32 _newIdCont = -1;
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);
            IList<Container> CONTAINERS = getListContainer();

            Container CONT = new Container();

            DropDownList ddlTransportTypes = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox txtContainer = ((TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers"));
            Boolean EXISTENT = false;

            string GridValueContainers = string.Empty;

            foreach (GridViewRow item in grdContainers.Rows)
            {
                GridValueContainers = ((Label)item.FindControl("grdlblContainers")).Text;
                if (GridValueContainers == txtContainer.Text.Trim())
                {
                    EXISTENT = true;
                    break;
                }
            }

            // Only the duplicate case gets its own message; an empty code or a missing type both
            // show the CannotAddEmptySeal resource below.
            if (txtContainer.Text.Trim() != "" && (Int32.Parse(ddlTransportTypes.SelectedValue) != -1) && EXISTENT == false)
            {
                //INSERTAR LOS DATOS DEL CONTENEDOR
                CONT.IdContainer = -1;
                CONT.IdContainerType = Int32.Parse(ddlTransportTypes.SelectedValue);
                CONT.Nombre = ddlTransportTypes.SelectedItem.ToString();
                CONT.container = txtContainer.Text;
                // SI EXISTEN DATOS DE ID DE CONTENEDOR Y ID DE INVOICE
                if (idInvoiceCont != -1)
                {
                    CONT.IdFacturaXPrepedimento = idInvoiceCont;
                    CONT.Active = true;
                    CONT.IdContainer = cnBLL.Insert(CONT);
                    _newIdCont = CONT.IdContainer;
                }

                //LLENAR TABLA HTML
                CONTAINERS.Add(CONT);
                if (CONTAINERS.Count == 0)
                {
                    Container contenedor = new Container();
                    CONTAINERS.Add(contenedor);
                    grdContainers.DataSource = CONTAINERS;
                    grdContainers.DataBind();
                    grdContainers.Rows[0].Visible = false;
                }
                else
                {
                    grdContainers.DataSource = null;
                    grdContainers.DataSource = CONTAINERS;
                    grdContainers.DataBind();
                }
                // CAPTURAR EL VALOR (int) DEL ÚLTIMO ÍNDICE DE LA GRIDVIEW DESDE GRIDCONTAINERS

                Int32 RegisterContainer = CONTAINERS.Count - 1;


                /*
                 * ESTA PARTE CAMBIA EN GUARDAR SELLOS  PORQUE YA SE INSERTAN O SE MODIFICAN EN LA TABLA ESTA MISMA
                 * PARA LOS SELLOS
                 */

                #region
                IList<SealXContainer> SEALS = new List<SealXContainer>();
                // Seals entered for the footer container, those labelled -1, move to the new row.
                // With a selected link they are inserted now, carrying the new container's id when
                // the insert returned one.
                SEALS = getListSealsXContainer();
                foreach (var _SEAL in SEALS)
                {
                    SealXContainer SEAL = _SEAL;
                    if (SEAL.Seal != "")
                    {
                        SEAL.Active = true;
                        if (SEAL.RegisterContainer == -1) //SE GUARDAN LOS SELLOS, SOLO LOS QUE NO TIENEN UN CONTENEDOR ASOCIADO
                        {
                            SEAL.RegisterContainer = RegisterContainer;
                            if (idInvoiceCont != -1)
                            {
                                if (_newIdCont != -1)
                                {
                                    SEAL.IdContainer = _newIdCont;
                                }
                                SEAL.IdSealXContainer = cnBLL.InsertSealXContainer(SEAL);
                            }
                        }
                    }

                }
                #endregion



                #region LLENAR TABLA HISTORICAL SELLOS
                // CUANDO NO EXISTEN SELLOS SOLO MOSTRAR LA FILA DE CREAR UN NUEVO SELLO
                if (SEALS.Count > 0)
                {
                    // The seal grid is rebound so the moved seals show their new container index.
                    grdSeals.DataSource = SEALS.ToList();
                    grdSeals.DataBind();

                }
                else
                {
                    SealXContainer sealC3 = new SealXContainer();
                    SEALS.Add(sealC3);
                    grdSeals.DataSource = SEALS;
                    grdSeals.DataBind();
                    grdSeals.Visible = true;
                    grdSeals.Rows[0].Visible = false;
                }



                #endregion LLENAR TABLA HISTORICAL


            }
            else
            {
                string ErrorMessageContainer = string.Empty;
                if (EXISTENT == true)
                {
                    ErrorMessageContainer = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                }
                else
                {
                    ErrorMessageContainer = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                }
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", ErrorMessageContainer, true);
            }
        }

        /// <summary>
        /// Empties both grids while keeping their footers: each is bound to one blank item whose
        /// row is hidden. Both list builders then return nothing, because getListContainer skips
        /// hidden rows and getListSealsXContainer skips empty seal labels.
        /// </summary>
        public void BorrarDatosGridContainersGridSeals()
        {
            IList<Container> CONTAINERS = new List<Container>();
            Container contenedor = new Container();
            CONTAINERS.Add(contenedor);
            grdContainers.DataSource = CONTAINERS;
            grdContainers.DataBind();
            grdContainers.Rows[0].Visible = false;
            IList<SealXContainer> CONTAINERSEALS = new List<SealXContainer>();
            SealXContainer CONTAINERSEAL = new SealXContainer();
            CONTAINERSEALS.Add(CONTAINERSEAL);
            grdSeals.DataSource = CONTAINERSEALS;
            grdSeals.DataBind();
            grdSeals.Rows[0].Visible = false;
        }

        /// <summary>
        /// Merges the given containers into the container grid and returns the same list. Each
        /// returned item gets its catalog display name and the row index of the grid row showing
        /// its code. Added rows are new Container objects with IdContainer -1, so
        /// ActualizarContainer inserts them as new containers.
        /// </summary>
        public IList<Container> addNewContainerToGrid(IList<Container> lstContenedores)
        {

            string closeError = "dlgErrorText('');";
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", closeError, true);
            Int32 idInvoiceCont = Int32.Parse(hdnIdFacturaXPedimento.Value.ToString());
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);

            IList<Container> CONTAINERS = getListContainer();
            Container CONT;
            Boolean EXISTENT = false;
            Int32 idContainerType = -1;
            String culture = Session["culture"].ToString();
            CatalogoBLL catBLL = new CatalogoBLL(lInfo);
            Catalogo equpCatalogo;
            // First pass: the display name is looked up in the equipment catalog for items with a
            // positive type id; a missing catalog entry gives an empty name.
            foreach (var item in lstContenedores)
            {
                var thiscont = item;
                idContainerType = thiscont.IdContainerType.GetValueOrDefault(-1);
                if (idContainerType > 0)
                {
                    equpCatalogo = new Catalogo();
                    equpCatalogo = catBLL.SelectCatalogoEquipmentByIdCatalogo(idContainerType);
                    if (equpCatalogo != null)
                    {
                        if (culture == "es-MX")
                        {
                            thiscont.Nombre = equpCatalogo.Nombre;
                        }
                        else
                        {
                            thiscont.Nombre = equpCatalogo.Name;
                        }
                    }
                    else
                    {
                        thiscont.Nombre = "";
                    }
                }
            }
            // Second pass: a code already in the grid, or an empty code, is not added. For
            // example, a grid with "ABC1" and input "ABC1" and "XYZ9" appends only "XYZ9", at row
            // 1.
            foreach (var item in lstContenedores)
            {
                var thiscont = item;
                EXISTENT = false;
                CONT = null;
                CONT = new Container();
                //INSERTAR LOS DATOS DEL CONTENEDOR
                CONT.IdContainer = -1;
                CONT.IdContainerType = thiscont.IdContainerType;
                CONT.Nombre = thiscont.Nombre;
                CONT.container = thiscont.container;

                #region VERIFICAR DUPLICADOS EN GRIDVIEW
                foreach (var item2 in CONTAINERS)
                {
                    var thiscont2 = item2;
                    if (thiscont.container == thiscont2.container)
                    {
                        EXISTENT = true;
                        break;
                    }
                }
                #endregion

                // REGISTRAR COMO NUEVO CONTENEDOR SI SE TIENE UN ID DE LA FACTURA
                if (idInvoiceCont != -1)
                {
                    CONT.IdFacturaXPrepedimento = idInvoiceCont;
                }

                if (EXISTENT == false)
                {
                    //LLENAR TABLA HTML
                    if (!String.IsNullOrEmpty(CONT.container))
                    {
                        CONTAINERS.Add(CONT);
                    }


                }
            }
            if (CONTAINERS.Count == 0)
            {
                Container contenedor = new Container();
                CONTAINERS.Add(contenedor);
                grdContainers.DataSource = CONTAINERS;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = null;
                grdContainers.DataSource = CONTAINERS;
                grdContainers.DataBind();
            }

            // Every input item whose code appears in the grid gets that row's index. In the
            // example above, "ABC1" gets 0 and "XYZ9" gets 1, which callers then use as the seals'
            // RegisterContainer.
            string GridValueContainers = string.Empty;
            //SE ENCUENTRA LA POSICION DEL CONTENEDOR EN LA GRIDVIEW, ESTA ES GUARDADA EN LA PROPIEDAD REGISTERCONTAINER
            foreach (GridViewRow item in grdContainers.Rows)
            {
                GridValueContainers = ((Label)item.FindControl("grdlblContainers")).Text;
                foreach (var item2 in lstContenedores)
                {
                    var thiscont = item2;
                    if (thiscont.container == GridValueContainers)
                    {
                        thiscont.RegisterContainer = item.RowIndex;
                    }
                }
            }
            return lstContenedores;

        }

        //********************************************************
        // CONTAINERS
        //********************************************************

        protected void btnContainer_Click(object sender, EventArgs e)
        {
            dlgContainer.VisibleOnLoad = true;
            habilitarControles();
            LoadDropDownTrasportDlg();
        }



        /// <summary>
        /// Writes the grids to the database for the given link. Each container with a non-empty
        /// code is inserted when its id is -1 or updated otherwise. Then every seal with the same
        /// row index is saved with that container's id, updated when its id is not -1 and inserted
        /// otherwise. Seals still labelled -1 match no row and are not saved.
        /// </summary>
        public void ActualizarContainer(Int32 idFacturaXPedimento)
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            ContainerBLL cnBLL = new ContainerBLL(lInfo);

            IList<Container> CONTAINERS = getListContainer();
            IList<SealXContainer> SEALS = getListSealsXContainer();
            Int32 _newIdCont = -1;
            Int32 RegisterContainer = 0;
            //inserccion o actualizacion del contenedor que esta en la grilla

            foreach (var _CONT in CONTAINERS)
            {
                Container CONT = _CONT;
                CONT.Active = true;
                if (CONT.container != "")
                {
                    CONT.IdFacturaXPrepedimento = idFacturaXPedimento;
                    if (CONT.IdContainer == -1)
                    {
                        // The container is saved before its seals because the seals need the id
                        // that Insert returns.
                        _newIdCont = cnBLL.Insert(CONT);
                    }
                    else
                    {
                        cnBLL.Update(CONT);
                        _newIdCont = CONT.IdContainer;    // si es update, obtenemos el Id del container modificado
                    }

                    RegisterContainer = CONT.RegisterContainer;
                    //************************************************************
                    foreach (var _SEAL in SEALS)
                    {
                        SealXContainer SEAL = _SEAL;
                        SEAL.Active = true;
                        if (SEAL.RegisterContainer == RegisterContainer)
                        {
                            SEAL.IdContainer = _newIdCont;
                            if (SEAL.IdSealXContainer != -1)
                            {
                                cnBLL.UpdateSealXContainer(SEAL);
                            }
                            else
                            {
                                cnBLL.InsertSealXContainer(SEAL);
                            }
                        }
                    }

                    //************************************************************


                }

            }


        }
        //********************************************************
        // Editando Grid de Containers
        //********************************************************
        protected void grdContainers_RowEditing(object sender, GridViewEditEventArgs e)
        {

            dlgSeals.VisibleOnLoad = false;
            Int32 newEditIndex = e.NewEditIndex;
            GridViewRow row = grdContainers.Rows[newEditIndex];

            // Obteniendo Contenedor SuggestedContainer
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catBLL = new CatalogoBLL(lInfo);
            Int32 idContainerType = -1;
            String SuggestedContainer = string.Empty;
            String Container_O = string.Empty;

            SuggestedContainer = ((Label)row.FindControl("lblddlContainers")).Text;
            idContainerType = catBLL.SelectIdCatalogoPorTipoDeContenedor(SuggestedContainer);
            // A type name the catalog does not know gives a lookup result below 1, which becomes
            // -1 so the edit list selects its placeholder.
            idContainerType = idContainerType < 1 ? -1 : idContainerType;

            Container_O = ((Label)row.FindControl("grdlblContainers")).Text;
            IList<Container> LSTCONTAINERS = new List<Container>();
            LSTCONTAINERS = getListContainer();
            String MySerializedMessage = JsonConvert.SerializeObject(LSTCONTAINERS);
            hdnLstContainers.Value = MySerializedMessage;
            grdContainers.EditIndex = newEditIndex;
            grdContainers.DataSource = LSTCONTAINERS;
            grdContainers.DataBind();
            // The edit row's list and text box exist only after the rebind with EditIndex set, so
            // they are filled after DataBind.
            LoadDropDownddlEquipmentTypeDlgE(idContainerType, newEditIndex);
            TextBox txtContainer = ((TextBox)grdContainers.Rows[newEditIndex].FindControl("grdtxtContainersE"));
            txtContainer.Text = Container_O;
            //Inhabilitar todos los rows, menos el que se está editando
            foreach (GridViewRow item in grdContainers.Rows)
            {
                if (item.RowIndex != newEditIndex)
                {
                    Button bs = item.FindControl("btnEditContainer") as Button;
                    if (bs != null)
                    {
                        bs.Enabled = false;
                    }
                    Button ds = item.FindControl("btnDeleteContainers") as Button;
                    if (ds != null)
                    {
                        ds.Enabled = false;
                    }
                }
            }
            //Inhibir FooterRow y componentes
            DropDownList ddlTransportTypes = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox txtContainer2 = ((TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers"));
            Button btnSeals = ((Button)grdContainers.FooterRow.FindControl("btnSeals"));
            Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
            ddlTransportTypes.Visible = false;
            txtContainer2.Visible = false;
            btnSeals.Visible = false;
            btnAddContainers.Visible = false;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = false;
        }

        /// <summary>
        /// Leaves edit mode by rebinding the JSON snapshot taken when editing began, so any changes
        /// in the edit row are dropped, then shows the footer controls again.
        /// </summary>
        protected void grdContainers_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            dlgSeals.VisibleOnLoad = false;
            Int32 editindex = e.RowIndex;
            IList<Container> m_items = new List<Container>();
            m_items = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);
            grdContainers.EditIndex = -1;
            grdContainers.DataSource = m_items;
            grdContainers.DataBind();
            //Habilitar Footer
            DropDownList ddlTransportTypes = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
            TextBox txtContainer2 = ((TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers"));
            Button btnSeals = ((Button)grdContainers.FooterRow.FindControl("btnSeals"));
            Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
            ddlTransportTypes.Visible = true;
            txtContainer2.Visible = true;
            btnSeals.Visible = true;
            btnAddContainers.Visible = true;
            grdContainers.FooterRow.Visible = true;
            btnApplyContainer.Visible = true;
            // The rebind recreated the footer, so its type list is filled again.
            LoadDropDownTrasportDlg();
        }

        /// <summary>
        /// Saves an edit into the JSON snapshot, not the database. The code must not equal the code
        /// of any other row. The item whose RegisterContainer equals the edited row index takes the
        /// new type id, code and type name; its stored IdContainer is kept, so ActualizarContainer
        /// later updates rather than inserts it.
        /// </summary>
        protected void grdContainers_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            dlgSeals.VisibleOnLoad = false;
            Int32 editindex = e.RowIndex;
            string closeError = "dlgErrorTextCont('');";
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "cleanError2", closeError, true);
            Boolean EXISTENT = false;
            String GridValueContainers = string.Empty;
            DropDownList ddlTransportTypes = (DropDownList)grdContainers.Rows[editindex].FindControl("ddlEquipmentTypeDlgE");
            TextBox txtContainer = ((TextBox)grdContainers.Rows[editindex].FindControl("grdtxtContainersE"));
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.RowIndex != editindex)
                {
                    GridValueContainers = ((Label)row.FindControl("grdlblContainers")).Text;
                    if (GridValueContainers == txtContainer.Text.Trim())
                    {
                        EXISTENT = true;
                        break;
                    }
                }
            }
            if (EXISTENT == false)
            {
                IList<Container> m_items = new List<Container>();
                m_items = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);

                foreach (var item in m_items)
                {
                    var thiscontainer = item;
                    if (thiscontainer.RegisterContainer == editindex)
                    {
                        thiscontainer.IdContainerType = Int32.Parse(ddlTransportTypes.SelectedValue); //PASAR EL ID
                        thiscontainer.container = txtContainer.Text;   //PASAR SOLO EL NOMBRE
                        thiscontainer.Nombre = ddlTransportTypes.SelectedItem.ToString(); // PASAR EL ELEMENTO
                    }
                }
                // ASIGNAR LIST GENERICA A GRIDVIEW
                grdContainers.EditIndex = -1;
                grdContainers.DataSource = m_items;
                grdContainers.DataBind();
                //Habilitar Footer
                ddlTransportTypes = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                txtContainer = ((TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers"));
                Button btnSeals = ((Button)grdContainers.FooterRow.FindControl("btnSeals"));
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                ddlTransportTypes.Visible = true;
                txtContainer.Visible = true;
                btnSeals.Visible = true;
                btnAddContainers.Visible = true;
                grdContainers.FooterRow.Visible = true;
                btnApplyContainer.Visible = true;
                LoadDropDownTrasportDlg();
            }
            else
            {
                // A repeated code keeps the row in edit mode and shows the error in the container
                // dialog.
                String ErrorMessageContainer = string.Empty;
                ErrorMessageContainer = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "showError", ErrorMessageContainer, true);
            }

        }
        /// <summary>
        /// Fills the edit row's equipment-type list the same way as the footer list and preselects
        /// the given type, or the placeholder when the id is not positive. A positive id not among
        /// the loaded items makes the DropDownList throw ArgumentOutOfRangeException.
        /// </summary>
        private void LoadDropDownddlEquipmentTypeDlgE(Int32 idContainerType, Int32 index)
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(lInfo);
            CatalogoFinder objFinder = new CatalogoFinder();
            objFinder.IdDominio = 13;
            objFinder.Activo = true;

            IList<Catalogo> CATALOGO_DDLEQUIPMENTTYPE;
            CATALOGO_DDLEQUIPMENTTYPE = CATALOGO_DDLEQUIPMENTTYPE = catalogoBLL.Select(objFinder);
            DropDownList ddlTransportTypes = (DropDownList)grdContainers.Rows[index].FindControl("ddlEquipmentTypeDlgE");
            ddlTransportTypes.Items.Clear();
            ddlTransportTypes.SelectedIndex = -1;
            ddlTransportTypes.SelectedValue = null;
            ddlTransportTypes.ClearSelection();
            if (lInfo.Culture.Equals("en-US"))
                ddlTransportTypes.DataSource = CATALOGO_DDLEQUIPMENTTYPE.OrderBy(item => item.Name);
            else
                ddlTransportTypes.DataSource = CATALOGO_DDLEQUIPMENTTYPE.OrderBy(item => item.Nombre);
            ddlTransportTypes.DataTextField = lInfo.Culture == "es-MX" ? "Nombre" : "Name";
            ddlTransportTypes.DataValueField = "IdCatalogo";
            ddlTransportTypes.DataBind();
            ddlTransportTypes.Items.Insert(0, "(---)");
            ddlTransportTypes.Items[0].Value = "-1";

            if (idContainerType > 0)
            {
                ddlTransportTypes.SelectedValue = idContainerType.ToString();
            }
            else
            {
                ddlTransportTypes.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Sets every add, apply, edit and delete control of the container and seal grids to the
        /// same flag; the seal buttons are only touched once the seal grid has a footer.
        /// </summary>
        public void EnableOrDisableContainers(Boolean condicion)
        {
            if (grdContainers.FooterRow != null)
            {
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                btnAddContainers.Enabled = condicion;
            }

            btnApplyContainer.Enabled = condicion;
            foreach (GridViewRow row in grdContainers.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    Button bt = row.FindControl("btnEditContainer") as Button;
                    if (bt != null)
                    {
                        bt.Enabled = condicion;
                    }
                    Button ds = row.FindControl("btnDeleteContainers") as Button;
                    if (ds != null)
                    {
                        ds.Enabled = condicion;
                    }
                }
            }

            //Rows en grdSeals
            if (grdSeals.FooterRow != null)
            {
                Button btnAddSeal = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                btnAddSeal.Enabled = condicion;
                btnApplySeal.Enabled = condicion;
                foreach (GridViewRow row in grdSeals.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        Button ds = row.FindControl("btnDeleteSeal") as Button;
                        if (ds != null)
                        {
                            ds.Enabled = condicion;
                        }
                    }
                }
            }
        }
    }
}
