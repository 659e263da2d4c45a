/*
 * Builds the data set for a bill-of-materials report from the control's radio buttons, checkboxes,
 * autocomplete pickers and date calendars. GenerateDataSource reads these inputs and runs one of
 * three queries: an exploded structure for one model, a report over a date range for a part, or a
 * report for a model at a single date. The radio buttons decide which panel, range or model, is
 * shown and enabled. GeneratePreparedReport wraps the chosen data set with the report title for an
 * Excel export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportBillOfMaterialsWithoutWasteScrap : ReportControl
    {
        /// <summary>
        /// Every postback shows the range panel and hides the model panel.
        /// RadioButton_CheckedChanged, which is raised later in the same request when a radio
        /// button changed, can then swap them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                pnlRange.Visible = true;
                pnlModel.Visible = false;
            }
        }
        #region override

        public override DataSet GenerateDataSource()
        {
            var all = LoginInfo.CurrentLoginInfo;
            // BOM is 1 when the standard radio button is checked and 0 otherwise. Period is 1 only
            // when the range radio button is checked.
            int BOM = rdbStandard.Checked ? 1 : 0;
            int Period = rdbRange.Checked ? 1 : 0;

            // Explosion applies only outside range mode, so the explode checkbox is ignored while
            // rdbRange is checked.
            if (Period == 0 && chkExplode.Checked)
            {
                MaterialStructureFinder Filter = new MaterialStructureFinder();
                // An unset model id becomes -1, which makes SelectforReportExploded return an
                // empty DataSet.
                Filter.IdPartModel = int.Parse(acModel.valueID ?? "-1");
                Filter.DateMax = dtpModelDate.SelectedDate;
                Filter.Exploded = chkExplode.Checked;

                return SelectforReportExploded(Filter, chkNoScrap.Checked, chkNoWaste.Checked, BOM);
            }
            else if (rdbRange.Checked)
            {
                string Connection = ApplicationSettings.ConnectionString;
                DateTime? StartDate = dtpStartDate.SelectedDate;
                DateTime EndDate = dtpEndDate.SelectedDate;                

                // The end date is cut to midnight by .Date. acPart.valueID must hold integer text,
                // or int.Parse throws.
                return clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap(Connection, StartDate, EndDate.Date, int.Parse(acPart.valueID), BOM, all.IdCompany, all.Culture, chkNoScrap.Checked, chkNoWaste.Checked);
                
            }
            else
            {
                // Model mode passes the model date as the start date and no end date.
                return clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap(ApplicationSettings.ConnectionString, dtpModelDate.SelectedDate, default(DateTime?), int.Parse(acModel.valueID), BOM, all.IdCompany, all.Culture,chkNoScrap.Checked, chkNoWaste.Checked);                
            }
        }

        /// <summary>
        /// Joins the flat report for the model and the rows that explosionar produces from the
        /// model's element list into one DataSet.
        /// </summary>
        private DataSet SelectforReportExploded(MaterialStructureFinder _Finder, bool Scrap, bool Waste, int BOM)
        {
            var all = LoginInfo.CurrentLoginInfo;

            IList<MaterialStructureReport> LMaterialStructureList = new List<MaterialStructureReport>();
            MaterialStructureBLL StructureBLL = new MaterialStructureBLL(all);
            SupplyTrack.DAL.MaterialStructureActualDAL MaterialsDAL = new SupplyTrack.DAL.MaterialStructureActualDAL();
            BillOfMaterials Bom = new BillOfMaterials();
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();

            // A missing id, or an id of zero or less, skips every query, and an empty DataSet is
            // returned.
            if (_Finder.IdPartModel.HasValue && _Finder.IdPartModel.Value > 0)
            {
                ds = clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap(ApplicationSettings.ConnectionString, dtpModelDate.SelectedDate, default(DateTime?), _Finder.IdPartModel.Value, BOM, all.IdCompany, all.Culture, chkNoScrap.Checked, chkNoWaste.Checked);
                // Standard mode (BOM 1) reads the bill of materials as of the finder's date. Any
                // other mode takes the element list from the actual-structure data access layer.
                if (BOM == 1)
                {
                    Bom = StructureBLL.GetBillOfMaterials(_Finder.IdPartModel.Value, _Finder.DateMax);
                }
                else
                {
                    Bom.Elements = MaterialsDAL.SelectElementsMaterialStructureActual(_Finder.IdPartModel);
                }

                // Merge keeps changes already in ds and adds any table or column it lacks, with
                // its key information. Tables that share a name are combined rather than
                // duplicated.
                ds.Merge(StructureBLL.explosionar(Bom.Elements, _Finder.DateMax, 1, Scrap, Waste, BOM), true, MissingSchemaAction.AddWithKey);
            }
            return ds;
        }

        protected void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbRange.Checked)
            {
                pnlModel.Enabled = false;
                pnlRange.Enabled = true;

                pnlModel.Visible = false;
                pnlRange.Visible = true;

            }
            else if (rdbModel.Checked)
            {
                pnlRange.Enabled = false;
                pnlModel.Enabled = true;

                pnlRange.Visible = false;
                pnlModel.Visible = true;

            }
        }


        public override IDictionary<string, System.Object> GenerateParameters()
        {
            return (null as IDictionary<string, System.Object>);
        }

        public override string ReportVirtualPath
        {
            get { return null; }
        }

        public override string ReportTitle
        {
            get { return "Bill Of Materials"; }
        }

        /// <summary>
        /// Reading Module always throws NotSupportedException.
        /// </summary>
        public override ReportModule Module
        {
            get { throw new NotSupportedException(); }
        }


        #endregion

        #region Properties


        public bool HasAccess
        {
            get
            {
                // Access depends only on whether the current login holds one fixed role code, as
                // checked by SecurityBLL.
                return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1467");
            }
        }
        #endregion

        /// <summary>
        /// Resets both pickers to id "0" with empty text, unchecks all three checkboxes and empties
        /// the three date text boxes.
        /// </summary>
        public override void ClearFields()
        {
            acModel.valueID = "0";
            acModel.Text = "";
            acPart.valueID = "0";
            acPart.Text = "";
            chkNoWaste.Checked = false;
            chkNoScrap.Checked = false;
            chkExplode.Checked = false;
            txtModelDate.Text = "";
            txtEndDate.Text = "";
            txtStartDate.Text = "";
        }

        /// <summary>
        /// Goes through GenerateDataSource, so the same control-state rules decide the query, and
        /// pairs the result with ReportTitle.
        /// </summary>
        public ExcelPreparedReport GeneratePreparedReport()
        {
            var ds = GenerateDataSource();
            return new ExcelPreparedReport(ReportTitle, ds);
        }
    }
}
