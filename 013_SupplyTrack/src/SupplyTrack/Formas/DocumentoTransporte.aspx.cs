/*
 * Event handlers of a page for one transport document: its equipment grid, packing list detail
 * grid and extra charges grid, plus buttons for notifications, refresh, route status, currency and
 * master number. The document id, selected route, tabulator and packing list travel between
 * postbacks in hidden inputs (txtIdDocumento, txtIdRuta, txtIdTabulador, txtIdPackingList), and
 * Session["Tipo"] and Session["objLoginInfo"] decide which equipment rows the user may see or
 * price. Most edits first pass IsDocumentUpdatable(true), then call a data class, then rebind the
 * grids in a fixed order: equipment, extra charges, then CalcularTotales. Every handler turns a
 * SupplyTrackValidationException into a message on the custError validator, and other exceptions
 * propagate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.Web.UI.WebControls;
using obout_ASPTreeView_2_NET;
using System.Net.Mail;
using obout_Window_NET;
using SupplyTrack;
using SupplyTrack.Web.UI;
using SupplyTrack.Globalization;
using DundasWebChart.WebControl;
using System.Drawing.Drawing2D;
using System.Web.Services;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.BLL;
using SupplyTrack.BLL.YMS;
using SupplyTrack.Objects;
using LongUtils;
using SupplyTrack.Web;
using System.Web.Configuration;
using SupplyTrack.Web.UI.WebControls;
using SupplyTrack.Objects.YMS;
using obout_Calendar2_Net;
using System.Text;
using iTextSharp.text.pdf;
using iTextSharp.text;
using iTextSharp.text.pdf.parser;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.xml.simpleparser;

using System.Web.Services.Protocols;
using System.Xml.Serialization;
using SupplyTrack.Shared;
namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {

        #region Eventos




        protected void grdDetalleFactura_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows are handled; header, footer and pager items have no DataRowView
                // behind them.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    DataRowView drvResultView = e.Item.DataItem as DataRowView;
                    // A release id of zero or less means the row has no release, so the link is
                    // swapped for the "no release" label.
                    if (!((int)drvResultView["IdRelease"] > 0))
                    {
                        (e.Item.FindControl("aRelease") as HtmlAnchor).Visible = false;
                        (e.Item.FindControl("lblNoRelease") as Label).Visible = true;
                    }

                    LinkButton lkbMaxMinEvent = (LinkButton)e.Item.FindControl("lkbMaxMinEvent");
                    // A DBNull event id turns into an empty string here, so the popup script is
                    // only wired when an event exists.
                    if (drvResultView["IdMaxMinEvent"].ToString() != String.Empty)
                    {
                        lkbMaxMinEvent.OnClientClick = Script.MaxMinEventPopUpLink((int)drvResultView["IdMaxMinEvent"], this.ResolveUrl("~"));
                    }
                    // The amount box sits in the fixed cell 14 at control index 1; it stays
                    // editable only for users in role "1098".
                    TextBox txtAmount = (TextBox)e.Item.Cells[14].Controls[1];
                    txtAmount.ReadOnly = !(new SecurityBLL(((Objects.LoginInfo)Session["objLoginInfo"])).IsInRole("1098"));
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:

                        // In this grid cell 9 holds the charge kind code, cell 13 the signed
                        // amount, and cell 16 the delete button.
                        Button btnDelete = (Button)e.Item.Cells[16].FindControl("btnDelete");
                        // Charges of kind "F" cannot be deleted from the grid.
                        btnDelete.Visible = e.Item.Cells[9].Text.Trim() != "F";

                        // An empty amount is skipped before Double.Parse; a negative amount is
                        // shown in red.
                        if ((e.Item.Cells[13].Text != String.Empty) && Double.Parse(e.Item.Cells[13].Text) < 0)
                            e.Item.Cells[13].ForeColor = Color.Red;

                        // Charges whose kind is neither "F" nor "Q" get a red type and amount
                        // label to set them apart.
                        if (e.Item.Cells[9].Text != "F" & e.Item.Cells[9].Text != "Q")
                        {
                            ((Label)e.Item.FindControl("lblTipoCargo")).ForeColor = Color.Red;
                            ((Label)e.Item.FindControl("lblMontoCargo")).ForeColor = Color.Red;
                        }
                        break;

                    // The edit row repeats the delete and negative-amount rules but leaves the
                    // labels uncolored.
                    case ListItemType.EditItem:

                        btnDelete = (Button)e.Item.Cells[16].FindControl("btnDelete");
                        btnDelete.Visible = e.Item.Cells[9].Text.Trim() != "F";

                        if ((e.Item.Cells[13].Text != String.Empty) && Double.Parse(e.Item.Cells[13].Text) < 0)
                            e.Item.Cells[13].ForeColor = Color.Red;

                        break;
                }

            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            int idEquipment = Int32.MinValue;
            try
            {
                if (!Page.IsValid)
                    return;

                if (!IsDocumentUpdatable(true))
                    return;

                // Cell 0 holds the charge id; Int32.MinValue marks a row being added rather than
                // an existing charge.
                int id = Int32.Parse(e.Item.Cells[0].Text.Trim());
                int idDocumento = Int32.Parse(txtIdDocumento.Value.Trim());
                DropDownList ddlService = (DropDownList)e.Item.FindControl("ddlService");
                Int32 idCharge = System.Convert.ToInt32(ddlService.SelectedValue);
                // Each drop-down uses -1 as its "nothing chosen" entry, so each check stops the
                // save with a message before any data call.
                if (idCharge == -1)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.SupplyTrack.ServiceRequired + "</img>";
                    custError.IsValid = false;
                    return;
                }
                DropDownList ddlAnexo = (DropDownList)e.Item.FindControl("ddlAnexo");
                Int32 idAnexo = System.Convert.ToInt32(ddlAnexo.SelectedValue);
                if (idAnexo == -1)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.Errors.AnnexRequired + "</img>";
                    custError.IsValid = false;
                    return;
                }
                DropDownList cmbMoneda = (DropDownList)e.Item.FindControl("cmbMoneda");
                Int32 idMoneda = System.Convert.ToInt32(cmbMoneda.SelectedValue);
                if (idMoneda == -1)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("IndicaMoneda") + "</img>";
                    custError.IsValid = false;
                    return;
                }
                DropDownList cmbTipoCargoExtra = (DropDownList)e.Item.FindControl("ddlSurchargeType");
                string strTipoTarifa = cmbTipoCargoExtra.SelectedValue;

                DropDownList ddlEquipment = (DropDownList)e.Item.FindControl("ddlEquipment");
                idEquipment = System.Convert.ToInt32(ddlEquipment.SelectedValue);
                if (idEquipment == -1)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("IndicaNumeroEquipo") + "</img>";
                    custError.IsValid = false;
                    return;
                }

                // The rate is parsed from the edit text box in the culture of the current thread.
                float rate = float.Parse(((TextBox)e.Item.FindControl("txtMontoCargo")).Text);
                float exchangeRateBlCurrency = 1;
                float subTotal = 0;

                // Only the first character of the surcharge type decides how the subtotal is
                // derived; types 'R' and 'S' leave it at 0.
                switch (strTipoTarifa[0])
                {
                    case 'P':
                        // Flete
                        foreach (DataGridItem dgi in grdEquipos.Items)
                        {

                            // Uses the same visibility rule as grdEquipos_PreRender, so only
                            // equipment the user may see, and whose id in cell 1 matches the
                            // chosen equipment, is priced; if several rows matched, the last one
                            // wins.
                            if (
                                (( (Session["Tipo"].ToString() == "P" && dgi.Cells[16].Text.Trim() == "P") ||
                                ( Session["Tipo"].ToString() == "C" && dgi.Cells[16].Text.Trim() == "C") ||
                                ( Session["Tipo"].ToString() == "C" && dgi.Cells[16].Text.Trim() == "P" && new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1092")) ||
                                (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "2"))) &&
                                dgi.Cells[1].Text.Trim() == idEquipment.ToString())
                            {
                                // The conversion factor from the charge currency to the BL
                                // currency is only needed when the two differ.
                                DataSet dsConvert = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString, idMoneda,
                                    int.Parse(ddlBLCurrency.SelectedValue), String.Empty, String.Empty, Session["culture"].ToString(), Int32.MinValue);

                                if (idMoneda == int.Parse(ddlBLCurrency.SelectedValue) || dsConvert.Tables[0].Rows.Count > 0)
                                {
                                    // The rate is a percentage of the value in the
                                    // Col_GrdPackingList_Delete cell. Example: rate 5 in the BL
                                    // currency on a value of 2000 gives (5 / 100) × 2000 = 100.
                                    subTotal = ((int.Parse(ddlBLCurrency.SelectedValue) == idMoneda ? rate :
                                        rate * float.Parse(dsConvert.Tables[0].Rows[0]["TipoCambio"].ToString()))/100) * float.Parse(dgi.Cells[Col_GrdPackingList_Delete].Text.Trim());
                                }
                                else
                                    throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
                            }
                        }
                        break;

                    case 'Q':
                    case 'T':
                        // 'Q' and 'T' are flat charges: the subtotal is the rate itself.
                        subTotal = rate;
                        break;

                    case 'C':
                        // Distancia
                        DataRow drRuta = clsRutasLogisticas.Consultar(ApplicationSettings.ConnectionString
                            , Int32.Parse(txtIdRuta.Value), Session["culture"].ToString()).Tables[0].Rows[0];
                        // Distance-based charges start from the distance stored on the document's
                        // route.
                        float kms = float.Parse(drRuta["Distancia"].ToString());
                        // Si el equipo seleccionado corresponde a un Tabulador Kms (propio, nacional o internacional), utilizamos la distancia del tabulador
                        if (grdEquipos.SelectedItem != null && grdEquipos.SelectedItem.Cells[11].Text != "&nbsp;")
                        {
                            int idTipoEquipo = int.Parse(grdEquipos.SelectedItem.Cells[11].Text);
                            DataRow drTabulador = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString,
                                Int32.Parse(txtIdTabulador.Value), Session["culture"].ToString()).Tables[0].Rows[0];

                            kms = float.Parse(drTabulador["Distancia"].ToString());

                        }
                        // Example: 350 km at a rate of 2.5 gives a subtotal of 875.
                        subTotal = kms * rate;
                        break;

                    case 'R':
                        break;

                    case 'S':
                        break;
                }

               
                string statusPK = string.Empty;
                float valueCoverage = 0;
                // Only new charges take the packing list status from cell 16 and the coverage
                // value from the Col_GrdPackingList_Delete cell of the matching equipment row;
                // "&nbsp;" counts as 0.
                if (id == Int32.MinValue) //Cuando se agrega
                {
                    foreach (DataGridItem dgi in grdEquipos.Items)
                    {
                        if (Int32.Parse(dgi.Cells[1].Text.Trim()) == idEquipment)
                        {
                            statusPK = dgi.Cells[16].Text;
                            valueCoverage = dgi.Cells[Col_GrdPackingList_Delete].Text.Trim() == "&nbsp;" ? 0 : Convert.ToSingle(dgi.Cells[Col_GrdPackingList_Delete].Text);
                        }
                    }
                }
                DataSet dsConversion = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString,
                    idMoneda, Int32.Parse(ddlBLCurrency.SelectedValue), String.Empty, String.Empty, Session["culture"].ToString(), Int32.MinValue);

                // The save goes ahead only when the currencies match or a conversion factor
                // exists; otherwise ConversionFactorNeeded is raised.
                if (Int32.Parse(ddlBLCurrency.SelectedValue) == idMoneda || dsConversion.Tables[0].Rows.Count > 0)
                {
                    // Example: a 'Q' charge of 100 with a factor of 0.05 is stored with a
                    // BL-currency amount of 100 × 0.05 = 5 and a raw subtotal of 100.
                    exchangeRateBlCurrency = (int.Parse(ddlBLCurrency.SelectedValue) == idMoneda ? 1 :
                        float.Parse(dsConversion.Tables[0].Rows[0]["TipoCambio"].ToString()));
                    // A new percentage charge on equipment with no coverage value is refused,
                    // because its subtotal would be 0.
                    if ((id == Int32.MinValue) && (strTipoTarifa[0] == 'P') && (valueCoverage == 0))
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.NotRegisteredFreight);

                    clsDocumentoTransporte.AplicarCargosExtraXDocumento(ApplicationSettings.ConnectionString, id,
                    idDocumento, idCharge, rate, idMoneda, statusPK, strTipoTarifa,
                    idAnexo, subTotal * exchangeRateBlCurrency, idEquipment, subTotal);
                }

                else
                    throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);

                // Leaves edit mode and reloads the charges so the grid shows the saved row.
                grdCargosExtra_CancelCommand(source, e);
                ConsultarCargosExtra();

                // e.Item is the row captured by the event, so its cells still hold the posted
                // values after the rebind; existing "F" charges trigger a recalculation of the
                // charges tied to them.
                if (e.Item.Cells[9].Text.Trim() == "F" && Int32.Parse(e.Item.Cells[0].Text.Trim())
                    != Int32.MinValue)
                    recalcular_CargosExtras(Int32.Parse(e.Item.Cells[0].Text.Trim()));

                // The equipment amount and the document totals are recomputed last, after the
                // charge is stored.
                recalcularMontoEquipo(idEquipment);

                CalcularTotales();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_EditCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;
                // The grid must be rebound after setting EditItemIndex so the row is rendered with
                // its edit template before its drop-downs are looked up.
                grdCargosExtra.EditItemIndex = e.Item.ItemIndex;
                ConsultarCargosExtra();

                DropDownList ddlService = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[1]
                    .FindControl("ddlService");
                // The current values come from cells of the rebound row: service from cell 6,
                // annex from 18, currency from 7, surcharge type from the
                // Col_GrdPackingList_IdPartesXOrdenCompra cell and equipment from 19.
                BuscarEnCombo(ddlService, grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[6].Text.Trim());

                // Service and annex are locked for "F" and "Q" charges.
                if (e.Item.Cells[9].Text == "F" || e.Item.Cells[9].Text == "Q")
                    ddlService.Enabled = false;

                DropDownList ddlAnexo = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[2].FindControl("ddlAnexo");
                // The annex list depends on the service, so it is reloaded for the selected
                // service before the stored annex is selected.
                CargarAnexos(ddlAnexo, int.Parse(ddlService.SelectedValue), -1);
                BuscarEnCombo(ddlAnexo, grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[18].Text.Trim());

                if (e.Item.Cells[9].Text == "F" || e.Item.Cells[9].Text == "Q")
                    ddlAnexo.Enabled = false;

                DropDownList cmbMoneda = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[5]
                    .FindControl("cmbMoneda");
                BuscarEnCombo(cmbMoneda, grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[7].Text.Trim());
                // Currency and equipment are always locked when editing; they can only be chosen
                // when a charge is added.
                cmbMoneda.Enabled = false;

                DropDownList ddlSurchargeType = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells
                    [4].FindControl("ddlSurchargeType");
                BuscarEnCombo(ddlSurchargeType, grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[Col_GrdPackingList_IdPartesXOrdenCompra].Text.Trim());
                // Only "Q" charges also lock the surcharge type.
                if (e.Item.Cells[9].Text == "Q")
                    ddlSurchargeType.Enabled = false;

                DropDownList ddlEquipment = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[8].FindControl("ddlEquipment");
                BuscarEnCombo(ddlEquipment, grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[19].Text.Trim());
                ddlEquipment.Enabled = false;
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            int id;

            try
            {
                if (!IsDocumentUpdatable(true))
                    return;

                // Only rows with a positive numeric id are deleted; a new row (Int32.MinValue) or
                // a non-numeric cell does nothing.
                if (int.TryParse(e.Item.Cells[0].Text.Trim(), out id) && id > 0)
                    EliminarCargoExtra(id);}
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdCargosExtra_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                // -1 takes the grid out of edit mode; UpdateCommand also calls this after a save.
                grdCargosExtra.EditItemIndex = -1;
                ConsultarCargosExtra();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }
        
        protected void btnEliminarEquipos_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;

                CheckBox chkEliminar;

                foreach (DataGridItem dgi in grdEquipos.Items)
                {
                    // The delete check box of the equipment grid sits in the
                    // Col_GrdPackingList_IdPartesXOrdenCompra cell.
                    chkEliminar = (CheckBox)dgi.Cells[Col_GrdPackingList_IdPartesXOrdenCompra].FindControl("chkEliminar");
                    if (chkEliminar.Checked.Equals(true))
                    {
                        // The row id is put in txtIdPackingList before each EliminarPackingList
                        // call, one call per checked row.
                        txtIdPackingList.Value = dgi.Cells[1].Text.Trim();
                        EliminarPackingList();
                    }
                }
                // The grids and totals are reloaded once, after all checked rows are handled.
                ConsultarGridEquipos();
                ConsultarCargosExtra();
                CalcularTotales();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }
        protected void btnEliminarPL_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = getLoginInfo();
            String errMess;
            PackingListDetailBLL pkgListDetBll;
            try
            {
                errMess = String.Empty;

                if (!IsDocumentUpdatable(true))
                    return;

                pkgListDetBll = new PackingListDetailBLL(loginInfo);

                // Each checked detail row is deleted on its own; a failure keeps its message and
                // the loop goes on to the next row.
                foreach (DataGridItem dgi in grdPackingList.Items)
                {
                    CheckBox chkEliminar = (CheckBox)dgi.Cells[Col_GrdPackingList_TipoFactura].FindControl("chkEliminar");
                    if (chkEliminar.Checked.Equals(true))
                    {
                        try
                        {
                            // The key passed on is "cell 1,cell
                            // Col_GrdPackingList_IdPartesXOrdenCompra", for example "15,230".
                            string idpartesxoc = dgi.Cells[1].Text.ToString() + "," + dgi.Cells[Col_GrdPackingList_IdPartesXOrdenCompra].Text.ToString();
                            // A row counts as cross-docking when cell 4 holds text other than
                            // "&nbsp;".
                            bool encrossdoking = (dgi.Cells[4].Text != string.Empty) && (dgi.Cells[4].Text != "&nbsp;");
                            
                            Eliminar_DetallePackingList(idpartesxoc, encrossdoking);

                            txtUbicacionPagina.Value = "PL";
                            if (dgi.Cells[1].Text != string.Empty)
                            {
                                pkgListDetBll.Delete(Int32.Parse(dgi.Cells[1].Text));
                            }
                        }
                        catch (SupplyTrackValidationException stvEx)
                        {
                            errMess = stvEx.Message; 
                            
                        }
                    }
                }

                // Only the last failure message is raised, after all rows have been tried.
                if (errMess != String.Empty)
                    throw new SupplyTrackValidationException(errMess);

                PackingListBLL blPkgListBll = new PackingListBLL(new LoginInfo());
                // Totals are recalculated for every equipment row, not only those touched.
                foreach (DataGridItem dgi in grdEquipos.Items)
                {
                    blPkgListBll.UpdateTotals(Int32.Parse(dgi.Cells[1].Text));
                }

                ConsultarEquipos(Int32.Parse(txtIdDocumento.Value));
                ConsultarCargosExtra();

                ConsultarGrid_DetallePackingList();

                // The invoices row is shown only when the document is not tied to a cargo release
                // and an equipment row is selected.
                trFacturas.Visible = !RelatedToCargoRelease && !(grdEquipos.SelectedIndex < 0);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                // Messages beginning with "1BLL" are resource keys; they are localized and shown
                // in a browser alert through the equipment update panel.
                if (stvEx.Message.StartsWith("1BLL"))
                {
                    ScriptManager.RegisterStartupScript((FindControl("udpEquipments") as UpdatePanel), this.GetType(), "me",
                        "alert('" + LocRM.GetString(stvEx.Message) + "');", true);
                }
                else
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + stvEx.Message;
                    custError.IsValid = false;
                }
            }
        }

        protected void btnEnviarNotificacion_Click(object sender, EventArgs e)
        {
            try
            {
                //Envia una notificacion para enviar la factura

                string st = "Generar";
                int iDoc = Int32.MinValue;

                // The action becomes "Generar" for a document without an id, "Modificar" when it
                // has one, and "Cancelar" whenever the active box is cleared, whichever applies
                // last.
                if (txtIdDocumento.Value.Trim() != string.Empty)
                {
                    iDoc = Int32.Parse(this.txtIdDocumento.Value.Trim());
                    st = "Modificar";
                }
                if (!cheActivo.Checked)
                    st = "Cancelar";

                if (EnviarNotificacion(st, Int32.Parse(txtIdDocumento.Value)))
                    ScriptManager.RegisterStartupScript((FindControl("udpDivGeneral") as UpdatePanel), this.GetType(), Resources.SupplyTrack.NotificationSent,
                        "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);

                //Envia notificacion especial cuando se coloca un Tipo de Pago en la PL

                bool IsPackingListTipoPago = clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, Int32.Parse(txtIdDocumento.Value), "P");
                // A second, authorization notification goes out only for Session["Tipo"] "P" when
                // the document's packing lists have a "P" payment type.
                if (Session["Tipo"].ToString().Equals("P") && IsPackingListTipoPago)
                {
                    EnviarNotificacionAutorizacion(Int32.Parse(txtIdDocumento.Value), "Autorizar");

                }

            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void btnLinkToCargoRelease_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;

                int idDocumento = int.Parse(txtIdDocumento.Value.Trim());
                string idCargoRelease = string.Empty;
                int idPackingList = -1;

                // The popup URL always carries the document id; the cargo release from the query
                // string and the selected equipment id are appended only when present.
                string URLBLPopUp = "../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte=" + idDocumento;

                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    idCargoRelease = Request.QueryString["IdCargoRelease"].ToString();
                    URLBLPopUp += "&IdCargoRelease=" + idCargoRelease;
                }

                if (!(grdEquipos.SelectedIndex.Equals(-1)))
                {
                    idPackingList = int.Parse(grdEquipos.SelectedItem.Cells[1].Text);
                    URLBLPopUp += "&IdPackingList=" + idPackingList;
                }

                // The popup is opened by a startup script registered on the equipment update
                // panel, so it runs after the partial postback.
                ScriptManager.RegisterStartupScript((FindControl("udpEquipments") as UpdatePanel), this.GetType(), "me",
                  "javascript:window.open('" + URLBLPopUp + "','AddConfigurationYMS','width=850,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');",
                  true);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Equipment is only reloaded for a saved document; the other lists and totals are
                // always refreshed.
                if (txtIdDocumento.Value != string.Empty)
                    ConsultarEquipos(Int32.Parse(txtIdDocumento.Value));

                ConsultarPackingList();
                ConsultarCargosExtra();
                CalcularTotales();
                LoadInsurances();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void ckbSameLocation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When the document cannot be changed the box is set back to its old state, so the
                // user's click has no effect.
                if (!IsDocumentUpdatable(true))
                {
                    ckbSameLocation.Checked = !ckbSameLocation.Checked;
                    return;
                }
                if (ckbSameLocation.Checked)
                {
                    //Cuando se selecciono el check, traer la ubicación del primer receptor
                    if (grdReceptores.Items.Count > 0)
                    {
                        // Cell 11 of the first receptor holds its location id, which becomes the
                        // final location.
                        txtUbicacionFinal.Value = grdReceptores.Items[0].Cells[11].Text.Trim();
                    }

                    // The final location inputs are only locked when a location was found.
                    if (txtUbicacionFinal.Value != string.Empty)
                    {
                        txtUbicacionFinal.Disabled = true;
                        btnValUbicacionFinal.Enabled = false;
                        btnUbicacionFinal.Disabled = true;
                        grdUbicacionFinal.Visible = true;
                    }

                    if (!txtUbicacionFinal.Value.Equals(string.Empty))
                        ValUbicacionFinal(Int32.Parse(txtUbicacionFinal.Value));
                }
                else
                {
                    // Unchecking replaces the stored final-location table in ViewState with a new
                    // one from GenerarTabla and clears the grid, so the final location can be
                    // typed again.
                    DataTable dtUbicacionFinal = GenerarTabla();
                    this.ViewState["tblUbicacionFinal"] = dtUbicacionFinal;
                    grdUbicacionFinal.DataSource = null;
                    grdUbicacionFinal.DataBind();
                    btnRuta.Visible = false;
                    txtUbicacionFinal.Disabled = false;
                    btnValUbicacionFinal.Enabled = true;
                    btnUbicacionFinal.Disabled = false;
                    tblUbicacionFinal.Visible = false;
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        private void btnStatusRuta_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool flag = true;
                // hdnStatusRuta "1" means the route is currently rejected and this click accepts
                // it; "0" means the click rejects it. The field flips each time.
                if (hdnStatusRuta.Value.Equals("1"))
                { // cambio a acepto la ruta
                    btnStatusRuta.Text = LocRM.GetString("LogisticRouteReject");
                    lblStatusRuta.Text = LocRM.GetString("LogisticRouteAccepted");
                    // The notification is sent before the accepted flag is written, and flag
                    // carries the new state: true for accepted.
                    EnviarNotificacionAutorizacion(Int32.Parse(txtIdDocumento.Value), "Aceptar");
                    hdnStatusRuta.Value = "0";
                    lblStatusRuta.ForeColor = Color.Black;
                }
                else
                {//Cambio a rechazo la ruta
                    btnStatusRuta.Text = LocRM.GetString("LogisticRouteAccept");
                    lblStatusRuta.ForeColor = Color.Red;
                    lblStatusRuta.Text = LocRM.GetString("LogisticRouteDenied");
                    EnviarNotificacionAutorizacion(Int32.Parse(txtIdDocumento.Value), "Rechazar");
                    hdnStatusRuta.Value = "1";
                    flag = false;
                }
                clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada(ApplicationSettings.ConnectionString, Int32.Parse(txtIdDocumento.Value), flag);//actualizar el estado de la ruta (aceptada o no)

            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void ddlService_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList ddlService = (DropDownList)sender;
                // The service drop-down sits directly in a table cell of a grid row, so two Parent
                // steps reach the row and its annex drop-down.
                TableCell tc = ddlService.Parent as TableCell;
                DataGridItem item = tc.Parent as DataGridItem;

                DropDownList ddlAnexo = (DropDownList)item.Cells[2].FindControl("ddlAnexo");
                CargarAnexos(ddlAnexo, int.Parse(ddlService.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // hdnUpdate decides where the data comes from: the postback argument when false,
                // ViewState when true.
                bool hdnUpdate = (bool)this.ViewState["hdnUpdate"];
                if (!hdnUpdate)
                {
                    // The argument holds comma-separated values: tabulator id, document id, call
                    // id and an optional equipment id, for example "12,345,7,89".
                    String urlParams = Request.Params[postEventArgumentID];
                    // A call id equal to the stored one means this call was already handled, so
                    // nothing is done.
                    if (txtIdCall.Value != urlParams.Split(',')[2])
                    {

                        /*Se agrega un If para Hacer YMS Preconsolidados con Historicos (BL's de Exportacion)
                         antes de la actualizacion eliminar el Cargo heredado del Identificador, 
                         luego se llama la actualizacion como si fuera nativo YMS*/

                        string documentID = string.Empty;

                        if (!hdnUpdate)
                        {
                            txtIdTabulador.Value = urlParams.Split(',')[0];
                            documentID = urlParams.Split(',')[1];
                            txtIdCall.Value = urlParams.Split(',')[2];

                            // When an equipment id is given, that row is selected and the extra
                            // charges whose cell 19 holds the same equipment id are deleted before
                            // Update runs.
                            if (urlParams.Split(',')[3] != String.Empty)
                            {
                                foreach (DataGridItem dgi in grdEquipos.Items)
                                {
                                    if (dgi.Cells[1].Text.Trim() == urlParams.Split(',')[3].Trim())
                                    {
                                        grdEquipos.SelectedIndex = dgi.ItemIndex;

                                        foreach (DataGridItem dgi2 in grdCargosExtra.Items)
                                            if (dgi2.Cells[19].Text.Trim() == dgi.Cells[1].Text.Trim())
                                                clsDocumentoTransporte.EliminarCargosExtra(ApplicationSettings.ConnectionString,Int32.Parse(dgi2.Cells[0].Text));
                                    }
                                }
                            }
                        }

                        Update(Int32.Parse(documentID));
                    }

                }
                else
                {
                    // In this branch the quotation and equipment ids come from ViewState, and the
                    // row matching txtIdPackingList is selected.
                    txtIdTabulador.Value = this.ViewState["IdQuotation"].ToString();
                    int PLId = int.Parse(this.ViewState["IdEquipment"].ToString());
                    foreach (DataGridItem dgi in grdEquipos.Items)
                    {
                        if (dgi.Cells[1].Text.Trim() == txtIdPackingList.Value)
                            grdEquipos.SelectedIndex = dgi.ItemIndex;
                    }
                    Update(PLId);

                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void grdEquipos_PreRender(object sender, EventArgs e)
        {
            try
            {
                bool visible;
                foreach (DataGridItem dg in grdEquipos.Items)
                {
                    // A row is usable when its type in cell 16 matches Session["Tipo"] ("P" with
                    // "P", "C" with "C"), when a "C" user in role "1092" looks at a "P" row, or
                    // for any row when Session["Tipo"] is "T" or "2".
                    visible = ((Session["Tipo"].ToString() == "P" && dg.Cells[16].Text.Trim() == "P") ||
                      (Session["Tipo"].ToString() == "C" && dg.Cells[16].Text.Trim() == "C") ||
                      (Session["Tipo"].ToString() == "C" && dg.Cells[16].Text.Trim() == "P" && new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1092")) ||
                        Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "2");

                    // Controls in cells 7, 12 and 13 are hidden on rows the user may not use,
                    // while the quotation link is hidden on every row.
                    dg.Cells[7].Controls[1].Visible = visible;
                    dg.Cells[7].Controls[3].Visible = visible;
                    dg.Cells[12].Controls[1].Visible = visible;
                    dg.Cells[Col_GrdPackingList_CrossDocking].FindControl("hlkQuotation").Visible = false;
                    Label lblValue = (Label)dg.Cells[13].Controls[1];
                    lblValue.Visible = visible;
                    // An empty value is skipped before parsing; a negative value is shown in red.
                    if (lblValue.Text != string.Empty && Double.Parse(lblValue.Text) < 0)
                    {
                        lblValue.ForeColor = Color.Red;
                    }
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }
              
        protected void btnCreateSCMInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Response.Redirect ends the response by throwing ThreadAbortException, which this
                // catch block does not handle.
                Response.Redirect("../web/forms/pag_purchaseinvoicefrombl.aspx?idBl=" + txtIdDocumento.Value);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void udpCurrency_PreRender(object sender, EventArgs e)
        {
            try
            {
                bool HasParents = false;
                // An equipment row with a value in cell 11 (after HTML decoding, so "&nbsp;"
                // counts as empty) counts as having a parent.
                foreach (DataGridItem dgi in grdEquipos.Items)
                {
                    if (Server.HtmlDecode(dgi.Cells[11].Text).Trim() != string.Empty)
                    {
                        HasParents = true;
                        break;
                    }
                }
                // On an updatable document the currency stays editable when there are no equipment
                // rows, no row has a parent, or no currency ("-1") is chosen yet; otherwise it is
                // locked.
                if (IsDocumentUpdatable(false))
                    ddlBLCurrency.Enabled = (!(HasParents && !(ddlBLCurrency.SelectedValue == "-1")) ||
                                            grdEquipos.Items.Count == 0)
                                            ? true : false;
                else
                    ddlBLCurrency.Enabled = false;
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void ddlBLCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of currency is only applied to a saved document, whose id is neither
                // empty nor "-1".
                if (!(this.txtIdDocumento.Value == string.Empty) && !(this.txtIdDocumento.Value == "-1"))
                {
                    this.Aplicar();
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }

        protected void ddlMasterNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs whenever the master number selection changes; only validation errors are
                // caught and shown.
                ApplyRelBLMaster();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                custError.ErrorMessage = stvEx.Message;
                custError.IsValid = false;
            }
        }
        
        #endregion
    }
}
