/*
 * Builds the target-inventory report: Page_Load checks the user's role and stores the current
 * login, and the static report methods supply the title, the .rdlc path, the allowed output
 * formats and the localized column captions. GetFieldValues reads the filter control into a keyed
 * dictionary. GenerateDataSource turns that dictionary into SQL parameters, runs the
 * business-layer query, and rejects results larger than the configured row limit. The dictionary
 * keys written by GetFieldValues and read by GenerateDataSource must match exactly, including the
 * spelling "WithInventoryInfromation". GenerateDataSource builds its business object from the
 * static login, so Page_Load must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Reports
{
    public partial class TargetInventoryReport : SupplyTrack.Controls.ReportPage
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this page; Page_Load sets it and the
        /// static GenerateDataSource reads it.
        /// </summary>
        private static LoginInfo li;

        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            // Users outside the listed role are sent to the no-access page before any report work
            // happens.
            if (!Page.User.IsInRole("1566"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        #region Report Methods

        public static string GetReportTitle()
        {
            return "TargetInvPhysicalInv";
        }

        public static string GetReportVirtualPath()
        {
            return @"~/WEB/Reports/TargetInventoryReport.rdlc";
        }

        public static Tools.ReportFormat[] GetAvailableFormats()
        {
            return new Tools.ReportFormat[]{
                Tools.ReportFormat.WORD,
                Tools.ReportFormat.PDF,
                Tools.ReportFormat.Excel,
                Tools.ReportFormat.HTML,
                Tools.ReportFormat.CSV,
                Tools.ReportFormat.ReportScreen
            };
        }

        public static Tools.ReportFormat GetDefaultFormat()
        {
            return Tools.ReportFormat.HTML;
        }

        /// <summary>
        /// Each SQL parameter is filled by position, so its index in the array must stay in step
        /// with the assignments below.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<String, object> fields)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@withTarget",             SqlDbType.Bit),
                new SqlParameter("@withInventory",          SqlDbType.Bit),
                new SqlParameter("@Material",              SqlDbType.VarChar),
                new SqlParameter("@IdGroup",                SqlDbType.Int),
                new SqlParameter("@IdProductionLine",       SqlDbType.Int),
                new SqlParameter("@IdCompanyLocation",      SqlDbType.Int),
                new SqlParameter("@TargetQtyFrom",          SqlDbType.Decimal),
                new SqlParameter("@TargetQtyTo",            SqlDbType.Decimal),
                new SqlParameter("@StorageLocation",        SqlDbType.VarChar),
                new SqlParameter("@UnrestrictedQtyFrom",    SqlDbType.Decimal),
                new SqlParameter("@UnrestrictedQtyTo",      SqlDbType.Decimal),
                new SqlParameter("@Culture",                SqlDbType.VarChar),
                new SqlParameter("@Screen", SqlDbType.Bit)
            };

            // Fills each parameter from the filter dictionary through the base-page typed getters.
            // The two unrestricted-quantity parameters read the keys "TargetQtyUnrFrom" and
            // "TargetQtyUnrTo". Decimal parameters take their values from GetFloat.
            parameters[0].Value = SupplyTrack.Controls.ReportPage.GetBoolean(fields, "WithTargetQuantity");
            parameters[1].Value = SupplyTrack.Controls.ReportPage.GetBoolean(fields, "WithInventoryInfromation");
            parameters[2].Value = SupplyTrack.Controls.ReportPage.GetString(fields, "Material");
            parameters[3].Value = SupplyTrack.Controls.ReportPage.GetInt32(fields, "Group");
            parameters[4].Value = SupplyTrack.Controls.ReportPage.GetInt32(fields, "ProductionLine");
            parameters[5].Value = SupplyTrack.Controls.ReportPage.GetInt32(fields, "CompanyLocation");
            parameters[6].Value = SupplyTrack.Controls.ReportPage.GetFloat(fields, "TargetQtyFrom");
            parameters[7].Value = SupplyTrack.Controls.ReportPage.GetFloat(fields, "TargetQtyTo");
            parameters[8].Value = SupplyTrack.Controls.ReportPage.GetString(fields, "StorageLocation");
            parameters[9].Value = SupplyTrack.Controls.ReportPage.GetFloat(fields, "TargetQtyUnrFrom");
            parameters[10].Value = SupplyTrack.Controls.ReportPage.GetFloat(fields, "TargetQtyUnrTo");
            parameters[11].Value = SupplyTrack.Controls.ReportPage.GetString(fields, "Culture");
            parameters[12].Value = SupplyTrack.Controls.ReportPage.GetBoolean(fields, "Screen");

            DataSet data = new DataSet();
            InventoryReportBLL blObj = new InventoryReportBLL(li);
            data = blObj.generateTargetInventoryReport(parameters);

            // The limit test is strict: with a limit of 5000, a result of 5000 rows passes and
            // 5001 rows throws. The check runs before any renaming or character cleanup, so an
            // oversized result is rejected without further work.
            if (data.Tables[0].Rows.Count > Tools.ApplicationSettings.rdlcMaxCount)
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.AfinarBusqueda);
            }

            // Gives the first table a fixed TableName and Namespace, whatever names the business
            // layer returned.
            data.Tables[0].TableName = "DataSet1";
            data.Tables[0].Namespace = "DataSet1";

            data = SupplyTrack.Tools.ReportTool.removeSpecialCharacters(data);

            return data;

        }

        /// <summary>
        /// Ignores its argument and returns the same localized captions every time, keyed by report
        /// parameter names, so the report headers follow the current resource culture.
        /// </summary>
        public static Dictionary<String, object> GenerateParameters(Dictionary<String, object> fields)
        {
            Dictionary<String, object> parameters = new Dictionary<string, object>()
            {
                {"MaterialNumber",          Resources.SupplyTrack.MaterialNumber},
                {"MaterialGroup",           Resources.SupplyTrack.MaterialGroup},
                {"Line",                    Resources.SupplyTrack.Line},
                {"Company",                 Resources.SupplyTrack.Company},
                {"StorageLocation",         Resources.SupplyTrack.StorageLocation},
                {"MaterialDescription",     Resources.SupplyTrack.MaterialDescription},
                {"PUM",                     Resources.SupplyTrack.PUM},
                {"TargetQty",               Resources.SupplyTrack.TargetQuantity},
                {"UnrestrictedQty",         Resources.SupplyTrack.QuantityUnrestricted},
                {"Difference",              Resources.SupplyTrack.Difference},
                {"ValueUnrestricted",       Resources.SupplyTrack.ValueUnrestricted},
                {"Currency",                Resources.SupplyTrack.Currency}
            };

            return parameters;
        }

        /// <summary>
        /// Resets the filter control and clears any message left from an earlier run, such as the
        /// row-limit error.
        /// </summary>
        public override void ClearFields()
        {
            this.tgInventory.ClearFields();
            this.AbstractReport1.ErrorMessage = string.Empty;

        }

        public override Dictionary<string, object> GetFieldValues(Tools.ReportFormat format)
        {
            Dictionary<String, object> parameters = new Dictionary<String, object>();
            // Must come first: it refreshes the filter control's properties from its inputs before
            // they are read below.
            tgInventory.getValues();

            // Blank or whitespace-only text becomes null, and any id of zero or less becomes 0.
            // For example, a TargetQtyFrom of "  " is stored as null, and an IdTypeMaterial of -1
            // is stored as 0.
            parameters.Add("Material", string.IsNullOrWhiteSpace(tgInventory.Material) ? (string)null : tgInventory.Material);
            parameters.Add("Group", tgInventory.IdTypeMaterial > 0 ? tgInventory.IdTypeMaterial : 0);
            parameters.Add("ProductionLine", tgInventory.IdProductionLine > 0 ? tgInventory.IdProductionLine : 0);
            parameters.Add("CompanyLocation", tgInventory.IdCompanyLocation > 0 ? tgInventory.IdCompanyLocation : 0);
            parameters.Add("TargetQtyFrom", string.IsNullOrWhiteSpace(tgInventory.TargetQtyFrom) ? (string)null : tgInventory.TargetQtyFrom);
            parameters.Add("TargetQtyTo", string.IsNullOrWhiteSpace(tgInventory.TargetQtyTo) ? (string)null : tgInventory.TargetQtyTo);
            parameters.Add("StorageLocation", string.IsNullOrWhiteSpace(tgInventory.StorageLocation) ? (string)null : tgInventory.StorageLocation);
            parameters.Add("TargetQtyUnrFrom", string.IsNullOrWhiteSpace(tgInventory.TargetQtyUnrFrom) ? (string)null : tgInventory.TargetQtyUnrFrom);
            parameters.Add("TargetQtyUnrTo", string.IsNullOrWhiteSpace(tgInventory.TargetQtyUnrTo) ? (string)null : tgInventory.TargetQtyUnrTo);
            parameters.Add("WithInventoryInfromation", tgInventory.WithInventoryInfromation);
            parameters.Add("WithTargetQuantity", tgInventory.WithTargetQuantity);
            parameters.Add("Culture", li.Culture);

            // Screen is true only for on-screen rendering; every export format sends false.
            if (format == Tools.ReportFormat.ReportScreen)
            {
                parameters.Add("Screen", true);
            }
            else
            {
                parameters.Add("Screen", false);
            }

            return parameters;
        }

        #endregion

    }
}
