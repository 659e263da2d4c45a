/*
 * Sets up each row of the remesa grid on the prepedimento page as the grid binds it. For each row
 * it reads the remesa id from the row's cells, loads the remesa, its details, e-documents, DODA
 * links and partial shipments through the BLL classes, and then sets cell text, the visibility and
 * enabled state of row controls, and client-side click scripts. Normal, alternating and selected
 * rows take one branch and the edit row takes another. Small private helpers keep per-id
 * dictionaries, so rows sharing a pedimento, factura, company settings or remesa id load that
 * object once and reuse it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.BLL.WebService;
using SupplyTrack.Objects;
using SupplyTrack.Objects.CompoundObjects;
using SupplyTrack.Tools;
using SupplyTrack.Web.Resources;
using SupplyTrack.Web.Scripts;
using System.Web.UI.WebControls;
using Remesa = SupplyTrack.Objects.Remesa;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Tools.XmlUtils;
using Brimelor.Shared.Logic;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {

        #region Methods

        #region Events

        /// <summary>
        /// Agrega las funciones a la celda del grid
        /// </summary>
        protected void grdRemesa_ItemDataBound(object sender, DataGridItemEventArgs e)
        {

            // Starts at -1, but a failed TryParse on a header, footer or blank cell sets it to 0.
            // Later checks therefore test IdRemesa > 0, not > -1.
            Int32 IdRemesa = -1;
            LoginInfo loginInfo = getLoginInfo();
            RemesaDetailBLL bllRemesaDetail = new RemesaDetailBLL(loginInfo);
            RemesaBLL bllRemesa = new RemesaBLL(loginInfo);
            Remesa objRemesa = null;
            IList<RemesaDetail> lstRemesaDetails = null;

            // Cell 1 carries the remesa id as plain text in normal rows. Edit rows may not hold it
            // there, which is why the edit branch falls back to a hidden field.
            Int32.TryParse(e.Item.Cells[1].Text, out IdRemesa);

            // Set when the remesa is linked to a DODA. It later forces the delete button to stay
            // disabled even on an open pedimento.
            Boolean renderDeleteMessage = false;

            PedimentoBLL bllPedimento = new PedimentoBLL(getLoginInfo());

            //Reaperturas
            Boolean isPedimentoReOpen = false;
            // Loads the field enable rules for the Prepedimento document type. Its
            // lstEnableFieldRoules decides which row controls stay usable when a reopened
            // pedimento is shown.
            FieldEnableRouleBLL bllFieldEnableRoule = new FieldEnableRouleBLL(DocumentGeneralType.Prepedimento);

            // The pedimento id comes from the first source that has a value. A non-blank
            // ViewState["IdPrepedimento"] is parsed first, then IdPrepedimentoSession if it is
            // above 0, then the txtIdPrepedimento field. For example, a blank ViewState value and
            // a session value of 0 fall through to txtIdPrepedimento. ViewState["IdPrepedimento"]
            // must be present, because ToString is called on it directly.
            int IdPedimento = !string.IsNullOrEmpty(ViewState["IdPrepedimento"].ToString().Trim()) ?
                                  int.Parse(ViewState["IdPrepedimento"].ToString()) :
                                  IdPrepedimentoSession > 0 ?
                                  IdPrepedimentoSession : int.Parse(txtIdPrepedimento.Value);

            // Zero passes this test, so only the -1 sentinel skips the reopen check.
            if (IdPedimento > -1)
            {
                // The first call sets bReOpenPedimento, and later rows bound on the same page
                // instance skip this block. For those rows isPedimentoReOpen stays false as long
                // as the flag stays true.
                if (!this.bReOpenPedimento)
                {
                    this.bReOpenPedimento = true;
                    Pedimento pedimento = this.GetPedimentoCache(IdPedimento);

                    // ReOpen is nullable, so both null and false count as not reopened.
                    if (pedimento.ReOpen != null && pedimento.ReOpen.Value)
                    {
                        // A reopened pedimento enables the field rules only if the BLL also
                        // reports it related to a document.
                        if (bllPedimento.IsRelatedToDocument(pedimento))
                        {
                            isPedimentoReOpen = true;
                        }
                    }
                }
            }
            #region Editar

            // Header, footer, pager and edit rows skip this branch. Edit rows are handled in the
            // Edit region below.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {

                Label lblContainers = (Label)e.Item.Cells[5].FindControl("lblContainerRemesa");
                if (lblContainers != null)
                {
                    // Splits the slash-separated container list and rejoins it with a line break
                    // after each slash. Empty segments are skipped, so "A//B" splits into
                    // ["A","","B"] and renders as "A/</br>B".
                    string[] StrContainers = lblContainers.Text.Split('/');
                    lblContainers.Text = "";
                    int iCounter = 0;
                    foreach (string item in StrContainers)
                    {
                        if (item != "")
                        {
                            lblContainers.Text += item;

                            // The test uses the position in the split array, so only the last
                            // array element gets no separator.
                            if (iCounter < StrContainers.Length - 1)
                            {
                                lblContainers.Text += "/</br>";
                            }
                        }
                        iCounter++;
                    }
                }

                //Eventos para cuando la Remesa tiene una factura con COVE
                //Variable de control para ReceivedByOperator 
                bool? isSenByOperator = null;
                // This id is parsed from txtIdPrepedimento alone and can differ from IdPedimento
                // above. A failed parse leaves it at 0, and that id is then passed to the cache.
                int idPrepedimento = -1;

                //Obtener el prepdimento seleccionado 
                int.TryParse(txtIdPrepedimento.Value, out idPrepedimento);
                var pedimento = GetPedimentoCache(idPrepedimento);
                // Cell 10 holds the bound received-by-operator flag as "True" or "False". It is
                // replaced by a localized label. Any other text leaves isSenByOperator null, and
                // then the checkbox, edit and delete logic below is skipped.
                if (e.Item.Cells[10].Text.ToLower() == "true")
                {
                    e.Item.Cells[10].Text = Resources.SupplyTrack.Received;
                    isSenByOperator = true;
                }
                else if (e.Item.Cells[10].Text.ToLower() == "false")
                {
                    e.Item.Cells[10].Text = Resources.LogMessages.NotSent;
                    isSenByOperator = false;
                }

                // Only rows with a real remesa id load data and configure their buttons.
                if (IdRemesa > 0)
                {
                    objRemesa = bllRemesa.Select(IdRemesa);
                    string[] Edocuments = bllRemesa.GetEdocument(IdRemesa);
                    RemesaDetail objRemesaSearch = new RemesaDetail();
                    objRemesaSearch.IdRemesa = IdRemesa;
                    e.Item.Cells[11].Text = string.Empty;

                    // Joins the e-documents with commas and no trailing comma. For example,
                    // ["E1","E2"] becomes "E1,E2", and an empty array leaves the cell empty.
                    for (int count = 0; count < Edocuments.Length; count++)
                    {
                        e.Item.Cells[11].Text += Edocuments[count];

                        if (count + 1 < Edocuments.Length)
                            e.Item.Cells[11].Text += ",";
                    }

                    Button buttonInh = (Button)e.Item.Cells[12].FindControl("btnRequestCOVERemesa");
                    lstRemesaDetails = bllRemesaDetail.Select(objRemesaSearch);


                    if (buttonInh != null)
                    {
                        // A received remesa gets a client script that shows an alert and returns
                        // false, so no postback or popup happens. Any other state opens the agent
                        // assignment popup for this remesa id, and also returns false to cancel
                        // the postback.
                        if (isSenByOperator != null && isSenByOperator.Value == true)
                        {
                            string StrMensaje = @"alert('{0}');" +
                                        @"  return false;";
                            buttonInh.OnClientClick = string.Format(StrMensaje, Resources.SupplyTrack.COVECanNotBeRequested);
                        }
                        else
                        {
                            string StrMensaje = @"window.open('../Web/Forms/Pag_AsignarAgenteAduanal.aspx?MasterType=pop&IdRemesa={0}',null," +
                                                @"'width=950,height=500,top=20,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');" +
                                        @"return false;";
                            buttonInh.OnClientClick = string.Format(StrMensaje, IdRemesa);
                        }
                        // The COVE cell is reworked only when the remesa has detail lines. Setting
                        // a TableCell's Text replaces its child controls, so both text assignments
                        // below remove the COVE button from the cell.
                        if (lstRemesaDetails != null && lstRemesaDetails.Count > 0)
                        {
                            // The invoice list is fetched per prepedimento through the cache
                            // helper, so every row of the same prepedimento shares one lookup.
                            IList<int> ListInvoice = this.GetListInvoicesCache(bllRemesa, idPrepedimento);

                            // Only a consolidated-closed pedimento with invoices, where
                            // InvoiceNotHave_eDocument returns 0, shows the "with e-document" text
                            // in place of the button.
                            if (pedimento.ConsolidatedClose)
                            {
                                if (ListInvoice.Count != 0)
                                {
                                    int InvoiceNotHave_eDocument = bllRemesa.InvoiceNotHave_eDocument(IdRemesa);
                                    if (InvoiceNotHave_eDocument == 0)
                                    {
                                        e.Item.Cells[12].Text = Resources.SupplyTrack.WithEDocument;
                                    }
                                }
                            }
                        }
                        else
                        {
                            e.Item.Cells[12].Text = "";
                        }
                    }
                    /*Obtenemos los botones eliminar, editar y la caja de texto remesa de la columna selección*/
                    var btnEdit = (Button)e.Item.Cells[17].FindControl("btnEditRemesa");
                    var chkbox = (CheckBox)e.Item.Cells[13].FindControl("chBoxSelectRemesa");
                    Button btnDelete = (Button)e.Item.Cells[17].FindControl("btnDeleteRemesa");
                    var lblRemesaNumber = (Label)e.Item.Cells[3].FindControl("lblRemesaNumber");
                    // Row actions are adjusted only when cell 10 held a recognized flag.
                    if (isSenByOperator != null)
                    {
                        if (chkbox != null)
                        {
                            // A remesa already received by the operator cannot be selected, edited
                            // or deleted.
                            if (isSenByOperator.Value)
                            {
                                chkbox.Visible = false;
                                btnDelete.Visible = false;
                                btnEdit.Visible = false;
                            }
                            else if (!isSenByOperator.Value)
                            {
                                // A non-null result means the remesa is linked to a DODA detail in
                                // this prepedimento. That link blocks deleting the remesa and the
                                // whole prepedimento.
                                var dd = GetDODADetailRelatedDoda(IdRemesa, idPrepedimento);

                                //Si la remesa tiene ped. simplificado asociado se evalua si se puede editar la remesa o no
                                if (dd != null)
                                {
                                    string ErrorD = string.Empty;
                                    string error2 = string.Empty;
                                    DODABLL dodabll = new DODABLL(loginInfo);
                                    DODA objdoda = new DODA();
                                    objdoda = dodabll.SelectDODAbyIdDODADetail(dd.IdDODADetail);
                                    // Disables the page-level delete button for the whole
                                    // prepedimento, not only this row.
                                    btnEliminarPrepedimento.Disabled = true;
                                    if (objdoda.TransactionNumber != null)
                                    {
                                        // The resource's {0} is replaced with the remesa number
                                        // and the DODA transaction number is appended. lblMjeError
                                        // accumulates one line per linked row across the binding.
                                        var ErrorDoda = Resources.LogMessages.MessageDeleteRemesa.Replace("{0}", lblRemesaNumber.Text) + objdoda.TransactionNumber.ToString() + "<br>";
                                        lblMjeError.Text += ErrorDoda;
                                        error2 = objdoda.TransactionNumber + ",";
                                        ErrorD += error2;
                                    }
                                    else
                                    {
                                        var ErrorDoda = Resources.LogMessages.MessageDeleteRemesa.Replace("{0}", lblRemesaNumber.Text) + Resources.SupplyTrack.WithoutReference + "<br>";
                                        lblMjeError.Text += ErrorDoda;
                                        error2 = Resources.SupplyTrack.WithoutReference + ",";
                                        ErrorD += error2;
                                    }


                                    renderDeleteMessage = true;
                                    // lblError is overwritten on each linked row, so after binding
                                    // it shows the message and ErrorD of the last linked row only.
                                    lblError.Text = Resources.LogMessages.MessageDeletePedimento + ErrorD;
                                    lblError.Visible = true;
                                    lblMjeError.Visible = true;
                                    // The delete button stays visible but disabled, so the user
                                    // sees the action exists.
                                    btnDelete.Visible = true;
                                    btnDelete.Enabled = false;
                                }
                                else
                                {
                                    btnDelete.Visible = true;
                                    btnDelete.Enabled = true;
                                    chkbox.Visible = true;
                                    btnEdit.Visible = true;
                                }
                            }

                            // A remesa with no detail lines cannot be selected, even when its
                            // checkbox is visible.
                            if (lstRemesaDetails.Count == 0)
                            {
                                chkbox.Enabled = false;
                            }
                        }
                    }

                    Button btnPrintRemesa = (Button)e.Item.Cells[15].FindControl("btnPrintRemesa");
                    if (btnPrintRemesa != null)
                    {
                        // Printing needs detail lines. Without them the print button is hidden.
                        if (lstRemesaDetails != null && lstRemesaDetails.Count > 0)
                        {
                            // Opens the printing page with type RR for this remesa in a popup.
                            // Returning false cancels the postback.
                            string js = "window.open('ImpresionDocumentos.aspx?Tipo=RR&Id={0}',null," +
                                        "'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" +
                                        "return false;";
                            js = string.Format(js, IdRemesa);
                            btnPrintRemesa.OnClientClick = js;

                            IList<int> ListInvoice = this.GetListInvoicesCache(bllRemesa, idPrepedimento);

                            // With no invoices on the prepedimento, visibility keeps whatever the
                            // markup set. Otherwise a count of 0 from
                            // InvoiceNotHave_eDocumentAndContingencia shows the button, and a
                            // positive count hides it.
                            if (ListInvoice.Count != 0)
                            {
                                int InvoiceNotHave_eDocument = bllRemesa.InvoiceNotHave_eDocumentAndContingencia(IdRemesa);
                                if (InvoiceNotHave_eDocument == 0)
                                {
                                    btnPrintRemesa.Visible = true;
                                }
                                else if (InvoiceNotHave_eDocument > 0)
                                {
                                    btnPrintRemesa.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            btnPrintRemesa.Visible = false;
                        }
                    }

                    if (pedimento != null)
                    {
                        var ListInvoice = GetListInvoicesCacheR(bllRemesa, IdRemesa);

                        //Si el pedimento esta cerrado, no se permite eliminar ni editar
                        if (pedimento.ConsolidatedClose)
                        {
                            btnDelete.Enabled = false;
                        }
                        else
                        {
                            //En caso de prepedimento simplificado tampoco
                            if (renderDeleteMessage)
                            {
                                btnDelete.Enabled = false;
                            }
                            else
                            {
                                btnDelete.Enabled = true;
                            }
                        }

                        /*Se extrae el objeto DODADetail que corresponde a la remesa, 
                         * se busca el objeto Doda con ese ID, para obtener el número de movimiento, 
                         * posteriormente se limita la posibilidad de editar y eliminar la remesa
                         * */

                        DODADetail dodaDetail = new DODADetail();
                        // The filter selects the active DODA details of this prepedimento. Edit is
                        // blocked below if any of them points at this remesa.
                        dodaDetail.IdPrepedimento = idPrepedimento;
                        dodaDetail.Active = true;
                        int comple_id = 0;
                        Remesa r = new RemesaBLL(loginInfo).Select(IdRemesa);
                        IList<RemesaDetail> listaDetail = new RemesaDetailBLL(loginInfo).Select(new RemesaDetail { IdRemesa = IdRemesa });
                        RemesaDetail objremDetail = new RemesaDetail();
                        // Takes the invoice id of the first detail line of this remesa. When the
                        // list is empty, objremDetail stays the freshly created instance.
                        for (int ire = 0; ire < listaDetail.Count; ire++)
                        {
                            if (listaDetail[ire].IdRemesa == IdRemesa)
                            {
                                objremDetail = listaDetail[ire];
                                break;
                            }
                        }
                        if (objremDetail != null)
                        {
                            int idremesa_cople = objremDetail.IdRemesa;
                            comple_id = objremDetail.IdInvoice;
                        }

                        LoginInfo login = getLoginInfo();
                        DODADetailBLL bllDODADetail = new DODADetailBLL(login);
                        IList<DODADetail> lstDODADetail = bllDODADetail.Select(dodaDetail);

                        //Si la remesa tiene asociado un pedimento simplificado, no es posible editar o eliminarla
                        btnEdit.Enabled = true;

                        // The edit restriction applies only when the remesa's invoice exists.
                        // Otherwise edit stays enabled from the line above.
                        if (new FacturaBLL(login).ExistsFacturaByIdFactura(comple_id))
                        {
                            Settings objs = (new SettingsBLL(login).SelectCompany(login.IdCompany));
                            Pedimento objp = (new PedimentoBLL(login).Select(idPrepedimento));
                            // Outside contingency mode, edit is disabled when an active DODA
                            // detail of the prepedimento references this remesa. In contingency
                            // mode, edit is disabled only when the pedimento is
                            // consolidated-closed.
                            if (!objs.Contingencia)
                            {
                                if (!objs.Contingencia)
                                {
                                    if (lstDODADetail.Count > 0)
                                    {
                                        // Stops at the first DODA detail that matches this remesa,
                                        // because one match is enough to disable editing.
                                        for (int i = 0; i < lstDODADetail.Count; i++)
                                        {
                                            if (lstDODADetail[i].IdRemesa == IdRemesa)
                                            {
                                                btnEdit.Enabled = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (pedimento.ConsolidatedClose)
                                {
                                    btnEdit.Enabled = false;
                                }
                            }
                        }
                    }

                    // The comment dialog receives the remesa id, its number, the comment with
                    // newlines turned into <br>, and a read-only flag. The flag is 1 when edit is
                    // disabled and 0 otherwise. For example, id 15, number 7 and an editable row
                    // give OpenDialogRemesaComment(15,7, 'a<br>b', 0).
                    var btnRemesaComments = (Button)e.Item.Cells[15].FindControl("btnRemesaComments");
                    if (btnRemesaComments != null)
                    {
                        var hdnRemesaComment = (HiddenField)e.Item.Cells[15].FindControl("hdnRemesaComment");
                        var strComment = hdnRemesaComment == null ? string.Empty : hdnRemesaComment.Value.Replace(Environment.NewLine, "<br>");
                        const string dic = "OpenDialogRemesaComment({0},{1}, '{2}', {3}); return false";
                        // The remesa number is placed in the script without quotes, so it must be
                        // a valid JavaScript literal such as a number. Only the comment is escaped
                        // with JavaScriptStringEncode.
                        var js = string.Format(dic,
                                                  IdRemesa,
                                                  lblRemesaNumber.Text,
                                                  HttpUtility.JavaScriptStringEncode(strComment),
                                                  btnEdit.Enabled ? 0 : 1);
                        btnRemesaComments.OnClientClick = js;
                    }

                    var btnBrandsNumbersBulks = (Button)e.Item.Cells[15].FindControl("btnBrandsNumbersBulks");
                    if (btnBrandsNumbersBulks != null)
                    {
                        // Follows the same pattern as the comment dialog, but the button is hidden
                        // when there are no detail lines. When invoices exist, it is shown or
                        // hidden by the same e-document count used for the print button.
                        if (lstRemesaDetails != null && lstRemesaDetails.Count > 0)
                        {
                            var hdnBrandsNumbersBulks = (HiddenField)e.Item.Cells[15].FindControl("hdnBrandsNumbersBulks");
                            var strBrnBlk = hdnBrandsNumbersBulks == null ? string.Empty : hdnBrandsNumbersBulks.Value.Replace(Environment.NewLine, "<br>");
                            const string dic = "OpenDialogBrandsNumbersBulks({0},{1},'{2}',{3}); return false";
                            var js = string.Format(dic,
                                                      IdRemesa,
                                                      lblRemesaNumber.Text,
                                                      HttpUtility.JavaScriptStringEncode(strBrnBlk),
                                                      btnEdit.Enabled ? 0 : 1);
                            btnBrandsNumbersBulks.OnClientClick = js;

                            IList<int> ListInvoice = this.GetListInvoicesCache(bllRemesa, idPrepedimento);

                            if (ListInvoice.Count != 0)
                            {
                                int InvoiceNotHave_eDocument = bllRemesa.InvoiceNotHave_eDocumentAndContingencia(IdRemesa);
                                if (InvoiceNotHave_eDocument == 0)
                                {
                                    btnBrandsNumbersBulks.Visible = true;
                                }
                                else if (InvoiceNotHave_eDocument > 0)
                                {
                                    btnBrandsNumbersBulks.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            btnBrandsNumbersBulks.Visible = false;
                        }
                    }

                    // The partial shipment check runs only when cell 0 has no plain-text
                    // placeholder. The hidden IdRemesaHidden value is then parsed with int.Parse,
                    // so it must hold a number.
                    if (e.Item.Cells[0].Text.Trim() != "&nbsp;")
                    {
                        HiddenField idRemesaSearch = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");

                        int IdRemesaSearch = int.Parse(idRemesaSearch.Value);

                        PartialShipmentBLL psocBLL = new PartialShipmentBLL(getLoginInfo());
                        IList<PartialShipment> lstPs = new List<PartialShipment>();
                        lstPs = psocBLL.SelectEmbarqueXRemesa(IdRemesaSearch);

                        Button btnEmbQuerySolicitud = (Button)e.Item.Cells[15].FindControl("btnEmbarquesRemesas");
                        Label lblcontainers = (Label)e.Item.Cells[15].FindControl("lblContainerRemesa");

                        // With more than one partial shipment, the containers label gives way to a
                        // shipments button. A single shipment or none keeps the label visible.
                        if (lstPs.Count > 1)
                        {
                            btnEmbQuerySolicitud.Visible = true;
                            lblcontainers.Visible = false;

                            // grdEmbarquesRemesas and hdnIdRemesaEmbarques belong to the page, not
                            // the row. Each multi-shipment row rebinds them, so the last such row
                            // bound decides their content.
                            hdnIdRemesaEmbarques.Value = IdRemesaSearch.ToString();

                            grdEmbarquesRemesas.DataSource = lstPs;
                            grdEmbarquesRemesas.DataBind();

                            PartialShipmentSubdivisionBLL psSubdivisionBLL = new PartialShipmentSubdivisionBLL(getLoginInfo());
                            IList<PartialShipmentSubdivision> partialShipmentSubdivisionList = new List<PartialShipmentSubdivision>();
                            partialShipmentSubdivisionList = psSubdivisionBLL.SelectPartialShipmentSubdivisionByIdRemesa(IdRemesaSearch);

                            // Checks the grid row of each partial shipment that has a subdivision
                            // carrying a remesa id. Rows are matched on the shipment id text in
                            // cell 0.
                            foreach (PartialShipmentSubdivision partialShipmentSubdivision in partialShipmentSubdivisionList)
                            {
                                if (partialShipmentSubdivision.IdRemesa != null)
                                {

                                    for (int rowIndex = 0; rowIndex < grdEmbarquesRemesas.Rows.Count; rowIndex++)
                                    {
                                        if (Int32.Parse(grdEmbarquesRemesas.Rows[rowIndex].Cells[0].Text) == partialShipmentSubdivision.IdPartialShipment)
                                        {
                                            CheckBox chkbxEmbarqueRemesa = (CheckBox)grdEmbarquesRemesas.Rows[rowIndex].Cells[3].FindControl("chkSelect");
                                            chkbxEmbarqueRemesa.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            btnEmbQuerySolicitud.Visible = false;
                            lblcontainers.Visible = true;

                        }

                    }
                    else
                    {
                        Button btnEmbQuerySolicitud = (Button)e.Item.Cells[15].FindControl("btnEmbarquesRemesas");
                        Label lblcontainers = (Label)e.Item.Cells[15].FindControl("lblContainerRemesa");
                        lblcontainers.Visible = true;

                        if (btnEmbQuerySolicitud != null)
                        {
                            btnEmbQuerySolicitud.Visible = false;
                        }

                    }
                    DataTable dtEquipment = clsPrepedimento.ST_GetClavesEquipment(ApplicationSettings.ConnectionString);
                    
                }

                // Applies the field enable rules to this row's controls only when the reopen check
                // set isPedimentoReOpen and rules exist.
                if (isPedimentoReOpen && bllFieldEnableRoule.lstEnableFieldRoules.Count > 0)
                {
                    EnableFieldControlsReOpenPedimento(bllFieldEnableRoule.lstEnableFieldRoules, e.Item.Controls);
                }
            }
            #endregion

            #region Edit
            // The row being edited gets no action buttons except delete, and its labels are filled
            // the same way as in display rows.
            if (e.Item.ItemType == ListItemType.EditItem)
            {
                int idPrepedimento = -1;
                int.TryParse(txtIdPrepedimento.Value, out idPrepedimento);

                // In the edit template cell 1 may not parse to an id. The remesa id is then read
                // from the IdRemesaHidden field, and a failed parse leaves it at 0.
                if (IdRemesa > 0)
                {
                    objRemesa = bllRemesa.Select(IdRemesa);
                }
                else
                {
                    var idRemesaSearch = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");
                    if (idRemesaSearch != null)
                    {
                        if (Int32.TryParse(idRemesaSearch.Value, out IdRemesa))
                        {
                            objRemesa = bllRemesa.Select(IdRemesa);
                        }
                    }
                }

                if (IdRemesa > 0)
                {
                    string[] Edocuments = bllRemesa.GetEdocument(IdRemesa);
                    RemesaDetail objRemesaSearch = new RemesaDetail();
                    objRemesaSearch.IdRemesa = IdRemesa;
                    lstRemesaDetails = bllRemesaDetail.Select(objRemesaSearch);
                    e.Item.Cells[11].Text = string.Empty;

                    for (int count = 0; count < Edocuments.Length; count++)
                    {
                        e.Item.Cells[11].Text += Edocuments[count];

                        if (count + 1 < Edocuments.Length)
                            e.Item.Cells[11].Text += ",";
                    }

                    // Same e-document rule as display rows, except the consolidated-close test is
                    // not applied here.
                    if (lstRemesaDetails != null && lstRemesaDetails.Count > 0)
                    {
                        IList<int> ListInvoice = this.GetListInvoicesCache(bllRemesa, idPrepedimento);

                        if (ListInvoice.Count != 0)
                        {
                            int InvoiceNotHave_eDocument = bllRemesa.InvoiceNotHave_eDocument(IdRemesa);
                            if (InvoiceNotHave_eDocument == 0)
                            {
                                e.Item.Cells[12].Text = Resources.SupplyTrack.WithEDocument;
                            }
                        }
                    }
                    else
                    {
                        e.Item.Cells[12].Text = "";
                    }
                }

                // Only the label text is translated here. Edit rows do not use the received state
                // to change buttons.
                if (e.Item.Cells[10].Text.ToLower() == "true")
                {
                    e.Item.Cells[10].Text = Resources.SupplyTrack.Received;
                }
                else if (e.Item.Cells[10].Text.ToLower() == "false")
                {
                    e.Item.Cells[10].Text = Resources.LogMessages.NotSent;
                }

                // Selection, printing, comments, brands and COVE actions are hidden while the row
                // is in edit mode.
                CheckBox chkbox = (CheckBox)e.Item.Cells[13].FindControl("chBoxSelectRemesa");
                chkbox.Visible = false;

                Button btnPrintRemesa = (Button)e.Item.Cells[15].FindControl("btnPrintRemesa");
                btnPrintRemesa.Visible = false;

                var btnRemesaComments = (Button)e.Item.Cells[15].FindControl("btnRemesaComments");
                if (btnRemesaComments != null)
                {
                    btnRemesaComments.Visible = false;
                }

                var btnBrandsNumbersBulks = (Button)e.Item.Cells[15].FindControl("btnBrandsNumbersBulks");
                if (btnBrandsNumbersBulks != null)
                {
                    btnBrandsNumbersBulks.Visible = false;
                }

                var btnRequestCOVERemesa = e.Item.FindControl("btnRequestCOVERemesa") as Button;
                if (btnRequestCOVERemesa != null)
                {
                    btnRequestCOVERemesa.Visible = false;
                }

                DataTable dtEquipment = clsPrepedimento.ST_GetClavesEquipment(ApplicationSettings.ConnectionString);

                Button btnDelete = (Button)e.Item.Cells[17].FindControl("btnDeleteRemesa");
                // Delete stays visible on the edit row regardless of DODA links or close state.
                btnDelete.Visible = true;

                if (isPedimentoReOpen && bllFieldEnableRoule.lstEnableFieldRoules.Count > 0)
                {
                    EnableFieldControlsReOpenPedimento(bllFieldEnableRoule.lstEnableFieldRoules, e.Item.Controls);
                }
            }
            #endregion
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the pedimento for an id, loading it with PedimentoBLL.Select only on the first
        /// request. The dictionary is created lazily, and whatever Select returns, including null,
        /// is stored. Repeated calls for the same id reuse that object without another query.
        /// </summary>
        private Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dicPedimentoCache == null)
            {
                dicPedimentoCache = new Dictionary<int, Pedimento>();
            }

            if (!dicPedimentoCache.ContainsKey(IdPrepedimento))
            {
                PedimentoBLL bllObj = new PedimentoBLL(getLoginInfo());
                Pedimento newObj = bllObj.Select(IdPrepedimento);
                dicPedimentoCache.Add(IdPrepedimento, newObj);
            }

            return dicPedimentoCache[IdPrepedimento];
        }

        /// <summary>
        /// Returns the factura for an id through SelectfacturaById, keeping the first loaded result
        /// in dicFacturaCache so that repeated ids skip the query.
        /// </summary>
        private Factura GetFacturaCache(int IdFactura)
        {
            if (dicFacturaCache == null)
            {
                dicFacturaCache = new Dictionary<int, Factura>();
            }

            if (!dicFacturaCache.ContainsKey(IdFactura))
            {
                FacturaBLL bllObj = new FacturaBLL(getLoginInfo());
                Factura newObj = bllObj.SelectfacturaById(IdFactura);
                dicFacturaCache.Add(IdFactura, newObj);
            }

            return dicFacturaCache[IdFactura];
        }

        /// <summary>
        /// Caches settings by the logged-in company id. The first Select match is stored, or a new
        /// Settings when the list is empty, so callers always receive an object for a company once
        /// it is looked up.
        /// </summary>
        private Settings GetSettingsCache()
        {
            int IdCompany = getLoginInfo().IdCompany;
            if (dicSettingsCache == null)
            {
                dicSettingsCache = new Dictionary<int, Settings>();
            }

            if (!dicSettingsCache.ContainsKey(IdCompany))
            {
                SettingsBLL bllObj = new SettingsBLL(getLoginInfo());
                IList<Settings> lstSettings = bllObj.Select(new Settings { IdCompany = IdCompany });

                if (lstSettings.Count > 0)
                {
                    dicSettingsCache.Add(IdCompany, lstSettings[0]);
                }
                else
                {
                    dicSettingsCache.Add(IdCompany, new Settings());
                }
            }

            return dicSettingsCache[IdCompany];
        }


        /// <summary>
        /// Caches the detail lines of a remesa by remesa id, using a RemesaDetail filter that sets
        /// only IdRemesa.
        /// </summary>
        private IList<RemesaDetail> GetRemesaDetails(int IdRemesa)
        {
            if (dicRemesaDetails == null)
            {
                dicRemesaDetails = new Dictionary<int, IList<RemesaDetail>>();
            }

            if (!dicRemesaDetails.ContainsKey(IdRemesa))
            {
                RemesaDetailBLL bllObj = new RemesaDetailBLL(getLoginInfo());
                IList<RemesaDetail> newObj = bllObj.Select(new RemesaDetail { IdRemesa = IdRemesa });
                dicRemesaDetails.Add(IdRemesa, newObj);
            }

            return dicRemesaDetails[IdRemesa];
        }

        private bool EnableCOVEByDetailCache()
        {
            
            return true;
        }


        #endregion

        #endregion
    }
}
