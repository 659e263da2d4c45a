/*
 * Loads rows for a chosen option and date range into an editable grid, then turns them into an
 * Excel document through a print page. The search handler asks the business layer for the rows and
 * then shows the detail area and its buttons. The generate handler first saves the edited grid
 * rows and validates the grid. It then searches again, so the exported data is read back after
 * saving, and passes the result to the print page through session state. Both handlers log any
 * exception and show its message in the form header.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using Brimelor.Shared.Tools;
using SupplyTrack.WEB.EventManager;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GLBatchJournal : SupplyTrackPage
    {
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                var bll = new GLBatchJournalBLL(getLoginInfo());
                var option = this.RadioButtonListOption.Text;
                // ToDateTime yields a nullable; .Value throws when the text does not convert, so a
                // bad date ends up in the catch and its message appears in the header.
                var fromDate = Brimelor.Shared.Tools.Transform.ToDateTime(this.txtFechaInicial.Text).Value;
                var toDate = Brimelor.Shared.Tools.Transform.ToDateTime(this.txtFechaFinal.Text).Value;
                this.EditableGrid.Grid = bll.Search(option, fromDate, toDate);


                // The details and their buttons are revealed only after a search succeeds; a
                // failed search leaves their visibility as it was.
                this.form.Details.Visible = true;
                this.form.DetailsButtons.Visible = true;
                this.form.HeaderError = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                this.form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
            }
        }

        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                var bll = new GLBatchJournalBLL(getLoginInfo());
                var gridGLBatchJournal = this.EditableGrid.Grid;
                var fromDate = Brimelor.Shared.Tools.Transform.ToDateTime(this.txtFechaInicial.Text).Value;
                var toDate = Brimelor.Shared.Tools.Transform.ToDateTime(this.txtFechaFinal.Text).Value;
                var option = this.RadioButtonListOption.Text;
                var reportFormat = this.reportFromatSelector.ReportFormat;

                // Order matters: edits are saved, then validated, then the data is searched again,
                // so the export reflects stored data rather than the grid's raw contents.
                bll.PersistModifiedRows(gridGLBatchJournal, option, fromDate, toDate);
                bll.ValidateReportGrid(gridGLBatchJournal);

                var vGrid= bll.Search(option, fromDate, toDate);

                // The table and its DataSet are both named GLBatchJournal and stored under
                // "ImporteGLBJ"; the print URL carries Tipo=GLBJ and Format=Excel as its
                // parameters.
                var gridSource = new DataSet("GLBatchJournal");
                gridSource.Tables.Add(vGrid.ToDataTable("GLBatchJournal"));
                Session["ImporteGLBJ"] = gridSource;
                // Passing false lets the request finish instead of ending the response, so the
                // next line still runs and the redirect itself does not fall into the catch.
                Response.Redirect(Urls.PrintDoc(new string[] { "Tipo=GLBJ", "Format=Excel" }),false);
                this.form.HeaderError = null;
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                this.form.HeaderError = ex.Message ?? Resources.SupplyTrack.UnexpectedError;
                // Only generate scrolls to the message, since a failure here can happen after the
                // user has scrolled down to the grid.
                form.ScrollToHeaderMessage();
            }
        }
    }
}
