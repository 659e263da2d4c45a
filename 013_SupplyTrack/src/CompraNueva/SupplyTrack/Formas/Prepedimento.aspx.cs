/*
 * Shapes the rows of the Prepedimento page's grids as they are data-bound and handles a few
 * postback actions. For each traffic-detail row it selects stored values in dropdowns and attaches
 * JavaScript handlers whose arguments come from hidden cell text and the row index. It also
 * disables inputs by operation type, company settings and role, and replaces the customs-unit
 * quantity with a linked partial shipment or remittance quantity. The partidas grid hands row
 * formatting to FormatDataGridItemPartidas and locks editing when the cached pedimento is closed.
 * The handlers read the ViewState keys IdPrepedimento, IdTipoOperacion and IdPaisOperacion, which
 * must be set before binding.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.Objects.PartidaObjects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Resources;
using SupplyTrack.WEB.Classes.Helpers;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Security;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage, IPostBackEventHandler
    {
        /// <summary>
        /// Runs once for every item of the traffic-detail grid, header included. A SelectedItem
        /// passes both the header branch and the data-row branch. Cells are addressed by fixed
        /// position, so reordering columns in the markup changes which values are read.
        /// </summary>
        protected void grdDetalleTrafico_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Placeholders only; both are replaced by FindControl results before use.
            DropDownList cmbMetodoValoracion = new DropDownList();
            HtmlInputButton btnMetodoValoracionAll = new HtmlInputButton();

            try
            {
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
                int idCompañia = getLoginInfo().IdCompany;

                LoginInfo logininfo = getLoginInfo();
                SettingsBLL settingsbll = new SettingsBLL(logininfo);
                // The header's apply-to-all button gets one of two client functions, chosen by the
                // company's permission to change the valuation method.
                if (e.Item.ItemType == ListItemType.Header || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    bool accessChange = settingsbll.SelectChangeValorationMethod(idCompañia);
                    btnMetodoValoracionAll = (HtmlInputButton)e.Item.FindControl("btnMetodoValoracionAll");
                    if (accessChange)
                    {
                        btnMetodoValoracionAll.Attributes.Add("onclick", "ValidateChangeHeaderValorationCmb()");
                    }
                    else
                    {
                        btnMetodoValoracionAll.Attributes.Add("onclick", "ValidateChangeHeaderNoPermision()");
                    }
                }

                // Data rows: each stored value travels in a hidden cell and is used to select a
                // dropdown item or to build script arguments.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    DropDownList cmbUnidadesMedida = (DropDownList)e.Item.Cells[12].FindControl("cmbUnidadesMedida");
                    FillObjects.BuscarEnCombo(cmbUnidadesMedida, e.Item.Cells[17].Text.Trim());

                    // The same company setting as the header branch is queried again for every
                    // row.
                    bool accessChange = settingsbll.SelectChangeValorationMethod(idCompañia);
                    cmbMetodoValoracion = (DropDownList)e.Item.Cells[38].FindControl("cmbMetodoValoracion");
                    FillObjects.BuscarEnCombo(cmbMetodoValoracion, e.Item.Cells[40].Text.Trim());
                    if (accessChange)
                    {
                        cmbMetodoValoracion.Attributes.Add("onclick", "ObtenerValDdl(" + cmbMetodoValoracion.ClientID + ")");
                        // The client id is inserted without quotes. Cell 29 must hold an integer,
                        // or int.Parse throws a FormatException that the validation catch below
                        // does not handle. For example, row 3 with cell 29 "15" produces
                        // ValidateChangeCmb(<id>,15,3,<UMT value>).
                        cmbMetodoValoracion.Attributes.Add("onchange",
                            "ValidateChangeCmb(" + cmbMetodoValoracion.ClientID + "," + int.Parse(e.Item.Cells[29].Text.Trim()) + "," + e.Item.ItemIndex.ToString() + "," + (int)enumMethod.UMT + ")");
                    }
                    // Index 0 is treated as "no unit chosen", so only a row that already has a
                    // unit is locked. The role check near the end of this branch can re-enable it.
                    if (cmbUnidadesMedida.SelectedIndex > 0 && settingsbll.BlockDDLUMTOnLinkInvoicePedimento(logininfo.IdCompany))
                    {
                        cmbUnidadesMedida.Enabled = false;
                    }
                    HyperLink lblFraccion = (HyperLink)e.Item.Cells[4].Controls[0];

                    TextBox txtFraccionMask = (TextBox)e.Item.Cells[5].FindControl("txtFraccion");

                    // The fraccion link text and cell 29 are inserted unquoted. The operation
                    // country is parsed from ViewState on every row, so a missing or non-numeric
                    // entry fails here.
                    txtFraccionMask.Attributes.Add("onblur", "CambiarFraccion(" + lblFraccion.Text.Trim() + "," + e.Item.ItemIndex.ToString() + "," + e.Item.Cells[29].Text.Trim() + "," + int.Parse(this.ViewState["IdPaisOperacion"].ToString()) + ")");
                    // The row index is passed so the client side can keep the value held before
                    // the edit.
                    txtFraccionMask.Attributes.Add("onfocus", "GuardarValor(" + e.Item.ItemIndex.ToString() + ")");

                    //nomenclatura
                    HyperLink hplNomenclatura = (HyperLink)e.Item.Cells[15].Controls[0];
                    // The country combo and the certificate-of-origin link are set up only when
                    // the cell's first control is present.
                    if (hplNomenclatura != null)
                    {
                        bool accessChangeOriginCountry = settingsbll.SelectChangeOriginCountry(idCompañia);
                        DropDownList cmbPaises = (DropDownList)e.Item.Cells[14].FindControl("cmbPaises");
                        FillObjects.BuscarEnCombo(cmbPaises, e.Item.Cells[18].Text.Trim());

                        if (accessChangeOriginCountry)
                        {
                            cmbPaises.Attributes.Add("onclick", "ObtenerValDdl(" + cmbPaises.ClientID + ")");
                            // Uses cell 21, the same id parsed later as
                            // IdPartidaInformacionAduana, together with the Unit method value, in
                            // contrast to the valuation combo's cell 29 and UMT.
                            cmbPaises.Attributes.Add("onchange",
                                "ValidateChangeCmb(" + cmbPaises.ClientID + "," + int.Parse(e.Item.Cells[21].Text.Trim()) + "," + e.Item.ItemIndex.ToString() + "," + (int)enumMethod.Unit + ")");
                        }
                        // An empty nomenclature becomes a localized "Load..." link. Its popup URL
                        // carries the origin country (cell 18), the operation type, cells 33 and
                        // 35, the part link text and ActCO=1.
                        if (hplNomenclatura.Text.Trim() == "")
                        {
                            hplNomenclatura.Text = LocRM.GetString("Cargar") + "...";
                            hplNomenclatura.NavigateUrl = "#";
                            hplNomenclatura.Attributes.Add("onClick", "javascript:var w =window.open('CertificadOrigen.aspx?PO=" + e.Item.Cells[18].Text.Trim() + "&TO=" + this.ViewState["IdTipoOperacion"].ToString() +
                            "&PC=" + e.Item.Cells[33].Text.Trim() + "&Factura=" + e.Item.Cells[35].Text.Trim() + "&Parte=" + ((HyperLink)e.Item.Cells[7].Controls[0]).Text +
                            "&CtlRetorno=&ActCO=1','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                        }
                    }

                    // DataGrid renders empty bound cells as "&nbsp;", so both forms mean cell 28
                    // has no value, and the TL and AL inputs are disabled.
                    if (e.Item.Cells[28].Text.Trim() == "&nbsp;" || e.Item.Cells[28].Text.Trim() == "")
                    {
                        HtmlInputRadioButton radTL = (HtmlInputRadioButton)e.Item.Cells[16].FindControl("radTL");
                        radTL.Disabled = true;

                        HtmlInputText txtTL = (HtmlInputText)e.Item.Cells[16].FindControl("txtTL");
                        txtTL.Disabled = true;

                        HtmlInputRadioButton radAL = (HtmlInputRadioButton)e.Item.Cells[16].FindControl("radAL");
                        radAL.Disabled = true;

                        HtmlInputText txtAL = (HtmlInputText)e.Item.Cells[16].FindControl("txtAL");
                        txtAL.Disabled = true;
                    }

                    // Only "&nbsp;" is tested here. Setting SelectedValue to a value absent from
                    // the list would throw, so an unknown sector clears txtPS instead.
                    if (e.Item.Cells[27].Text != "&nbsp;")
                    {
                        DropDownList cmbSectores = (DropDownList)e.Item.Cells[16].FindControl("cmbSectores");
                        HtmlInputText txtPS = (HtmlInputText)e.Item.Cells[16].FindControl("txtPS");
                        if (cmbSectores.Items.FindByValue(e.Item.Cells[27].Text) == null)
                            txtPS.Value = string.Empty;
                        else
                            cmbSectores.SelectedValue = e.Item.Cells[27].Text;
                    }

                    //Se modifica Formato IGE o IGI dependiendo del tipo de Pedimento
                    Label lblIge_Igi = (Label)e.Item.Cells[16].FindControl("lblIGI_IGE");

                    // Operation type "2" shows IGE, disables and clears the PS input and hides the
                    // sector combo, overriding the sector selection made just above. Any other
                    // type shows IGI and disables AL. LoadSuggestedRates receives the matching "2"
                    // or "1".
                    if (this.ViewState["IdTipoOperacion"].ToString().Trim() == "2")
                    {
                        lblIge_Igi.Text = LocRM.GetString("IGE");
                        HtmlInputRadioButton radPS = (HtmlInputRadioButton)e.Item.Cells[16].FindControl("radPS");
                        radPS.Disabled = true;
                        HtmlInputText txtPS = (HtmlInputText)e.Item.Cells[16].FindControl("txtPS");
                        txtPS.Value = "";
                        txtPS.Disabled = true;

                        DropDownList cmbSectores = (DropDownList)e.Item.Cells[16].FindControl("cmbSectores");
                        cmbSectores.Visible = false;

                        LoadSuggestedRates(e, "2");
                    }
                    else
                    {
                        lblIge_Igi.Text = LocRM.GetString("IGI");
                        HtmlInputRadioButton radAL = (HtmlInputRadioButton)e.Item.Cells[16].FindControl("radAL");
                        radAL.Disabled = true;
                        HtmlInputText txtAL = (HtmlInputText)e.Item.Cells[16].FindControl("txtAL");
                        txtAL.Disabled = true;
                        LoadSuggestedRates(e, "1");
                    }
                    //******************  CUM *********************
                    DropDownList cmbUMCPredimento = (DropDownList)e.Item.Cells[11].FindControl("cmbUMCPredimento");
                    TextBox txtCantidadUMCPedimento = (TextBox)e.Item.Cells[10].FindControl("txtCantidadUMCPedimento");
                    // Cells 21 and 31 are parsed with int.Parse and the traffic quantity with
                    // decimal.Parse, so non-numeric text throws. An empty txtIdEntidadDespacho
                    // yields -1.
                    int IdPartidaInformacionAduana = int.Parse(e.Item.Cells[21].Text);
                    int IdEntidadDespacho = txtIdEntidadDespacho.Value.Length > 0 ? int.Parse(txtIdEntidadDespacho.Value) : -1;
                    int IdUMC = int.Parse(e.Item.Cells[31].Text);

                    bool IsRectificacion = false;

                    decimal CantidadPartidaPedimento1 = 0, CantidadUMC = 0;
                    TextBox txtCantidadUMCTrafico = (TextBox)e.Item.Cells[8].FindControl("txtCantidadUMC");
                    CantidadUMC = decimal.Parse(txtCantidadUMCTrafico.Text);

                    //SOLUCION INFORMACION LARGADA
                    Label lblStringOriginalIdUnit = (Label)e.Item.Cells[37].FindControl("lblOriginalIdUnit");
                    Label lblStringOriginalQty = (Label)e.Item.Cells[37].FindControl("lblOriginalQty");
                    Label lblIdUnitSuggested = (Label)e.Item.Cells[37].FindControl("lblUnitSuggested");
                    Label lblIdParte = (Label)e.Item.Cells[37].FindControl("lblIdParte");
                    Label lblIdFacturaParaId = (Label)e.Item.Cells[37].FindControl("lblIdFacturaParaId");

                    lblStringOriginalIdUnit.Text = e.Item.Cells[31].Text;
                    lblStringOriginalQty.Text = txtCantidadUMCTrafico.Text;
                    lblIdParte.Text = IdPartidaInformacionAduana.ToString();
                    lblIdFacturaParaId.Text = ((Label)e.Item.Cells[2].FindControl("lblIdFacturaTrafico")).Text;

                    try
                    {
                        // The pedimento unit combo must contain the row's UMC id. If it does not,
                        // the combo is reset to "-1", the quantity is cleared and a grid error
                        // message is shown.
                        ListItem litem = cmbUMCPredimento.Items.FindByValue(IdUMC.ToString());
                        if (litem != null)
                        {
                            FillObjects.BuscarEnCombo(cmbUMCPredimento, IdUMC.ToString());
                            int iIdParteParaCantidadCUM = -1;
                            // A positive id in cell 41 links the row to a partial shipment detail,
                            // and non-numeric text counts as no link. Example: cell 41 "57" loads
                            // detail 57. If its IdRemesaDetail is 12 and remittance 12 has
                            // CantidadUMC 10.5, then the pedimento box, the traffic box and the
                            // original quantity label all show "10.5".
                            if (int.TryParse(e.Item.Cells[41].Text, out iIdParteParaCantidadCUM) && iIdParteParaCantidadCUM > 0)
                            {
                                PartialShipmentDetailBLL opartialShipmentDetailBLL = new PartialShipmentDetailBLL(getLoginInfo());
                                var oPartialShipmentDetail = opartialShipmentDetailBLL.Select(iIdParteParaCantidadCUM);

                                if (oPartialShipmentDetail.IdRemesaDetail > 0)
                                {
                                    RemesaDetailBLL oRemesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
                                    var oRemesaDetail = oRemesaDetailBLL.Select(oPartialShipmentDetail.IdRemesaDetail);
                                    // If the remittance detail is not found, nothing is
                                    // overwritten and the pedimento quantity keeps its bound
                                    // value.
                                    if (oRemesaDetail != null)
                                    {
                                        txtCantidadUMCPedimento.Text = Convert.ToString(oRemesaDetail.CantidadUMC);
                                        lblStringOriginalQty.Text = txtCantidadUMCTrafico.Text = txtCantidadUMCPedimento.Text;
                                    }
                                }
                                else
                                {
                                    txtCantidadUMCPedimento.Text = Convert.ToString(oPartialShipmentDetail.CantidadUMC);
                                    lblStringOriginalQty.Text = txtCantidadUMCTrafico.Text = txtCantidadUMCPedimento.Text;
                                }
                            }
                            else
                            {
                                // With no linked shipment, the pedimento quantity simply copies
                                // the traffic quantity.
                                txtCantidadUMCPedimento.Text = txtCantidadUMCTrafico.Text;
                            }
                        }
                        else
                        {
                            cmbUMCPredimento.SelectedValue = "-1";
                            txtCantidadUMCPedimento.Text = string.Empty;
                            lblerrorMessagesGrid.Text = Resources.Errors.CUMQty_ImportExportForms;
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessageConversion.Text = Resources.SupplyTrack.ErrorUnitConversion;
                    }
                    //****************** CUM ***********************

                    //Accediendo a las facturas
                    e.Item.Cells[2].HorizontalAlign = HorizontalAlign.Center;
                    LinkButton lkbInvoiceTrafico = (LinkButton)e.Item.Cells[2].FindControl("lkbInvoiceTrafico");
                    Label lblIdFacturaTrafico = (Label)e.Item.Cells[2].FindControl("lblIdFacturaTrafico");

                    // The invoice popup and the eDoc indicator are set up only when the row has an
                    // invoice id. The window name 'Facturas' makes later clicks reuse the same
                    // popup.
                    if (lblIdFacturaTrafico.Text != string.Empty)
                    {
                        if (chkMultiLocation.Checked)
                        {
                            // In multi-location mode the current prepedimento id from ViewState is
                            // added to the invoice URL.
                            lkbInvoiceTrafico.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura=" + lblIdFacturaTrafico.Text + "&TipoFactura=" + e.Item.Cells[36].Text +
                                                              "&IdPedMultilocation=" + this.ViewState["IdPrepedimento"].ToString().Trim() +
                                                              "','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        }
                        else
                        {
                            lkbInvoiceTrafico.OnClientClick = "window.open('Facturas.aspx?Menu=0&IdFactura=" + lblIdFacturaTrafico.Text + "&TipoFactura=" + e.Item.Cells[36].Text +
                                "','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                        }

                        Label lbleDocumentTrafico = (Label)e.Item.Cells[2].FindControl("lbleDocumentTrafico");
                        Label lblShowEDocumentTrafico = (Label)e.Item.Cells[2].FindControl("lblShowEDocumentTrafico");
                        lblShowEDocumentTrafico.Text = "eDoc";
                        // "eDoc" is shown in red when the e-document label is empty. Otherwise the
                        // e-document text becomes its tooltip.
                        if (lbleDocumentTrafico.Text == string.Empty)
                            lblShowEDocumentTrafico.ForeColor = System.Drawing.Color.Red;
                        else
                            lblShowEDocumentTrafico.ToolTip = lbleDocumentTrafico.Text;
                    }

                    //Accediendo a los shipments
                    LinkButton lkbShipmentTrafico = (LinkButton)e.Item.Cells[3].FindControl("lkbShipmentTrafico");
                    Label lblIdShipmentTrafico = (Label)e.Item.Cells[3].FindControl("lblIdShipmentTrafico");

                    if (!string.IsNullOrEmpty(lblIdShipmentTrafico.Text))
                    {
                        // Compra=1 is added only when the page's IdTipoOperacion property equals
                        // 1.
                        lkbShipmentTrafico.OnClientClick = "window.open('../WEB/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + lblIdShipmentTrafico.Text + (IdTipoOperacion == 1 ? "&Compra=1" : "") +
                            "','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                    }

                    PedimentoBLL oPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                    FieldEnableRouleBLL oFieldEnableRouleBLL = FieldEnableRouleIEI();

                    // The id comes from ViewState when it is non-blank, otherwise from
                    // IdPrepedimentoSession when positive, otherwise -1. A null ViewState entry
                    // makes ToString throw.
                    int IdPedimento = (!string.IsNullOrEmpty(this.ViewState["IdPrepedimento"].ToString().Trim())) ? int.Parse(this.ViewState["IdPrepedimento"].ToString()) : (IdPrepedimentoSession > 0) ? IdPrepedimentoSession : -1;

                    if (IdPedimento > -1)
                    {
                        // The flag is set before the lookup. Once it is true, later rows skip this
                        // block, so only the first data row that reaches it gets the reopen field
                        // rules.
                        if (!bReOpenPedimento)
                        {
                            bReOpenPedimento = true;
                            Pedimento oPedimento = SelectPedimentoCache(IdPedimento);
                            if (oPedimento.ReOpen.HasValue && oPedimento.ReOpen.Value)
                            {
                                // Field rules apply only to a reopened pedimento that is related
                                // to a document and has at least one rule.
                                if (oPedimentoBLL.IsRelatedToDocument(oPedimento) && oFieldEnableRouleBLL.lstEnableFieldRoules.Count > 0)
                                {
                                    EnableFieldControlsReOpenPedimento(oFieldEnableRouleBLL.lstEnableFieldRoules, e.Item.Controls);
                                }
                            }
                        }
                    }

                    // Users in role "1609" get the unit combo re-enabled, overriding the
                    // setting-based lock above.
                    if (objSecurityBLL.IsInRole("1609"))
                    {
                        if (cmbUnidadesMedida != null)
                        {
                            cmbUnidadesMedida.Enabled = true;
                        }
                    }
                }

                // In the header, the same role enables the apply-to-all unit dropdown.
                if (e.Item.ItemType == ListItemType.Header)
                {
                    if (objSecurityBLL.IsInRole("1609"))
                    {
                        DropDownList ddlUMTAll = (DropDownList)e.Item.FindControl("ddlUMTAll");
                        if (ddlUMTAll != null)
                        {
                            ddlUMTAll.Enabled = true;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Each history row pairs two pedimentos. The link for whichever side equals the one being
        /// viewed is bolded and disabled. Both checks are independent string comparisons, so "12"
        /// matches "12" but not "012".
        /// </summary>
        protected void grdHistorialRectificacion_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            try
            {
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    string IdPedimentoActual = this.ViewState["IdPrepedimento"].ToString();

                    if (IdPedimentoActual == e.Item.Cells[5].Text) //Si es el pedimento 1, el que se está consultando
                    {
                        HyperLink hlkPedimento1 = (HyperLink)e.Item.Cells[0].Controls[0];
                        hlkPedimento1.Enabled = false;
                        hlkPedimento1.Font.Bold = true;
                    }

                    if (IdPedimentoActual == e.Item.Cells[6].Text) //Si es el pedimento 2, el que se está consultando
                    {
                        HyperLink hlkPedimento2 = (HyperLink)e.Item.Cells[2].Controls[0];
                        hlkPedimento2.Enabled = false;
                        hlkPedimento2.Font.Bold = true;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Normal and selected rows are formatted in view mode and edit rows in edit mode. Edit and
        /// delete are locked when the cached pedimento is closed.
        /// </summary>
        protected void grdPartidas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                PedimentoBLL objBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    FormatDataGridItemPartidas(e.Item, false);

                    Button btnEdit = e.Item.FindControl("btnEditPartida") as Button;
                    Button btnDelete = e.Item.FindControl("btnDeleteGrd") as Button;

                    if (btnEdit != null)
                    {
                        Pedimento oPedimento = GetPedimentoCache(IdPrepedimento);
                        if (oPedimento != null)
                        {
                            if (oPedimento.Cerrado)
                            {
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                string script = "DisableBtnAdd();";
                                // The same type and key are used for every closed row, so
                                // DisableBtnAdd is registered only once per page however many rows
                                // are bound.
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "disableBTN", script, true);

                            }
                        }
                    }
                }
                if (e.Item.ItemType == ListItemType.EditItem)
                {
                    FormatDataGridItemPartidas(e.Item, true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Formats one partidas row; the edit flag skips the view-only text and colour changes.
        /// </summary>
        private void FormatDataGridItemPartidas(DataGridItem gridItem, bool edit)
        {
            if (!edit)
            {
                // When cell 21 has a value, cell 17 shows cell 32 and cell 21 on two lines.
                if (gridItem.Cells[21].Text != "" && gridItem.Cells[21].Text != "&nbsp;")
                {
                    gridItem.Cells[17].Text = gridItem.Cells[32].Text + "<br>" + gridItem.Cells[21].Text;
                }

                LinkButton lknPos = (LinkButton)gridItem.FindControl("lnkFraccion");
                // The fraccion link turns red when cell 29 reads "False" or the link text is
                // "99999999".
                if (gridItem.Cells[29].Text.Trim() == "False" || lknPos.Text == "99999999")
                {
                    lknPos.Attributes.Add("style", "color:" + System.Drawing.Color.Red.Name + " !Important;");
                }
            }


            DropDownList cmbFormasPago = (DropDownList)gridItem.Cells[20].FindControl("cmbFormasPago");

            //desabilitar combo
            if (Request.QueryString["OcultarCampos"] != null)
            {
                cmbFormasPago.Enabled = false;
            }
            // The stored payment method from cell 28 is selected when present. Otherwise the first
            // item is selected, if the list has any.
            if (gridItem.Cells[28].Text.Trim() != "" && gridItem.Cells[28].Text.Trim() != "&nbsp;") FillObjects.BuscarEnCombo(cmbFormasPago, gridItem.Cells[28].Text.Trim());
            else
            {
                if (cmbFormasPago.Items.Count > 0) cmbFormasPago.SelectedIndex = 0;
            }

            HyperLink lblPermiso = (HyperLink)gridItem.Cells[26].Controls[0];
            // Only the exact text "True" becomes the localized "Yes". Anything else, including an
            // empty cell, shows "No".
            if (lblPermiso.Text.Trim() == "True") lblPermiso.Text = LocRM.GetString("Si");
            else lblPermiso.Text = LocRM.GetString("No");

            //Campos Inhabilitados IEI
            int IdPedimento = (!string.IsNullOrEmpty(this.ViewState["IdPrepedimento"].ToString().Trim())) ? int.Parse(this.ViewState["IdPrepedimento"].ToString()) : (IdPrepedimentoSession > 0) ? IdPrepedimentoSession : -1;

            if (IdPedimento > -1)
            {
                Pedimento oPedimento = GetPedimentoCache(IdPedimento);
                // Unlike the traffic grid, no once-only flag is used here, so the reopen field
                // rules are applied to every row. They come from a new FieldEnableRouleBLL for the
                // Pedimento document type.
                if (oPedimento != null && oPedimento.ReOpen.HasValue && oPedimento.ReOpen.Value)
                {
                    if (objPedimentoBLL.IsRelatedToDocument(oPedimento))
                    {
                        FieldEnableRouleBLL oFieldEnableRouleBLL = new FieldEnableRouleBLL(DocumentGeneralType.Pedimento);
                        EnableFieldControlsReOpenPedimento(oFieldEnableRouleBLL.lstEnableFieldRoules, gridItem.Controls);

                    }
                }
            }
        }

        /// <summary>
        /// Passing true ends the current response after the redirect, so no later page processing
        /// runs.
        /// </summary>
        protected void btnCreateSCM_Click(object sender, EventArgs e)
        {
            Response.Redirect("../web/forms/pag_purchaseinvoicefrombl.aspx?idPrepedimento=" + txtIdPrepedimento.Value, true);
        }

        /// <summary>
        /// Only data rows are handled. The popup script for each row is built from the bound
        /// FacturaCompra's IdFactura and the application root URL.
        /// </summary>
        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    FacturaCompra objFacturaCompra = e.Row.DataItem as FacturaCompra;
                    var lknInvoice = (LinkButton)e.Row.FindControl("lkbInvoice");
                    lknInvoice.OnClientClick = SupplyTrack.WEB.Scripts.Script.SCMInvoicePopUpLink(objFacturaCompra.IdFactura, this.ResolveUrl("~"));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Called for postbacks targeted at this page. Only the "LinkInvoiceImportExport" argument
        /// triggers DesplegarDetalles, and any other argument is ignored.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == "LinkInvoiceImportExport")
            {
                DesplegarDetalles();
            }
        }
    }
}
