// Written for the build: Prepedimento.Page_Load. The page's code-behind is split over many fragments (src/SupplyTrack/Formas/
// Prepedimento*.aspx.cs, src/WEB/Forms/Prepedimento*.aspx.cs, src/App_Code/Formas/Prepedimentico.cs, ...) and none holds its
// Page_Load, so the page opened empty: no culture's strings (LocRM, which every message reads), no ViewState keys the
// handlers read (IdPrepedimento "" for a new one, IdTipoOperacion, IdPaisOperacion), hidden ids of the header's entities and
// locations not set to the "-1" AplicarPrepedimento parses, no lists. It does what the fragments expect of the first load:
// - every request: the culture (Cultura, PrePedimento.3);
// - a postback from the invoice (traffic) list popup, which names Funcion=DesplegarDetalleXFactura (DesplegarDetalleXTrafico)
//   and no fragment handles: the picked number goes to txtNumeroFactura (txtNumeroTrafico) and btnValFactura_Click
//   (btnValNumeroTrafico_Click) shows its detail;
// - the postbacks the page's own script raises and no fragment handles: EliminarPrepedimento (the delete button, after
//   its confirm) runs EliminarPrepedimento, ConsultarIncrementables (Incrementables.aspx on closing) ConsultarIncrementables,
//   CloseRemesa (the remittances' Close remesa button) CloseRemesa, OpenRemesas (the Open remesas button, after its confirm
//   AreYouSureOpenRemesas) OpenRemesas, OpenPedimento (the Open pedimento button, after its confirm AreYouSureOpenPedimento)
//   OpenPedimento;
// - first load: the keys above from the query string (ConsultarPrepedimentos opens Prepedimento.aspx?IdTipoOperacion=N
//   &Consolidado=0|1&Nuevo=1 for a new one, ?IdPrepedimento=N&IdTipoOperacion=N for a stored one); for a new one the
//   session's last pedimento (IdPrepedimentoSession, which btnAplicarEncabezado_Click would update) is forgotten; the
//   hidden fields as the fragments' incializarHdn* set them, the consolidated flag (hdConsolidado, which the Consolidado
//   property reads: "False" unless the query string asks for a consolidated one); the title (ConfiguracionImpoExpo, EsPedimento); the key,
//   regime, patent and customs lists empty ("(---)") until the importer and the customs broker are validated; the
//   pedimento's locations (llenarcmbUbicacionPedimento) and the destination, transport and entry customs lists
//   (CargarCombosHeader), and the traffic and invoice popups' links (llenalstUbicacionPedimento, as a load, not the combo's
//   event, calls it: the header's query then changes them for the pedimento's location); for a stored one its header (ConsultarPrepedimento) and the popups' links (atributosBotones),
//   and for a consolidated one its remittance form (CargaPedimentoConRemesas, Prepedimentico, which no fragment calls: with
//   its electronic acknowledge it lists the remittances and their invoices, as saving the header does);
//   its tracking numbers grid (LoadgrdTrackingNumber: the Tracking number button and the grid's Add read its footer);
//   then the user's rights (VerifyUserRights). The operation country is Mexico (193, the countries catalogue's id the
//   seeded customs brokers and patents carry).
using System;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Cultura();
            btnOpenRemesas.OnClientClick = "if (confirm('" + System.Web.HttpUtility.JavaScriptStringEncode(Resources.SupplyTrack.AreYouSureOpenRemesas) + "')) __doPostBack('OpenRemesas', ''); return false;";
            btnOpenPedimento.OnClientClick = "if (confirm('" + System.Web.HttpUtility.JavaScriptStringEncode(Resources.SupplyTrack.AreYouSureOpenPedimento) + "')) __doPostBack('OpenPedimento', ''); return false;";
            if (IsPostBack)
            {
                // the invoice (traffic) picked in ConsultarFacturasSinPrepedimento (ConsultarTraficosSinPrepedimento), which
                // posts back Funcion with "id|number": its detail is shown as the invoice's (traffic's) validate button does
                string[] picked = (Request.Params[postEventArgumentID] ?? "").Split('|');
                if (Request.Params[postEventSourceID] == "DesplegarDetalleXFactura" && picked.Length > 1)
                {
                    txtNumeroFactura.Value = picked[1].Trim();
                    btnValFactura_Click(btnValFactura, EventArgs.Empty);
                }
                else if (Request.Params[postEventSourceID] == "DesplegarDetalleXTrafico" && picked.Length > 1)
                {
                    txtNumeroTrafico.Value = picked[1].Trim();
                    btnValNumeroTrafico_Click(btnValNumeroTrafico, EventArgs.Empty);
                }
                // the delete button's confirm posts back EliminarPrepedimento; the incrementables popup, when closed,
                // posts back ConsultarIncrementables to show their totals
                else if (Request.Params[postEventSourceID] == "EliminarPrepedimento")
                    EliminarPrepedimento();
                else if (Request.Params[postEventSourceID] == "ConsultarIncrementables")
                    ConsultarIncrementables();
                else if (Request.Params[postEventSourceID] == "CloseRemesa")
                    CloseRemesa();
                else if (Request.Params[postEventSourceID] == "OpenRemesas")
                    OpenRemesas();
                else if (Request.Params[postEventSourceID] == "OpenPedimento")
                    OpenPedimento();
                return;
            }

            bool nuevo = string.IsNullOrEmpty(Request.QueryString["IdPrepedimento"]);
            ViewState["IdPrepedimento"] = nuevo ? string.Empty : IdPrepedimento.ToString();
            ViewState["IdTipoOperacion"] = IdTipoOperacion > 0 ? IdTipoOperacion.ToString() : "1";
            if (ViewState["IdPaisOperacion"] == null)
                ViewState["IdPaisOperacion"] = "193";
            ViewState["Transferencia"] = "False";
            if (nuevo)
                Session["IdPrepedimento"] = null;

            incializarHdnEntidadOperacion();
            incializarHdnEntidadDespacho();
            incializarHdnUbicacionMercancia();
            incializarHdnUbicacionPedimento();
            incializarHdnAgente();
            hdTransporteArribo.Value = hdTransporteEntrada.Value = hdTransporteSalida.Value = hdAduanaES.Value = hdDestino.Value = "-1";
            cheActivo.Checked = true;
            hdConsolidado.Value = Request.QueryString["Consolidado"] == "1" ? "True" : "False";

            ConfiguracionImpoExpo();
            EsPedimento();
            FillObjects.LimpiarCombo(cmbClavesPedimentos);
            ConsultarRegimenes();
            ConsultarPatentes();
            llenarcmbUbicacionPedimento();
            CargarCombosHeader(nuevo);
            llenalstUbicacionPedimento(false);
            if (!nuevo)
            {
                txtIdPrepedimento.Value = IdPrepedimento.ToString();
                ConsultarPrepedimento();
                // opened as ?IdPrepedimento=N (the search box, the related pedimentos' links, Pag_GenerateValidationFile...):
                // the fragments read the operation from the query string (btnAgregarDetalle_Click, the rule 8 check), so
                // the page opens again with the stored one, as ConsultarPrepedimentos' links give it
                if (Request.QueryString["IdTipoOperacion"] == null)
                    Response.Redirect(Request.RawUrl + "&IdTipoOperacion=" + ViewState["IdTipoOperacion"], true);
                // the fragments' incializarHdn* above also hide the dialogs' "Editar entidad" buttons, which a stored
                // pedimento's header offers on opening (its frozen importer and customs broker, as SelectObjectPedimento gives them)
                btnEditarEntidadOperacion.Visible = btnEditarEntidadDespacho.Visible = true;
                atributosBotones();
                if (Consolidado)
                    CargaPedimentoConRemesas();
            }
            LoadgrdTrackingNumber();
            VerifyUserRights();
        }

        // the remittances closed by Close remesa open again (clsPrepedimento.OpenRemesas: remesaOpen, logged as an Open of
        // the pedimento), the buttons CloseRemesa disabled enabled again, and the remittance form shows them as a stored
        // consolidated pedimento opens
        private void OpenRemesas()
        {
            int id;
            if (!int.TryParse(txtIdPrepedimento.Value, out id))
                return;
            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.OpenRemesas(SupplyTrack.Tools.ApplicationSettings.ConnectionString, id);
            btnCloseRemesa.Enabled = btnAddInvoice.Enabled = btnSTCBRemesas.Enabled = btnNewRemesa.Enabled = true;
            CargaPedimentoConRemesas();
        }

        // the pedimento Close pedimento closed opens again (PedimentoBLL.ReOpen: no longer closed, reopened, logged, the
        // ImportExportFormOpened event), and its form is shown again as a stored pedimento opens
        private void OpenPedimento()
        {
            int id;
            if (!int.TryParse(txtIdPrepedimento.Value, out id))
                return;
            new SupplyTrack.BLL.PedimentoBLL(getLoginInfo()).ReOpen(id);
            RedirectToPrepedimentoForm(id, IdTipoOperacion, false);
        }
    }
}
