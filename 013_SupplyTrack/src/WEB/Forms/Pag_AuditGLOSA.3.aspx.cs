/*
 * Drives a drill-down on the audit page. Selecting a row in grdNivel2 checks one table code after
 * another for that row's patente, pedimento and aduana, and binds one status row per code into
 * GridNivel3. Binding each GridNivel3 row sets its caption, status image and hidden keys, and
 * makes the whole row post back as a Select. Selecting a GridNivel3 row then fills either the
 * audit grid or the GridList, depending on the table code. The levels pass keys through hidden
 * fields in the grid rows and through the IdFile query string, and each step toggles the trNivel3,
 * trNivel4 and trNivelList rows so only the current level's panels are visible.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using Galnoza.Nucleo.Source;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Web.UI.HtmlControls;

using System.Data;
using System.IO;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region "Events"
        /// <summary>
        /// Builds the third-level list for the selected row. It runs one mapNNN check per table
        /// code, in a fixed order, and appends exactly one GLOSA per check, giving 23 entries. Each
        /// entry carries a 'Y' or 'G' status image depending on the check's result. It then binds
        /// the list and shows only trNivel3.
        /// </summary>
        protected void grdNivel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is set by the Select command that raised this event, so it indexes a
            // row on the current page. A value of -1 would make the Rows indexer throw.
            GridViewRow gvRow = grdNivel2.Rows[grdNivel2.SelectedIndex];
            HiddenField hdnIdFile = (HiddenField)gvRow.Cells[0].FindControl("hdnIdFile");
            // Takes the row's own file id when it parses to a positive number, otherwise the
            // IdFile query string value. For example, "7" gives 7, and "0" with IdFile=15 gives
            // 15. A non-numeric hidden value throws FormatException before the fallback is
            // reached. A missing query key passes null to int.Parse, which throws
            // ArgumentNullException.
            var idFile = (int.Parse(hdnIdFile.Value) > 0 ? int.Parse(hdnIdFile.Value) : int.Parse(Request.QueryString["IdFile"]));

            // Collects the rows for GridNivel3. The order of the checks below is the order the
            // rows are displayed.
            IList<GLOSA> lstGLOSA = new List<GLOSA>();
            // One finder carries the three keys and is handed to every mapNNN check that follows.
            // Its IdField and Table are not set here; the file id travels as a separate argument.
            var finder = new GLOSAFinder();

            HiddenField hdnPatente = (HiddenField)gvRow.Cells[0].FindControl("hdnPatente");
            HiddenField hdnAduana = (HiddenField)gvRow.Cells[0].FindControl("hdnAduana");
            // hdnPedimentoCompleto is only read for the GridNivel3 title at the end of this
            // method. The lookups use the selected data key instead.
            HiddenField hdnPedimentoCompleto = (HiddenField)gvRow.Cells[0].FindControl("hdnPedimentoCompleto");

            finder.Patente = hdnPatente.Value;
            // Pedimento comes from the grid's SelectedValue, the data key of the selected row, not
            // from a hidden field. The same value is written into every GLOSA below, so the finder
            // and the rows always agree.
            finder.Pedimento = grdNivel2.SelectedValue.ToString();
            finder.CustomSection = hdnAduana.Value;

            // Shared variable only. Every branch assigns a fresh instance before adding it, so
            // each list entry is a distinct object. Reusing one instance would make every row show
            // the last code's values.
            GLOSA newGLOSA;

            // A false result from map501 yields the 'Y' status resource and true yields 'G'. In
            // GridNivel3_RowDataBound, only URLs equal to the 'G' resource get the no-differences
            // tooltip. Every other URL gets the with-differences tooltip.
            if (!map501(finder, idFile))
            {
                newGLOSA = new GLOSA();

                // The code string must match a case in GridNivel3_RowDataBound and, for
                // drill-down, one of the codes tested in GridNivel3_SelectedIndexChanged.
                newGLOSA.Table = "501";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                // IdField holds the resolved file id, so rows whose own hidden id was not positive
                // still carry the query-string id.
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                // Same fields as the 'Y' branch; only the status resource differs.
                newGLOSA.Table = "501";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Second entry. It follows the same pattern, and its code 502 is one that
            // GridNivel3_SelectedIndexChanged sends to the list view rather than the audit grid.
            if (!map502(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "502";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "502";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 503 also drills down into GridList when selected.
            if (!map503(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "503";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "503";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 504 also drills down into GridList.
            if (!map504(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "504";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "504";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 505 also drills down into GridList.
            if (!map505(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "505";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "505";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 506 also drills down into GridList.
            if (!map506(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "506";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "506";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 507 is one of the nine codes that drill down through FillGridAudit.
            if (!map507(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "507";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "507";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 508 drills down through FillGridAudit.
            if (!map508(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "508";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "508";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 509 drills down into GridList.
            if (!map509(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "509";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "509";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 510 drills down into GridList.
            if (!map510(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "510";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "510";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 511 drills down through FillGridAudit.
            if (!map511(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "511";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "511";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 512 drills down into GridList. It is the last code in the 501 series.
            if (!map512(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "512";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "512";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // After 512 the sequence jumps straight to 520. Adding or removing a code here also
            // needs a matching case in the RowDataBound switch, or its row keeps the template's
            // default text.
            if (!map520(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "520";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "520";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Start of the 551 to 558 run. Of these, 552, 553 and 555 use the audit grid and the
            // rest use GridList.
            if (!map551(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "551";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "551";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 552 drills down through FillGridAudit.
            if (!map552(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "552";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "552";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 553 drills down through FillGridAudit.
            if (!map553(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "553";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "553";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 554 drills down into GridList.
            if (!map554(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "554";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "554";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 555 drills down through FillGridAudit.
            if (!map555(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "555";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "555";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 556 drills down into GridList.
            if (!map556(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "556";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "556";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // Code 557 drills down into GridList.
            if (!map557(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "557";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "557";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Code 558 closes the 55x run and drills down into GridList.
            if (!map558(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "558";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "558";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            // Codes 701 and 702 are the final two entries, bringing the list to 23 rows. Both
            // drill down through FillGridAudit.
            if (!map701(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "701";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "701";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }

            if (!map702(finder, idFile))
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "702";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }
            else
            {
                newGLOSA = new GLOSA();

                newGLOSA.Table = "702";
                newGLOSA.URL = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                newGLOSA.Patente = hdnPatente.Value;
                newGLOSA.Pedimento = grdNivel2.SelectedValue.ToString();
                newGLOSA.CustomSection = hdnAduana.Value;
                newGLOSA.IdField = idFile;

                lstGLOSA.Add(newGLOSA);
            }


            // The localized caption and the full pedimento text are joined with two spaces.
            titleN3.Text = Resources.SupplyTrack.GLOSAFilesofImportExport + "  " + hdnPedimentoCompleto.Value;

            // Binding raises GridNivel3_RowDataBound once per entry. That handler fills in the
            // captions, images and hidden keys.
            GridNivel3.DataSource = lstGLOSA;
            GridNivel3.DataBind();
            // Clears any highlighted row left from a previously selected pedimento. Otherwise the
            // old index would stay selected against the new data.
            GridNivel3.SelectedIndex = -1;

            // Hides the fourth-level and list panels, which may still show details from an earlier
            // selection that no longer match the new GridNivel3 contents.
            trNivel4.Visible = false;
            trNivelList.Visible = false;

            trNivel3.Visible = true;
        }

        /// <summary>
        /// Paging handler. GridView needs PageIndexChanging handled and the grid rebound when
        /// paging. PageIndex must be set before DataBind so the rebind renders the requested page.
        /// </summary>
        protected void grdNivel2_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdNivel2.PageIndex = e.NewPageIndex;
            // The full collection is rebound and the GridView takes the page's slice of it by
            // PageIndex. It must therefore hold the same rows as the original binding, or page
            // numbers will point at different records.
            grdNivel2.DataSource = lstPedimentosToFill;
            grdNivel2.DataBind();
        }

        /// <summary>
        /// Decorates each GridNivel3 row from its GLOSA item. It sets the caption, the status image
        /// and the hidden keys that GridNivel3_SelectedIndexChanged reads back on postback, and
        /// turns the whole row into a clickable Select.
        /// </summary>
        protected void GridNivel3_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows have no DataItem, so only data rows are processed.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The cast holds because GridNivel3 is bound to a List<GLOSA> in
                // grdNivel2_SelectedIndexChanged. Binding any other item type would throw
                // InvalidCastException here.
                GLOSA o = (GLOSA)e.Row.DataItem;

                // The label and the link get the same caption. Both branches below hide the label,
                // so the link is what the user sees.
                Label lblTable = (Label)e.Row.Cells[0].FindControl("lblTable");
                LinkButton lnkTable = (LinkButton)e.Row.Cells[0].FindControl("lnkTable");

                // Maps each table code to its localized caption. A code with no case leaves both
                // controls with whatever text the row template gives them.
                switch (o.Table)
                {
                    case "501":
                        lblTable.Text = Resources.SupplyTrack.GeneralData501;
                        lnkTable.Text = Resources.SupplyTrack.GeneralData501;
                        break;

                    case "502":
                        lblTable.Text = Resources.SupplyTrack.MerchandiseTransport502;
                        lnkTable.Text = Resources.SupplyTrack.MerchandiseTransport502;
                        break;

                    case "503":
                        lblTable.Text = Resources.SupplyTrack.TransportDocument503;
                        lnkTable.Text = Resources.SupplyTrack.TransportDocument503;
                        break;

                    case "504":
                        lblTable.Text = Resources.SupplyTrack.Containers504;
                        lnkTable.Text = Resources.SupplyTrack.Containers504;
                        break;

                    case "505":
                        lblTable.Text = Resources.SupplyTrack.Invoices505;
                        lnkTable.Text = Resources.SupplyTrack.Invoices505;
                        break;

                    case "506":
                        lblTable.Text = Resources.SupplyTrack.FechasPedimento506;
                        lnkTable.Text = Resources.SupplyTrack.FechasPedimento506;
                        break;

                    case "507":
                        lblTable.Text = Resources.SupplyTrack.CasosPedimento507;
                        lnkTable.Text = Resources.SupplyTrack.CasosPedimento507;
                        break;

                    case "508":
                        lblTable.Text = Resources.SupplyTrack.CuentasAduanerasPedimento508;
                        lnkTable.Text = Resources.SupplyTrack.CuentasAduanerasPedimento508;
                        break;

                    case "509":
                        lblTable.Text = Resources.SupplyTrack.TasasPedimento509;
                        lnkTable.Text = Resources.SupplyTrack.TasasPedimento509;
                        break;

                    case "510":
                        lblTable.Text = Resources.SupplyTrack.ContribucionesPedimento510;
                        lnkTable.Text = Resources.SupplyTrack.ContribucionesPedimento510;
                        break;

                    case "511":
                        lblTable.Text = Resources.SupplyTrack.ObservacionesPedimento511;
                        lnkTable.Text = Resources.SupplyTrack.ObservacionesPedimento511;
                        break;

                    case "512":
                        lblTable.Text = Resources.SupplyTrack.DescargosMercancia512;
                        lnkTable.Text = Resources.SupplyTrack.DescargosMercancia512;
                        break;

                    case "520":
                        lblTable.Text = Resources.SupplyTrack.DestinatariosMercancia520;
                        lnkTable.Text = Resources.SupplyTrack.DestinatariosMercancia520;
                        break;

                    case "551":
                        lblTable.Text = Resources.SupplyTrack.Partidas551;
                        lnkTable.Text = Resources.SupplyTrack.Partidas551;
                        break;

                    case "552":
                        lblTable.Text = Resources.SupplyTrack.Mercancias552;
                        lnkTable.Text = Resources.SupplyTrack.Mercancias552;
                        break;

                    case "553":
                        lblTable.Text = Resources.SupplyTrack.PermisosPartida553;
                        lnkTable.Text = Resources.SupplyTrack.PermisosPartida553;
                        break;

                    case "554":
                        lblTable.Text = Resources.SupplyTrack.CasosPartida554;
                        lnkTable.Text = Resources.SupplyTrack.CasosPartida554;
                        break;

                    case "555":
                        lblTable.Text = Resources.SupplyTrack.CuentasAduanerasGarantía555;
                        lnkTable.Text = Resources.SupplyTrack.CuentasAduanerasGarantía555;
                        break;

                    case "556":
                        lblTable.Text = Resources.SupplyTrack.TasasContribuciones556;
                        lnkTable.Text = Resources.SupplyTrack.TasasContribuciones556;
                        break;

                    case "557":
                        lblTable.Text = Resources.SupplyTrack.ContribucionesPartida557;
                        lnkTable.Text = Resources.SupplyTrack.ContribucionesPartida557;
                        break;

                    case "558":
                        lblTable.Text = Resources.SupplyTrack.ObervacionesPartida558;
                        lnkTable.Text = Resources.SupplyTrack.ObervacionesPartida558;
                        break;

                    case "701":
                        lblTable.Text = Resources.SupplyTrack.Rectificaciones701;
                        lnkTable.Text = Resources.SupplyTrack.Rectificaciones701;
                        break;

                    case "702":
                        lblTable.Text = Resources.SupplyTrack.DiferenciaContribucionesPedimento702;
                        lnkTable.Text = Resources.SupplyTrack.DiferenciaContribucionesPedimento702;
                        break;
                }

                // Shows the 'Y' or 'G' status resource chosen when the list was built.
                Image Image1 = (Image)e.Row.Cells[1].FindControl("Image1");
                Image1.ImageUrl = o.URL;

                // These hidden fields sit in cell 1 and must keep these IDs.
                // GridNivel3_SelectedIndexChanged looks them up in cell 1 by the same names to
                // rebuild the finder.
                HiddenField hdnPedimento = (HiddenField)e.Row.Cells[1].FindControl("hdnPedimento");
                hdnPedimento.Value = o.Pedimento;

                HiddenField hdnPatente = (HiddenField)e.Row.Cells[1].FindControl("hdnPatente");
                hdnPatente.Value = o.Patente;

                HiddenField hdnAduana = (HiddenField)e.Row.Cells[1].FindControl("hdnAduana");
                hdnAduana.Value = o.CustomSection;

                // Compares the stored URL by string value with a fresh 'G' resource URL. A row
                // built from map511's true branch, or from any check that returned true, takes the
                // else path.
                if (o.URL != SupplyTrack.Tools.Urls.StatusSemaphoreResource('G'))
                {
                    ((LinkButton)e.Row.Cells[0].FindControl("lnkTable")).CommandName = "Select";
                    ((LinkButton)e.Row.Cells[0].FindControl("lnkTable")).CssClass = "LinkUnderlineButton";
                    ((Label)e.Row.Cells[0].FindControl("lblTable")).Visible = false;

                    // Row-level mouse handlers let the user click anywhere on the row, not only on
                    // the link text.
                    e.Row.Attributes.Add("OnMouseOver", "this.style.cursor = 'hand';");
                    // The row's click runs the same postback as clicking lnkTable. With
                    // CommandName "Select", that postback selects the row and raises
                    // GridNivel3_SelectedIndexChanged.
                    e.Row.Attributes["OnClick"] = this.Page.ClientScript.GetPostBackClientHyperlink(lnkTable, "");

                    // Rows that are not on the 'G' resource are described as existing with
                    // differences.
                    Image1.ToolTip = Resources.SupplyTrack.ExistsWithDifferences;

                }
                else
                {
                    ((LinkButton)e.Row.Cells[0].FindControl("lnkTable")).CommandName = "Select";
                    ((LinkButton)e.Row.Cells[0].FindControl("lnkTable")).CssClass = "LinkUnderlineButton";
                    ((Label)e.Row.Cells[0].FindControl("lblTable")).Visible = false;

                    // Same wiring as the other branch, so every row is clickable whatever its
                    // status.
                    e.Row.Attributes.Add("OnMouseOver", "this.style.cursor = 'hand';");
                    e.Row.Attributes["OnClick"] = this.Page.ClientScript.GetPostBackClientHyperlink(lnkTable, "");

                    // Only the tooltip differs from the other branch.
                    Image1.ToolTip = Resources.SupplyTrack.ExistsWithNoDifferences;
                }
            }
        }

        /// <summary>
        /// Fourth-level drill-down. It rebuilds the finder from the selected row's hidden fields,
        /// then shows one of two detail panels. Nine codes go to the audit grid through
        /// FillGridAudit; every other code loads records through SelectGeneral into GridList. Both
        /// paths finish by setting the titles.
        /// </summary>
        protected void GridNivel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow gvRow = GridNivel3.Rows[GridNivel3.SelectedIndex];

            HiddenField hdnIdFile = (HiddenField)gvRow.Cells[0].FindControl("hdnIdFile");
            // Same fallback as in grdNivel2_SelectedIndexChanged: the row's hidden file id when
            // positive, otherwise the IdFile query value. The same parse exceptions apply.
            var idFile = (int.Parse(hdnIdFile.Value) > 0 ? int.Parse(hdnIdFile.Value) : int.Parse(Request.QueryString["IdFile"]));

            GLOSAFinder finder = new GLOSAFinder();

            HiddenField hdnPedimento = (HiddenField)gvRow.Cells[1].FindControl("hdnPedimento");
            HiddenField hdnPatente = (HiddenField)gvRow.Cells[1].FindControl("hdnPatente");
            HiddenField hdnAduana = (HiddenField)gvRow.Cells[1].FindControl("hdnAduana");

            LinkButton lnkTable = (LinkButton)gvRow.Cells[0].FindControl("lnkTable");
            // lblIdTable carries the raw table code for the row, such as "505". lnkTable carries
            // the localized caption used in the titles below.
            Label lblIdTable = (Label)gvRow.Cells[0].FindControl("lblIdTable");

            // Unlike the second-level lookup, this finder also gets IdField and Table, so the
            // single finder identifies one file and one table code for both paths below.
            finder.Patente = hdnPatente.Value;
            finder.Pedimento = hdnPedimento.Value;
            finder.CustomSection = hdnAduana.Value;

            finder.IdField = idFile;
            finder.Table = lblIdTable.Text;


            // The business object is built with the current login info. It is only used on the
            // GridList path.
            GLOSABLL gLOSABLL = new GLOSABLL(getLoginInfo());

            // The header is set from the code before branching, so it applies to both the audit
            // grid and the list.
            SetHeaderbyTable(lblIdTable.Text);


            // These nine codes are shown through the audit grid. The remaining fourteen codes from
            // the GridNivel3 list (502 to 506, 509, 510, 512, 520, 551, 554, 556, 557, 558) fall
            // to the list branch.
            if (lblIdTable.Text == "501" ||
                lblIdTable.Text == "511" ||
                lblIdTable.Text == "507" ||
                lblIdTable.Text == "508" ||
                lblIdTable.Text == "552" ||
                lblIdTable.Text == "553" ||
                lblIdTable.Text == "555" ||
                lblIdTable.Text == "701" ||
                 lblIdTable.Text == "702")
            {

                // The audit panel is shown and the list panel hidden, so only one detail view is
                // visible at a time.
                FillGridAudit(finder);
                trNivel4.Visible = true;
                trNivelList.Visible = false;
            }
            else
            {
                // Loads the records for this code and keys. If none come back, GridList binds
                // empty.
                IList<GLOSA> lst = gLOSABLL.SelectGeneral(finder);

                // Overwrites Table and IdField on every returned item with the selected code and
                // resolved file id. Whatever SelectGeneral put in those fields is replaced, so
                // later handlers on GridList see the values the user drilled into.
                foreach (var item in lst)
                {
                    item.Table = lblIdTable.Text;
                    item.IdField = idFile;
                }

                // Clears any previous selection before rebinding, so no stale row stays
                // highlighted.
                GridList.SelectedIndex = -1;
                GridList.DataSource = lst;
                GridList.DataBind();
                // The mirror of the audit branch: the list panel is shown and trNivel4 hidden.
                trNivelList.Visible = true;
                trNivel4.Visible = false;

            }


            // Patente, pedimento and aduana are joined with no separator. For example, patente
            // "3420", pedimento "1234567" and aduana "470" render as "34201234567470" at the end
            // of the title.
            titleN4.Text = Resources.SupplyTrack.Audit + " " + Resources.SupplyTrack.File + " " + lnkTable.Text + " "
                 + Resources.SupplyTrack.ofImportExport + " " + hdnPatente.Value + hdnPedimento.Value + hdnAduana.Value;

            // Caption for the file details area. It reuses the localized table name from the row's
            // link.
            lblFileDetails.Text = Resources.SupplyTrack.File + " " + lnkTable.Text;

        }
        #endregion "Events"
    }
}
