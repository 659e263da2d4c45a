/*
 * Audits GLOSA customs data loaded into the system for the logged-in company and shows a summary
 * of the result. A search runs either by the name of a loaded file or by a date range; the
 * reference option appears only when VerifyUserRights leaves trSearchBy visible, and otherwise the
 * date search is used. Both searches end in a SummaryGLOSA overload. It matches each pedimento
 * against existing records, drops those that belong to another company or resolve to none, and
 * runs the rest through an ordered chain of map checks. It then fills the counts, legend and popup
 * links. CleanSummary runs before every search so that panels from an earlier result do not
 * linger.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Globalization;
using System.Drawing;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region Checks

        /// <summary>
        /// For one pedimento, compares the rows that SelectMapeo553 maps for it against the staging
        /// rows of table 553 in file IdFile. If there are no mapped rows it returns false. For each
        /// mapped row the staging rows are queried again: an empty staging set gives true,
        /// otherwise every staging row must equal the mapped row in all seven compared fields.
        /// Because each pass over a mapped row overwrites result, the value left by the last mapped
        /// row is what is returned.
        /// </summary>
        protected bool map553(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool result = false;
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            IList<GLOSA> lst553 = objBll.SelectMapeo553(objGLOSAFinder);

            if(lst553.Count == 0)
            {
                result = false;
            }
            else
            {
                GLOSAFinder filter;
                IList<GLOSA> lstDataStage;
                foreach(GLOSA objE in lst553)
                {
                    // The staging filter is built only from IdFile and the pedimento's number,
                    // customs section and patente, never from objE, so every pass over the mapped
                    // rows fetches the same staging set.
                    filter = new GLOSAFinder();
                    filter.IdField = IdFile;
                    filter.Pedimento = objGLOSAFinder.Pedimento;
                    filter.CustomSection = objGLOSAFinder.CustomSection;
                    filter.Patente = objGLOSAFinder.Patente;
                    filter.Table = "553";
                    lstDataStage = objBll.SelectGeneral(filter);
                    if(lstDataStage.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        foreach(GLOSA objA in lstDataStage)
                        {
                            // The mapped row is compared with each staging row in turn. If staging
                            // holds rows A and B and objE equals A, then A sets true and B sets
                            // false and stops the loop. A pass therefore succeeds only when all
                            // staging rows agree with objE in these fields.
                            if(objE.Fraction == objA.Fraction &&
                                objE.FractionSecuency == objA.FractionSecuency
                                && objE.KeyPermission == objA.KeyPermission && objE.Sign == objA.Sign &&
                                objE.PermissionNumber == objA.PermissionNumber && objE.QuantityUMT == objA.QuantityUMT
                                && objE.DollarValue == objA.DollarValue)
                            {
                                result = true;
                            }
                            else
                            {
                                // The first mismatch ends only the inner loop. The outer loop
                                // carries on, and a later mapped row can set result back to true.
                                result = false;
                                break;
                            }
                        }
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as map553, over the rows from SelectMapeo555 and the staging
        /// rows of table 555. Here a match needs equal issuing institution, folio account and UMP
        /// quantity. No mapped rows gives false, no staging rows gives true, and the last mapped
        /// row decides the return value.
        /// </summary>
        protected bool map555(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool result = false;
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            IList<GLOSA> lst555 = objBll.SelectMapeo555(objGLOSAFinder);

            if(lst555.Count == 0)
            {
                result = false;
            }
            else
            {
                GLOSAFinder filter;
                IList<GLOSA> lstDataStage;
                foreach(GLOSA objE in lst555)
                {
                    filter = new GLOSAFinder();
                    filter.IdField = IdFile;
                    filter.Pedimento = objGLOSAFinder.Pedimento;
                    filter.CustomSection = objGLOSAFinder.CustomSection;
                    filter.Patente = objGLOSAFinder.Patente;
                    filter.Table = "555";
                    lstDataStage = objBll.SelectGeneral(filter);
                    if(lstDataStage.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        foreach(GLOSA objA in lstDataStage)
                        {
                            if(objE.IssuingInstitutionPartida == objA.IssuingInstitutionPartida &&
                                objE.FolioAccountPartida == objA.FolioAccountPartida
                                && objE.QuantityUMP == objA.QuantityUMP)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as map553, over the rows from SelectMapeo701 and the staging
        /// rows of table 701. A match needs equal payment date, previous pedimento, previous
        /// patente/customs, previous document key, previous operation date and original pedimento.
        /// </summary>
        protected bool map701(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool result = false;
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            IList<GLOSA> lstObj = objBll.SelectMapeo701(objGLOSAFinder);

            if(lstObj.Count == 0)
            {
                result = false;
            }
            else
            {
                GLOSAFinder filter;
                IList<GLOSA> lstDataStage;
                foreach(GLOSA objE in lstObj)
                {
                    filter = new GLOSAFinder();
                    filter.IdField = IdFile;
                    filter.Pedimento = objGLOSAFinder.Pedimento;
                    filter.CustomSection = objGLOSAFinder.CustomSection;
                    filter.Patente = objGLOSAFinder.Patente;
                    filter.Table = "701";
                    lstDataStage = objBll.SelectGeneral(filter);
                    if(lstDataStage.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        foreach(GLOSA objA in lstDataStage)
                        {
                            if(objE.PaymentDate == objA.PaymentDate &&
                                objE.PreviousPedimento == objA.PreviousPedimento
                                && objE.PreviousPatenteCustom == objA.PreviousPatenteCustom &&
                                objE.PreviousKeyDocument == objA.PreviousKeyDocument
                                && objE.PreviousOperationDate == objA.PreviousOperationDate &&
                                objE.OriginalPedimento == objA.OriginalPedimento)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same pattern as map553, over the rows from SelectMapeo702. A match needs
        /// equal contribution key, payment method and amount against each staging row returned for
        /// the filter below.
        /// </summary>
        protected bool map702(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool result = false;
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            IList<GLOSA> list702 = objBll.SelectMapeo702(objGLOSAFinder);

            if(list702.Count == 0)
            {
                result = false;
            }
            else
            {
                GLOSAFinder filter;
                IList<GLOSA> lstDataStage;
                foreach(GLOSA objE in list702)
                {
                    filter = new GLOSAFinder();
                    filter.IdField = IdFile;
                    filter.Pedimento = objGLOSAFinder.Pedimento;
                    filter.CustomSection = objGLOSAFinder.CustomSection;
                    filter.Patente = objGLOSAFinder.Patente;
                    filter.Table = "701";
                    lstDataStage = objBll.SelectGeneral(filter);
                    if(lstDataStage.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        foreach(GLOSA objA in lstDataStage)
                        {
                            if(objE.KeyContributions == objA.KeyContributions && objE.MethodPayment == objA.MethodPayment
                                && objE.Ammount == objA.Ammount)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Sends the layout file named by the LayoutGLOSA app setting, taken from ~/GLOSA/Layout,
        /// as an attachment download. The response is cleared first so that no page markup is mixed
        /// into the file. Response.End then stops the page lifecycle after the file is transmitted.
        /// </summary>
        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            string fileName = System.Configuration.ConfigurationSettings.AppSettings["LayoutGLOSA"].ToString();
            string filepath = Server.MapPath("~/GLOSA/Layout/" + fileName);

            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/ms_excel";
            Response.TransmitFile(filepath);
            Response.End();

        }

        /// <summary>
        /// Handles the search button. CleanSummary runs first so that only the new result is shown.
        /// When trSearchBy is hidden (see VerifyUserRights), the radio buttons are not offered and
        /// the date search is used.
        /// </summary>
        protected void btnSearchReference_Click(object sender, EventArgs e)
        {
            CleanSummary();
            //Verify if it has access to select search type            
            if (trSearchBy.Visible)
            {
                if (rdbByDate.Checked)
                {
                    SearchByDates();
                }
                else if (rdbByReference.Checked)
                {
                    SearchByReference();
                }
            }
            else
            {
                //por default va a buscar por fechas
                SearchByDates();
            }
            // Refreshes the main update panel so that the partial postback renders the new summary
            // or grid.
            updatePanelMain.Update();
        }

        /// <summary>
        /// Binds grdResultSearch with every loaded file whose name matches txtSearchReference. The
        /// user then picks one row, handled by grdResultSearch_RowCommand. The query is rerun on
        /// every call, including paging, because the grid keeps no data source between postbacks.
        /// </summary>
        private void FillGrd()
        {
            GLOSAFilesLoaded objGLOSAFilesLoaded = new GLOSAFilesLoaded();
            GLOSAFilesLoadedDAL objDAL = new GLOSAFilesLoadedDAL();
            IList<GLOSAFilesLoaded> lstGLOSAFilesLoaded = new List<GLOSAFilesLoaded>();
            objGLOSAFilesLoaded.FileName = txtSearchReference.Text;
            lstGLOSAFilesLoaded = objDAL.SelectLoadInfo(objGLOSAFilesLoaded);
            grdResultSearch.DataSource = lstGLOSAFilesLoaded;
            grdResultSearch.DataBind();
            grdResultSearch.Visible = true;
            lblMessageSearch.Visible = true;
            lblMessageSearch.Text = Resources.SupplyTrack.SeveralReferences;
        }

        protected void grdResultSearch_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if(e.Row.RowType == DataControlRowType.DataRow)
            {
                var IdFile = ((GLOSAFilesLoaded)e.Row.DataItem).IdFile;

            }
        }

        /// <summary>
        /// A "LoadFile" command carries the file id as its argument. The id is parsed with
        /// int.Parse, so a non-numeric argument throws. The id is summarized, and the selection
        /// grid and its message are hidden.
        /// </summary>
        protected void grdResultSearch_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            if(e.CommandName.Equals("LoadFile"))
            {
                int IdFile = int.Parse(e.CommandArgument.ToString());
                SummaryGLOSA(IdFile);
                lblMessageSearch.Visible = false;
                grdResultSearch.Visible = false;
                
            }
        }

        /// <summary>
        /// Sets the new page and rebinds through FillGrd, because the grid needs its data source
        /// supplied again to render the requested page.
        /// </summary>
        protected void grdResultSearch_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdResultSearch.PageIndex = e.NewPageIndex;
            FillGrd();
        }

        /// <summary>
        /// Builds the audit summary for one loaded file, identified by idFile. Pedimentos read from
        /// the file are split into three groups: those with an existing record of this company
        /// (audited), those without a record but resolved to this company (counted as missing), and
        /// everything else (removed from the counts). The status counts then come from
        /// ObtenerStatusPedimentosXCarga for the file.
        /// </summary>
        protected void SummaryGLOSA(int idFile)
        {
            GLOSAFinder objGLOSAFinder = new GLOSAFinder();
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            objGLOSAFinder.IdFileLoaded = idFile;
            
            IList<GLOSA> lstPedimentos1 = objBll.SelectGLOSAPedimentos(objGLOSAFinder);
            IList<Pedimento> lstPedimentosCache = new List<Pedimento>();
            int idFileLoad = 0;

            IList<GLOSAFinder> lstWrongDataImport = new List<GLOSAFinder>();
            IList<Pedimento> lstPedimentosNoAudit = new List<Pedimento>();
            IList<Pedimento> lstPedimetosWrong = new List<Pedimento>();
            IList<int> lstIdEntity = new List<int>();

            EntidadBLL objEntBLL = new EntidadBLL(getLoginInfo());
            // These are the company's alternative addresses. They are used below to work out which
            // entity a pedimento with no existing record belongs to.
            IList<AlternativeAddress> lstAA = objEntBLL.SelectCompanyAlternativeAddresses();
            IList<GLOSA> lstPedimentosDup = new List<GLOSA>();

            foreach (var item in lstPedimentos1)
            {
                PedimentoDAL daoPed = new PedimentoDAL();
                PedimentoFinder filterPed = new PedimentoFinder();
                filterPed.Patente = item.Patente;
                filterPed.Seccion = item.CustomSection;
                filterPed.NumeroPedimento = item.Pedimento;
                filterPed.IdEntidadOperacion = getLoginInfo().IdCompany;
                // Looks up an existing pedimento by patente, section and number, scoped to the
                // logged-in company through IdEntidadOperacion.
                Pedimento objPed = daoPed.SelectByGLOSA501(filterPed);
                if (objPed != null)
                {
                    objPed.IdGLOSAFile = idFile;
                    // A record whose operating entity is another company is not audited. It goes
                    // to lstPedimentosDup and is later removed from lstPedimentos1.
                    if (objPed.IdEntidadOperacion == getLoginInfo().IdCompany)
                    {
                        lstPedimentosCache.Add(objPed);
                    }
                    else
                    {
                        lstPedimentosDup.Add(item);        
                    }
                   
                }
                else
                {
                    GLOSAFinder obj501 = new GLOSAFinder();
                    obj501.IdField = idFile;
                    obj501.Pedimento = item.Pedimento;
                    obj501.Patente = item.Patente;
                    obj501.CustomSection = item.CustomSection;
                    obj501.RFC = item.RFC;
                    obj501.ContributorName = item.ContributorName;
                    obj501.ContributorCP = item.ContributorCP;
                    obj501.ContributorStreet = item.ContributorStreet;

                    // With no record found, the entity is chosen from the RFC, name, postal code
                    // and street in the file, matched against the alternative addresses.
                    int? vcIdEntity = SupplyTrack.Objects.AlternativeAddress.ChooseEntityID(lstAA, obj501.RFC, obj501.ContributorName, obj501.ContributorCP, obj501.ContributorStreet);

                    // Only a result equal to the current company counts as a missing document. It
                    // raises idFileLoad, which later shows the create-missing link. An empty
                    // result or another company's id sends the item to lstPedimentosDup instead.
                    if (vcIdEntity.HasValue && vcIdEntity.Value == getLoginInfo().IdCompany)
                    {
                        ++idFileLoad;
                        lstWrongDataImport.Add(obj501);
                    }
                    else
                    {
                        lstPedimentosDup.Add(item); 
                    }
                }
            }

            GLOSAFinder filter;

            // Each existing pedimento runs the checks in a fixed order. The else-if chain stops at
            // the first check that returns false, so later checks are not called for that
            // pedimento. One that passes every check goes to lstPedimentosNoAudit.
            foreach (Pedimento itemL in lstPedimentosCache)
            {
                filter = new GLOSAFinder();
                filter.Patente = itemL.Patente;
                filter.Pedimento = itemL.NumeroPedimento;
                // The customs section for the checks comes from the record's AduanaDespacho, not
                // from the file's CustomSection.
                filter.CustomSection = itemL.AduanaDespacho;

                if (!map501(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if(!map502(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map503(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map504(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map505(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map506(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map509(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map510(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map511(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map512(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map520(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map551(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map554(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map557(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map556(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map558(filter, idFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else
                    lstPedimentosNoAudit.Add(itemL);
            }

            // Replaces the contents of ListPedimetosWrong with the pedimentos that failed a check
            // in this run.
            ListPedimetosWrong = lstPedimetosWrong;

            // Removing foreign and unresolved items leaves lstPedimentos1 with only this company's
            // pedimentos, so the test below and the status shown reflect just those. Remove takes
            // out the first equal element each time.
            foreach (GLOSA item in lstPedimentosDup)
            {
                lstPedimentos1.Remove(item);
            }

            // int.MinValue marks counts that were never fetched because no pedimento remained.
            int createdDocuments = int.MinValue;
            int notCreatedDocuments = int.MinValue;
            int incompleteDocuments = int.MinValue;

            if (lstPedimentos1.Count > 0)
            {
                int[] status = new int[3];
                // The status array is read by position: index 0 holds created, 1 not created and 2
                // incomplete documents.
                status = objBll.ObtenerStatusPedimentosXCarga(idFile);
                createdDocuments = status[0];
                notCreatedDocuments = status[1];
                incompleteDocuments = status[2];

                lblProcessingSummary.Visible = true;
                lblSearchCreados.Text = createdDocuments.ToString() + " " + Resources.SupplyTrack.PedimentosCreados;
                lblSearchNoCreados.Text = notCreatedDocuments + " " + Resources.SupplyTrack.PedimentosNoCreados;
                lblSearchIncompletos.Text = incompleteDocuments + " " + Resources.SupplyTrack.PedimentosIncompletos;

                imgSearchCreados.Visible = true;
                imgSearchNoCreados.Visible = true;
                imgSearchIncompletos.Visible = true;
                Label6.Visible = true;
                HyperLink1.Visible = true;
                Label7.Visible = true;

                #region leyenda

                GLOSAFilesLoadedBLL bllGloasFiles = new GLOSAFilesLoadedBLL(getLoginInfo());
                // Shows the load-detail legend in black when the load has no recorded errors. When
                // it has errors, the legend and the details link are shown in red.
                if (!bllGloasFiles.HasErrorsLoadDetail(idFile))
                {
                    Label6.Text = Resources.SupplyTrack.loadDetail1S;
                    Label7.Text = Resources.SupplyTrack.loadDetail2;
                    Label6.ForeColor = Color.Black;
                    Label7.ForeColor = Color.Black;
                }
                else
                {
                    Label7.Text = Resources.SupplyTrack.loadDetail2;
                    Label6.Text = Resources.SupplyTrack.loadDetail1F;
                    Label6.ForeColor = Color.Red;
                    Label7.ForeColor = Color.Red;
                    HyperLink1.ForeColor = Color.Red;
                }


                string idFileUrl = "Pop_GLOSALoadDetails.aspx?IdFile=" + idFile;
                HyperLink1.Visible = true;
                // The link opens the load details for this file through the client-side
                // OpenPopPedimentos function instead of navigating.
                HyperLink1.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", idFileUrl);
                #endregion

            }

            // Offers to create missing documents when any pedimento had no record, or when the
            // status reports not-created or incomplete ones. If the status was never fetched, the
            // two int.MinValue sentinels wrap to 0 in default unchecked arithmetic, so only
            // idFileLoad decides. For example, with every item removed and idFileLoad 2, the link
            // is shown.
            if (idFileLoad > 0 || ((notCreatedDocuments + incompleteDocuments) > 0))
            {
                string popUpAddPedimentos = "Pop_AddPedimentosFromGLOSA.aspx?IdFile=" + idFile;
                lblSearchMsgCreated.Visible = true;
                lblSearchMsgCreated.Text = Resources.SupplyTrack.CreateMissingDocuments + " ";
                hlSearchViewCreated.Visible = true;
                hlSearchViewCreated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", popUpAddPedimentos);
            }

            // The total shown comes from QtyRegisters for the file id, not from the length of the
            // filtered list.
            string qtyReg = QtyRegisters(idFile.ToString());
            lblSearchQtyImportExport.Text = Resources.SupplyTrack.ThereAre + " " + qtyReg + " " + Resources.SupplyTrack.PedimentosGLOSA;
            trSearchSummary.Visible = true;

            // The audit rows appear only when at least one pedimento failed a check.
            if (lstPedimetosWrong.Count > 0)
            {
                trSearchAudit.Visible = true;
                trGLOSA.Visible = true;
            }
        }

        /// <summary>
        /// Builds the same summary as the file overload, but for pedimentos selected by a date
        /// range, which can come from several loaded files. Status counts come from
        /// GetPedimentoStatusByDates over the filtered list, and the create-missing popup is given
        /// the date range instead of a file id.
        /// </summary>
        protected void SummaryGLOSA(IList<GLOSA> lstPedimentos)
        {
            int IdFile = 0;
            GLOSAFinder objGLOSAFinder = new GLOSAFinder();
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            IList<Pedimento> lstPedimentosCache = new List<Pedimento>();
            int idFileLoad = 0;

            IList<GLOSAFinder> lstWrongDataImport = new List<GLOSAFinder>();
            IList<Pedimento> lstPedimentosNoAudit = new List<Pedimento>();
            IList<Pedimento> lstPedimetosWrong = new List<Pedimento>();
            IList<int> lstIdEntity = new List<int>();

            EntidadBLL objEntBLL = new EntidadBLL(getLoginInfo());
            IList<AlternativeAddress> lstAA = objEntBLL.SelectCompanyAlternativeAddresses();
            IList<GLOSA> lstPedimentosDup = new List<GLOSA>();

            //Valida si el rfc esta correcto
            foreach (GLOSA item in lstPedimentos)
            {
                PedimentoDAL daoPed = new PedimentoDAL();
                PedimentoFinder filterPed = new PedimentoFinder();
                filterPed.Patente = item.Patente;
                filterPed.Seccion = item.CustomSection;
                filterPed.NumeroPedimento = item.Pedimento;
                filterPed.IdEntidadOperacion = getLoginInfo().IdCompany;
                Pedimento objPed = daoPed.SelectByGLOSA501(filterPed);

                if (objPed != null)
                {
                    // IdFile is overwritten by each item, so it ends as the IdField of the last
                    // item processed. That value feeds the load-detail legend and link below.
                    IdFile = item.IdField;
                    objPed.IdGLOSAFile = item.IdField;
                    if (objPed.IdEntidadOperacion == getLoginInfo().IdCompany)
                    {
                        lstPedimentosCache.Add(objPed);
                    }
                    else
                    {
                        lstPedimentosDup.Add(item);
                    }
                }
                else
                {
                    GLOSAFinder obj501 = new GLOSAFinder();
                    obj501.IdField = item.IdField;
                    IdFile = item.IdField;
                    obj501.Pedimento = item.Pedimento;
                    obj501.Patente = item.Patente;
                    obj501.CustomSection = item.CustomSection;
                    obj501.RFC = item.RFC;
                    obj501.ContributorName = item.ContributorName;
                    obj501.ContributorCP = item.ContributorCP;
                    obj501.ContributorStreet = item.ContributorStreet;

                    int? vcIdEntity = SupplyTrack.Objects.AlternativeAddress.ChooseEntityID(lstAA, obj501.RFC, obj501.ContributorName, obj501.ContributorCP, obj501.ContributorStreet);

                    if (vcIdEntity.HasValue && vcIdEntity.Value == getLoginInfo().IdCompany)
                    {
                        ++idFileLoad;
                        lstWrongDataImport.Add(obj501);
                    }
                    else
                    {
                        lstPedimentosDup.Add(item);
                    }
                }
            }

            GLOSAFinder filter;

            //Quita los que no cumplan con los formatos requeridos
            foreach (Pedimento itemL in lstPedimentosCache)
            {
                filter = new GLOSAFinder();
                filter.Patente = itemL.Patente;
                filter.Pedimento = itemL.NumeroPedimento;
                filter.CustomSection = itemL.AduanaDespacho;

                // Each pedimento is checked against its own loaded file, IdGLOSAFile, because a
                // date range can span several files.
                if (!map501(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map502(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map503(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map504(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map505(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map506(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map509(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map510(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map511(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map512(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map520(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map551(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map554(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map557(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map556(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else if (!map558(filter, itemL.IdGLOSAFile))
                {
                    lstPedimetosWrong.Add(itemL);
                }
                else
                    lstPedimentosNoAudit.Add(itemL);
            }

            ListPedimetosWrong = lstPedimetosWrong;


            // This removes items from the list passed in by the caller, so the caller's list is
            // filtered too.
            foreach (GLOSA item in lstPedimentosDup)
            {
                lstPedimentos.Remove(item);
            }

            int createdDocuments = int.MinValue;
            int notCreatedDocuments = int.MinValue;
            int incompleteDocuments = int.MinValue;

            if (lstPedimentos.Count > 0)
            {
                int[] status = new int[3];
                status = objBll.GetPedimentoStatusByDates(lstPedimentos);
                createdDocuments = status[0];
                notCreatedDocuments = status[1];
                incompleteDocuments = status[2];

                lblProcessingSummary.Visible = true;
                lblSearchCreados.Text = createdDocuments.ToString() + " " + Resources.SupplyTrack.PedimentosCreados;
                lblSearchNoCreados.Text = notCreatedDocuments + " " + Resources.SupplyTrack.PedimentosNoCreados;
                lblSearchIncompletos.Text = incompleteDocuments + " " + Resources.SupplyTrack.PedimentosIncompletos;

                imgSearchCreados.Visible = true;
                imgSearchNoCreados.Visible = true;
                imgSearchIncompletos.Visible = true;
                Label6.Visible = true;
                HyperLink1.Visible = true;
                Label7.Visible = true;

                #region leyenda

                GLOSAFilesLoadedBLL bllGloasFiles = new GLOSAFilesLoadedBLL(getLoginInfo());
                if (!bllGloasFiles.HasErrorsLoadDetail(IdFile))
                {
                    Label6.Text = Resources.SupplyTrack.loadDetail1S;
                    Label7.Text = Resources.SupplyTrack.loadDetail2;
                    Label6.ForeColor = Color.Black;
                    Label7.ForeColor = Color.Black;
                }
                else
                {
                    Label7.Text = Resources.SupplyTrack.loadDetail2;
                    Label6.Text = Resources.SupplyTrack.loadDetail1F;
                    Label6.ForeColor = Color.Red;
                    Label7.ForeColor = Color.Red;
                    HyperLink1.ForeColor = Color.Red;
                }


                string idFileUrl = "Pop_GLOSALoadDetails.aspx?IdFile=" + IdFile;
                HyperLink1.Visible = true;
                HyperLink1.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", idFileUrl);
                #endregion

            }

            // This block can run only when the list was non-empty. A non-empty list means
            // SearchByDates already parsed both dates, so parsing them again here does not meet
            // text that failed to parse.
            if (idFileLoad > 0 || ((notCreatedDocuments + incompleteDocuments) > 0))
            {
                DateTime objDt1, objDt2;
                objDt1 = DateTime.Parse(txtDateFrom.Text,CultureInfo.CurrentCulture);
                objDt2 = DateTime.Parse(txtDateTo.Text, CultureInfo.CurrentCulture);

                // The popup URL carries both dates as converted by DateTime's default string
                // format.
                string popUpAddPedimentos = "Pop_AddPedimentosFromGLOSA.aspx?DateIni=" + objDt1 + "&DateEnd=" +objDt2;
                lblSearchMsgCreated.Visible = true;
                lblSearchMsgCreated.Text = Resources.SupplyTrack.CreateMissingDocuments + " ";
                hlSearchViewCreated.Visible = true;
                hlSearchViewCreated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", popUpAddPedimentos);
            }

            // Here the total is the number of pedimentos left after the foreign and unresolved
            // ones are removed.
            string qtyReg = lstPedimentos.Count.ToString();
            lblSearchQtyImportExport.Text = Resources.SupplyTrack.ThereAre + " " + qtyReg + " " + Resources.SupplyTrack.PedimentosGLOSA;
            trSearchSummary.Visible = true;
            if (lstPedimetosWrong.Count > 0)
            {
                trSearchAudit.Visible = true;
                trGLOSA.Visible = true;
            }
        }

        /// <summary>
        /// Returns true when an entity found for the RFC is the logged-in company, has Tipo 'C' and
        /// carries exactly that RFC. An empty lookup returns false.
        /// </summary>
        public bool ValidateRFC(string rfc)
        {
            LoginInfo loginInfo = getLoginInfo();
            EntidadBLL objBll = new EntidadBLL(getLoginInfo());
            EntidadFinder finder = new EntidadFinder
            {
                RFC = rfc,
                IdEntidad = loginInfo.IdCompany
            };
            IList<Entidad> lstEntidad = objBll.SelectEntityByRFC(finder);

            bool ValidateRFC = false;
            if (lstEntidad.Count > 0)
            {
                foreach (var item in lstEntidad)
                {
                    // The conditional yields false unless both the id and type tests pass, and
                    // only then compares the RFC text.
                    if ((item.IdEntidad == loginInfo.IdCompany && item.Tipo.Equals('C')) ? rfc.Equals(item.RFC) : false)
                    {
                        ValidateRFC = true;
                        break;
                    }

                    // Each non-matching entity visited before a match is reported through
                    // ImportExportFormOnLoadDataStageInvalidRecipientRFC. With three entities
                    // where the third matches, the report is made twice and the method still
                    // returns true.
                    ValidateRFC = false;

                    PedimentoBLL blaPed = new PedimentoBLL(getLoginInfo());
                    blaPed.ImportExportFormOnLoadDataStageInvalidRecipientRFC(rfc);
                }

            }
            return ValidateRFC;
        }

        /// <summary>
        /// Switches the form to date search. The required validators follow the visible row so that
        /// the hidden reference box does not block submission.
        /// </summary>
        protected void rdbByDate_Changed(object sender, EventArgs e)
        {
            if (!rfvtxtDateFrom.Enabled && !rfvtxtDateTo.Enabled)
            {
                rfvtxtDateFrom.Enabled = rfvtxtDateTo.Enabled = true;
            }
            rfvSearchReference.Enabled = false;
            trSearchByDates.Visible = true;
            trSearchByReference.Visible = false;
        }

        /// <summary>
        /// Switches to reference search, enabling its required validator and disabling the date
        /// validators along with the date row.
        /// </summary>
        protected void rdbByReference_Changed(object sender, EventArgs e)
        {
            if (!rfvSearchReference.Enabled)
            {
                rfvSearchReference.Enabled = true;
            }
            rfvtxtDateFrom.Enabled = rfvtxtDateTo.Enabled = false;
            trSearchByReference.Visible = true;
            trSearchByDates.Visible = false;
        }

        /// <summary>
        /// Hides the search-type selector when the user lacks the role checked here.
        /// btnSearchReference_Click then always searches by dates.
        /// </summary>
        private void VerifyUserRights()
        {
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            //Permission Buscar por Referencia para poder mostrar la caja

            if (!securityBLL.IsInRole("1373"))
            {
                trSearchBy.Visible = false;
                updatePanel1.Update();
            }
        }

        /// <summary>
        /// Resolves the typed reference to loaded files. No match shows the no-results message,
        /// exactly one match is summarized directly, and several matches are listed through FillGrd
        /// for the user to choose.
        /// </summary>
        private void SearchByReference()
        {
            GLOSAFilesLoaded objGLOSAFilesLoaded = new GLOSAFilesLoaded();
            GLOSAFilesLoadedDAL objDAL = new GLOSAFilesLoadedDAL();
            IList<GLOSAFilesLoaded> lstGLOSAFilesLoaded = new List<GLOSAFilesLoaded>();
            objGLOSAFilesLoaded.FileName = txtSearchReference.Text;
            lstGLOSAFilesLoaded = objDAL.SelectLoadInfo(objGLOSAFilesLoaded);

            if(lstGLOSAFilesLoaded.Count > 0)
            {
                if(lstGLOSAFilesLoaded.Count > 1)
                {
                    FillGrd();
                }
                else
                {
                    lblMessageSearch.Visible = false;
                    grdResultSearch.Visible = false;
                    int IdFile = lstGLOSAFilesLoaded[0].IdFile;
                    SummaryGLOSA(IdFile);
                }
            }
            else
            {
                lblMessageSearch.Text = Resources.SupplyTrack.NoResults;
                lblMessageSearch.Visible = true;
                grdResultSearch.Visible = false;
            }
        }

        /// <summary>
        /// Parses both date boxes in the current culture and fetches the pedimentos in that range.
        /// </summary>
        private void SearchByDates()
        {
            GLOSABLL objBll = new GLOSABLL(getLoginInfo());
            DateTime objDt1,objDt2 ;
            objDt1 = new DateTime();
            objDt2 = new DateTime();

            IList<GLOSA> list = new List<GLOSA>();

            try
            {
                objDt1 = DateTime.Parse(txtDateFrom.Text,CultureInfo.CurrentCulture);
                objDt2 = DateTime.Parse(txtDateTo.Text, CultureInfo.CurrentCulture);

                list = objBll.GetPedimentosByDate(objDt1, objDt2);
                
            }
            catch(Exception)
            {

            }
            lblMessageSearch.Visible = false;
            grdResultSearch.Visible = false;
            SummaryGLOSA(list);
        }

        /// <summary>
        /// Hides every summary and audit row and binds the grids to null so that they render empty.
        /// updatePanel2 is refreshed so that the cleared state reaches the browser on a partial
        /// postback.
        /// </summary>
        private void CleanSummary()
        {
            trSearchSummary.Visible = false;
            trSearchAudit.Visible = false;
            trGLOSA.Visible = false;
            lblSearchMsgCreated.Visible = false;
            hlSearchViewCreated.Visible = false;
            trSearchSummary.Visible = false;
            trSearchAudit.Visible = false;
            trGLOSA.Visible = false;
            lblSearchMsgCreated.Visible = false;
            hlSearchViewCreated.Visible = false;
            trNivel1.Visible = false;
            trNivel2.Visible = false;
            grdNivel2.DataSource = null;
            grdNivel2.DataBind();
            trNivel3.Visible = false;
            GridNivel3.DataSource = null;
            GridNivel3.DataBind();
            trNivelList.Visible = false;
            GridList.DataSource = null;
            GridList.DataBind();
            trNivel4.Visible = false;
            GridAudit.DataSource = null;
            GridAudit.DataBind();
            updatePanel2.Update();
            grdResultSearch.DataSource = null;
            grdResultSearch.DataBind();
        }

        /// <summary>
        /// Marks the file's load as complete through UpdateLoadComplete, only when LoadComplete
        /// reports it as complete for that id.
        /// </summary>
        private void UpdateLoadComplete(int IdFile)
        {
            GLOSAFilesLoadedBLL objBll = new GLOSAFilesLoadedBLL(getLoginInfo());
            if(objBll.LoadComplete(IdFile))
            {
                objBll.UpdateLoadComplete(IdFile);
            }
        }
    }
}
