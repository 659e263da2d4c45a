/*
 * Runs a popup where detail lines of a prepedimento, identified by the IdPrepedimento request
 * parameter, are linked to or unlinked from its partidas. On first load the grid shows one of two
 * views. Without an Unlink parameter it shows pending lines, with a partida dropdown on each row
 * and one in the header that sets every row. With an Unlink parameter it shows the already linked
 * lines with checkboxes. When the company setting read by configuracion is on, each chosen partida
 * is checked field by field through ValidarLigarDetallePedimentoFactura, and a failing row is
 * reset and shown a message. Grid linking and unlinking snapshot the header values before and
 * after each change, log the difference and apply the material return rule, after which the grid
 * is rebound and the opening window is told to post back with UpdateDetails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LinkInvoiceImportExport : SupplyTrackPage
    {
        /// <summary>
        /// Holds the parsed prepedimento id for the current request only, since each request gets a
        /// new page instance. It is 0 until a link handler sets it, and the non-validating branch
        /// of btnAplicarLiga_Click reads it for the header snapshots and the log entry.
        /// </summary>
        private int IdPrepedimento = 0;

        /// <summary>
        /// True when the company's setting calls for manual links to be validated. Each read
        /// creates a new SettingsBLL and queries again, so loops that read it per row repeat the
        /// lookup.
        /// </summary>
        public bool configuracion
        {
            get { return new SettingsBLL(getLoginInfo()).ValidarLigadoFacturasManual(getLoginInfo().IdCompany); }
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Grid data is bound only on the first request. Postbacks rely on view state to
            // rebuild the rows and to keep the user's dropdown and checkbox choices for the click
            // handlers.
            if (!IsPostBack)
            {
                ViewState["SelectedCountry"] = "Select";
                // Request.Params merges query string, form, cookies and server variables, so an
                // Unlink key from any of them switches to the linked view. Its value is ignored.
                if (Request.Params["Unlink"] == null)
                {
                    LoadGrdUnlinkedItems();
                }
                else
                {
                    LoadGrdlinkedItems();
                }
                int id;
                // A missing or non-numeric id skips the check and leaves the warning label at its
                // markup default.
                if (Request.QueryString["IdPrepedimento"] != null && int.TryParse(Request.QueryString["IdPrepedimento"], out id))
                {
                    lblModifiedWarning.Visible = (new PedimentoBLL(getLoginInfo()).WasManuallyEdited(id));
                }
            }
        }

        /// <summary>
        /// Binds the pending (unlinked) lines of the prepedimento and fills the partida dropdowns.
        /// It is also called after link actions to refresh the grid.
        /// </summary>
        protected void LoadGrdUnlinkedItems()
        {
            string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
            int qIdPedimento = 0;

            if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
            {
                IList<LinkInvoiceImportExport> unlinkedList;
                PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
                unlinkedList = BLL.SelectPendingLinkedDetails(qIdPedimento);
                // ListaChecked is a comma list of IdDetallePrepedimento values that narrows the
                // grid to those lines in the listed order: with pending ids 5, 7, 9 and
                // ListaChecked "9,5", the grid shows 9 then 5. Ids that are not pending are
                // dropped, and a repeated id shows its line twice. An empty or non-numeric entry,
                // such as the one after a trailing comma, makes int.Parse throw.
                if (!string.IsNullOrEmpty(Request.QueryString["ListaChecked"])) {
                    string[] seleccionados = Request.QueryString["ListaChecked"].Split(',');
                    var PeticionPartidasFinal = new List<LinkInvoiceImportExport>();
                    for(int i = 0; i < seleccionados.Length; i ++) {
                        if (unlinkedList.Where(d => d.IdDetallePrepedimento == int.Parse(seleccionados[i])).Any()) {
                            PeticionPartidasFinal.Add(unlinkedList.Where(d => d.IdDetallePrepedimento == int.Parse(seleccionados[i])).First());
                        }
                    }
                    grdUnlinkedItems.Dispose();
                    grdUnlinkedItems.DataSource = PeticionPartidasFinal;
                    grdUnlinkedItems.DataBind();
                    // Column 8 holds the unlink checkbox, which, like the unlink button, is hidden
                    // for pending lines. Column 9 is shown only when configuracion is true.
                    grdUnlinkedItems.Columns[8].Visible = false;
                    btnUnLink.Visible = false;
                    grdUnlinkedItems.Columns[9].Visible = configuracion;
                }
                else
                {
                    grdUnlinkedItems.Dispose();
                    grdUnlinkedItems.DataSource = unlinkedList;
                    grdUnlinkedItems.DataBind();
                    grdUnlinkedItems.Columns[8].Visible = false;
                    btnUnLink.Visible = false;
                    grdUnlinkedItems.Columns[9].Visible = configuracion;
                }
                // The dropdowns are filled after DataBind because the header row and each row's
                // ddlGrdSec exist only once the grid is bound. Int32.Parse cannot fail here, since
                // TryParse already accepted the same text.
                IList<PartidaXPedimento> lPartidaXPedimento = new List<PartidaXPedimento>();
                lPartidaXPedimento = ConsultarListaPartidaXPedimento(Int32.Parse(idPrepedimento));
                CargarddlGrdHeaderSec(lPartidaXPedimento);
                CargarddlddlGrdSec(lPartidaXPedimento);
            }

            // This check also runs when the id was missing, so an empty grid hides the apply
            // button as well.
            if (grdUnlinkedItems.Rows.Count == 0)
            {
                btnAplicarLiga.Visible = false;
            }
        }

        /// <summary>
        /// Binds the lines offered in the available-items dialog. btnLink_Click later reads the
        /// chosen row by index, so this grid must hold the same rows on postback.
        /// </summary>
        protected void LoadGrdAvailableItems()
        {
            string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
            int qIdPedimento = 0;

            if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
            {
                IList<LinkInvoiceImportExport> availableList;
                PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
                availableList = BLL.SelectAvailableItems(qIdPedimento);

                grdAvailableItemsToLink.Dispose();
                grdAvailableItemsToLink.DataSource = availableList;
                grdAvailableItemsToLink.DataBind();
            }
        }

        /// <summary>
        /// Shows the lines already linked. Each row's dropdown is locked to its current partida,
        /// and the unlink checkboxes and button take the place of the linking controls.
        /// </summary>
        protected void LoadGrdlinkedItems()
        {
            string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
            int qIdPedimento = 0;
            // The apply button is hidden first, so it stays hidden even when the id is missing.
            btnAplicarLiga.Visible = false;

            if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
            {
                IList<LinkInvoiceImportExport> availableList;
                PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
                availableList = BLL.SelectLinkedDetails(qIdPedimento);
                grdUnlinkedItems.Dispose();
                grdUnlinkedItems.DataSource = availableList;
                grdUnlinkedItems.DataBind();

                PartidaXPedimentoBLL PartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                // These objects are reused for every row; each pass overwrites IdPrePedimento and
                // NumeroPartida before the lookup.
                PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
                LinkInvoiceImportExport linkInvoiceImportExport = new LinkInvoiceImportExport();

                foreach (GridViewRow row in grdUnlinkedItems.Rows)
                {
                    DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;

                    // Cell 4 holds the invoice number and cell 5 the item number, which must be
                    // numeric text or int.Parse throws.
                    string InvoiceNumber = row.Cells[4].Text.ToString();
                    int item = int.Parse(row.Cells[5].Text.ToString());

                    oPartidaXPedimento.IdPrePedimento = qIdPedimento;
                    // Finds the bound record for this row to get its Sec value. Contains is a
                    // substring test, so invoice "A1" also matches "A12", and the first match
                    // wins. When nothing matches, section is null and Int32.Parse throws.
                    var section = availableList.Where(l => l.IdPrepedimento == qIdPedimento && l.InvoiceNumber.Contains(InvoiceNumber) && l.Item == item).Select(l => l.Sec).FirstOrDefault();
                    oPartidaXPedimento.NumeroPartida = Int32.Parse(section);

                    linkInvoiceImportExport = PartidaXPedimentoBLL.SelectDescripcionAndFraccion(oPartidaXPedimento);
                    // The dropdown gets a single entry whose text is the section and whose value
                    // is the partida id, and it is then disabled so the link cannot be changed
                    // from this view. Cells 2 and 3 receive the partida's fraction and
                    // description.
                    ddlGrdSec.Items.Add(section);
                    ddlGrdSec.Items[ddlGrdSec.Items.Count - 1].Value = linkInvoiceImportExport.IdPartida.ToString();
                    ddlGrdSec.SelectedValue = linkInvoiceImportExport.IdPartida.ToString();
                    ddlGrdSec.Enabled = false;
                    row.Cells[2].Text = linkInvoiceImportExport.FraccionPartida;
                    row.Cells[3].Text = linkInvoiceImportExport.DescripcionPartida;
                }

                // HeaderRow is null when the grid has no header to show, hence the check. The
                // header dropdown would set every row, which has no use in this view.
                if (grdUnlinkedItems.HeaderRow != null) {
                    DropDownList ddlGrdHeaderSec = (DropDownList)grdUnlinkedItems.HeaderRow.FindControl("ddlGrdHeaderSec");
                    ddlGrdHeaderSec.Visible = false;
                }

                // Ticks the checkbox of each line named in ListaChecked. Index j serves both the
                // bound list and the grid rows, so this needs exactly one grid row per list entry,
                // in the same order.
                if (!string.IsNullOrEmpty(Request.QueryString["ListaChecked"])) {
                    string[] seleccionados = Request.QueryString["ListaChecked"].Split(',');
                    for(int i = 0; i < seleccionados.Length; i ++) {
                        for (int j = 0; j < availableList.Count; j++) {
                            CheckBox chkUnLink = ((CheckBox)grdUnlinkedItems.Rows[j].Cells[8].FindControl("chkUnLink"));
                            if (availableList[j].IdDetallePrepedimento == int.Parse(seleccionados[i])) {
                                chkUnLink.Checked = true;
                            }
                        }
                    }
                }

                grdUnlinkedItems.Columns[7].Visible = false;
                grdUnlinkedItems.Columns[9].Visible = false;


                if (grdUnlinkedItems.Rows.Count > 0)
                    btnUnLink.Visible = true;
                else
                    btnUnLink.Visible = false;
            }
        }

        /// <summary>
        /// RowCreated fires for header, data and footer rows alike, so column 0 is hidden in each
        /// of them. Hidden cells are not rendered, but their controls remain on the server-side
        /// row.
        /// </summary>
        protected void grdAvailableItemsToLink_OnRowCreated(object sender, GridViewRowEventArgs e)
        {           
            e.Row.Cells[0].Visible = false;                               
        }

        /// <summary>
        /// Links one pending line to the partida picked in the available-items dialog, applies the
        /// material return rule, and refreshes both this grid and the opener.
        /// </summary>
        protected void btnLink_Click(Object sender, EventArgs e)
        {
            // radBtn is read from the posted form as a row index into grdAvailableItemsToLink, and
            // the hidden field holds the IdDetallePrepedimento chosen on the page. Both must be
            // present or nothing is linked, though the grid is still reloaded.
            string radBtnValue = Request.Form["radBtn"];
            string selectedIdDetallePrepedimento = hdnSelectedIdDetallePrepedimento.Value;
            PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
            string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
            int qIdPedimento = 0;
            ParteModeloBLL pmBLL = new ParteModeloBLL(getLoginInfo());
            List<DetallePedimento> lIdPartidas = new List<DetallePedimento>();
            PedimentoBLL pedimentoBll = new PedimentoBLL(getLoginInfo());

            if (radBtnValue != null && selectedIdDetallePrepedimento != string.Empty)
            {
                
                if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
                {
                    this.IdPrepedimento = qIdPedimento;
                    // An index outside the grid's rows throws. The row's label gives the partida
                    // id, and cell 1 gives the section text stored with the link.
                    int rowIndex = int.Parse(radBtnValue);
                    GridViewRow row = grdAvailableItemsToLink.Rows[rowIndex];
                    Label lblSpecialIdPartida = row.FindControl("lblIdPartida") as Label;
                    string idPartida = lblSpecialIdPartida.Text;
                    string invoiceSec = row.Cells[1].Text;

                    BLL.UpdateIdPartidaAndSection(invoiceSec, int.Parse(idPartida), int.Parse(selectedIdDetallePrepedimento), qIdPedimento);
                    // The material return rule is applied after the link, so it works on the
                    // updated detail.
                    pedimentoBll.ApplyMaterialReturnRule(qIdPedimento);
                }
            }

            // Rebinding drops the just-linked line from the pending grid. The startup script then
            // calls the opener's __doPostBack with target LinkInvoiceImportExport and argument
            // UpdateDetails, so the parent page reloads its details. A second registration with
            // the same type and key PostBack in one request is ignored.
            LoadGrdUnlinkedItems();
            string script = "window.opener.__doPostBack('LinkInvoiceImportExport','UpdateDetails');";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "PostBack", script, true);
        }

        /// <summary>
        /// Unlinks every checked line of the linked grid and logs how each change moved the
        /// prepedimento header totals. It then rebinds the linked view and refreshes the opener.
        /// </summary>
        protected void btnUnLink_Click(Object sender, EventArgs e)
        {
            int idTransaccion = -1;
            int qIdPedimento = 0;

            string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
            PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());

            DetallePedimento od = new DetallePedimento();
            DetallePedimentoBLL bll = new DetallePedimentoBLL(getLoginInfo());

            PedimentoBLL pedimentoBll = new PedimentoBLL(getLoginInfo());

            foreach (GridViewRow row in grdUnlinkedItems.Rows)
            {
                CheckBox chkUnLink = row.FindControl("chkUnLink") as CheckBox;

                // For each checked row the order is material return rule, header snapshot, unlink,
                // second snapshot, then log entry. The rule therefore runs before this row is
                // unlinked.
                if (chkUnLink.Checked)
                {
                    Label lblIdDetallePrepedimento = row.FindControl("lblIdDetallePrepedimento") as Label;
                    idTransaccion = int.Parse(lblIdDetallePrepedimento.Text);
                        od.IdDetallePedimento = idTransaccion;

                        //Handle Material Devuelto
                        if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
                        {
                            pedimentoBll.ApplyMaterialReturnRule(qIdPedimento);
                        }

                        // Se obtiene la pedimento antes
                        int.TryParse(idPrepedimento, out qIdPedimento);
                        // TryParse leaves qIdPedimento at 0 when the id is missing or invalid, and
                        // the snapshots and the unlink then use 0.
                        Pedimento oPedimentoFirst = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(qIdPedimento);

                        BLL.UnLinkPartidaAndSection(idTransaccion, qIdPedimento);

                        // Se obtiene la pedimento despues
                        Pedimento oPedimentoLast = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(qIdPedimento);
                        LogActionBLL bllLogAction = new LogActionBLL(getLoginInfo());
                        // The log text pairs before and after values. For example, removing a line
                        // that lowers the commercial value by 300 gives VC: 1500->1200. Action
                        // type 3 is the code used by both the unlink and the manual link paths.
                        string strDescripcion = "Valores en encabezado modificados por desligar detalles VC: " + oPedimentoFirst.ValorComercial + "->" +
                                                oPedimentoLast.ValorComercial + " VA: " + oPedimentoFirst.ValorAduana + "->" + oPedimentoLast.ValorAduana + " VUSD: " + oPedimentoFirst.ValorUSD + "->" + oPedimentoLast.ValorUSD;
                        bllLogAction.InsertLogAction(3, strDescripcion, qIdPedimento);
                }
            }
            // Rebinding shows only lines that are still linked, and ListaChecked, if present,
            // re-ticks any of those it names.
            LoadGrdlinkedItems();

            string script = "window.opener.__doPostBack('LinkInvoiceImportExport','UpdateDetails');";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "PostBack", script, true);
        }

        /// <summary>
        /// Returns the partidas of a prepedimento by passing the business layer's Select a filter
        /// object with only IdPrePedimento set.
        /// </summary>
        private IList<PartidaXPedimento> ConsultarListaPartidaXPedimento(int idPrepedimento)
        {
            IList<PartidaXPedimento> lPartidaXPedimento = new List<PartidaXPedimento>();
            PartidaXPedimentoBLL PartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
            //Se envia el Id Prepedimento
            oPartidaXPedimento.IdPrePedimento = idPrepedimento;
            lPartidaXPedimento = PartidaXPedimentoBLL.Select(oPartidaXPedimento);
            return lPartidaXPedimento;
        }

        /// <summary>
        /// Binds the header dropdown to the partidas, showing NumeroPartida with IdPartida as the
        /// value, then inserts the (---) placeholder with value -1 at the top and selects it. The
        /// insert comes after DataBind, which would otherwise replace it, and the change handlers
        /// read -1 as no partida.
        /// </summary>
        private void CargarddlGrdHeaderSec(IList<PartidaXPedimento> lPartidaXPedimento)
        {
            if (grdUnlinkedItems.HeaderRow != null)
            {
                DropDownList ddlGrdHeaderSec = (DropDownList)grdUnlinkedItems.HeaderRow.FindControl("ddlGrdHeaderSec");
                ddlGrdHeaderSec.DataTextField = "NumeroPartida";
                ddlGrdHeaderSec.DataValueField = "IdPartida";
                ddlGrdHeaderSec.DataSource = lPartidaXPedimento;
                ddlGrdHeaderSec.DataBind();
                ListItem li = new ListItem();
                li.Text = "(---)";
                li.Value = "-1";
                ddlGrdHeaderSec.Items.Insert(0, li);
                ddlGrdHeaderSec.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Gives every row's dropdown the same partida list with the -1 placeholder selected, so no
        /// line starts with a partida chosen.
        /// </summary>
        private void CargarddlddlGrdSec(IList<PartidaXPedimento> lPartidaXPedimento)
        {
            foreach (GridViewRow row in grdUnlinkedItems.Rows)
            {
                DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;
                ddlGrdSec.DataTextField = "NumeroPartida";
                ddlGrdSec.DataValueField = "IdPartida";
                ddlGrdSec.DataSource = lPartidaXPedimento;
                ddlGrdSec.DataBind();
                ListItem li = new ListItem();
                li.Text = "(---)";
                li.Value = "-1";
                ddlGrdSec.Items.Insert(0, li);
                ddlGrdSec.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Applies the header choice to every row, so a single selection assigns the same partida
        /// to all pending lines.
        /// </summary>
        protected void ddlGrdHeaderSec_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddlGrdHeaderSec = (DropDownList)grdUnlinkedItems.HeaderRow.FindControl("ddlGrdHeaderSec");
            int Id = int.Parse(ddlGrdHeaderSec.SelectedValue.ToString());

            if (Id > 0) {
                // ListItem.ToString returns the item's text, the NumeroPartida, which must be
                // numeric.
                int Numero = int.Parse(ddlGrdHeaderSec.SelectedItem.ToString());
                
                PartidaXPedimentoBLL PartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
                LinkInvoiceImportExport linkInvoiceImportExport = new LinkInvoiceImportExport();
                oPartidaXPedimento.IdPartida = Id;
                oPartidaXPedimento.NumeroPartida = Numero;

                // The fraction and description are fetched once for the partida and reused for
                // every row.
                linkInvoiceImportExport = PartidaXPedimentoBLL.SelectDescripcionAndFraccion(oPartidaXPedimento);
                var lstDescripciones = new List<DescripcionesPartida>();
                foreach (GridViewRow row in grdUnlinkedItems.Rows)
                {
                    DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;

                    // With validation on, each row is checked against the partida. A passing row
                    // takes the partida, while a failing row has its cells cleared and its
                    // dropdown reset to -1. Either way the row's message label gets the HTML list
                    // of failed fields, which is empty when all checks pass.
                    if (configuracion)
                    {
                         string mensaje;
                         bool mostrardescripcion;

                        Label lbliddetalle = row.FindControl("lblIdDetallePrepedimento") as Label;
                        Label lblmessage = row.FindControl("lblMessage") as Label;

                        int iddetalle = int.Parse(lbliddetalle.Text.ToString());
                        bool esvalido = ValidarLigarDetallePedimentoFactura(Id, iddetalle, out mensaje, out mostrardescripcion);

                        if (esvalido)
                        {
                            row.Cells[2].Text = linkInvoiceImportExport.FraccionPartida;
                            row.Cells[3].Text = linkInvoiceImportExport.DescripcionPartida;
                            ddlGrdSec.SelectedValue = Convert.ToString(Id);
                        }
                        else
                        {
                            row.Cells[2].Text = string.Empty;
                            row.Cells[3].Text = string.Empty;
                            ddlGrdSec.SelectedValue = "-1";
                        }

                        lblmessage.Text = mensaje;
                    }
                    else
                    {
                        row.Cells[2].Text = linkInvoiceImportExport.FraccionPartida;
                        row.Cells[3].Text = linkInvoiceImportExport.DescripcionPartida;
                        ddlGrdSec.SelectedValue = Convert.ToString(Id);
                    }


                }
            }
            else
            {
                // Choosing the placeholder clears every row's cells and messages and puts each
                // dropdown back on the placeholder, since Convert.ToString(-1) is "-1".
                foreach (GridViewRow row in grdUnlinkedItems.Rows)
                {
                    row.Cells[2].Text = string.Empty;
                    row.Cells[3].Text = string.Empty;

                    DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;
                    ddlGrdSec.SelectedValue = Convert.ToString(Id);

                    Label lblmessage = row.FindControl("lblMessage") as Label;
                    lblmessage.Text = "";
                }
            }
            

        }

        /// <summary>
        /// Applies the same logic as the header handler, but only to the row whose dropdown
        /// changed. The NamingContainer of a control in a grid template is its GridViewRow.
        /// </summary>
        protected void ddlGrdSec_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList lDrop = sender as DropDownList;

            GridViewRow row = lDrop.NamingContainer as GridViewRow;
            Label lblMessage = row.FindControl("lblMessage") as Label;

            int Id = int.Parse(lDrop.SelectedValue.ToString());

            if (Id > 0)
            {
                int Numero = int.Parse(lDrop.SelectedItem.ToString());

                PartidaXPedimentoBLL PartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
                LinkInvoiceImportExport linkInvoiceImportExport = new LinkInvoiceImportExport();
                oPartidaXPedimento.IdPartida = Id;
                oPartidaXPedimento.NumeroPartida = Numero;

                linkInvoiceImportExport = PartidaXPedimentoBLL.SelectDescripcionAndFraccion(oPartidaXPedimento);

                Label lbliddetalle = row.FindControl("lblIdDetallePrepedimento") as Label;
                // ddlGrdSec is looked up again from the row and is the same control as the sender.
                DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;

                if (configuracion)
                {
                    string mensaje;
                    bool mostrardescripcion;

                    int iddetalle = int.Parse(lbliddetalle.Text.ToString());
                    bool esvalido = ValidarLigarDetallePedimentoFactura(Id, iddetalle, out mensaje, out mostrardescripcion);
                    if (esvalido)
                    {
                        row.Cells[2].Text = linkInvoiceImportExport.FraccionPartida;
                        row.Cells[3].Text = linkInvoiceImportExport.DescripcionPartida;
                        ddlGrdSec.SelectedValue = Convert.ToString(Id);
                    }
                    else
                    {
                        row.Cells[2].Text = string.Empty;
                        row.Cells[3].Text = string.Empty;
                        ddlGrdSec.SelectedValue = "-1";
                    }

                    lblMessage.Text = mensaje;
                }
                else
                {
                    row.Cells[2].Text = linkInvoiceImportExport.FraccionPartida;
                    row.Cells[3].Text = linkInvoiceImportExport.DescripcionPartida;
                    ddlGrdSec.SelectedValue = Convert.ToString(Id);
                }
                
            }
            else
            {
                row.Cells[2].Text = string.Empty;
                row.Cells[3].Text = string.Empty;       
                DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;
                ddlGrdSec.SelectedValue = Convert.ToString(Id);

                lblMessage.Text = "";
            }            
        }

        /// <summary>
        /// Links every row whose dropdown holds a partida, writing the link through
        /// UpdateIdPartidaAndSection with the section number taken from the dropdown text.
        /// </summary>
        protected void btnAplicarLiga_Click(Object sender, EventArgs e)
        {
            PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
            List<DetallePedimento> lIdPartidas = new List<DetallePedimento>();
            ParteModeloBLL pmBLL = new ParteModeloBLL(getLoginInfo());
            PedimentoBLL pedimentoBll = new PedimentoBLL(getLoginInfo());
            IList<DescripcionesPartida> lstDescrpcionesPartida = new List<DescripcionesPartida>();

            foreach (GridViewRow row in grdUnlinkedItems.Rows)
            {
                DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;
                int Id = int.Parse(ddlGrdSec.SelectedValue.ToString());
                string Numero = ddlGrdSec.SelectedItem.ToString();

                // Id -1 is the placeholder, so rows left on (---) are skipped. For every other row
                // with a valid prepedimento id, the material return rule runs after the branch,
                // whether or not validation let the link through.
                if (Id != -1)
                {
                    string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
                    int qIdPedimento = 0;

                    if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
                    {
                        this.IdPrepedimento = qIdPedimento;
                        Label lbliddetalle = row.FindControl("lblIdDetallePrepedimento") as Label;
                        int iddetalle = int.Parse(lbliddetalle.Text.ToString());

                        DetallePedimento detpedimento = new DetallePedimento();
                        DetallePedimentoBLL bll = new DetallePedimentoBLL(getLoginInfo());
                        detpedimento = bll.Select(iddetalle);

                        PartidaXPedimento nPartidaXPedimento = new PartidaXPedimento();
                        PartidaXPedimentoBLL nPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                        nPartidaXPedimento = nPartidaXPedimentoBLL.Select(Id);

                        if (configuracion)
                        {
                            bool ContinueWithoutValidations;
                            string MessageForSkippingValidations;

                            // With validation on, only rows that pass every check are linked.
                            // Failing rows are passed over without a new message, keeping whatever
                            // the dropdown handlers last showed.
                            bool esvalido = this.ValidarLigarDetallePedimentoFactura(Id, iddetalle, out MessageForSkippingValidations, out ContinueWithoutValidations);
                            if (esvalido)
                            {
                                // Header values are read before and after the update, so the log
                                // records the change in the VC, VA and VUSD totals.
                                Pedimento oPedimentoFirst = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(qIdPedimento);
                                BLL.UpdateIdPartidaAndSection(Numero, Id, iddetalle, qIdPedimento);

                                // Se obtiene la pedimento despues
                                Pedimento oPedimentoLast = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(qIdPedimento);
                                LogActionBLL bllLogAction = new LogActionBLL(getLoginInfo());
                                string strDescripcion = "Valores en encabezado modificados por ligar detalles manual VC: " + oPedimentoFirst.ValorComercial + "->" +
                                                        oPedimentoLast.ValorComercial + " VA: " + oPedimentoFirst.ValorAduana + "->" + oPedimentoLast.ValorAduana + " VUSD: " + oPedimentoFirst.ValorUSD + "->" + oPedimentoLast.ValorUSD;
                                bllLogAction.InsertLogAction(3, strDescripcion, qIdPedimento);

                                // The row is reset here, and the grid is also rebound below when
                                // there are no description groups to show.
                                row.Cells[2].Text = string.Empty;
                                row.Cells[3].Text = string.Empty;
                                ddlGrdSec.SelectedValue = "-1";
                            }
                        }
                        else
                        {
                            // Se obtiene la pedimento antes
                            Pedimento oPedimentoFirst = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(this.IdPrepedimento);
                            // Without validation, the row is linked as chosen. This branch's
                            // snapshots and log entry use the field, which holds the same value as
                            // qIdPedimento at this point.
                            BLL.UpdateIdPartidaAndSection(Numero, Id, iddetalle, qIdPedimento);

                            // Se obtiene la pedimento despues
                            Pedimento oPedimentoLast = new PedimentoBLL(getLoginInfo()).SelectHeaderValues(this.IdPrepedimento);
                            LogActionBLL bllLogAction = new LogActionBLL(getLoginInfo());
                            string strDescripcion = "Valores en encabezado modificados por ligar detalles manual VC: " + oPedimentoFirst.ValorComercial + "->" +
                                                    oPedimentoLast.ValorComercial + " VA: " + oPedimentoFirst.ValorAduana + "->" + oPedimentoLast.ValorAduana + " VUSD: " + oPedimentoFirst.ValorUSD + "->" + oPedimentoLast.ValorUSD;
                            bllLogAction.InsertLogAction(3, strDescripcion, this.IdPrepedimento);
                        }

                        //Handle Material Devuelto
                        pedimentoBll.ApplyMaterialReturnRule(qIdPedimento);
                    }
                }
            }

            // When description groups were collected, they are shown in Repeater1, with each
            // item's Repeater2 bound to its own list of detail descriptions; items are paired with
            // list entries by index. Otherwise the pending grid is rebound and the opener is
            // refreshed.
            if(lstDescrpcionesPartida.Count > 0)
            {
                this.Repeater1.DataSource = lstDescrpcionesPartida;
                this.Repeater1.DataBind();

                for (int i = 0; i < lstDescrpcionesPartida.Count; i++)
                {
                    var lstDescripcioneDetallePrepedimento = new List<DescripcionesDetallePrepedimento>();
                    lstDescripcioneDetallePrepedimento = lstDescrpcionesPartida[i].ListaDescripciones;
                    Repeater repeater = (Repeater)this.Repeater1.Items[i].FindControl("Repeater2");
                    repeater.DataSource = lstDescripcioneDetallePrepedimento;
                    repeater.DataBind();
                }
            }
            else
            {
                LoadGrdUnlinkedItems();
                string script = "window.opener.__doPostBack('LinkInvoiceImportExport','UpdateDetails');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PostBack", script, true);
            }            
        }

        /// <summary>
        /// Confirms the description dialog. It first links rows that pass validation or fail the
        /// description check, then writes each description edited in the repeater back to its
        /// partida and invoice detail.
        /// </summary>
        protected void btnAplicarDiferentesDescripciones_OnClick(object sender, EventArgs e)
        {
            dlgSelectDescriptions.VisibleOnLoad = false;

            //Ligar Las facturas por contenedor independientemente si no son iguales las descripciones;
            LigarFacturasConDiferentesDescripcion();
            //Actualizar descripciones de la partida con la del detalle del prepedimento
            string descripcion;
            int idPartida;
            PartidaXPedimentoBLL BLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
            // Only Item and AlternatingItem entries carry the text box and hidden field, so other
            // item types are skipped. The same PartidaXPedimento is reused, with both fields
            // overwritten on each pass.
            foreach (RepeaterItem RI in Repeater1.Items)
            {
                descripcion = "";
                idPartida = -1;
                if (RI.ItemType == ListItemType.Item || RI.ItemType == ListItemType.AlternatingItem)
                {
                    TextBox tbDescripcion = (TextBox)RI.FindControl("hdfDescripcion");
                    HiddenField hdfPartida = (HiddenField)RI.FindControl("hdfIdPartida");
                    descripcion = tbDescripcion.Text;
                    // If the hidden value is not an integer, TryParse sets idPartida to 0,
                    // replacing the -1 set above, and the update is still sent with 0.
                    var result = int.TryParse(hdfPartida.Value, out idPartida);

                    oPartidaXPedimento.IdPartida = idPartida;
                    oPartidaXPedimento.Descripcion = descripcion;

                    //Updating descriptions partidas and invoice detail
                    BLL.UpdateDesacriptionOfPartidaAndInvoiceDetail(oPartidaXPedimento);
                }
            }


            // The grid is rebound again after the description updates, and udp.Update makes that
            // UpdatePanel re-render in the partial-page response.
            LoadGrdUnlinkedItems();
            udp.Update();
        }

        /// <summary>
        /// Closes the description dialog without linking or changing anything.
        /// </summary>
        protected void btnCancelarDiferentesDescripciones_OnClick(object sender, EventArgs e)
        {
            dlgSelectDescriptions.VisibleOnLoad = false;
        }

        /// <summary>
        /// Asks the business layer which fields of the detail line match the partida, receiving one
        /// boolean flag per field, and builds the result from those flags. Each failed flag appends
        /// its label and an HTML line break to mje and makes the result false.
        /// </summary>
        public Boolean ValidarLigarDetallePedimentoFactura(int IdPartida, int IdDetallePrepedimento, out string mje, out bool IsOnlyDescriptionDifferent) {

            PartidaXPedimentoBLL BLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento oPartidaXPedimento = new PartidaXPedimento();
            PartidaXPedimento PartidaOut = new PartidaXPedimento();
            mje = "";
            bool valido = true;
            // IsOnlyDescriptionDifferent becomes true whenever the description flag fails, whether
            // or not other flags failed too. For example, if UMT and description both fail, the
            // method returns false, mje lists both labels, and this flag is true.
            IsOnlyDescriptionDifferent = false;

            oPartidaXPedimento.IdPartida = IdPartida;
            oPartidaXPedimento.IdDetallePrepedimento = IdDetallePrepedimento;
            PartidaOut = BLL.ValidarLigarDetallePedimentoFactura(oPartidaXPedimento);

            if (!PartidaOut.bClaveUMC) {
                mje = mje + Resources.SupplyTrack.CMU + "<br />";
                valido = false;
            }

            if (!PartidaOut.bClaveUMT) {
                mje = mje + Resources.SupplyTrack.UMT + "<br />";
                valido = false;
            }

            if (!PartidaOut.bIdFraccion) {
                mje = mje + Resources.SupplyTrack.FraccionHTS + "<br />";
                valido = false;
            }

            if (!PartidaOut.bIdMetodoValoracion) {
                mje = mje + Resources.SupplyTrack.ValorationMethod + "<br />";
                valido = false;
            }

            if (!PartidaOut.bIdPaisOrigenDestino) {
                mje = mje + Resources.SupplyTrack.Countryod + "<br />";
                valido = false;
            }

            if (!PartidaOut.bIdPaisVendedorComprador) {
                mje = mje + Resources.SupplyTrack.CountryVC + "<br />";
                valido = false;
            }

            if (!PartidaOut.bSubdivision) {
                // This label is a fixed string rather than a resource.
                mje = mje + "Subdivision<br />";
                valido = false;
            }

            if (!PartidaOut.bVinculacion) {
                mje = mje + Resources.SupplyTrack.Vinculacion + "<br />";
                valido = false;
            }            

            if (!PartidaOut.bDescripcion) {
                mje = mje + Resources.SupplyTrack.Description + "<br />";
                valido = false;
                IsOnlyDescriptionDifferent = true;
            }

            return valido;
        }

        /// <summary>
        /// Links every row with a partida selected when it passes validation or its description
        /// flag fails, so mismatched descriptions can be settled afterwards through the repeater.
        /// No header log entry or material return rule runs here. It finishes by rebinding the
        /// pending grid and refreshing the opener.
        /// </summary>
        public void LigarFacturasConDiferentesDescripcion()
        {
            PrepedimentoDetailBLL BLL = new PrepedimentoDetailBLL(getLoginInfo());
            List<DetallePedimento> lIdPartidas = new List<DetallePedimento>();
            ParteModeloBLL pmBLL = new ParteModeloBLL(getLoginInfo());
            IList<DescripcionesPartida> lstDescrpcionesPartida = new List<DescripcionesPartida>();

            foreach (GridViewRow row in grdUnlinkedItems.Rows)
            {
                DropDownList ddlGrdSec = row.FindControl("ddlGrdSec") as DropDownList;
                int Id = int.Parse(ddlGrdSec.SelectedValue.ToString());
                string Numero = ddlGrdSec.SelectedItem.ToString();
                if (Id != -1)
                {
                    string idPrepedimento = Request.Params["IdPrepedimento"] != null ? Request.Params["IdPrepedimento"] : string.Empty;
                    int qIdPedimento = 0;

                    if (idPrepedimento != string.Empty && int.TryParse(idPrepedimento, out qIdPedimento))
                    {
                        this.IdPrepedimento = qIdPedimento;
                        Label lbliddetalle = row.FindControl("lblIdDetallePrepedimento") as Label;
                        int iddetalle = int.Parse(lbliddetalle.Text.ToString());

                        DetallePedimento detpedimento = new DetallePedimento();
                        DetallePedimentoBLL bll = new DetallePedimentoBLL(getLoginInfo());
                        detpedimento = bll.Select(iddetalle);

                        PartidaXPedimento nPartidaXPedimento = new PartidaXPedimento();
                        PartidaXPedimentoBLL nPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                        nPartidaXPedimento = nPartidaXPedimentoBLL.Select(Id);
                        string mje;
                        bool isonlydesciptiondifferent;
                        bool esvalido = this.ValidarLigarDetallePedimentoFactura(Id, iddetalle, out mje, out isonlydesciptiondifferent);

                        //Si la descripcion es la unica que es diferente, actualizamos igualmente y la guardaremos para actualizar despues;
                        if (esvalido || isonlydesciptiondifferent)
                        {
                            BLL.UpdateIdPartidaAndSection(Numero, Id, iddetalle, qIdPedimento);
                        }
                    }
                }
            }
            LoadGrdUnlinkedItems();
            string script2 = "window.opener.__doPostBack('LinkInvoiceImportExport','UpdateDetails');";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "PostBack", script2, true);
        }
    }
}
