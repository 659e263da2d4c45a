/*
 * Supplies the inventory adjustment report. It reads the filter fields and runs a stored procedure
 * to fetch the matching adjustments. It then hands the report framework a data set, localized
 * column captions, a report file path, a title, a module and the export formats.
 * GenerateDataSource is where the filters reach the database, and ClearFields resets the same
 * controls it reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Security;

using Recurso = Resources.SupplyTrack;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInventoryAdjustment : ReportControl
    {
        protected void Page_Load(object sender, EventArgs e)
        { }

        #region Layout

        /// <summary>
        /// Builds the report data from the filter controls. When input or results are missing it
        /// throws an exception with a localized message instead of returning, so callers must be
        /// ready to show that message.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            // Throws only when neither date is selected, so one date on its own is enough to go
            // on.
            if ( ! DateI.SelectedValue.HasValue && ! DateF.SelectedValue.HasValue)
            { throw new Exception(Recurso.MissingPaymentDate); }

            const string query = 
                "EXEC dbo.ST_ReportInventoryAdjustment @AdjustmentType, @IdPart, @Reference, @Class, @DateI, @DateF";

            // The text filters are passed exactly as typed, even when empty. The part id is passed
            // only when it parses above zero: a valueID of "0" sends null, while "57" sends "57".
            // Both dates pass through as nullable values.
            DataSet ds =
                DataSetHelper.ExecuteDateSet(
                    query,
                    new object[,]
                    {
                        { "@AdjustmentType", TextBoxAdjustmentType.Text},
                        { "@IdPart", int.Parse(txtIdPart.valueID) > 0 ? txtIdPart.valueID : null},
                        { "@Reference", TextBoxReference.Text },
                        { "@Class", TextBoxClass.Text },
                        { "@DateI", DateI.SelectedValue},
                        { "@DateF", DateF.SelectedValue},
                    }
                );

            if (DataSetHelper.IsEmpty(ds)) {
                throw new Exception(Recurso.NoInformationToCreateTheReport);
            }

            // The table is renamed so the report file can bind to it by the name
            // InventoryAdjustment.
            ds.Tables[0].TableName = "InventoryAdjustment";
            return ds;
        }

        protected void txtModel_Select(object sender, EventArgs e)
        {
            // Stores the chosen part id in view state as an int so it survives postbacks.
            this.ViewState["txtIdPart"] = int.Parse(this.txtIdPart.valueID);
        }
 
        #endregion

        #region Public

        /// <summary>
        /// Maps each caption key to its localized text. The Reference key takes the load-details
        /// reference string.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            IDictionary<string, object> definitionParameters = new Dictionary<string, object>();
            definitionParameters.Add("AdjustmentType", Recurso.AdjustmentType);
            definitionParameters.Add("Part", Recurso.Part);
            definitionParameters.Add("Quantity", Recurso.Quantity);
            definitionParameters.Add("PartUnitOfMeasure", Recurso.PartUnitOfMeasure);
            definitionParameters.Add("AdjustmentUnitOfMeasure", Recurso.AdjustmentUnitOfMeasure);
            definitionParameters.Add("Reference", Recurso.LoadDetailsReference);
            definitionParameters.Add("Explanation", Recurso.Explanation);
            definitionParameters.Add("lblTitulo", Recurso.InventoryAdjustment);
            definitionParameters.Add("Class", Recurso.Class);
            definitionParameters.Add("ModifiedDate", Recurso.ModifiedDate);

            return definitionParameters;
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/ReportInventoryAdjustment.rpt"; }
        }

        public override string ReportTitle
        { get { return Recurso.InventoryAdjustment; } }

        public override ReportModule Module
        { get { return ReportModule.Inventarios; } }

        public override void ClearFields()
        {
            this.TextBoxAdjustmentType.Text = string.Empty;
            this.txtIdPart.Text = string.Empty;
            this.TextBoxReference.Text = string.Empty;
            this.TextBoxClass.Text = string.Empty;
            this.DateI.SelectedValue = null;
            this.DateF.SelectedValue = null;
        }

        /// <summary>
        /// Checks the current login against role code 1470 every time the property is read, with
        /// nothing cached.
        /// </summary>
        public bool HasAccess
        { get { return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1470"); } }

        public override ReportFormat[] GetAvailableFormats()
        {
            ReportFormat[] ret = new ReportFormat[3];
            ret[0] = ReportFormat.Word;
            ret[2] = ReportFormat.Excel;
            return ret;
        }

        #endregion
    }
}
