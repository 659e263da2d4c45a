/*
 * Handles the button that creates and groups items for a pre-entry record. It reloads the record
 * and checks its transfer flag, creator code and key to decide whether items may be generated.
 * When they may, it reads the header values before and after generation so the log shows how they
 * changed. Every branch then shows the calculate button, checks for unlinked import/export
 * invoices, refreshes the grids, and updates the audit, header values and gross weight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Brimelor.Logic;
using Brimelor.Shared;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack;
using SupplyTrack.Exceptions;
using System.Data;
using System.Web.Services;


namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region Top Buttons

        protected void btnAplicarPartida_Click(object sender, EventArgs e) {
            Pedimento prepedimentoTemp = new Pedimento();
            try
            {
                prepedimentoTemp = objPedimentoBLL.Select(IdPrepedimento);


                // Generation is refused when the record is a transfer or its CreatedBy is neither
                // "U" nor "D". In that case only the error label is set, and the code continues to
                // the refresh steps below.
                if (prepedimentoTemp.Transferencia || (prepedimentoTemp.CreatedBy != "U" && prepedimentoTemp.CreatedBy != "D"))// si no es manual o de descarga no se puede tomar el boton de create/group
                {
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantCreatePartidasSafe;
                    lblErrorDischarge.Visible = true;
                }
                else if ((prepedimentoTemp.CreatedBy == "U" || prepedimentoTemp.CreatedBy == "D") && prepedimentoTemp.ClavePedimento != "R1")
                {
                    //Obtiene valores actuales de cabecera
                    Pedimento headerBeforeCreatingItems = new BLL.PedimentoBLL(getLoginInfo()).SelectHeaderValues(this.IdPrepedimento);

                    // Items are generated first, then grouped with all three flags false, then the
                    // identifier is added using the Consolidado value. Grouping works on the items
                    // just generated, so this order is kept.
                    objPedimentoBLL.GenerarPartidasXPedimento(IdPrepedimento);
                    objPedimentoBLL.AgruparPartidasXPedimento(IdPrepedimento, false, false, false);
                    this.objPedimentoBLL.AgregarIdentificadorRecintoFiscalizado(this.IdPrepedimento, this.Consolidado);

                    //Obtiene valores actualizados de cabecera                    
                    Pedimento headerAfterCreatingItems = new BLL.PedimentoBLL(getLoginInfo()).SelectHeaderValues(this.IdPrepedimento);

                    //Registra en log
                    LogActionBLL logActionBLL = new LogActionBLL(getLoginInfo());
                    // Each value is written as before->after. For example, a ValorComercial of 100
                    // that becomes 120 appears as "VC: 100->120".
                    String logMessage = "Valores en encabezado modificados por crear y agrupar partidas VC: " + headerBeforeCreatingItems.ValorComercial + "->" + headerAfterCreatingItems.ValorComercial +
                        " VA: " + headerBeforeCreatingItems.ValorAduana + "->" + headerAfterCreatingItems.ValorAduana + " VUSD: " + headerBeforeCreatingItems.ValorUSD + "->" + headerAfterCreatingItems.ValorUSD;
                    logActionBLL.InsertLogAction((int)LogActionBLL.LogActionType.CreateNewItems, logMessage, IdPrepedimento);
                    
                }// si es r1 no se generan partidas


                else if ((prepedimentoTemp.CreatedBy == "U" || prepedimentoTemp.CreatedBy == "D") && prepedimentoTemp.ClavePedimento == "R1") {
                    // A record with key "R1" gets this error instead of item generation, even
                    // though its creator code allows it.
                    lblErrorDischarge.Text = Resources.SupplyTrack.CantCreatePartidasRectification;
                    lblErrorDischarge.Visible = true;
                }

                // This runs after every branch, including both error branches, so the button shows
                // even when no items were created.
                btnCalcularContribuciones.Visible = true;

                //Validación de Facturas de Importación / Exportación sin ligar
                IList<LinkInvoiceImportExport> linkDetails;
                PrepedimentoDetailBLL prepedimentoDetailBLL = new PrepedimentoDetailBLL(getLoginInfo());
                // An empty hidden id skips the link check and the group-button update. A
                // non-numeric value makes Int32.Parse throw a FormatException, which the catch
                // below does not handle.
                if (!String.IsNullOrEmpty(txtIdPrepedimento.Value.Trim()))
                {
                    Int32 macolPrepedimentoIdTemp = Int32.Parse(txtIdPrepedimento.Value.Trim());
                    //facturas pendientes que no tienen una relacion con factura EXP/IMP
                    linkDetails = prepedimentoDetailBLL.SelectPendingLinkedDetails(macolPrepedimentoIdTemp);
                    // Any pending unlinked detail opens the linking popup once through a startup
                    // script keyed "ShowLinkInvoices".
                    if (linkDetails.Count > 0)
                    {
                        String myScript = "window.open('../Web/Forms/Pop_LinkInvoiceImportExport.aspx?IdPrepedimento=" + txtIdPrepedimento.Value.Trim() + "',null,'width=790,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "ShowLinkInvoices", myScript, true);
                    }

                    EnableOrDisable_btnGroupItems(macolPrepedimentoIdTemp);
                }

                DesplegarPartidasResumen();
                DesplegarDetalles();
                // This must follow DesplegarPartidasResumen, because the button's visibility
                // depends on the freshly bound row count.
                if (grdPartidasResumen.Items.Count > 0)
                {
                    btnVerPartidas.Visible = true;
                }
                else
                {
                    btnVerPartidas.Visible = false;
                }

                // A partir de aqu'i ES PARA ACTUALIZAR LAS E AUDIT
                ActualizarAuditoria(IdPrepedimento);
                // The header values and gross weight are refreshed after the audit update,
                // whichever branch ran above.
                SetHeaderValues(IdPrepedimento);

                ActualizaPesoBrutoCabeceraPrepedimento();
            }
            catch (SupplyTrackValidationException validations)
            {
                // Only validation exceptions are caught and their message shown on the page; any
                // other exception propagates.
                this.getSupplyTrackErrorMessage(validations.Message);
            }

        }        
        #endregion Top Buttons
    }
}
