/*
 * Handles the grid events for a prepedimento's remesas and their remesa details: row binding,
 * edit, cancel, delete and update. ItemDataBound sets each row's popup links and its edit, delete
 * and add-invoice buttons, and fills the autocomplete boxes of the row being edited. Edit and
 * cancel set EditItemIndex and then rebind through CargaGrdRemesas or CargaGrdRemesasDetail, so
 * the index must be set before the reload. Deletes first check that the record is not related to a
 * discharge, delete it through clsPrepedimento, then recalculate gross weight and bundles. Updates
 * insert a record when no existing one is found and update it otherwise. The prepedimento id comes
 * from txtIdPrepedimento, the IdPrepedimento property or ViewState, and errors go to
 * lblErrorPartida, custError or cusErrorRemesas.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using obout_Window_NET;
using System.Web.Services;
using Resources;
using Brimelor.Shared.Constants;
using Brimelor.Shared.Enums;
using Brimelor.Shared.DTO;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Events

        /// <summary>
        /// Runs once for every item the remesa detail grid binds, including header and footer, so
        /// the per-row lookups below repeat for each data row. The first part decides whether
        /// reopen field rules apply, the second configures normal data rows, and the third prefills
        /// the row in edit mode.
        /// </summary>
        protected void grdRemesaDetail_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            bool HasInvoicesDetailRelated = false;
            FieldEnableRouleBLL fieldroule = new FieldEnableRouleBLL(DocumentGeneralType.PEDIMENTO);
            // Chooses the prepedimento id in order: the ViewState value when it is not blank, then
            // IdPrepedimentoSession when positive, otherwise -1. For example, a blank ViewState
            // entry with a session value of 57 gives 57, and a blank entry with a session value of
            // 0 gives -1 and skips the reopen check.
            int idPedimento = !string.IsNullOrEmpty(this.ViewState["IdPrepedimento"].ToString().Trim()) ? int.Parse(this.ViewState["IdPrepedimento"].ToString()) : IdPrepedimentoSession > 0 ? IdPrepedimentoSession : -1;
            if (idPedimento > -1)
            {
                // bReOpenPedimento is set true before the lookup, so the reopen check runs only in
                // a bound item that arrives while the flag is false. Later calls skip it, and
                // their local HasInvoicesDetailRelated stays false.
                if (!bReOpenPedimento)
                {
                    bReOpenPedimento = true;
                    Pedimento pedimento = GetPedimentoCache(IdPrepedimento);
                    // Related documents are only looked up for a pedimento flagged as reopened. A
                    // null ReOpen counts as not reopened.
                    if (pedimento.ReOpen.HasValue && pedimento.ReOpen.Value)
                    {
                        if (pedimentoBLL.IsRelatedToDocument(idPedimento))
                        {
                            HasInvoicesDetailRelated = true;
                        }
                    }
                }
            }

            // Only ordinary, alternating and selected data rows get links and button states here.
            // The edit row is handled separately below.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                int idRemesa = -1;
                int idRemesaDetail = -1;
                LoginInfo loginInfo = getLoginInfo();
                HiddenField hdIdRemesa = (HiddenField)(e.Item.Cells[1].FindControl("hdIdRemesa"));
                // A missing or non-numeric remesa id leaves idRemesa at 0 after TryParse, so the
                // idRemesa > 0 checks below treat the row as having no remesa.
                int.TryParse(hdIdRemesa.Value, out idRemesa);

                HiddenField hdIdRemesaDetail = (HiddenField)(e.Item.Cells[0].FindControl("hdIdRemesaDetail"));
                if (!int.TryParse(hdIdRemesaDetail.Value, out idRemesaDetail))
                    idRemesaDetail = -1;

                int _idprepedimento = -1;
                // int.TryParse writes 0 when parsing fails, so the -1 initial value does not
                // survive a blank field. GetPedimentoCache is then called with 0.
                int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);
                Pedimento pedimento = GetPedimentoCache(_idprepedimento);

                LinkButton invoice = (LinkButton)e.Item.Cells[3].FindControl("lkbInvoiceRemesa");
                // Select is called even when idRemesaDetail is -1. The invoice link is only wired
                // when both the detail and its cached invoice are found.
                RemesaDetail remesaDetail = new RemesaDetailBLL(loginInfo).Select(idRemesaDetail);
                if (remesaDetail != null)
                {
                    Factura invoicedetail = GetFacturaCache(remesaDetail.IdInvoice);
                    if (invoicedetail != null)
                    {
                        // In multi-location mode the popup URL also carries the ViewState
                        // prepedimento id as IdPedMultilocation. In both branches the script ends
                        // with return false, so clicking opens the window without posting back.
                        if (chkMultiLocation.Checked)
                        {
                            invoice.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura="
                                                   + invoicedetail.IdFactura
                                                   + "&TipoFactura="
                                                   + invoicedetail.Type
                                                   + "&IdPedMultilocation="+ this.ViewState["IdPrepedimento"].ToString().Trim() +"','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                        }
                        else
                        { 
                            invoice.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura="
                                                    + invoicedetail.IdFactura
                                                    + "&TipoFactura="
                                                    + invoicedetail.Type
                                                    + "','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                        }
                    }                    
                }

                // The edit and delete buttons are taken from fixed column positions 11 and 12.
                // Changing the grid's column layout requires changing these indexes.
                Button btnEditRemesas = (Button)e.Item.Cells[11].FindControl("btnEditRemesaDetail");
                Button btnDeleteremesas = (Button)e.Item.Cells[12].FindControl("btnDeleteRemesaDetail");

                // When COVE-by-detail is off, remesa.CustomStatus decides visibility: true hides
                // the edit and delete buttons and false shows them. A rows with idRemesa of 0
                // keeps the markup's default visibility.
                if (idRemesa > 0 && !EnableCOVEByDetailCache())
                {
                    bool a = new RemesaBLL(loginInfo).CustomStatus(idRemesa);
                    if (a)
                    {
                        if (btnDeleteremesas != null)
                            btnDeleteremesas.Visible = false;
                        if (btnEditRemesas != null)
                            btnEditRemesas.Visible = false;
                    }
                    else if (!a)
                    {
                        if (btnDeleteremesas != null)
                            btnDeleteremesas.Visible = true;
                        if (btnEditRemesas != null)
                            btnEditRemesas.Visible = true;
                    }

                    if (pedimento != null)
                    {
                        // A consolidated-close pedimento disables both buttons whatever
                        // CustomStatus returned. Visible and Enabled are set separately, so a
                        // button can be shown but disabled.
                        if (pedimento.ConsolidatedClose)
                        {                            
                            btnEditRemesas.Enabled = false;
                            btnDeleteremesas.Enabled = false;                            
                        }
                    }
                }

                // When COVE-by-detail is on, the add-invoices popup button is shown and wired in
                // both branches. Only the branch for remesas without related invoice details also
                // forces delete to be visible and applies the consolidated-close disabling.
                if (EnableCOVEByDetailCache())
                {
                    if (RemesaContainsInvoiceDetailsRelated(idRemesa))
                    {
                        Button btnOpenPopAddInvoicesToRemesas = e.Item.FindControl("btnOpenPopAddInvoicesToRemesas") as Button;
                        if (btnOpenPopAddInvoicesToRemesas != null)
                        {
                            string syncJs = "window.open('../WEB/Forms/Pop_AddInvoicesToRemesas.aspx?IdRemesa={0}&IdPrepedimento=" + _idprepedimento.ToString() + "&SearchDetails=True','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                            // The {0} placeholder is replaced with the remesa id. For example,
                            // idRemesa 42 and prepedimento 7 give
                            // Pop_AddInvoicesToRemesas.aspx?IdRemesa=42&IdPrepedimento=7&SearchDetails=True.
                            syncJs = StringHelper.Replace(syncJs, "{0}", idRemesa);
                            btnOpenPopAddInvoicesToRemesas.Visible = true;
                            btnOpenPopAddInvoicesToRemesas.OnClientClick = syncJs;
                        }
                    }
                    else
                    {
                        btnDeleteremesas.Visible = true;
                        if (pedimento != null)
                        {
                            if (pedimento.ConsolidatedClose)
                            {
                                btnEditRemesas.Enabled = false;                                
                                btnDeleteremesas.Enabled = false;
                            }
                        }

                        Button btnOpenPopAddInvoicesToRemesas = e.Item.FindControl("btnOpenPopAddInvoicesToRemesas") as Button;
                        if (btnOpenPopAddInvoicesToRemesas != null)
                        {
                            string syncJs = "window.open('../WEB/Forms/Pop_AddInvoicesToRemesas.aspx?IdRemesa={0}&IdPrepedimento=" + _idprepedimento.ToString() + "&SearchDetails=True','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                            syncJs = StringHelper.Replace(syncJs, "{0}", idRemesa);
                            btnOpenPopAddInvoicesToRemesas.Visible = true;
                            btnOpenPopAddInvoicesToRemesas.OnClientClick = syncJs;
                        }
                    }
                }

                // The reopen field rules are applied to this row's controls only when related
                // documents were found and at least one rule exists.
                if(HasInvoicesDetailRelated && fieldroule.lstEnableFieldRoules.Count > 0)
                {
                    EnableFieldControlsReOpenPedimento(fieldroule.lstEnableFieldRoules, e.Item.Controls);
                }
            }

            // The row in edit mode gets its two autocomplete boxes prefilled from the stored
            // remesa detail. For a row whose hidden id does not parse, idRemesa and idInvoice stay
            // -1, and the boxes are only given the prepedimento id.
            if (e.Item.ItemType == ListItemType.EditItem)
            {
                int idRemesaDetail = -1;
                LoginInfo loginInfo = getLoginInfo();
                RemesaDetail remesaDetail = null;
                RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(loginInfo);
                FacturaBLL invoiceBLL = new FacturaBLL(loginInfo);
                RemesaBLL remesaBLL = new RemesaBLL(loginInfo);
                Remesa remesa = null;
                Factura facura = null;
                int idRemesa = -1;
                int idInvoice = -1;
                HiddenField hdIdRemesaDetail = (HiddenField)(e.Item.Cells[0].FindControl("hdIdRemesaDetail"));
                // TryParse success alone does not guarantee a record. If Select returns null, both
                // ids remain -1 and nothing is prefilled.
                if (int.TryParse(hdIdRemesaDetail.Value, out idRemesaDetail))
                {
                    remesaDetail = new RemesaDetailBLL(loginInfo).Select(idRemesaDetail);
                    if(remesaDetail != null)
                    {
                        idRemesa = remesaDetail.IdRemesa;
                        idInvoice = remesaDetail.IdInvoice;
                    }
                }
                              
                SupplyTrackAutoCompleteRemesas txtNumeroRemesa = (SupplyTrackAutoCompleteRemesas)e.Item.Cells[2].FindControl("txtRemesasNumber");
                if (txtNumeroRemesa != null)
                {
                    if (idRemesa > 0)
                    {
                        remesa = remesaBLL.Select(idRemesa);
                        if (remesa != null)
                        {
                            // valueID holds the remesa id and Text holds the visible remesa
                            // number. The update handler later matches on the text against the
                            // remesas grid.
                            txtNumeroRemesa.valueID = idRemesa.ToString();
                            txtNumeroRemesa.Text = remesa.Number.ToString();                            
                        }
                    }
                    // Every edit-row autocomplete is given the current prepedimento id before
                    // Refresh is called, whether or not a value was prefilled.
                    txtNumeroRemesa.IdPrepedimento = txtIdPrepedimento.Value;
                    txtNumeroRemesa.Refresh();
                }

                SupplyTrackAutoCompleteRemesas txtInvoiceRemesa = (SupplyTrackAutoCompleteRemesas)e.Item.Cells[3].FindControl("txtInvoiceRemesa");
                if (txtInvoiceRemesa != null)
                {
                    if (idInvoice > 0)
                    {
                        // The invoice comes from the same cache the link-building branch uses. Its
                        // NumeroFactura becomes the visible text and idInvoice the stored value.
                        facura = GetFacturaCache(idInvoice);
                        if (facura != null)
                        {
                            txtInvoiceRemesa.valueID = idInvoice.ToString();
                            txtInvoiceRemesa.Text = facura.NumeroFactura;
                        }
                    }
                    txtInvoiceRemesa.IdPrepedimento = txtIdPrepedimento.Value;
                    txtInvoiceRemesa.Refresh();
                }
                
                if (HasInvoicesDetailRelated && fieldroule.lstEnableFieldRoules.Count > 0)
                {
                    EnableFieldControlsReOpenPedimento(fieldroule.lstEnableFieldRoules, e.Item.Controls);
                }

            }
        }

        /// <summary>
        /// Puts the clicked remesa row into edit mode, but only when txtIdPrepedimento holds a
        /// positive id. Otherwise nothing changes.
        /// </summary>
        protected void grdRemesa_Edit(Object sender, DataGridCommandEventArgs e)
        {
            lblMjeError.Text = string.Empty;
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            IList<Container> contenedores = new List<Container>();
            ContainerBLL contenedorBLL = new ContainerBLL(getLoginInfo());

            IList<SealXContainer> sellos = new List<SealXContainer>();
            IList<SealXContainer> precintos = new List<SealXContainer>();

            if (_idprepedimento > 0)
            {
                // EditItemIndex has to be set before CargaGrdRemesas rebinds the grid, because the
                // DataGrid renders the edit template only for the index in effect at bind time.
                grdRemesas.EditItemIndex = e.Item.ItemIndex;

                HiddenField hdIdRemesa = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");
                int idremesa = int.Parse(hdIdRemesa.Value);

                Catalogo catalogo = new Catalogo();
                CatalogoDAL catalogoDAL = new CatalogoDAL();
                string Lenguaje = Session["culture"].ToString();

                CargaGrdRemesas(_idprepedimento);
                // RemesasModuladas is called after every reload of the remesas grid in these
                // handlers.
                RemesasModuladas();

            }
        }

        /// <summary>
        /// Same pattern as remesa edit: with a positive prepedimento id, it sets the detail grid's
        /// edit index and rebinds so the clicked row shows its edit template.
        /// </summary>
        protected void grdRemesaDetail_Edit(Object sender, DataGridCommandEventArgs e)
        {
            lblMjeError.Text = string.Empty;
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            if (_idprepedimento > 0)
            {
                grdRemesasDetail.EditItemIndex = e.Item.ItemIndex;                
                CargaGrdRemesasDetail(_idprepedimento);                               
            }
        }

        /// <summary>
        /// Leaves remesa edit mode by setting the index to -1. Before the rebind, it disables the
        /// comment checkbox found in column 13 of the row that was being edited.
        /// </summary>
        protected void grdRemesa_CancelCommand(Object sender, DataGridCommandEventArgs e)
        {
            lblMjeError.Text = string.Empty;
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            if (_idprepedimento > 0)
            {
                grdRemesas.EditItemIndex = -1;
                CheckBox chBoxSelectComentarioFactura = (CheckBox)e.Item.Cells[13].FindControl("chBoxSelectComentarioFactura");
                chBoxSelectComentarioFactura.Enabled = false;
                CargaGrdRemesas(_idprepedimento);
                RemesasModuladas();
            }
        }

        /// <summary>
        /// Deletes a remesa only when PedimentoBLL reports no discharge relation for it, passing
        /// the remesa id as the fourth argument. A related remesa raises a validation exception
        /// whose message is shown in lblErrorPartida.
        /// </summary>
        protected void grdRemesa_DeleteCommand(Object sender, DataGridCommandEventArgs e)
        {
            try
            {
                lblMjeError.Text = string.Empty;
                HiddenField hdIdRemesa = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");
                int IdRemesa = -1;
                if (hdIdRemesa != null)
                {
                    // A missing hidden field or non-numeric id skips the delete silently, but the
                    // header recalculations below still run.
                    if (int.TryParse(hdIdRemesa.Value, out IdRemesa))
                    {                        
                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                        if (!pedimentoBLL.RelatedToDischarge(IdPrepedimento, null, null, IdRemesa, null))
                        {
                            ST_EliminaRemesa(IdRemesa);
                        }
                        else
                        {
                            // Throwing here jumps straight to the catch, so RemesasModuladas and
                            // the weight and bundle updates are skipped for a blocked delete.
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.PartidaRelatedToDischarge);
                        }
                    }
                }
                RemesasModuladas();
                ActualizaPesoBrutoCabeceraPrepedimento();
                ActualizaBultosCabeceraPrepedimento();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorPartida.Text = getSupplyTrackErrorMessage(ex.Message);
                lblErrorPartida.Visible = true;
            }
        }

        /// <summary>
        /// Deletes a remesa detail after the same discharge check, passing the detail id as the
        /// fifth argument. Blocked deletes report through custError instead of lblErrorPartida.
        /// </summary>
        protected void grdRemesaDetail_DeleteCommand(Object sender, DataGridCommandEventArgs e)
        {
            try
            {
                lblMjeError.Text = string.Empty;
                HiddenField hdIdRemesaDetail = (HiddenField)e.Item.Cells[0].FindControl("hdIdRemesaDetail");
                int IdRemesaDetail = -1;
                if (hdIdRemesaDetail != null)
                {
                    if (int.TryParse(hdIdRemesaDetail.Value, out IdRemesaDetail))
                    {
                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                        if (!pedimentoBLL.RelatedToDischarge(IdPrepedimento, null, null, null, IdRemesaDetail))
                        {
                            // The parent remesa id is resolved before the delete, while the detail
                            // still exists to be looked up. Its gross weight is recalculated after
                            // the delete.
                            int idRemesa = new RemesaBLL(getLoginInfo()).SelectRemesabyIdRemesaDetail(IdRemesaDetail);
                            ST_EliminaRemesaDetail(IdRemesaDetail);
                            ActualizaPesoBrutoRemesa(idRemesa);
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.RemesasRelatedToDischarge);
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Recalculates one remesa's gross weight in the business layer, then rebinds the remesas
        /// grid so the new value is displayed.
        /// </summary>
        private void ActualizaPesoBrutoRemesa(int IdRemesa)
        {
            RemesaBLL bllRemesa = new RemesaBLL(getLoginInfo());
            bllRemesa.ActualizaPesoBrutoRemesa(IdRemesa);
            CargaGrdRemesas(IdPrepedimento);
        }

        /// <summary>
        /// Header gross weight is only recalculated for consolidated pedimentos whose
        /// ClavePedimento is not "V1". The pedimento is read again after the update so the text box
        /// shows the recalculated value.
        /// </summary>
        private void ActualizaPesoBrutoCabeceraPrepedimento()
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
            if (pedimento != null)
            {
                // Equals is called on ClavePedimento directly, so this check needs a non-null
                // ClavePedimento on consolidated pedimentos.
                if (pedimento.Consolidated && !pedimento.ClavePedimento.Equals("V1"))
                {
                    pedimentoBLL.ActualizaPesoBrutoCabeceraPrepedimento(IdPrepedimento);
                    pedimento = pedimentoBLL.Select(IdPrepedimento);
                    txtPesoBrutoTxt.Text = pedimento.PesoBruto.ToString();
                }
            }
        }

        /// <summary>
        /// Same gate as the weight update. The bundle count shown is read from GetBultosPedimento
        /// instead of from a reloaded pedimento.
        /// </summary>
        private void ActualizaBultosCabeceraPrepedimento()
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
            if (pedimento != null)
            {
                if (pedimento.Consolidated && !pedimento.ClavePedimento.Equals("V1"))
                {
                    pedimentoBLL.ActualizaBultosCabeceraPrepedimento(IdPrepedimento);
                    txtBulksTxt.Text = pedimentoBLL.GetBultosPedimento(IdPrepedimento).ToString();                    
                }
            }
        }

        /// <summary>
        /// Deletes the remesa only for a positive id, but reloads both grids in every case.
        /// Validation exceptions are caught here, so in the remesa delete handler these errors
        /// surface through custError.
        /// </summary>
        private void ST_EliminaRemesa(int p_IdRemesa)
        {
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            LoginInfo loginInfo = getLoginInfo();

            try
            {
                if (p_IdRemesa > 0)
                    clsPrepedimento.ST_EliminaRemesa(ApplicationSettings.ConnectionString, p_IdRemesa);

                // Carga de grilla de detalle
                CargaGrdRemesas(_idprepedimento);
                CargaGrdRemesasDetail(_idprepedimento);
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Detail counterpart of ST_EliminaRemesa: a positive id is deleted, then both grids are
        /// rebound so remesa totals and detail rows stay in step. Validation errors go to
        /// custError.
        /// </summary>
        private void ST_EliminaRemesaDetail(int p_IdRemesaDetail)
        {
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            try
            {
                if (p_IdRemesaDetail > 0)
                    clsPrepedimento.ST_EliminaRemesaDetail(ApplicationSettings.ConnectionString, p_IdRemesaDetail);
                // Carga de grilla de detalle
                CargaGrdRemesas(_idprepedimento);
                CargaGrdRemesasDetail(_idprepedimento);
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves detail edit mode by setting the index to -1, then rebinds the detail grid when a
        /// positive prepedimento id is present.
        /// </summary>
        protected void grdRemesaDetail_CancelCommand(Object sender, DataGridCommandEventArgs e)
        {
            lblMjeError.Text = string.Empty;
            int _idprepedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out _idprepedimento);

            if (_idprepedimento > 0)
            {
                grdRemesasDetail.EditItemIndex = -1;                
                CargaGrdRemesasDetail(_idprepedimento);                
            }
        }

        /// <summary>
        /// Saves the remesa row being edited. Whether the id from the hidden field resolves to an
        /// existing remesa decides between update and insert, and both paths leave edit mode and
        /// rebind both grids.
        /// </summary>
        protected void grdRemesa_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            lblMjeError.Text = string.Empty;
            HiddenField hdIdRemesa = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");
            HiddenField hdnRemesaComment = (HiddenField)e.Item.Cells[15].FindControl("hdnRemesaComment");
            TextBox txtNumero = (TextBox)e.Item.Cells[3].FindControl("txtRemesaNumber");
            Label lblIdentificadorTransporte = (Label)e.Item.Cells[6].FindControl("lblTransportIDRemesaEdit");
            TextBox txtBultos = (TextBox)e.Item.Cells[7].FindControl("txtBundles");
            DropDownList ddlRecinto = (DropDownList)e.Item.Cells[9].FindControl("ddlRecintoFiscalizadoRemesa");
            TextBox txtPesoBruto = (TextBox)e.Item.Cells[8].FindControl("txtGrossWeight");
            // Controls are located by fixed cell indexes from 0 to 15. They must match the grid's
            // column order in markup.
            CheckBox chBoxSelectComentarioFactura = (CheckBox)e.Item.Cells[13].FindControl("chBoxSelectComentarioFactura");//Checkbox agregar comentario factura

            int idRemesa = -1;
            // A blank or non-numeric hidden id becomes 0. Select(0) is expected to return null,
            // which sends the row down the insert path.
            int.TryParse(hdIdRemesa.Value, out idRemesa);

            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
            Remesa remesa = remesaBLL.Select(idRemesa);

            int Numero = -1;
            int.TryParse(txtNumero.Text, out Numero);

            int idPedimento = -1;
            int.TryParse(txtIdPrepedimento.Value, out idPedimento);
            string Vehiculo = string.Empty;

            String comments = hdnRemesaComment.Value;
            string idTransporte = lblIdentificadorTransporte.Text;
            int bultos = -1;

            bool agregarcomentariofactura = chBoxSelectComentarioFactura.Checked;
            
            // Empty bundles become -1, which is what gets stored on the remesa.
            if (!string.IsNullOrEmpty(txtBultos.Text))
                bultos = int.Parse(txtBultos.Text);

            // Gross weight defaults to 0. For a new remesa a negative entry becomes 0. For an
            // existing one a negative entry becomes null and is also written to remesa.PesoBruto
            // by the chained assignment. For example, "-3" gives null on update and 0 on insert,
            // and an empty box leaves an existing remesa's PesoBruto unchanged.
            decimal? pesoBruto = 0;
            if (!string.IsNullOrEmpty(txtPesoBruto.Text))
            {
                if (remesa == null)
                {
                    pesoBruto = decimal.Parse(txtPesoBruto.Text) > -1 ? decimal.Parse(txtPesoBruto.Text) : 0;
                }
                else
                {
                    pesoBruto = remesa.PesoBruto = decimal.Parse(txtPesoBruto.Text) > -1 ? decimal.Parse(txtPesoBruto.Text) : (decimal?)null;
                }
            }

            //Recinto fiscalizado
            int idRecintoFiscalizado = -1;
            // An unparsable or empty selection leaves idRecintoFiscalizado at 0 after TryParse.
            int.TryParse(ddlRecinto.SelectedValue, out idRecintoFiscalizado);

            if (remesa != null)
            {
                remesa.Number = Numero;
                remesa.Comments = comments;
                remesa.IdentificadorTransporte = idTransporte;
                remesa.Bundles = bultos;
                remesa.IdRecintoFiscalizado = idRecintoFiscalizado;
                remesa.AgregarComentarioFactura = agregarcomentariofactura;
                remesa.LoginModificacion = getLoginInfo().Login;
                remesa.FechaModificacion = DateTime.Now;
                try
                {
                    // Update runs before UpdatePesoBruto. Any exception from either call is shown
                    // in cusErrorRemesas, and the grid still leaves edit mode and rebinds
                    // afterwards.
                    remesaBLL.Update(remesa);
                    remesaBLL.UpdatePesoBruto(remesa);
                    RemesasModuladas();
                }
                catch(Exception ex)
                {
                    cusErrorRemesas.ErrorMessage = ex.Message;
                    cusErrorRemesas.IsValid = false;
                }

                grdRemesas.EditItemIndex = -1;
                CargaGrdRemesas(remesa.IdPrepedimento);
                CargaGrdRemesasDetail(remesa.IdPrepedimento);
            }
            else
            {
                // A new remesa starts as not sent to the custom broker, with no sent date and an
                // empty Vehicle. It is tied to the prepedimento id read from txtIdPrepedimento.
                remesa = new Remesa
                {
                    Number = Numero,
                    Vehicle = Vehiculo,
                    DateCreation = DateTime.Now,
                    UserCreated = getLoginInfo().Login,
                    DateSentCustomBroker = null,
                    SentCustomBroker = false,
                    IdPrepedimento = idPedimento,
                    Comments = comments,
                    IdentificadorTransporte = idTransporte,
                    Bundles = bultos,
                    IdRecintoFiscalizado = idRecintoFiscalizado,
                    PesoBruto = pesoBruto,
                    AgregarComentarioFactura = agregarcomentariofactura,
                    LoginModificacion = getLoginInfo().Login,
                    FechaModificacion = DateTime.Now
                };
                try
                {
                    idRemesa = remesaBLL.Insert(remesa);
                    // After the insert, GT_UpdateRemesaNumber is called with the prepedimento id
                    // and the new remesa's number.
                    clsPrepedimento.GT_UpdateRemesaNumber(ApplicationSettings.ConnectionString, remesa.IdPrepedimento, remesa.Number);
                    ContainerBLL containerBLL = new ContainerBLL(getLoginInfo());

                    Container ct = new Container();
                    SealXContainer sellos = new SealXContainer();
                    ct.IdRemesa = idRemesa;
                }
                catch (Exception ex)
                {
                    cusErrorRemesas.ErrorMessage = ex.Message;
                    cusErrorRemesas.IsValid = false;
                }
                
                // When the page was opened with LinkInvoiceToConsolidated and IdInvoice in the
                // query string, the invoice's details are attached to the new remesa. If the
                // insert threw, idRemesa keeps the value parsed from the hidden field, and the
                // idRemesa > 0 check decides whether linking still happens.
                if (Request.QueryString["LinkInvoiceToConsolidated"] != null && Request.QueryString["IdInvoice"] != null)
                {
                    int idInvoice = -1;
                    Int32.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);
                    if (idInvoice > 0 && idRemesa > 0) 
                    {
                        RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
                        remesaDetailBLL.CreateRemesaDetails(idRemesa, idInvoice);
                    }
                }

                grdRemesas.EditItemIndex = -1;
                CargaGrdRemesas(idPedimento);
                CargaGrdRemesasDetail(idPedimento);
            }
        }

        /// <summary>
        /// Saves the remesa detail being edited or added. The typed remesa number must match a
        /// remesa listed in the remesas grid that has not been sent to the custom broker. An
        /// existing detail is then updated, otherwise a new one is inserted, and both grids are
        /// rebound.
        /// </summary>
        protected void grdRemesaDetail_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            int idRemesaDetail = -1;
            int idPrepedimento = -1;
            int remesaNumber = -1;
            int idRemesa = -1;

            lblMjeError.Text = string.Empty;
            LoginInfo loginInfo = getLoginInfo();
            Remesa remesa = null;
            RemesaBLL remesaBLL = new RemesaBLL(loginInfo);

            SupplyTrackAutoCompleteRemesas auxTxtInvoice = (SupplyTrackAutoCompleteRemesas)e.Item.Cells[2].FindControl("txtInvoiceRemesa");
            // The selected invoice id is read from the hfdId hidden field inside the invoice
            // autocomplete, not from its visible text.
            HiddenField hfInvoice = (HiddenField)auxTxtInvoice.FindControl("hfdId");

            int invoiceId = -1;

            Factura invoiceE;
            HiddenField hdIdRemesaDetail = (HiddenField)e.Item.Cells[0].FindControl("hdIdRemesaDetail");
            RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(loginInfo);
            SupplyTrackAutoCompleteRemesas auxTxtNumber = (SupplyTrackAutoCompleteRemesas)e.Item.Cells[2].FindControl("txtRemesasNumber");

            int.TryParse(hdIdRemesaDetail.Value, out idRemesaDetail);
            int.TryParse(txtIdPrepedimento.Value, out idPrepedimento);
            // remesaNumber is used only in error messages and in the lookup for a new detail.
            // Matching against the grid uses the raw text.
            int.TryParse(auxTxtNumber.Text, out remesaNumber);

            RemesaDetail remesaDetail = remesaDetailBLL.Select(idRemesaDetail);

            bool encontrado = false;
            int rowsSelected = grdRemesas.Items.Count;
            int i = 0;
            string _Number = string.Empty;
            int _IdRemesa = -1;
            bool _statusBroker = false;
            // Scans the current remesas grid rows, loading each remesa and comparing its number as
            // a string to the typed text. For example, remesa number 12 matches "12" but not "012"
            // or " 12". The loop stops at the first match.
            for (i = 0; i < rowsSelected; i++)
            {
                HiddenField hdIdRemesa = (HiddenField)grdRemesas.Items[i].Cells[0].FindControl("IdRemesaHidden");
                
                // The invoice id is parsed only when the hidden field is non-empty. Otherwise
                // invoiceId stays -1 and the invoice lookup below finds nothing.
                if(!string.IsNullOrEmpty(hfInvoice.Value))
                    int.TryParse(hfInvoice.Value, out invoiceId);

                if (hdIdRemesa != null)
                {
                    remesa = null;
                    if (int.TryParse(hdIdRemesa.Value, out idRemesa))
                    {
                        remesa = remesaBLL.Select(idRemesa);
                    }
                    if (remesa != null)
                    {
                        _Number = remesa.Number.ToString();          
                        if (_Number.CompareTo(auxTxtNumber.Text) == 0)
                        {
                            _IdRemesa = idRemesa;
                            _statusBroker = remesa.SentCustomBroker;
                            encontrado = true;
                            break;
                        }
                    }
                }
            }
            // Error order: an unknown number reports "Not exist", and a known number already sent
            // to the broker reports "Already" plus the send-button text. Neither case writes
            // anything.
            if (encontrado)
            {
                if (!_statusBroker)
                {
                    // An existing detail is moved to the matched remesa and given the selected
                    // invoice if it differs. If the invoice is not found, nothing is saved and no
                    // error is shown.
                    if (encontrado && remesaDetail != null)
                    {
                        invoiceE = new FacturaBLL(loginInfo).SelectfacturaById(invoiceId);
                        if (invoiceE != null)
                        {
                            remesaDetail.IdRemesa = _IdRemesa;
                            if (invoiceE.IdFactura != remesaDetail.IdInvoice)
                                remesaDetail.IdInvoice = invoiceE.IdFactura;
                            try
                            {
                                remesaDetailBLL.Update(remesaDetail);

                                // When hdnCopyContainer is "true", containers are copied to the
                                // remesa after a successful save. If the save throws, this step is
                                // skipped.
                                if (hdnCopyContainer.Value == "true")
                                {
                                    CopyContainerOfSNToRemesa(remesaDetail.IdRemesa, remesaDetail.IdInvoice);
                                }
                            }
                            catch (Exception ex)
                            {
                                cusErrorRemesas.ErrorMessage = ex.Message;
                                cusErrorRemesas.IsValid = false;
                            }
                            
                        }
                    }
                    else
                    {
                        invoiceE = new FacturaBLL(loginInfo).SelectfacturaById(invoiceId);
                        // For a new detail the remesa is looked up again by number and
                        // prepedimento. The first match supplies IdRemesa, and no row is inserted
                        // if either the invoice or the remesa is missing.
                        IList<Remesa> remesa1 = new RemesaBLL(loginInfo).Select(new Remesa() { Number = remesaNumber, IdPrepedimento = idPrepedimento });
                        if (invoiceE != null && remesa1.Count > 0)
                        {
                            remesaDetail = new RemesaDetail
                            {
                                IdInvoice = invoiceE.IdFactura,
                                IdRemesa = remesa1[0].IdRemesa
                            };
                            try
                            {
                                remesaDetailBLL.Insert(remesaDetail);

                                //poblar informaciòn de contenedores.
                                if (hdnCopyContainer.Value == "true")
                                {
                                    CopyContainerOfSNToRemesa(remesaDetail.IdRemesa, remesaDetail.IdInvoice);
                                }
                            }
                            catch (Exception ex)
                            {
                                cusErrorRemesas.ErrorMessage = ex.Message;
                                cusErrorRemesas.IsValid = false;
                            }                            
                        }
                    }
                }
                else
                {
                    cusErrorRemesas.ErrorMessage = Resources.SupplyTrack.RemesasNumber + " " + _Number + ":  Already " + Resources.SupplyTrack.SendCustomBrokerButton.ToLower() + "";
                    cusErrorRemesas.IsValid = false;
                }
            }
            else
            {
                cusErrorRemesas.ErrorMessage = Resources.SupplyTrack.RemesasNumber + ": " + remesaNumber.ToString() + " Not exist.";
                cusErrorRemesas.IsValid = false;
            }

            // Both grids are always rebound, and the detail grid leaves edit mode whether or not
            // the save succeeded. Validation messages stay visible through cusErrorRemesas.
            CargaGrdRemesas(idPrepedimento);
            grdRemesasDetail.EditItemIndex = -1;
            CargaGrdRemesasDetail(idPrepedimento);

            RemesasModuladas();
        }

        #endregion

    }
}
