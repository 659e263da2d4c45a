/*
 * Audits an uploaded GLOSA file against the company's pedimento records and drives the audit
 * page's panels. SelectGLOSAPedimentos reads the file's records and looks up each matching
 * pedimento. It runs every found pedimento through a chain of map checks and stores the ones that
 * fail in ListPedimetosWrong, then fills the summary labels and popup links. viewN2_Click relies
 * on that stored list: it attaches invoices to each entry and binds the list to grdNivel2.
 * grdNivel2_RowDataBound then fills each row's hidden fields and status image. btnNew_Click and
 * btnBuscar_Click only switch which panels are visible.
 */
#region - Imports -
using System;
using System.Collections.Generic;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Linq;
using System.Web.UI.WebControls;

using TalmeRo.eHub.Common;
#endregion 

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {

        /// <summary>
        /// Sorts the file's records into three groups: records with no matching pedimento,
        /// pedimentos that fail a map check, and pedimentos that pass every check. The counts of
        /// these groups feed Label1 to Label3, and the failing group is kept for the level-two
        /// view.
        /// </summary>
        protected void SelectGLOSAPedimentos(int idFile)
        {
            GLOSAFinder filterGlosa = new GLOSAFinder();
            GLOSABLL glosaBll = new GLOSABLL(getLoginInfo());
            filterGlosa.IdFileLoaded = idFile;
            // Each returned GLOSA record carries the patente, custom section and pedimento number
            // used as the lookup key below.
            IList<GLOSA> listRecords = glosaBll.SelectGLOSAPedimentos(filterGlosa);
            IList<Pedimento> glosaPedimentos = new List<Pedimento> ();
            // countNoExistPedimento always equals listNoExistPedimentos.Count, because both change
            // together in the not-found branch.
            int countNoExistPedimento = 0;
            IList<GLOSAFinder> listNoExistPedimentos = new List<GLOSAFinder>();
            IList<Pedimento> pedimentoOKNumLines = new List<Pedimento>();
            IList<Pedimento> pedimentosFRecordNoMatch = new List<Pedimento>();

            foreach (GLOSA item in listRecords)
            {
                // A new DAL and finder are built for each record, so there is one lookup per GLOSA
                // record.
                PedimentoDAL pedimentoDAL = new PedimentoDAL();
                PedimentoFinder pedimentoFinder = new PedimentoFinder();
                pedimentoFinder.Patente = item.Patente;
                pedimentoFinder.Seccion = item.CustomSection;
                pedimentoFinder.NumeroPedimento = item.Pedimento;
                // The lookup is limited to the logged-in company, so a pedimento owned by another
                // company counts as not existing.
                pedimentoFinder.IdEntidadOperacion = getLoginInfo().IdCompany;
                // A null result sends the record to the not-found branch instead of the audit
                // loop.
                Pedimento pedimento = pedimentoDAL.SelectByGLOSA501(pedimentoFinder);
                if (pedimento != null)
                {
                    glosaPedimentos.Add(pedimento);

                   
                    
                } else
                {
                    GLOSAFinder idFieldPedimento = new GLOSAFinder();
                    // The id comes from the IdFile query value rather than the idFile parameter;
                    // int.Parse throws if that value is missing or not numeric.
                    idFieldPedimento.IdField = int.Parse(Request.QueryString["IdFile"].ToString());
                    idFieldPedimento.Pedimento = item.Pedimento;
                    idFieldPedimento.Patente = item.Patente;
                    idFieldPedimento.CustomSection = item.CustomSection;
                    idFieldPedimento.RFC = item.RFC;
                    idFieldPedimento.ContributorName = item.ContributorName;
                    idFieldPedimento.ContributorCP = item.ContributorCP;
                    idFieldPedimento.ContributorStreet = item.ContributorStreet;

                    // Records in listNoExistPedimentos are only collected and counted here; the
                    // popup opened through hLinkButtonInsert handles creating them.
                    countNoExistPedimento++;
                    listNoExistPedimentos.Add(idFieldPedimento);
                }

              
                
            }
            
            
                // Only pedimentos found in the database reach the map checks.
                foreach (Pedimento pedimento in glosaPedimentos)
                {


                    GLOSAFinder filterRecord = new GLOSAFinder();
                    filterRecord.Patente = pedimento.Patente;
                    filterRecord.Pedimento = pedimento.NumeroPedimento;
                    // The pedimento's AduanaDespacho fills CustomSection, mirroring how
                    // item.CustomSection filled Seccion in the lookup above.
                    filterRecord.CustomSection = pedimento.AduanaDespacho;

                    #region Validations
                    // The checks run in a fixed order and stop at the first false result, so each
                    // pedimento is added to exactly one list. For example, if map501 and map502
                    // pass but map503 fails, the pedimento goes to pedimentosFRecordNoMatch and
                    // map504 onward are never called. A pedimento reaches pedimentoOKNumLines only
                    // when all sixteen checks return true.
                    if (!map501(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map502(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map503(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map504(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map505(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map506(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map509(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map510(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map511(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map512(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map520(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map551(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map554(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map557(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map556(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    }
                    else if (!map558(filterRecord, idFile))
                    {
                        pedimentosFRecordNoMatch.Add(pedimento);
                    } else
                        pedimentoOKNumLines.Add(pedimento);
                    #endregion
                }
           
            // Stores the mismatches for viewN2_Click, which reads ListPedimetosWrong instead of
            // recomputing the checks.
            ListPedimetosWrong = pedimentosFRecordNoMatch;
            // The creation summary and load-detail links appear only when at least one GLOSA
            // record had no matching pedimento.
            if (countNoExistPedimento > 0)
            {
                // The same popup URL is reused by hLinkButtonInsert and hlViewCreated, and both
                // carry the current idFile.
                string url = "Pop_AddPedimentosFromGLOSA.aspx?IdFile=" + idFile;
                hLinkButtonInsert.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", url);
                // The branch depends on how many pedimentos are missing. With a maximum of 50, 30
                // missing pedimentos take the first branch, which also shows lblAuditSummary and
                // trPedimentosCreados and hides Label3 and hLinkButtonInsert. 80 missing
                // pedimentos take the else branch, which fills the same labels but leaves those
                // four controls as they were.
                int maximImpoExport = ApplicationSettings.MaximumImportExportForm;
                // The empty array is replaced by the service result, which is read by position as
                // created, not created and incomplete counts.
                int[] statusCount = new int[3];
                if (countNoExistPedimento <= maximImpoExport)
                {
                    statusCount = glosaBll.ObtenerStatusPedimentosXCarga(idFile);
                    int pedimentoCreados = statusCount[0];
                    int pedimentoNoCreados = statusCount[1];
                    int Incompletos = statusCount[2];
                    lblAuditSummary.Visible = true;
                    lblCreados.Text = pedimentoCreados.ToString() + " " + Resources.SupplyTrack.PedimentosCreados;
                    lblNoCreados.Text = pedimentoNoCreados.ToString() + " " + Resources.SupplyTrack.PedimentosNoCreados;
                    lblIncompletos.Text = Incompletos.ToString() + " " + Resources.SupplyTrack.PedimentosIncompletos;
                    lblMsgCreados.Text = Resources.SupplyTrack.CreateMissingDocuments + " ";
                    hlViewCreated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", url);
                    
                    trPedimentosCreados.Visible = true;
                    imgCreados.Visible = true;
                    imgNoCreados.Visible = true;
                    imgIncompletos.Visible = true;

                    Label3.Visible = false;
                    hLinkButtonInsert.Visible = false;
                    loadDetail.Visible = true;
                    ClikLoadDetail.Visible = true;
                    loadDetail22.Visible = true;
                    //log
                    
                    GLOSAFilesLoadedBLL glosaFilesLoadedBll = new GLOSAFilesLoadedBLL(getLoginInfo());
                    // The load-detail text and colour depend on whether the file's load recorded
                    // errors: black success text when it did not, red failure text and a red link
                    // when it did.
                    if (!glosaFilesLoadedBll.HasErrorsLoadDetail(idFile))
                    {
                        loadDetail.Text = Resources.SupplyTrack.loadDetail1S;
                        loadDetail22.Text = Resources.SupplyTrack.loadDetail2;
                        loadDetail.ForeColor = System.Drawing.Color.Black;
                        loadDetail22.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        loadDetail22.Text = Resources.SupplyTrack.loadDetail2;
                        loadDetail.Text = Resources.SupplyTrack.loadDetail1F;
                        loadDetail.ForeColor = System.Drawing.Color.Red;
                        loadDetail22.ForeColor = System.Drawing.Color.Red;
                        ClikLoadDetail.ForeColor = System.Drawing.Color.Red;
                    }
                    // The log popup uses its own page, Pop_GLOSALoadDetails.aspx, keyed by the
                    // same idFile.
                    string urlLog = "Pop_GLOSALoadDetails.aspx?IdFile=" + idFile;
                    
                    ClikLoadDetail.Visible = true;
                    ClikLoadDetail.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", urlLog);


                }
                else
                {
                    // Repeats the counts, images and load-detail handling of the first branch,
                    // without changing the visibility of the summary row, Label3 or the insert
                    // link.
                    statusCount = glosaBll.ObtenerStatusPedimentosXCarga(idFile);
                    int pedimentoCreados = statusCount[0];
                    int pedimentoNoCreados = statusCount[1];
                    int Incompletos = statusCount[2];

                    
                    lblCreados.Text = pedimentoCreados.ToString() + " " + Resources.SupplyTrack.PedimentosCreados;
                    lblNoCreados.Text = pedimentoNoCreados + " " + Resources.SupplyTrack.PedimentosNoCreados;
                    lblIncompletos.Text = Incompletos + " " + Resources.SupplyTrack.PedimentosIncompletos;
         
                    imgCreados.Visible = true;
                    imgNoCreados.Visible = true;
                    imgIncompletos.Visible = true;

                    lblMsgCreados.Text = Resources.SupplyTrack.CreateMissingDocuments + " ";
                    hlViewCreated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", url);
                    loadDetail.Visible = true;
                    ClikLoadDetail.Visible = true;
                    loadDetail22.Visible = true;


                    GLOSAFilesLoadedBLL glosaFilesLoadedBll = new GLOSAFilesLoadedBLL(getLoginInfo());
                    if (!glosaFilesLoadedBll.HasErrorsLoadDetail(idFile))
                    {
                        loadDetail.Text = Resources.SupplyTrack.loadDetail1S;
                        loadDetail22.Text = Resources.SupplyTrack.loadDetail2;
                        loadDetail.ForeColor = System.Drawing.Color.Black;
                        loadDetail22.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        loadDetail22.Text = Resources.SupplyTrack.loadDetail2;
                        loadDetail.Text = Resources.SupplyTrack.loadDetail1F;
                        loadDetail.ForeColor = System.Drawing.Color.Red;
                        loadDetail22.ForeColor = System.Drawing.Color.Red;
                        ClikLoadDetail.ForeColor = System.Drawing.Color.Red;
                    }
                    string urlLog = "Pop_GLOSALoadDetails.aspx?IdFile=" + idFile;

                    ClikLoadDetail.Visible = true;
                    ClikLoadDetail.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", urlLog);

        
            }
            }
            // These three labels are set on every call, including when a count is zero.
            Label1.Text = Resources.SupplyTrack.ThereAre + " " + pedimentoOKNumLines.Count.ToString() + " " + Resources.SupplyTrack.ImportExportWithoutDifferences;
            Label2.Text = Resources.SupplyTrack.ThereAre + " " + pedimentosFRecordNoMatch.Count.ToString() + " " + Resources.SupplyTrack.ImpoExport;
            // Label3 reports countNoExistPedimento; in the first branch above it is filled but
            // kept hidden.
            Label3.Text = Resources.SupplyTrack.ThereAre + " " + countNoExistPedimento + " " + Resources.SupplyTrack.ImportExportForms + " " + Resources.SupplyTrack.GlosaNoexist + " " + Resources.SupplyTrack.CreateMissingDocuments + "  ";

            // The audit row is shown only when some pedimento failed a map check, while the
            // level-one row is always shown.
            if (pedimentosFRecordNoMatch.Count > 0) trAudit.Visible = true;
            trNivel1.Visible = true;
            // updatePanel2 is refreshed explicitly, so the changes above reach the browser in a
            // partial update.
            updatePanel2.Update();
        }

        /// <summary>
        /// Switches to the new-upload view: shows the body row and hides the GLOSA, search and date
        /// controls along with the invalid-RFC message.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            trBody.Visible = true;
            trGLOSA.Visible = false;

            trRow.Visible = false;
            trSearch.Visible = false;
            FechaCarga.Visible = false;
            LabelFecha.Visible = false;

            lblInvalidRFC.Visible = false;
        }

        /// <summary>
        /// Switches to the search view and clears the reference and date filters, so each search
        /// starts empty; updatePanel1 is refreshed to show it.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            trBody.Visible = false;
            trGLOSA.Visible = false;

            trRow.Visible = false;
            trSearch.Visible = true;

            lblInvalidRFC.Visible = false;

            trSearchSummary.Visible = false;
            trNivel1.Visible = false;

            txtSearchReference.Text = string.Empty;
            
            txtDateFrom.Text = string.Empty;
            txtDateTo.Text = string.Empty;
            updatePanel1.Update();
        }

        /// <summary>
        /// Builds the level-two view from ListPedimetosWrong. For each failing pedimento it gathers
        /// invoices from two sources, first its prepedimento details and then the GLOSA 505 map,
        /// and assigns the result to FacturasPedimento before binding the grid.
        /// </summary>
        protected void viewN2_Click(object sender, EventArgs e)
        {
            IList<Pedimento> pedWrong = ListPedimetosWrong;
            foreach (Pedimento ped in pedWrong)
            {
                IList<FacturaCompra> facturaList = new List<FacturaCompra>();
                PrepedimentoDetailBLL prepedidentoDetail = new PrepedimentoDetailBLL(getLoginInfo());
                PrepedimentoDetailFinder prepedidentoDetailFinder = new PrepedimentoDetailFinder();
                prepedidentoDetailFinder.IdPrepedimento = ped.IdPrepedimento;
                // Each prepedimento detail refers to one invoice by IdFactura, which is loaded one
                // at a time below.
                IList<PrepedimentoDetail> listpprepedidentoDetail = prepedidentoDetail.Select(prepedidentoDetailFinder);
                foreach (PrepedimentoDetail item in listpprepedidentoDetail)
                {
                    FacturaCompraBLL facturaCompraBll = new FacturaCompraBLL(getLoginInfo());
                    FacturaCompra facturacompra = facturaCompraBll.Select(item.IdFactura);
                    facturaList.Add(facturacompra);
                }

                GLOSAFinder glosaFinder = new GLOSAFinder();
                glosaFinder.Pedimento = ped.NumeroPedimento;
                glosaFinder.Patente = ped.Patente;
                glosaFinder.CustomSection = ped.AduanaDespacho;
                // Uses the pedimento's own GLOSA file id when it is positive, and otherwise the
                // IdFile query value; int.Parse throws if that value is missing.
                glosaFinder.IdField = ped.IdGLOSAFile > 0 ? ped.IdGLOSAFile : int.Parse(Request.QueryString["IdFile"]);
                GLOSABLL glosaBll = new GLOSABLL(getLoginInfo());
                IList<FacturaCompra> loadfacturaList = glosaBll.SelectInvoicefromGLOSA505Map(glosaFinder);

                foreach (var item in loadfacturaList)
                {
                    // Invoices from the 505 map are added only if Contains finds no equal entry,
                    // under FacturaCompra's equality, so the detail-based invoices stay first.
                    if (!facturaList.Contains(item))
                    {
                        facturaList.Add(item);
                    }
                }

                // grdNivel2_RowDataBound reads this list to decide whether a row gets an invoice
                // id.
                ped.FacturasPedimento = facturaList;
            }
            trNivel2.Visible = true;
            // The same list is kept in lstPedimentosToFill and bound to the grid, and postback is
            // set after binding.
            lstPedimentosToFill = pedWrong;
            grdNivel2.DataSource = pedWrong;
            grdNivel2.DataBind();
            postback = true;
        }

        /// <summary>
        /// Prepares each data row of the level-two grid. It makes the whole row post back through
        /// its lnkImpoExpoForm link and copies the pedimento keys into hidden fields. It also shows
        /// a status image from the GLOSA record.
        /// </summary>
        protected void grdNivel2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("OnMouseOver", "this.style.cursor = 'hand';");
                LinkButton lnkbt = (LinkButton)e.Row.Cells[0].FindControl("lnkImpoExpoForm");
                // Clicking anywhere on the row posts back as if lnkImpoExpoForm had been clicked.
                e.Row.Attributes["OnClick"] = Page.ClientScript.GetPostBackClientHyperlink(lnkbt, "");

                Pedimento record = (Pedimento)e.Row.DataItem;
                
                IList<FacturaCompra> facturas = record.FacturasPedimento;
                // Every branch fills the aduana, patente, pedimento and full-number fields.
                // hdnIdFactura is set only when the pedimento has exactly one invoice, and stays
                // unset for zero or several.
                if (facturas.Count > 0)
                {
                    if (facturas.Count == 1)
                    {
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnIdFactura")).Value = facturas[0].IdFactura.ToString();

                        ((HiddenField)e.Row.Cells[0].FindControl("hdnAduana")).Value = record.AduanaDespacho;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPatente")).Value = record.Patente;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimento")).Value = record.NumeroPedimento;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimentoCompleto")).Value = record.NumPedimentoCompleto;
                       
                    }
                    else
                    {
                        
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnAduana")).Value = record.AduanaDespacho;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPatente")).Value = record.Patente;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimento")).Value = record.NumeroPedimento;
                        ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimentoCompleto")).Value = record.NumPedimentoCompleto;                        
                    }
                    
                } else
                {
                    ((HiddenField)e.Row.Cells[0].FindControl("hdnAduana")).Value = record.AduanaDespacho;
                    ((HiddenField)e.Row.Cells[0].FindControl("hdnPatente")).Value = record.Patente;
                    ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimento")).Value = record.NumeroPedimento;
                    ((HiddenField)e.Row.Cells[0].FindControl("hdnPedimentoCompleto")).Value = record.NumPedimentoCompleto;                   
                }

                // One service call per row reads the pedimento's GLOSA properties, using the same
                // file-id fallback as viewN2_Click.
                GLOSABLL glosaBll = new GLOSABLL(getLoginInfo());
                GLOSAFinder glosaFinder = new GLOSAFinder();
                glosaFinder.Patente = record.Patente;
                glosaFinder.CustomSection = record.AduanaDespacho;
                glosaFinder.Pedimento = record.NumeroPedimento;
                glosaFinder.IdField = record.IdGLOSAFile > 0 ? record.IdGLOSAFile : int.Parse(Request.QueryString["IdFile"]);
                GLOSAPedimentoProperties isComplete = glosaBll.ST_SelectPedimentoFromGLOSA(glosaFinder);
                if (isComplete != null)
                {
                    // Only statuses "G" and "Y" set the image, tooltip and complete label; any
                    // other status, or a null result, leaves them as the markup defines them.
                    switch (isComplete.PedimentoStatus)
                    {
                        case "G":
                            ((Image)e.Row.Cells[0].FindControl("imgStatus")).ImageUrl = Tools.Urls.StatusSemaphoreResource('G');
                            ((Image)e.Row.Cells[0].FindControl("imgStatus")).ToolTip = Resources.SupplyTrack.GLOSAPedimentoStatusG;
                            ((Label)e.Row.Cells[0].FindControl("lblIsComplete")).Text = Resources.SupplyTrack.Yes;
                            break;
                        case "Y":
                            ((Image)e.Row.Cells[0].FindControl("imgStatus")).ImageUrl = Tools.Urls.StatusSemaphoreResource('Y');
                            ((Image)e.Row.Cells[0].FindControl("imgStatus")).ToolTip = Resources.SupplyTrack.GLOSAPedimentoStatusY;
                            ((Label)e.Row.Cells[0].FindControl("lblIsComplete")).Text = Resources.SupplyTrack.No;
                            break;
                    }
                }
            }
        }
    }
}
