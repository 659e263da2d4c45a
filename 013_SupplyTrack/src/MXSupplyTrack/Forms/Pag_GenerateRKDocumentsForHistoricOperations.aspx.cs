/*
 * Lets an authorized user backfill documents missing from historic pedimentos and invoices. The
 * page first shows, per document kind, how many records still lack an attachment. Each button then
 * generates and attaches documents for the first N records of its list, where N is the number
 * typed in its text box. The pending lists come from
 * clsPedimentos.GetDocumentsRKForHistoricOperations and
 * clsFacturas.GetDocumentsRKForHistoricInvoices, each called with a mode number, and from the
 * closed-invoice lists of the purchase and sale invoice BLLs. Generator methods build PDF or XML
 * bytes through BLLs and store them with AttachedFileBLL, either through
 * AttachFiles/AttachFilesRem or directly. Several generators also write a link row afterwards, so
 * later runs skip records already done.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using SupplyTrack.BLL;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Forma para generar y adjuntar los documentos faltantes de operaciones históricas
    /// </summary>
    public partial class Pag_GenerateRKDocumentsForHistoricOperations : System.Web.UI.Page
    {
        /// <summary>
        /// Cargar los datos
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Obtener la Información del Login
            var sb = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // The role check runs on every request, postbacks included, so a button click from a
            // user without the role is redirected too. The role code is passed as the string
            // shown.
            if (!sb.IsInRole("1690"))
            {
                // With a single argument, Response.Redirect ends the response by throwing
                // ThreadAbortException. For an unauthorized user, the count queries below
                // therefore never run.
                Response.Redirect("~/formas/noacceso.aspx");
            }

            // Counts are loaded only on the first request. On postbacks the labels keep their
            // view-state text, and each pedimento handler updates only its own label; the two
            // invoice handlers call showPedimentos again and refresh every count.
            if (!IsPostBack)
                showPedimentos();
        }


        /// <summary>
        /// Busca los pedimentos según el tipo de adjunto
        /// </summary>
        /// <returns>Pedimentos del tipo de adjunto indicado</returns>
        public IList<SupplyTrack.Objects.Pedimento> GetIncompletePedimentos(int typeAttach)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            return pedimentoBLL.getTableAttachmentType(typeAttach);
        }
        /// <summary>
        /// Busca la factura de compra cerrada y que no se genero su XML para COVE
        /// </summary>
        /// <returns>Busca la factura de compra cerrada y que no se genero su XML para COVE</returns>
        public IList<FacturaCompra> GetClosedPurchaseInvoice()
        {
            // A new BLL is built on every call with the current session login.
            // btnFacturaCompra_OnClick processes entries by position, so the order of the returned
            // list decides which purchase invoices are handled first.
            FacturaCompraBLL facturaVentaBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
            return facturaVentaBLL.selectCloseInvoice();
        }
        /// <summary>
        /// Busca la factura de venta cerrada y que no se genero su XML para COVE
        /// </summary>
        /// <returns>Busca la factura de venta cerrada y que no se genero su XML para COVE</returns>
        public IList<FacturaVenta> GetClosedSaleInvoice()
        {
            // Same pattern for sale invoices. The list order decides which invoices
            // btnFacturaVenta_OnClick takes first, because it indexes the list from 0.
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
            return facturaVentaBLL.selectCloseInvoice();
        }


        /// <summary>
        /// Muestra el número de documentos pendientes de generar por cada tipo
        /// </summary>
        public void showPedimentos()
        {
            // Mode 0 returns one DataSet whose tables 1 through 10 feed the ten pedimento labels
            // below, and each table index equals the mode that the matching button handler passes.
            // For example, table 1 pairs with mode 1 in btnGenerarPedimentoCompleto_OnClick and
            // table 10 with mode 10 in btnRespuestaDODA_OnClick.
            DataSet dsDocumentsRKForHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 0);
            // The invoice calls use the same mode numbers as btnDetalleCove_OnClick (85),
            // btnXMLReqCOVE_OnClick (78) and btnAcuseCOVE_OnClick (83). Only table 0 of each
            // result is read, so each label counts the rows its button would process.
            DataSet dsDocumentsRKForHistoricInvoices = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 85);
            DataSet dsDocumentsCOVEXMLRequestForHistoricInvoices = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 78);
            DataSet dsDocumentsAcuseCOVEInvoices = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 83);

            // Both invoice lists are fetched here only for their Count; the invoice handlers fetch
            // them again before processing.
            IList<FacturaCompra> listFacturaCompra = GetClosedPurchaseInvoice();
            IList<FacturaVenta> listFacturaVenta = GetClosedSaleInvoice();


            //Pedimentos
            if (dsDocumentsRKForHistoricOperations != null && dsDocumentsRKForHistoricOperations.Tables != null)
            {
                // Each label shows a row count. If table 1 holds 25 rows, the complete-pedimento
                // label reads 25, and a batch of 10 from its button then lowers it to 15.
                if (dsDocumentsRKForHistoricOperations.Tables[1] != null)
                {
                    lblNumeroPedimentosCompletos.Text = dsDocumentsRKForHistoricOperations.Tables[1].Rows.Count.ToString();
                }
                // Table 2 pairs with the simplified-pedimento button, table 3 with the
                // consolidated notice button and table 4 with the list-of-documents button.
                if (dsDocumentsRKForHistoricOperations.Tables[2] != null)
                {
                    lblNumeroPedimentosSimplificados.Text = dsDocumentsRKForHistoricOperations.Tables[2].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[3] != null)
                {
                    lblNumeroAvisoConsolidado.Text = dsDocumentsRKForHistoricOperations.Tables[3].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[4] != null)
                {
                    lblNumeroListaDocumento.Text = dsDocumentsRKForHistoricOperations.Tables[4].Rows.Count.ToString();
                }
                // Table 5 feeds the DODA count, table 6 the spreadsheet count and table 7 the
                // value manifest count, matching modes 5, 6 and 7 in their handlers.
                if (dsDocumentsRKForHistoricOperations.Tables[5] != null)
                {
                    lblNumeroDODA.Text = dsDocumentsRKForHistoricOperations.Tables[5].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[6] != null)
                {
                    lblNumeroHojaCalculo.Text = dsDocumentsRKForHistoricOperations.Tables[6].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[7] != null)
                {
                    lblNumeroManifestacion.Text = dsDocumentsRKForHistoricOperations.Tables[7].Rows.Count.ToString();
                }
                // Table 8 pairs with btnDigitalXMLResponse_OnClick, table 9 with
                // btnXMLReqDODA_OnClick and table 10 with btnRespuestaDODA_OnClick.
                if (dsDocumentsRKForHistoricOperations.Tables[8] != null)
                {
                    lblNumeroDigitalXMLResponse.Text = dsDocumentsRKForHistoricOperations.Tables[8].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[9] != null)
                {
                    lblNumeroXMLReqDODA.Text = dsDocumentsRKForHistoricOperations.Tables[9].Rows.Count.ToString();
                }
                if (dsDocumentsRKForHistoricOperations.Tables[10] != null)
                {
                    lblNumeroRespDODA.Text = dsDocumentsRKForHistoricOperations.Tables[10].Rows.Count.ToString();
                }
            }
            //Facturas de compra
            if (listFacturaCompra != null)
                lblNumeroFacturaCompra.Text = listFacturaCompra.Count.ToString();
            else
                lblNumeroFacturaCompra.Text = "0";


            //Factura de venta
            if(listFacturaVenta != null)
                lblNumeroFacturaVenta.Text = listFacturaVenta.Count.ToString();
            else
                lblNumeroFacturaVenta.Text = "0";

            //COVE XML Response
            ShowCOVEXMLResponse();

            //Facturas COVE
            if (dsDocumentsRKForHistoricInvoices != null && dsDocumentsRKForHistoricInvoices.Tables != null)
            {
                // Table 0 of the mode-85 set drives the COVE detail label, the same set
                // btnDetalleCove_OnClick walks.
                if (dsDocumentsRKForHistoricInvoices.Tables[0] != null)
                {
                    lblNumeroDetalleCove.Text = dsDocumentsRKForHistoricInvoices.Tables[0].Rows.Count.ToString();
                }
            }

            // Table 0 of the mode-78 set gives the pending XML request count, the same set
            // btnXMLReqCOVE_OnClick walks.
            if (dsDocumentsCOVEXMLRequestForHistoricInvoices != null && dsDocumentsCOVEXMLRequestForHistoricInvoices.Tables != null)
            {
                if (dsDocumentsCOVEXMLRequestForHistoricInvoices.Tables[0] != null)
                {
                    lblNumeroXMLReqCOVE.Text = dsDocumentsCOVEXMLRequestForHistoricInvoices.Tables[0].Rows.Count.ToString();
                }
            }
            // Table 0 of the mode-83 set gives the pending acknowledgment count, the same set
            // btnAcuseCOVE_OnClick walks and queries again after a batch.
            if (dsDocumentsAcuseCOVEInvoices != null && dsDocumentsAcuseCOVEInvoices.Tables != null)
            {
                if (dsDocumentsAcuseCOVEInvoices.Tables[0] != null)
                {
                    lblNumeroAcuseCOVE.Text = dsDocumentsAcuseCOVEInvoices.Tables[0].Rows.Count.ToString();
                }
            }
        }

        #region Events

        /// <summary>
        /// Evento que genera los documentos de los pedimentos completos
        /// </summary>
        protected void btnGenerarPedimentoCompleto_OnClick(object sender, EventArgs e)
        {
            // Every pedimento and COVE handler here follows the same pattern inside one try block.
            // It queries the pending rows for its mode, parses the requested count and processes
            // the first N rows in query order. It then shows the pending total minus the number
            // processed. Any exception ends the batch, leaves files already attached in place, and
            // is reported through custError.
            try
            {
                // Mode 1 selects the pedimentos that still lack the complete form. Only table 0
                // and its IdPrepedimento column are used.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 1);

                // When the query returns no rows, nothing is generated and only the text box is
                // cleared.
                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    // numberTable starts at the pending total and drops by one for each row handed
                    // to the generator, so the label shows a computed figure rather than a fresh
                    // query result.
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    // A non-numeric entry fails TryParse, and zero or a negative number fails the
                    // next check. In both cases nothing is generated and the label keeps its text.
                    if (int.TryParse(txtNumeroPedimentoCompleto.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            // The loop reads Rows[i] for every i below the typed count, so the
                            // count must not exceed the pending rows. With 4 rows and 6 requested,
                            // reading the fifth row throws, the catch shows the message, and the
                            // four documents already attached stay.
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                // A row whose IdPrepedimento is DBNull or not an integer is
                                // skipped, and it is not subtracted from numberTable.
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    GenerarAdjuntarPedimentoCompleto(IdPrepedimento);
                                    // The count drops even when the generator stored nothing, for
                                    // example when AttachFiles found the PDF larger than its size
                                    // limit.
                                    numberTable = numberTable - 1;
                                }
                            }
                            // Example: 25 pending rows, 10 typed, and every id parses, so the
                            // label shows 15.
                            lblNumeroPedimentosCompletos.Text = numberTable.ToString();
                        }
                    }
                }
                // The box is cleared whether or not anything ran, but an exception jumps past this
                // line and leaves the typed value in place.
                txtNumeroPedimentoCompleto.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Setting IsValid to false on the CustomValidator makes the page render ex.Message
                // in its validation output.
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los documentos de los pedimentos simplificados
        /// </summary>
        protected void btnGenerarPedimentoSimplificado_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 2 selects the pending simplified pedimentos. The rest mirrors the
                // complete-pedimento handler, including the rule that the count must not exceed
                // the rows.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 2);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroPedimentoSimplificado.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // The simplified form goes through AttachFiles, so an
                                    // oversized PDF or a refusal by CanAttachFile still lowers the
                                    // count.
                                    GenerarAdjuntarPedimentoSimplificado(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroPedimentosSimplificados.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroPedimentoSimplificado.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los documentos de los avisos consolidados
        /// </summary>
        protected void btnGenerarAvisoConsolidado_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 3 selects pedimentos pending a consolidated notice.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 3);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroAvisoConsolidado.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // The generator attaches nothing for a pedimento not flagged
                                    // Consolidated, but the count still drops by one for it.
                                    GenerarAdjuntarAvisoConsolidado(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroAvisoConsolidado.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroAvisoConsolidado.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los documentos de las listas de documentos
        /// </summary>
        protected void btnGenerarListaDocumentos_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 4 selects pedimentos pending their list-of-documents PDFs.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 4);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroListaDocumento.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // One call may attach several PDFs, one per unlinked list of
                                    // documents on the pedimento, yet numberTable falls by one per
                                    // pedimento.
                                    GenerarAdjuntarRelacionDocumentos(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroListaDocumento.Text = numberTable.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los documentos de las DODAS
        /// </summary>
        protected void btnGenerarDODA_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 5 selects pedimentos pending DODA PDFs.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 5);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroDODA.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // Each call may attach one PDF per DODA of the pedimento that
                                    // has an integration number, while the count falls by one per
                                    // pedimento.
                                    GenerarAdjuntarDODA(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroDODA.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroDODA.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los documentos de los AVCS
        /// </summary>
        protected void btnGenerarAVC_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 11 selects pedimentos pending AVC PDFs. showPedimentos reads no table for
                // this mode, so lblNumeroAVC changes only after this handler has run.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 11);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroAVC.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // Each call may attach one PDF per AVC of the pedimento that
                                    // has a NumeroAVC and no link row yet.
                                    GenerarAdjuntarAVC(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroAVC.Text = numberTable.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera las hojas de cálculo
        /// </summary>
        protected void btnHojaCalculo_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 6 selects pedimentos pending the spreadsheet PDF.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 6);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroHojaCalculo.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // The generator first looks for an existing spreadsheet
                                    // attachment, so a pedimento that already has one is counted
                                    // but gets nothing new.
                                    GenerarAdjuntarHojaCalculo(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroHojaCalculo.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroHojaCalculo.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera las manifestaciones de valor
        /// </summary>
        protected void btnManifestacionValor_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 7 selects pedimentos pending the value manifest PDF.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 7);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroManifestacion.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // As with the spreadsheet, an existing value manifest
                                    // attachment makes this call a no-op, though the count still
                                    // drops.
                                    GenerarAdjuntarManifestacionValor(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroManifestacion.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroManifestacion.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que sube los PDFs faltantes de las facturas de compra
        /// </summary>
        protected void btnFacturaCompra_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The list is fetched again here, so it reflects attachments made since the page
                // was shown. The batch takes its first entries in list order.
                IList<FacturaCompra> listFacturaCompra = GetClosedPurchaseInvoice();
                // An empty box gives 0, so the loop does not run. Any other non-integer text makes
                // int.Parse throw FormatException, which the catch reports.
                int numberOfInvoices = txtNumeroFacturaCompra.Text == "" ? 0 : int.Parse(txtNumeroFacturaCompra.Text);

                if (listFacturaCompra != null && listFacturaCompra.Count > 0)
                {
                    // The loop indexes listFacturaCompra[i] up to the typed count, so a count
                    // above the list's Count throws ArgumentOutOfRangeException after the earlier
                    // invoices are already done.
                    for (int i = 0; i < numberOfInvoices; i++)
                    {
                        AdjuntarFacturaCompra(listFacturaCompra[i].IdFactura);
                    }
                }

                // Unlike the pedimento handlers, the counts are not computed here: every query in
                // showPedimentos runs again and refreshes all the labels.
                showPedimentos();
                txtNumeroFacturaCompra.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que sube los PDFs faltantes de las facturas de venta
        /// </summary>
        protected void btnFacturaVenta_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the purchase handler, using the closed sale invoice list and
                // AdjuntarFacturaVenta.
                IList<FacturaVenta> listFacturaVenta = GetClosedSaleInvoice();
                // An empty box means 0 invoices; non-numeric text throws FormatException into the
                // catch.
                int numberOfInvoices = txtNumeroFacturaVenta.Text == "" ? 0 : int.Parse(txtNumeroFacturaVenta.Text);

                if (listFacturaVenta != null && listFacturaVenta.Count > 0)
                {
                    // The typed count must not exceed the list size, for the same indexing reason
                    // as in the purchase handler.
                    for (int i = 0; i < numberOfInvoices; i++)
                    {
                        AdjuntarFacturaVenta(listFacturaVenta[i].IdFactura);
                    }
                }

                // Counts are refreshed by running every query again rather than by subtraction.
                showPedimentos();
                txtNumeroFacturaVenta.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera las detalle de cove
        /// </summary>
        protected void btnDetalleCove_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 85 is the same set counted for lblNumeroDetalleCove in showPedimentos. Rows
                // are read by their IdFactura column.
                DataSet dsFacturas = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 85);

                if (dsFacturas != null && dsFacturas.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsFacturas.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtDetalleCove.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int idFactura = 0;
                                if (int.TryParse(dsFacturas.Tables[0].Rows[i]["IdFactura"].ToString(), out idFactura))
                                {
                                    // Each call attaches the COVE detail PDF directly, without an
                                    // existence check, so the number of rows left depends on how
                                    // the mode-85 query treats invoices that already have one.
                                    GenerarAdjuntarDetalleCove(idFactura);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroDetalleCove.Text = numberTable.ToString();
                        }
                    }
                }
                txtDetalleCove.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }


        /// <summary>
        /// Evento que genera los XML de COVEXMLReq
        /// </summary>
        protected void btnXMLReqCOVE_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 78 is the set counted for lblNumeroXMLReqCOVE. Each row's IdFactura goes to
                // the request generator.
                DataSet dsFacturas = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 78);

                if (dsFacturas != null && dsFacturas.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsFacturas.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroXMLReqCOVE.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int idFactura = 0;
                                if (int.TryParse(dsFacturas.Tables[0].Rows[i]["IdFactura"].ToString(), out idFactura))
                                {
                                    // One call may attach several XML files, one per COVE file row
                                    // of the invoice.
                                    GenerarAdjuntarXMLReqCOVE(idFactura);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroXMLReqCOVE.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroXMLReqCOVE.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los XML de XModa
        /// </summary>
        protected void btnDigitalXMLResponse_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 8 selects pedimentos pending their digitalization XML responses.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 8);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtDigitalXMLResponse.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // One call attaches one XML per digitalization file of the
                                    // pedimento.
                                    AdjuntarDigitalXMLResponse(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroDigitalXMLResponse.Text = numberTable.ToString();
                        }
                    }
                }
                txtDigitalXMLResponse.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los XML de DODA
        /// </summary>
        protected void btnXMLReqDODA_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 9 returns pedimentos even though the DataSet and the loop variable carry
                // invoice names. The IdPrepedimento column is parsed into idFactura and then
                // passed on as a pedimento id.
                DataSet dsFacturas = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 9);

                if (dsFacturas != null && dsFacturas.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsFacturas.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroXMLReqDODA.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int idFactura = 0;
                                if (int.TryParse(dsFacturas.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out idFactura))
                                {
                                    // Each pedimento takes at least one second per DODA request
                                    // file, because the generator pauses before every attach.
                                    GenerarAdjuntarXMLReqDODA(idFactura);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroXMLReqDODA.Text = numberTable.ToString();
                        }
                    }
                }
                txtNumeroXMLReqDODA.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los XML de RespuestaDODA
        /// </summary>
        public void btnRespuestaDODA_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 10 selects pedimentos pending DODA XML responses.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsPedimentos.GetDocumentsRKForHistoricOperations(Tools.ApplicationSettings.ConnectionString, 10);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberTable = dsDocRKHistoricOperations.Tables[0].Rows.Count;
                    int numberOfDocuments;
                    if (int.TryParse(txtRespuestaDODA.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdPrepedimento = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdPrepedimento"].ToString(), out IdPrepedimento))
                                {
                                    // At most one response file per DODA is attached, with a
                                    // one-second pause before each.
                                    GenerateXMLResponseDODA(IdPrepedimento);
                                    numberTable = numberTable - 1;
                                }
                            }
                            lblNumeroRespDODA.Text = numberTable.ToString();
                        }
                    }
                }
                txtRespuestaDODA.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento que genera los Acuses de COVE
        /// </summary>
        public void btnAcuseCOVE_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Mode 83 is the set counted for lblNumeroAcuseCOVE in showPedimentos.
                DataSet dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 83);

                if (dsDocRKHistoricOperations != null && dsDocRKHistoricOperations.Tables[0].Rows.Count > 0)
                {
                    int numberOfDocuments;
                    if (int.TryParse(txtNumeroAcuseCOVE.Text, out numberOfDocuments))
                    {
                        if (numberOfDocuments > 0)
                        {
                            for (int i = 0; i < numberOfDocuments; i++)
                            {
                                int IdFactura = 0;
                                if (int.TryParse(dsDocRKHistoricOperations.Tables[0].Rows[i]["IdFactura"].ToString(), out IdFactura))
                                {
                                    // No running count is kept in this handler; the remaining
                                    // number comes from querying again after the loop.
                                    GenerarAdjuntarAcuseCOVE(IdFactura);
                                }
                            }

                            // Querying again reports what the database still returns after the
                            // batch, so invoices the generator skipped remain counted if the query
                            // still includes them.
                            dsDocRKHistoricOperations = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 83);

                            lblNumeroAcuseCOVE.Text = dsDocRKHistoricOperations.Tables[0].Rows.Count.ToString();
                        }
                    }
                }
                txtNumeroAcuseCOVE.Text = string.Empty;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Functions
       
        /// <summary>
        /// Genera y adjunta el documento pedimento completo
        /// </summary>
        public void GenerarAdjuntarPedimentoCompleto(int IdPrepedimento)
        {
            // Builds the complete pedimento PDF and attaches it to the pedimento under attachment
            // key ImportExportForm. There is no prior existence check here, so only AttachFiles
            // and its CanAttachFile call decide whether a second copy is stored.
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            string tiempo;
            string fileTypePrex;
            string sFileName;
            byte[] sBinaryData;

            // The yyyyMMdd_HHmmss format yields a 15-character stamp with one-second resolution,
            // which makes names for the same pedimento differ between runs in different seconds.
            tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // IsNUllorEmptyPrex returns the string placed at the start of the file name for this
            // key. The same key is also passed below as fileType to pick the attachment type.
            fileTypePrex = AttBLL.IsNUllorEmptyPrex("ImportExportForm");

            PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento objPedimento = new Pedimento();
            // The new Pedimento is replaced by the selected one, which supplies NumeroPedimento
            // for the file name.
            objPedimento = pedimentoBLL.Select(IdPrepedimento);

            DocumentGeneralType docType;
            int IdDoc;
            string fileType;

            // The file is stored against document type GALDARIO, with IdPrepedimento as the
            // document id.
            docType = Document.GetEnum("GALDARIO");
            IdDoc = IdPrepedimento;
            fileType = "ImportExportForm";
            sBinaryData = AFBLL.GetPedimentoComplete(IdPrepedimento);
            // For pedimento number 4001234, the name is the prefix, then 4001234Complete, the
            // stamp and .pdf.
            sFileName = fileTypePrex + objPedimento.NumeroPedimento + "Complete" + tiempo + ".pdf";

            AttachFiles(docType, IdDoc, fileType, sBinaryData, sFileName);
        }
        /// <summary>
        /// Genera y adjunta el documento pedimento simplificado
        /// </summary>
        public void GenerarAdjuntarPedimentoSimplificado(int IdPrepedimento)
        {
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            string tiempo;
            string fileTypePrex;
            string sFileName;
            byte[] sBinaryData;

            tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // Same steps as the complete form, but with key ImportExportFormSimplified for both
            // the prefix and the attachment type, and GetPedimentoSimplified for the bytes.
            fileTypePrex = AttBLL.IsNUllorEmptyPrex("ImportExportFormSimplified");

            PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento objPedimento = new Pedimento();
            objPedimento = pedimentoBLL.Select(IdPrepedimento);

            DocumentGeneralType docType;
            int IdDoc;
            string fileType;

            docType = Document.GetEnum("GALDARIO");
            IdDoc = IdPrepedimento;
            fileType = "ImportExportFormSimplified";
            sBinaryData = AFBLL.GetPedimentoSimplified(IdPrepedimento);
            sFileName = fileTypePrex + objPedimento.NumeroPedimento + "Complete" + tiempo + ".pdf";

            AttachFiles(docType, IdDoc, fileType, sBinaryData, sFileName);

        }
        /// <summary>
        /// Genera y adjunta el documento de avisoconsolidado
        /// </summary>
        public void GenerarAdjuntarAvisoConsolidado(int IdPrepedimento)
        {
            // Attaches one PDF per remesa of a consolidated pedimento and records each in the
            // remesa attachment link table, so remesas already linked are skipped on later runs. A
            // pedimento that is not consolidated gets nothing.
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachedFile objAttachedFile = new AttachedFile();
            Brimelor.Shared.Enums.DocumentGeneralType docGALDARIO;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento objPedimento = new Pedimento();
            Guid? attachmentTypeIDRem;

            string attachmentTypeIDANDUIIRem = string.Empty;
            byte[] fileLoadedDanduiiRem = null;
            string fileNameANDUIIRem = string.Empty;

            // One stamp is taken for the whole call; the remesa Number keeps names apart within
            // it.
            string tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");


            //Buscamos el id del pedimento origen
            objPedimento = pedimentoBLL.Select(IdPrepedimento);

            // The document type is resolved from the string set on the attached-file object, which
            // is GALDARIO.
            objAttachedFile.DocumentType_String = "GALDARIO";
            docGALDARIO = Document.GetEnum(objAttachedFile.DocumentType_String);

            //Verificamos si es consolidado 
            //--consolidado el pedimento
            objPedimento = pedimentoBLL.Select(IdPrepedimento);
            // Comparing with true also covers a nullable flag, in which case null counts as not
            // consolidated.
            if (objPedimento.Consolidated == true)
            {
                //Buscamos los ids de las remesas de la pedimento
                RemesaBLL remesaBLL = new RemesaBLL(SupplyTrackPage.getLoginInfo());
                // Every remesa linked to the pedimento is checked, in the order the BLL returns
                // them.
                IList<Remesa> remesas = remesaBLL.SelectRemesasXIdPrepedimento(IdPrepedimento);

                // One finder object serves every remesa. IdRemesa and IdPrepedimento are reset on
                // each pass, and IdAttachedFile is set before each insert.
                AttachedFileRemesaBLL attFilebllRem = new AttachedFileRemesaBLL();
                AttachedFileRemesaFinder attachedFilefinderRem = new AttachedFileRemesaFinder();
                AttachedFileRemesa objattachedfileRem = new AttachedFileRemesa();

                //--para cada una de las remesas verificamos si existe el DANDUII en el Adjuntar Remesa
                foreach (Remesa item_remesa in remesas)
                {
                    attachedFilefinderRem.IdRemesa = item_remesa.IdRemesa;
                    attachedFilefinderRem.IdPrepedimento = IdPrepedimento;
                    objattachedfileRem = null;
                    // A null result means there is no link row for this remesa and pedimento; only
                    // that case generates a file.
                    objattachedfileRem = attFilebllRem.SelectObjectAttachedFileRemesa(attachedFilefinderRem);
                    if (objattachedfileRem == null)
                    {
                        //-no exite 
                        //----generamos el DANDUII 
                        RemesaBLL remesabllRem = new RemesaBLL(SupplyTrackPage.getLoginInfo());
                        Remesa objRemesaRem = new Remesa();
                        // The remesa is loaded again by its id to get its Number for the file
                        // name.
                        objRemesaRem = remesabllRem.Select(item_remesa.IdRemesa);

                        // Both the prefix and the attachment type use key COVE. For remesa Number
                        // 7, the name is the prefix, then Remesa7, the stamp and .pdf.
                        attachmentTypeIDANDUIIRem = AttBLL.IsNUllorEmptyPrex("COVE");
                        // The PDF is generated per remesa id, but it is attached to the pedimento,
                        // not to the remesa.
                        fileLoadedDanduiiRem = AFBLL.GetAvisoConsolidado(objRemesaRem.IdRemesa);
                        fileNameANDUIIRem = attachmentTypeIDANDUIIRem + "Remesa" + objRemesaRem.Number.ToString() + tiempo + ".pdf";

                        //-------Adjuntamos el DANDUII
                        attachmentTypeIDRem = AttachFilesRem(docGALDARIO, IdPrepedimento, "COVE", fileLoadedDanduiiRem, fileNameANDUIIRem);

                        // The returned GUID locates the stored row to obtain its IdAttachedFile.
                        // When AttachFilesRem returned null, reading .Value throws and the
                        // handler's catch ends the batch.
                        objAttachedFile = AFBLL.SelectAttachedFileByFileGUID(attachmentTypeIDRem.Value);

                        attachedFilefinderRem.IdAttachedFile = objAttachedFile.IdAttachedFile;
                        // The link is written last, so a failure before this point leaves the
                        // remesa unlinked and it is retried on the next run.
                        attFilebllRem.InsertObjectAttachedFileRemesa(attachedFilefinderRem);
                    }
                }
            }
        }
        /// <summary>
        /// Genera y adjunta el documento relaciondocumentos
        /// </summary>
        public void GenerarAdjuntarRelacionDocumentos(int IdPrepedimento)
        {
            // Generates one list-of-documents PDF for each list linked to the pedimento that has
            // no attachment link yet. Each PDF is attached to the pedimento and its link is
            // recorded.
            Brimelor.Shared.Enums.DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");

            byte[] fileRelationDocuments;
            string fileNameRelationDocuments;

            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());

            string tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // The prefix and the attachment type both use key ListOfDocuments.
            string relationDocumentsPrex = AttBLL.IsNUllorEmptyPrex("ListOfDocuments");
            ListDocumentDetailBLL listDocumentDetailBLL = new ListDocumentDetailBLL(SupplyTrackPage.getLoginInfo());
            IList<ListDocumentDetail> listDocumetsDetail = new List<ListDocumentDetail>();
            AttachedFile objAttachedFile = new AttachedFile();
            objAttachedFile.DocumentType_String = "GALDARIO";

            // Each detail row pairs a list of documents with the pedimento. An empty result skips
            // all work.
            listDocumetsDetail = listDocumentDetailBLL.GetIdListDocumentByPedimento(IdPrepedimento);

            if (listDocumetsDetail.Count > 0)
            {
                AttachedFileListDocument attachmentFileListFinder = new AttachedFileListDocument();
                AttachedFileListDocument attachedFileListSelected = new AttachedFileListDocument();
                AttachedFileListDocumentBLL attachedFileListDocumentBLL = new AttachedFileListDocumentBLL(SupplyTrackPage.getLoginInfo());
                ListDocument listDocument = new ListDocument();
                ListDocumentBLL listDocumentBLL = new ListDocumentBLL(SupplyTrackPage.getLoginInfo());


                foreach (var item in listDocumetsDetail)
                {
                    // The finder is keyed by the list id and by the pedimento id taken from the
                    // detail row.
                    attachmentFileListFinder.IdListDocument = item.IdListDocument;
                    attachmentFileListFinder.IdPrepedimento = item.IdPrepedimento;
                    attachedFileListSelected = null;
                    attachedFileListSelected = attachedFileListDocumentBLL.SelectObjectAttachedFileListDocument(attachmentFileListFinder);

                    // A found link means this list already has its PDF, so it is skipped.
                    if (attachedFileListSelected == null)
                    {
                        // The PDF is built from the detail row's pedimento and list ids; the list
                        // itself is loaded for its Folio.
                        fileRelationDocuments = AFBLL.GetRelacionDocumentos(item.IdPrepedimento, item.IdListDocument);
                        listDocument = listDocumentBLL.SelectListDocumentByIdListDocument(item.IdListDocument);

                        // The stamp is refreshed for each list. The Folio also separates names
                        // when several lists are done within one second.
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        fileNameRelationDocuments = relationDocumentsPrex + listDocument.Folio + tiempo + ".pdf";

                        // The file is attached to the pedimento passed in, with GALDARIO as
                        // document type.
                        Guid? idAttachedFile = AttachFilesRem(docGALDARIO, IdPrepedimento, "ListOfDocuments", fileRelationDocuments, fileNameRelationDocuments);

                        objAttachedFile = AFBLL.SelectAttachedFileByFileGUID(idAttachedFile.Value);

                        // The link is written only when the stored file is found by its GUID;
                        // otherwise the list stays pending for the next run.
                        if (objAttachedFile != null)
                        {
                            attachmentFileListFinder.IdAttachedFile = objAttachedFile.IdAttachedFile;
                            attachedFileListDocumentBLL.InsertObjectAttachedFileListDocument(attachmentFileListFinder);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Genera y adjunta el documento DODA
        /// </summary>
        public void GenerarAdjuntarDODA(int IdPrepedimento)
        {
            // Attaches one PDF per DODA of the pedimento that has no attachment link and has an
            // integration number, recording a link row for each.
            Brimelor.Shared.Enums.DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");
            byte[] fileLoadedDODA;
            string fileNameDODA;
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            string tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string DODAPrex = AttBLL.IsNUllorEmptyPrex("DODA");
            DODADetailBLL DODADetailBLL = new DODADetailBLL(SupplyTrackPage.getLoginInfo());
            IList<DODADetail> DODADetailList = new List<DODADetail>();
            AttachedFile objAttachedFile = new AttachedFile();
            objAttachedFile.DocumentType_String = "GALDARIO";

            // The DODA detail rows tie DODA ids to this pedimento. An empty list skips all work.
            DODADetailList = DODADetailBLL.SelectDodaByPedimento(IdPrepedimento);

            if (DODADetailList.Count > 0)
            {
                AttachedFileDODA attachmentFileDODAFinder = new AttachedFileDODA();
                AttachedFileDODA attachedFileDODASelected = new AttachedFileDODA();
                AttachedFileDODABLL attachedFileDODABLL = new AttachedFileDODABLL(SupplyTrackPage.getLoginInfo());
                DODA DODA = new DODA();
                DODABLL DODABLL = new DODABLL(SupplyTrackPage.getLoginInfo());

                foreach (var item in DODADetailList)
                {
                    // The finder is keyed by DODA id and pedimento id from the detail row.
                    attachmentFileDODAFinder.IdDoda = item.IdDODA;
                    attachmentFileDODAFinder.IdPrepedimento = item.IdPrepedimento;
                    attachedFileDODASelected = null;
                    attachedFileDODASelected = attachedFileDODABLL.SelectObjectAttachedFileDODA(attachmentFileDODAFinder);
                    if (attachedFileDODASelected == null)
                    {
                        // The DODA is loaded only after the link lookup finds nothing.
                        DODA = DODABLL.Select(item.IdDODA);
                        // A DODA with an empty IntegrationNumber is skipped without a link row, so
                        // it stays pending on later runs.
                        if (!string.IsNullOrEmpty(DODA.IntegrationNumber))
                        {
                            DODAPrex = AttBLL.IsNUllorEmptyPrex("DODA");
                            fileLoadedDODA = AFBLL.GetDODA(item.IdDODA);

                            tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            // The file name uses TransactionNumber, while IntegrationNumber only
                            // gates generation.
                            fileNameDODA = DODAPrex + DODA.TransactionNumber + tiempo + ".pdf";

                            // The DODA PDF is attached to the pedimento under key DODA, with
                            // GALDARIO as document type.
                            Guid? idAttachedFile = AttachFilesRem(docGALDARIO, IdPrepedimento, "DODA", fileLoadedDODA, fileNameDODA);

                            objAttachedFile = AFBLL.SelectAttachedFileByFileGUID(idAttachedFile.Value);
                            // Without a stored row for the GUID, no link is written and the DODA
                            // is retried next time.
                            if (objAttachedFile != null)
                            {
                                attachmentFileDODAFinder.IdAttachedFile = objAttachedFile.IdAttachedFile;
                                attachedFileDODABLL.InsertObjectAttachedFileDODA(attachmentFileDODAFinder);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Genera y adjunta el documento AVC
        /// </summary>
        public void GenerarAdjuntarAVC(int IdPrepedimento)
        {
            // Attaches one PDF per AVC of the pedimento that has no link row and has a NumeroAVC,
            // recording a link row for each.
            Brimelor.Shared.Enums.DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");
            byte[] fileLoadedAVC;
            string fileNameAVC;
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            string tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string AVCPrex = AttBLL.IsNUllorEmptyPrex("AVC");
            AVCBLL AVCDetailBLL = new AVCBLL(SupplyTrackPage.getLoginInfo());
            IList<AVCDetalle> AVCDetailList = new List<AVCDetalle>();
            AttachedFile objAttachedFile = new AttachedFile();
            objAttachedFile.DocumentType_String = "GALDARIO";

            // The AVC detail rows for this pedimento drive the loop; an empty list skips all work.
            AVCDetailList = AVCDetailBLL.SelectAVCbyidPedimento(IdPrepedimento);

            if (AVCDetailList.Count > 0)
            {
                AttachedFileAVC attachmentFileAVCFinder = new AttachedFileAVC();
                AttachedFileAVC attachedFileAVCSelected = new AttachedFileAVC();
                AttachedFileAVCBLL attachedFileAVCBLL = new AttachedFileAVCBLL(SupplyTrackPage.getLoginInfo());
                AVC AVC = new AVC();

                foreach (var item in AVCDetailList)
                {
                    attachmentFileAVCFinder.IdAVC = item.IdAVC;
                    // The detail row's IdPedimento fills the finder's IdPrepedimento.
                    attachmentFileAVCFinder.IdPrepedimento = item.IdPedimento;
                    attachedFileAVCSelected = null;
                    attachedFileAVCSelected = attachedFileAVCBLL.SelectObjectAttachedFileAVC(attachmentFileAVCFinder);
                    if (attachedFileAVCSelected == null)
                    {
                        // The AVC is loaded by the id already set on the finder.
                        AVC = AVCDetailBLL.SelectAVCbyIdAVC(attachmentFileAVCFinder.IdAVC);
                        // An AVC without NumeroAVC is skipped and keeps no link row.
                        if (!string.IsNullOrEmpty(AVC.NumeroAVC))
                        {
                            AVCPrex = AttBLL.IsNUllorEmptyPrex("AVC");
                            // The PDF is built from the loaded AVC's own id.
                            fileLoadedAVC = AFBLL.GetAVC(AVC.IdAVC);

                            tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            // The name is the prefix, then NumeroAVC, the stamp and .pdf.
                            fileNameAVC = AVCPrex + AVC.NumeroAVC + tiempo + ".pdf";

                            // The AVC PDF is attached to the pedimento under key AVC.
                            Guid? idAttachedFile = AttachFilesRem(docGALDARIO, IdPrepedimento, "AVC", fileLoadedAVC, fileNameAVC);

                            objAttachedFile = AFBLL.SelectAttachedFileByFileGUID(idAttachedFile.Value);
                            // The link row is written only when the stored file is found by GUID.
                            if (objAttachedFile != null)
                            {
                                attachmentFileAVCFinder.IdAttachedFile = objAttachedFile.IdAttachedFile;
                                attachedFileAVCBLL.InsertObjectAttachedFileAVC(attachmentFileAVCFinder);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Genera y adjunta el documento Hoja de Calculo
        /// </summary>
        public void GenerarAdjuntarHojaCalculo(int IdPrepedimento)
        {
            // Attaches the spreadsheet PDF unless a lookup by enumerated key SpreadSheet already
            // returns an attachment.
            byte[] fileLoaded;
            string prex; string tiempo; string sFileName;
            AttachedFile objAttachedFile = new AttachedFile();
            objAttachedFile.DocumentType_String = "GALDARIO";
            AttachedFile objAttachedSearch = new AttachedFile();
            AttachedFileBLL AttFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttachBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");

            //Buscamos el pedimento actual
            PedimentoBLL pedimentobll = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento pedimento = new Pedimento();
            // The selected pedimento supplies NumeroPedimento for the name and is passed whole to
            // the generator.
            pedimento = pedimentobll.Select(IdPrepedimento);

            //--Verificamos que existan las Hojas de Calculo
            objAttachedFile.EnumeratedKey = "SpreadSheet";
            objAttachedSearch = null;
            // The lookup receives the finder built above, which carries the GALDARIO document type
            // string and the SpreadSheet key.
            objAttachedSearch = AttFilebll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objAttachedFile);

            //Si no existe la hoja de cálculo, se genera la nueva.
            if (objAttachedSearch == null)
            {
                // The prefix and the attachment type both use key SpreadSheet.
                prex = AttachBLL.IsNUllorEmptyPrex("SpreadSheet");
                // GetHojaCalculo takes the whole Pedimento, while the value-manifest generator
                // takes only its id.
                fileLoaded = AFBLL.GetHojaCalculo(pedimento);
                tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // The name is the prefix, then NumeroPedimento, the stamp and .pdf.
                sFileName = prex + pedimento.NumeroPedimento + tiempo + ".pdf";

                // Storage goes through AttachFiles, so the size limit and CanAttachFile apply.
                AttachFiles(docGALDARIO, IdPrepedimento, "SpreadSheet", fileLoaded, sFileName);
            }
        }
        /// <summary>
        /// Genera y adjunta el documento Manifestacion de Valor
        /// </summary>
        public void GenerarAdjuntarManifestacionValor(int IdPrepedimento)
        {
            // Attaches the value manifest PDF unless a lookup by enumerated key ValueManifest
            // already returns an attachment.
            byte[] fileLoaded;
            string prex; string tiempo; string sFileName;
            AttachedFile objAttachedFile = new AttachedFile();
            objAttachedFile.DocumentType_String = "GALDARIO";
            AttachedFile objAttachedSearch = new AttachedFile();
            AttachedFileBLL AttFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL AttachBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");

            //Buscamos el pedimento actual
            PedimentoBLL pedimentobll = new PedimentoBLL(SupplyTrackPage.getLoginInfo());
            Pedimento pedimento = new Pedimento();
            pedimento = pedimentobll.Select(IdPrepedimento);

            objAttachedFile.EnumeratedKey = "ValueManifest";
            objAttachedSearch = null;
            // Same lookup as the spreadsheet method, with the key switched to ValueManifest.
            objAttachedSearch = AttFilebll.SelectAttachedFileByIdPedimentoCodeEnumeratedKey(objAttachedFile);

            if (objAttachedSearch == null)
            {
                prex = AttachBLL.IsNUllorEmptyPrex("ValueManifest");
                // The manifest is generated from the pedimento id; the selected pedimento is used
                // only for its number in the name.
                fileLoaded = AFBLL.GetManifestacionValor(IdPrepedimento);
                tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                sFileName = prex + pedimento.NumeroPedimento + tiempo + ".pdf";

                // Storage goes through AttachFiles, so the size limit and CanAttachFile apply.
                AttachFiles(docGALDARIO, IdPrepedimento, "ValueManifest", fileLoaded, sFileName);
            }
        }
        /// <summary>
        /// Adjuntar archivos
        /// </summary>
        /// <param name="doc">Tipo de documento</param>
        /// <param name="idDoc">Identity</param>
        /// <param name="fileType">Tipo de archivo</param>
        /// <param name="fileData">Archivo seleccionado</param>
        /// <param name="fileName">Nombre del archivo</param>
        public void AttachFiles(Brimelor.Shared.Enums.DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            // Resolves the attachment type by its key and asks CanAttachFile whether this file may
            // be added. The bytes are stored as application/pdf only when that call returns true
            // and the data is at most 2,097,152 bytes (2 MiB). In every other case the method
            // returns without error, so callers cannot tell whether anything was stored.
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL attachTypeBll = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeFinder attTypeFinder = new AttachmentTypeFinder();
            attTypeFinder.Key = fileType;
            // The attachment type record is looked up by the key string the caller passed as
            // fileType.
            AttachmentType attType = attachTypeBll.SelectAttachmentTypeByKey(attTypeFinder);
            bool fileExists = true;
            // CanAttachFile receives the document type, document id, attachment type id and file
            // name, and its result alone decides whether storing proceeds.
            fileExists = AFBLL.CanAttachFile(doc, idDoc, attType.IdAttachmentType, fileName);
            // The limit is inclusive: exactly 2,097,152 bytes is stored, one byte more is dropped.
            if (fileData.Length <= 2097152)
            {
                if (fileExists)
                {
                    // The fifth argument is empty here, where the direct AttachFile calls
                    // elsewhere pass a resource string in that position.
                    AFBLL.AttachFile(doc, idDoc, attType, fileData, string.Empty, fileName, "application/pdf");
                }
            }
        }

        /// <summary>
        /// Adjuntar archivos
        /// </summary>
        /// <param name="doc">Tipo de documento</param>
        /// <param name="idDoc">Identity</param>
        /// <param name="fileType">Tipo de archivo</param>
        /// <param name="fileData">Archivo seleccionado</param>
        /// <param name="fileName">Nombre del archivo</param>
        public Guid? AttachFilesRem(Brimelor.Shared.Enums.DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            // Applies the same checks as AttachFiles, but returns the GUID from AttachFile so
            // callers can load the stored row and write link records.
            AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeBLL attachTypeBll = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
            AttachmentTypeFinder attTypeFinder = new AttachmentTypeFinder();
            attTypeFinder.Key = fileType;
            AttachmentType attType = attachTypeBll.SelectAttachmentTypeByKey(attTypeFinder);
            bool fileExists = true;
            // The CanAttachFile result and the size test decide together whether the GUID or null
            // comes back.
            fileExists = AFBLL.CanAttachFile(doc, idDoc, attType.IdAttachmentType, fileName);
            if (fileData.Length <= 2097152)
            {
                if (fileExists)
                {
                    return AFBLL.AttachFile(doc, idDoc, attType, fileData, string.Empty, fileName, "application/pdf");
                }
            }
            // Null means the size check or CanAttachFile stopped the attach; callers that read
            // .Value then throw.
            return null;
        }
        /// <summary>
        /// Metodo que adjunta el pdf faltante de la factura con la selecion de una factura de venta
        /// </summary>
        /// <param name="IdInvoice">Factura seleccionada</param>
        public void AdjuntarFacturaVenta(int IdInvoice)
        {
            //Si la factura seleccionada es mayor a 0 entonces cargará los archivos adjuntos
            if (IdInvoice > 0)
            {
                // Ids of zero or below are ignored. Up to three PDFs go to a sale invoice: the
                // invoice, the packing list and, only when LigadaPedimentoV1 returns true, a
                // virtual invoice. Each is checked separately, so a rerun adds only the missing
                // ones.
                FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                FacturaVenta selectFactura = new FacturaVenta();

                // A null result from Select skips the invoice without error.
                selectFactura = facturaVentaBLL.Select(IdInvoice);

                if (selectFactura != null)
                {
                    AttachmentTypeBLL attBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
                    string prex = string.Empty;
                    string tiempo = string.Empty;
                    byte[] fileLoaded = null;
                    string sFileName = string.Empty;

                    FacturaBLL FBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    // One prefix, from key Invoice, serves all three file names; the kinds differ
                    // by the word after the invoice number.
                    prex = attBLL.IsNUllorEmptyPrex("Invoice");

                    AttachedFileBLL attachedFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    AttachedFile objAttachedFile = new AttachedFile();
                    objAttachedFile.DocumentType_String = "SEI";
                    AttachedFile objAttachedSearch = new AttachedFile();
                    AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    // The files are stored against document type SEI with the invoice id.
                    DocumentGeneralType docSEI = Document.GetEnum("SEI");
                    //Invoice
                    objAttachedFile.DocumentID = selectFactura.IdFactura;
                    // Code SEI matches the document type used for storage, so the lookups find
                    // files attached by this method.
                    objAttachedFile.Code = "SEI";
                    objAttachedFile.EnumeratedKey = "Invoice";

                    objAttachedSearch = null;
                    // The search uses DocumentID, Code and EnumeratedKey. The same finder is
                    // reused for the next two checks with only EnumeratedKey changed.
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    //Si el archivo no existe donde: didFactura, codeInvoice y enumeraked -> entonces aqui empezará a generar la factura actual
                    if (objAttachedSearch == null)
                    {
                        // GetInvoiceMX builds the invoice PDF; storage goes through AttachFiles
                        // with its size limit.
                        fileLoaded = AFBLL.GetInvoiceMX(selectFactura.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        // For invoice number F-100, the name is the prefix, then
                        // F-100SalesInvoice, the stamp and .pdf.
                        sFileName = prex + selectFactura.NumeroFactura + "SalesInvoice" + tiempo + ".pdf";

                        AttachFiles(docSEI, selectFactura.IdFactura, "Invoice", fileLoaded, sFileName);
                    }

                    //PackingList
                    objAttachedFile.EnumeratedKey = "PackingList";

                    objAttachedSearch = null;
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    if (objAttachedSearch == null)
                    {
                        // The packing list is generated only when none is attached under key
                        // PackingList.
                        fileLoaded = AFBLL.GetListaEmpaque(selectFactura.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        sFileName = prex + selectFactura.NumeroFactura + "PackingList" + tiempo + ".pdf";

                        AttachFiles(docSEI, selectFactura.IdFactura, "PackingList", fileLoaded, sFileName);
                    }

                    //Factura Virtual
                    objAttachedFile.EnumeratedKey = "VirtualInvoice";
                    objAttachedSearch = null;
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    // The link check runs for every invoice, even when the virtual invoice is
                    // already attached.
                    bool liagadaPedimentoV1 = FBLL.LigadaPedimentoV1(IdInvoice);

                    // Both conditions must hold: no virtual invoice yet, and LigadaPedimentoV1
                    // true.
                    if (objAttachedSearch == null && liagadaPedimentoV1)
                    {
                        fileLoaded = AFBLL.GetFacturaVirtual(selectFactura.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        sFileName = prex + selectFactura.NumeroFactura + "VirtualInvoice" + tiempo + ".pdf";

                        AttachFiles(docSEI, selectFactura.IdFactura, "VirtualInvoice", fileLoaded, sFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que adjunta el pdf faltante de la factura con la selecion de una factura de compra
        /// </summary>
        /// <param name="idFactura">Factura seleccionada</param>
        public void AdjuntarFacturaCompra(int idFactura)
        {
            //Si la factura seleccionada es diferente de -1 entonces cargará los archivos adjuntos
            if (idFactura != -1)
            {
                // Same three-step flow as AdjuntarFacturaVenta, with document type PIN and the
                // word PurchaseInvoice. Here only -1 is excluded, so an id of 0 is passed to
                // Select.
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                FacturaCompra selectFacturaCompra = new FacturaCompra();

                // A null result from Select skips the invoice without error.
                selectFacturaCompra = facturaCompraBLL.Select(idFactura);

                if (selectFacturaCompra != null)
                {
                    AttachmentTypeBLL attBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
                    string prex = string.Empty;
                    string tiempo = string.Empty;
                    byte[] fileLoaded = null;
                    string sFileName = string.Empty;

                    FacturaBLL FBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    prex = attBLL.IsNUllorEmptyPrex("Invoice");

                    AttachedFileBLL attachedFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    AttachedFile objAttachedFile = new AttachedFile();
                    // PIN is used both as the lookup code and as the storage document type.
                    objAttachedFile.DocumentType_String = "PIN";
                    AttachedFile objAttachedSearch = new AttachedFile();
                    AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    DocumentGeneralType docPIN = Document.GetEnum("PIN");

                    //Invoice
                    objAttachedFile.DocumentID = selectFacturaCompra.IdFactura;
                    objAttachedFile.Code = "PIN";
                    objAttachedFile.EnumeratedKey = "Invoice";

                    objAttachedSearch = null;
                    // The finder is reused for the packing list and virtual invoice checks,
                    // changing only EnumeratedKey.
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    //Si el archivo no existe donde: didFactura, codeInvoice y enumeraked -> entonces aqui empezará a generar la factura actual
                    if (objAttachedSearch == null)
                    {
                        fileLoaded = AFBLL.GetInvoiceMX(selectFacturaCompra.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        // Like the sale variant, but the word after the number is PurchaseInvoice.
                        sFileName = prex + selectFacturaCompra.NumeroFactura + "PurchaseInvoice" + tiempo + ".pdf";

                        AttachFiles(docPIN, selectFacturaCompra.IdFactura, "Invoice", fileLoaded, sFileName);
                    }

                    //PackingList
                    objAttachedFile.EnumeratedKey = "PackingList";

                    objAttachedSearch = null;
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    if (objAttachedSearch == null)
                    {
                        fileLoaded = AFBLL.GetListaEmpaque(selectFacturaCompra.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        sFileName = prex + selectFacturaCompra.NumeroFactura + "PackingList" + tiempo + ".pdf";

                        AttachFiles(docPIN, selectFacturaCompra.IdFactura, "PackingList", fileLoaded, sFileName);
                    }

                    //Factura Virtual
                    objAttachedFile.EnumeratedKey = "VirtualInvoice";
                    objAttachedSearch = null;
                    objAttachedSearch = attachedFilebll.SelectAttachedFileByIdFacturaCodeEnumeratedKeyForGenerateRKDocuments(objAttachedFile);

                    // The virtual invoice is attached only when LigadaPedimentoV1 returns true for
                    // this id.
                    bool liagadaPedimentoV1 = FBLL.LigadaPedimentoV1(idFactura);

                    if (objAttachedSearch == null && liagadaPedimentoV1)
                    {
                        fileLoaded = AFBLL.GetFacturaVirtual(selectFacturaCompra.IdFactura);
                        tiempo = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                        sFileName = prex + selectFacturaCompra.NumeroFactura + "VirtualInvoice" + tiempo + ".pdf";

                        AttachFiles(docPIN, selectFacturaCompra.IdFactura, "VirtualInvoice", fileLoaded, sFileName);
                    }
                }
            }
        }

        #region COVEXMLResponse
            /// <summary>
            /// Evento que genera los XMLs de COVEXMLResponse
            /// </summary>
            protected void btnCOVEXMLResponse_OnClick(object sender, EventArgs e)
            {
                // Same batch pattern as the other handlers, including the rule that the count must
                // not exceed the pending rows.
                try
                {
                    // Mode 79 is the same set counted by ShowCOVEXMLResponse.
                    DataSet dsFacturas = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 79);

                    if (dsFacturas != null && dsFacturas.Tables[0].Rows.Count > 0)
                    {
                        int numberTable = dsFacturas.Tables[0].Rows.Count;
                        int numberOfDocuments;
                        if (int.TryParse(txtCOVEXMLResponse.Text, out numberOfDocuments))
                        {
                            if (numberOfDocuments > 0)
                            {
                                for (int i = 0; i < numberOfDocuments; i++)
                                {
                                    int idFactura = 0;
                                    if (int.TryParse(dsFacturas.Tables[0].Rows[i]["IdFactura"].ToString(), out idFactura))
                                    {
                                        // Each invoice may receive one XML per COVE file row.
                                        GenerarAdjuntarCOVEXMLResponse(idFactura);
                                        numberTable = numberTable - 1;
                                    }
                                }
                                // The label shows the pending total minus the rows processed, not
                                // a fresh count.
                                lblNumeroCOVEXMLResponse.Text = numberTable.ToString();
                            }
                        }
                    }
                    txtCOVEXMLResponse.Text = string.Empty;
                }
                catch (Exception ex)
                {
                    custError.ErrorMessage = ex.Message;
                    custError.IsValid = false;
                }
            }
            /// <summary>
            /// Adjuntar el archivo de COVEXMLResponse de la factura
            /// </summary>
            /// <param name="IdFactura">Identity de la factura</param>
            public void GenerarAdjuntarCOVEXMLResponse(int IdFactura)
            {
                // Uses LoginInfo.CurrentLoginInfo instead of the SupplyTrackPage.getLoginInfo()
                // call used by the other methods here.
                var logInfo = LoginInfo.CurrentLoginInfo;
                COVEFilesBLL BLL = new COVEFilesBLL(logInfo);
                IList<COVEFiles> ListCOVEFiles = new List<COVEFiles>();
                COVEFiles Finder = new COVEFiles();

                Finder.IdFactura = IdFactura;
                // Every COVE file row of the invoice is attached with no existence check, so
                // running again for the same invoice calls AttachFile again.
                ListCOVEFiles = BLL.Select(Finder);

                foreach (var file in ListCOVEFiles)
                {
                    AttachedFileBLL AFBLL = new AttachedFileBLL(logInfo);
                    AttachmentTypeBLL attachmentTypeBLL = new AttachmentTypeBLL(logInfo);

                    FacturaBLL FBLL = new FacturaBLL(logInfo);
                    Factura selectFactura = new Factura();

                    // The invoice is selected again inside the loop for each COVE file.
                    selectFactura = FBLL.Select(IdFactura);

                    // Purchase invoices are stored under PIN and sale invoices under SEI; when the
                    // invoice is not found, the enum's default value is used.
                    var docType = selectFactura != null ? (selectFactura.Compra ? DocumentGeneralType.PIN : DocumentGeneralType.SEI) : default(DocumentGeneralType);
                    // XMLResponse is encoded as UTF-8; a null XMLResponse makes GetBytes throw
                    // ArgumentNullException.
                    var fileData = System.Text.Encoding.UTF8.GetBytes(file.XMLResponse);
                    var attachmentType = attachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "COVEXMLResponse" });
                    // The true flag is passed here, while the request generator passes false to
                    // the same naming method.
                    var fileName = new COVEFilesBLL(logInfo).GenerateXMLCOVEFileName(IdFactura, true);

                    // AttachFile is called directly, so neither the 2 MiB limit nor CanAttachFile
                    // applies, and the MIME type is text/xml.
                    AFBLL.AttachFile(docType, IdFactura, attachmentType, fileData, Resources.SupplyTrack.ResponseXML, fileName, "text/xml");
                }
            }
            /// <summary>
            /// Metodo que encuentra cuantos COVEXMLResponse existen en la base de datos.
            /// </summary>
            public void ShowCOVEXMLResponse()
            {
                // Mode 79 is queried separately here and is not part of the DataSets loaded in
                // showPedimentos.
                DataSet dsFacturas = MELTEMEX.SupplyTrack.Clases.clsFacturas.GetDocumentsRKForHistoricInvoices(Tools.ApplicationSettings.ConnectionString, 79);

                // The label is set to 0 first, so a null DataSet shows 0 instead of leaving old
                // text.
                lblNumeroCOVEXMLResponse.Text = "0";
                //Facturas COVE
                if (dsFacturas != null && dsFacturas.Tables != null)
                {
                    if (dsFacturas.Tables[0] != null)
                    {
                        lblNumeroCOVEXMLResponse.Text = dsFacturas.Tables[0].Rows.Count.ToString();
                    }
                }
            }
        #endregion

        #region Detalle de COVE
            /// <summary>
            /// Genera los detalles del COVE
            /// </summary>
            /// <param name="IdFactura">IdFactura</param>
            public void GenerarAdjuntarDetalleCove(int IdFactura)
            {
                // Only -1 is excluded; any other id is processed.
                if (IdFactura != -1)
                {
                    COVEInfoBLL cOVEInfoBLL = new COVEInfoBLL(SupplyTrackPage.getLoginInfo());
                    // The COVE detail bytes are generated before the invoice is confirmed to
                    // exist, and they are discarded when it is not found.
                    byte[] fileLoaded = cOVEInfoBLL.GenerarCOVEInfo(IdFactura);

                    AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    AttachmentTypeBLL attachTypeBll = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());

                    FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    Factura selectFactura = new Factura();
                    // A missing invoice skips the attach silently.
                    selectFactura = facturaBLL.Select(IdFactura);

                    if (selectFactura != null)
                    {
                        // Purchase invoices are stored under PIN and sale invoices under SEI.
                        DocumentGeneralType docType = selectFactura != null ? (selectFactura.Compra ? DocumentGeneralType.PIN : DocumentGeneralType.SEI) : default(DocumentGeneralType);

                        var fileData = fileLoaded;
                        var attachmentType = attachTypeBll.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "COVEDetail" });
                        // The file name comes from the COVE info BLL for this invoice, with no
                        // timestamp added here.
                        var fileName = cOVEInfoBLL.GenerateCOVEInfoName(IdFactura);

                        // A direct AttachFile call as application/pdf, so neither the size limit
                        // nor CanAttachFile applies.
                        AFBLL.AttachFile(docType, IdFactura, attachmentType, fileData, Resources.SupplyTrack.COVEAcknowledgment, fileName, "application/pdf");
                    }
                }
            }
        #endregion

        #region XMLReqCOVE
            /// <summary>
            /// Genera los XML de XMLReqCOVE
            /// </summary>
            /// <param name="IdFactura">IdFactura</param>
            public void GenerarAdjuntarXMLReqCOVE(int IdFactura)
            {
                // Attaches the sent XML of every COVE file row of the invoice as a COVEXMLRequest
                // attachment.
                COVEFilesBLL cOVEFilesBLL = new COVEFilesBLL(SupplyTrackPage.getLoginInfo());
                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(SupplyTrackPage.getLoginInfo());
                IList<COVEFiles> listCoveFiles = new List<COVEFiles>();
                COVEFiles objCoveFiles = new COVEFiles();

                string newXmlString = string.Empty;
                string newFileName = string.Empty;

                FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());

                objCoveFiles.IdFactura = IdFactura;
                // The finder carries only IdFactura, so every COVE file row of that invoice is
                // returned.
                listCoveFiles = cOVEFilesBLL.Select(objCoveFiles);

                foreach (var item in listCoveFiles)
                {
                    // The naming flag is false here and true in GenerarAdjuntarCOVEXMLResponse.
                    newFileName = cOVEFilesBLL.GenerateXMLCOVEFileName(item.IdFactura, false);
                    newXmlString = item.XMLSent;

                    // Encoding.Default uses the system's active code page on .NET Framework,
                    // unlike the UTF-8 used for the COVE response.
                    byte[] xmlBytes = System.Text.Encoding.Default.GetBytes(newXmlString);

                    Factura objFactura = facturaBLL.Select(IdFactura);
                    // Purchase invoices resolve to PIN and sale invoices to SEI; the invoice is
                    // selected again for each file row.
                    DocumentGeneralType docType = objFactura.Compra ? Document.GetEnum("PIN") : Document.GetEnum("SEI");

                    int IdDoc;
                    string fileType;

                    IdDoc = IdFactura;
                    fileType = "COVEXMLRequest";

                    // Goes through AttachFiles, so the 2 MiB limit and CanAttachFile decide
                    // whether each XML is stored.
                    AttachFiles(docType, IdDoc, fileType, xmlBytes, newFileName);
                }
            }
        #endregion

        #region XModa
            /// <summary>
            /// Genera y adjunta el documento XModa
            /// </summary>
            public void AdjuntarDigitalXMLResponse(int IdPrepedimento)
            {
                // Attaches the XML response of every digitalization file of the pedimento under
                // key DigitalXMLResponse.
                IList<DigitalizationFiles> digitalizationFiles = new List<DigitalizationFiles>();
                DigitalizationFilesBLL digitalizationFilesBLL = new DigitalizationFilesBLL(SupplyTrackPage.getLoginInfo());
                Brimelor.Shared.Enums.DocumentGeneralType docGALDARIO = Document.GetEnum("GALDARIO");

                // Digitalization files are fetched by pedimento id; an empty list attaches
                // nothing.
                digitalizationFiles = digitalizationFilesBLL.SelectDigitalizationFilesByIdPedimento(IdPrepedimento);

                string newFileName = "";

                foreach (var item in digitalizationFiles)
                {

                    // XMLResponse is encoded with Encoding.Default; a null value makes GetBytes
                    // throw.
                    byte[] xmlBytes = System.Text.Encoding.Default.GetBytes(item.XMLResponse);

                    // The name is derived from the digitalization file's IdAttachedFile.
                    newFileName = digitalizationFilesBLL.GenerateXMLDigitalFileName(item.IdAttachedFile);

                    // Storage goes through AttachFiles, so the size limit and CanAttachFile apply.
                    AttachFiles(docGALDARIO, IdPrepedimento, "DigitalXMLResponse", xmlBytes, newFileName);
                }
            }
        #endregion

        #region XMLReqDODA
            /// <summary>
            /// Attaches every stored XML request of every DODA of the pedimento, under document
            /// type DODA with the pedimento id. No existence check is made, so each call stores the
            /// requests again as far as AttachFile allows.
            /// </summary>
            private void GenerarAdjuntarXMLReqDODA(int IdPrepedimento)
            {
                AttachedFileBLL AFBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                DODABLL DODABLL = new DODABLL(SupplyTrackPage.getLoginInfo());
                IList<int> ListIDDodas = new List<int>();
                AttachmentTypeBLL attachTypeBll = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());
                DODAFilesBLL DODAFilesBLL = new DODAFilesBLL(SupplyTrackPage.getLoginInfo());
                // The DODA ids for the pedimento drive the outer loop.
                ListIDDodas = DODABLL.getDODAbyIdPrepedimento(IdPrepedimento);

                foreach (int id in ListIDDodas)
                {
                    IList<DODAFiles> ListaDODAFiles = new List<DODAFiles>();
                    // Each DODA can hold several files, and all of them are attached.
                    ListaDODAFiles = DODAFilesBLL.SelectDODAFilesByIdDODA(id);
                    foreach (DODAFiles item in ListaDODAFiles)
                    {
                        // XMLRequest is encoded with Encoding.Default.
                        byte[] xmlRequestBytes = System.Text.Encoding.Default.GetBytes(item.XMLRequest);
                        // The attachment type is looked up again for each file with the same key.
                        AttachmentType attachmentType = attachTypeBll.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "DODAXMLRequest" });
                        // The false flag is passed here; the response method passes true.
                        string newFileNameRequest = DODAFilesBLL.GenerateXMLDODAFileName(false);
                        //Thread time to save the files with the name generated
                        System.Threading.Thread.Sleep(1000);
                        // This direct call skips the size limit and CanAttachFile. The one-second
                        // pause just above runs before every file, so 4 files take at least 4
                        // seconds.
                        AFBLL.AttachFile(DocumentGeneralType.DODA, IdPrepedimento, attachmentType, xmlRequestBytes, Resources.SupplyTrack.DODARequestFileStr, newFileNameRequest, "text/xml");
                    }

                }
            }
        #endregion
        #region ResponseXMLDODA
            /// <summary>
            /// Metodo que genera los archivos XML de RespuestaDODA
            /// </summary>
            /// <param name="IdPrepedimento">IdPrepedimento</param>
            public void GenerateXMLResponseDODA(int IdPrepedimento)
            {
                // Reads the DODA files through the data layer directly, keeps at most one response
                // file per DODA, then attaches each one.
                DAL.DODAFilesDAL DODAFilesDAL = new DAL.DODAFilesDAL();
                IList<DODAFiles> DODAFileList = new List<DODAFiles>();
                DODAFiles Finder = new DODAFiles();
                DODABLL dODABLL = new DODABLL(SupplyTrackPage.getLoginInfo());
                // The DODA ids for the pedimento decide which files are collected.
                IList<int> listIdDODA = dODABLL.getDODAbyIdPrepedimento(IdPrepedimento);

                foreach (var item in listIdDODA)
                {
                    // The same finder is reused, with only IdDODA changed on each pass.
                    Finder.IdDODA = item;
                    // Select runs twice for a DODA that has files: once for the count and once to
                    // take the first element. Later files of that DODA are not attached.
                    if (DODAFilesDAL.Select(Finder).Count > 0)
                    {
                        DODAFileList.Add(DODAFilesDAL.Select(Finder).ElementAt(0));
                    }
                }

                foreach (DODAFiles File in DODAFileList)
                {
                    DODAFilesBLL DODAFilesBLL = new DODAFilesBLL(SupplyTrackPage.getLoginInfo());
                    SettingsBLL SettingsBLL = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                    AttachedFileBLL AttachedFileBLL = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                    AttachmentTypeBLL AttachmentTypeBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());

                    // XMLResponse is encoded as UTF-8, unlike the request method, which uses
                    // Encoding.Default.
                    byte[] FileBytes = System.Text.Encoding.UTF8.GetBytes(File.XMLResponse);
                    AttachmentType attachmentType = AttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "DODAXMLResponse" });
                    // The true flag is passed to the same naming method the request method calls
                    // with false.
                    string FileName = DODAFilesBLL.GenerateXMLDODAFileName(true);

                    // A one-second pause before each attach, as in the request method.
                    System.Threading.Thread.Sleep(1000);

                    // A direct AttachFile call as text/xml, with no size limit or CanAttachFile
                    // check.
                    AttachedFileBLL.AttachFile(DocumentGeneralType.DODA, IdPrepedimento, attachmentType, FileBytes, Resources.SupplyTrack.DODAResponseFileStr, FileName, "text/xml");
                }
            }
        #endregion
        #region Acuses de COVE
            /// <summary>
            /// Carga el archivo XML pdf de Acuse COVE
            /// </summary>
            public void GenerarAdjuntarAcuseCOVE(int IdFactura)
            {
                // Generates and attaches the COVE acknowledgment for one invoice unless one is
                // already attached.
                AcuseCOVEBLL acuseCOVEBLL = new AcuseCOVEBLL(SupplyTrackPage.getLoginInfo());
                AcuseCOVE objAcuseCOVE = new AcuseCOVE();

                AttachedFileBLL attachedFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                AttachedFile objAttachedFileFinder = new AttachedFile();
                AttachedFile objAttachedFileSelect = new AttachedFile();
                FacturaBLL FBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                Factura selectFactura = new Factura();

                // Ids of zero or below do nothing.
                if (IdFactura > 0)
                {
                    selectFactura = FBLL.Select(IdFactura);
                    // The lookup code is PIN for purchase invoices and SEI for sale invoices.
                    string codeInvoice = selectFactura.Compra ? "PIN" : "SEI";
                    objAttachedFileFinder.DocumentID = IdFactura;
                    objAttachedFileFinder.DocumentString = codeInvoice;

                    // Looks for an acknowledgment already attached to this invoice under its code;
                    // only a null result leads to generation.
                    objAttachedFileSelect = attachedFilebll.SelectAttachFileAcuseCOVE(objAttachedFileFinder);
                    //Si el acuse COVE no esta cargado en la tabla AttachedFile, cargar el archivo.
                    if (objAttachedFileSelect == null)
                    {
                        
                        //Si el acuse COVE es nulo, cargar el acuse COVE 
                        objAcuseCOVE = acuseCOVEBLL.SearchAcuseCOVEbyIdInvoice(IdFactura);
                        // The acknowledgment record found for the invoice is handed over, and it
                        // may be null.
                        AdjuntarAcuseCOVE(objAcuseCOVE);
                    }
                }
            }
            /// <summary>
            /// Carga el archivo XML pdf de Acuse COVE
            /// </summary>
            public void AdjuntarAcuseCOVE(AcuseCOVE objAcuseCOVE)
            {
                // Each guard, whether a null record, an empty NumeroCOVE or null generated bytes,
                // returns silently, so the invoice remains pending.
                AcuseCOVEBLL acuseCOVEBLL = new AcuseCOVEBLL(SupplyTrackPage.getLoginInfo());
                AttachedFileBLL attachedFilebll = new AttachedFileBLL(SupplyTrackPage.getLoginInfo());
                if (objAcuseCOVE != null)
                {
                    if (!string.IsNullOrEmpty(objAcuseCOVE.NumeroCOVE))
                    {
                        // The PDF is generated from the invoice id held by the acknowledgment
                        // record.
                        byte[] FileLoaded = acuseCOVEBLL.GenerarAcuseCOVE(objAcuseCOVE.IdFactura);
                        if (FileLoaded != null)
                        {
                            AttachmentTypeBLL attBLL = new AttachmentTypeBLL(SupplyTrackPage.getLoginInfo());

                            FacturaBLL FBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                            Factura selectFactura = new Factura();

                            // The invoice is loaded to choose between PIN and SEI.
                            selectFactura = FBLL.Select(objAcuseCOVE.IdFactura);

                            // Purchase invoices are stored under PIN and sale invoices under SEI;
                            // a missing invoice falls back to the enum's default value.
                            DocumentGeneralType docType = selectFactura != null ? (selectFactura.Compra ? DocumentGeneralType.PIN : DocumentGeneralType.SEI) : default(DocumentGeneralType);
                            var fileData = FileLoaded;
                            // This key contains a space, unlike the other attachment keys used
                            // here.
                            var attachmentType = attBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "COVE Acknowledgment" });
                            // The file name comes from the acknowledgment BLL for this invoice.
                            var fileName = acuseCOVEBLL.GenerarNombreAcuseCOVE(objAcuseCOVE.IdFactura);

                            // A direct AttachFile call as application/pdf, with no size limit or
                            // CanAttachFile check.
                            attachedFilebll.AttachFile(docType, objAcuseCOVE.IdFactura, attachmentType, fileData, Resources.SupplyTrack.COVEAcknowledgment, fileName, "application/pdf");
                        }
                    }
                }
            }
        #endregion
        #endregion
    }
}
