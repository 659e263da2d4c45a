/*
 * Builds the initial-inventory report for the logged-in user's company. On first load the control
 * fills the company list. GeneratePreparedReport then calls GenerateDataSource, which runs the
 * stored procedure ST_ReportInitialInventory, and turns the rows into either a pipe-delimited text
 * file (Csv) or an Xlsx workbook. GenerateDataSource needs a payment date and a non-empty result,
 * and otherwise throws with a resource message before any report object is built. The report
 * number text box decides whether the NumeroInforme column appears in the text output. The RFC
 * radio button decides whether the company's RFC, fetched by getRFC, is sent to the procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SupplyTrack.Tools;
using SupplyTrack.Objects;
using Brimelor.Shared.Reporting;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.FileFormats;
using System.IO;
using Brimelor.Shared.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportInitialInventory : ReportControl
    {
        /// <summary>
        /// On first load only, lists the entities linked to the current login in ddlCompany;
        /// postbacks skip the query and use the items already in the control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                EntidadBLL blPedimento = new EntidadBLL(new LoginInfo());
                EntidadFinder filtroEntidad = new EntidadFinder();
                IList<Entidad> entidades = new List<Entidad>();
                List<Entidad> NoEntidades = new List<Entidad>();

                filtroEntidad.Login = login.Login;

                entidades = blPedimento.SelectEntityByUser(filtroEntidad);
                foreach (Entidad E in entidades)
                {
                    // Changes the display text of each entity in place, so entity number 15 named
                    // Norte shows as "15 / Norte", while the bound value is the identidad field.
                    E.RazonSocial = E.NumeroEntidad + " / " + E.RazonSocial;
                    NoEntidades.Add(E);
                }
                ddlCompany.DataSource = NoEntidades;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
            }
        }

        /// <summary>
        /// Runs the report query with the current company, the payment date, the report number text
        /// and an optional RFC, so callers get either a non-empty DataSet or an exception.
        /// </summary>
        public override DataSet GenerateDataSource()
        {
            if (!dtpPaymentDate.SelectedValue.HasValue)
            {
                throw new Exception(Resources.SupplyTrack.MissingPaymentDate);
            }

            string xrfc = null;
            // The RFC is sent only when the RFC option is checked; otherwise @RFC goes to the
            // procedure as null.
            if (rdbRFC.Checked)
            {
                xrfc = getRFC();
                
            }
            const string query = "EXEC dbo.ST_ReportInitialInventory @idCompany, @paymentDate, @reportNumber, @RFC";
            DataSet ds = DataSetHelper.ExecuteDateSet(query,
                                                  new object[,]
                                                      {
                                                          {"@idCompany", LoginInfo.CurrentLoginInfo.IdCompany},
                                                          {"@paymentDate", dtpPaymentDate.SelectedValue},
                                                          {"@reportNumber", txtReportNumber.Text},
                                                          {"@RFC" , xrfc} 
                                                      });
            
            // An empty result stops the report here with a resource message instead of producing
            // an empty file.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            return ds;
        }
        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.TitleInitialInventory; }
        }

        /// <summary>
        /// Resets only the date and the report number; the radio buttons and the company list keep
        /// their state.
        /// </summary>
        public override void ClearFields()
        {
            dtpPaymentDate.SelectedValue = null;
            txtReportNumber.Text = string.Empty;
        }

        /// <summary>
        /// Builds the data first, so a missing date or an empty result throws before a report
        /// object exists. Csv returns a writer delegate that runs later against that DataSet, and
        /// every other format, PlainText included, goes to the Xlsx branch.
        /// </summary>
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            DataSet dataSet = GenerateDataSource();
            if (format == ReportFormat.Csv)
            {
                return new CustomPreparedReport(ReportTitle, "text/plain", "txt",
                                              delegate(Stream output)
                                              {
                                                  // Fields are split by '|' without quotes. A '|'
                                                  // inside a value becomes "/", line breaks become a
                                                  // space, accents are stripped, whitespace is trimmed
                                                  // and text longer than a column's maximum is cut.
                                                  DSVTable table = new DSVTable
                                                                       {
                                                                           AllowTruncate = true,
                                                                           NewlineReplacement = " ",
                                                                           RemoveDiacritics = true,
                                                                           Separator = '|',
                                                                           SeparatorReplacement = "/",
                                                                           TrimWhitespaces = true,
                                                                           UseQuotes = false
                                                                       };

                                                  if (dataSet.Tables.Count > 0)
                                                  {
                                                      DataTable dt = dataSet.Tables[0];
                                                      // The same test guards the NumeroInforme definition
                                                      // below, so the column is either removed and left
                                                      // undefined or kept and given its 24-character
                                                      // limit.
                                                      if (txtReportNumber.Text == string.Empty)
                                                              dt.Columns.Remove("NumeroInforme");

                                                      // Columns are first taken from the table, then each
                                                      // known column is redefined with its fixed width and
                                                      // type; for example a ValorComercial of 1234.5 is
                                                      // written as 1234.50, and FechaEntrada as
                                                      // yyyy-MM-dd.
                                                      table.DefineColumnsFrom(dt);
                                                      table.DefineColumn("Tipo").SetMaxLength(2).SetCellType(DSVCellType.Alphanumeric);
                                                      table.DefineColumn("Patente").SetMaxLength(4).SetCellType(DSVCellType.Alphanumeric);
                                                      table.DefineColumn("NumeroPedimento").SetMaxLength(7).SetCellType(DSVCellType.Alphanumeric);
                                                      table.DefineColumn("ClaveSeccionAduanera").SetMaxLength(3).SetCellType(DSVCellType.Alphanumeric);
                                                      table.DefineColumn("FechaEntrada").SetMaxLength(10).SetCellType(DSVCellType.Date).SetDataFormat("yyyy-MM-dd");
                                                      table.DefineColumn("FraccionArancelaria").SetMaxLength(8).SetCellType(DSVCellType.Alphanumeric);
                                                      table.DefineColumn("ValorComercial").SetMaxLength(19).SetCellType(DSVCellType.Numeric).SetDataFormat("0.00");
                                                      table.DefineColumn("ActivoFijo").SetMaxLength(1).SetCellType(DSVCellType.Alphanumeric);
                                                      if (txtReportNumber.Text != string.Empty)
                                                              table.DefineColumn("NumeroInforme").SetMaxLength(24).SetCellType(DSVCellType.Alphanumeric);

                                                      // Encoding.ASCII writes any non-ASCII character as
                                                      // '?', so accents must already be stripped by the
                                                      // table settings; one WriteFieldsRow call is made
                                                      // per DataRow, with no separate header call.
                                                      using (StreamWriter writer = new StreamWriter(output, Encoding.ASCII) )
                                                      {
                                                          foreach (DataRow row in dt.Rows)
                                                          {
                                                              table.WriteFieldsRow(writer, row.ItemArray);
                                                          }
                                                      }
                                                  }
                                              });
            }
            else
            {
                // For the workbook the table is named after the report title and the raw column
                // names are replaced by localized labels, NumeroInforme included when present.
                DataSetHelper.SetTableNames(dataSet, ReportTitle);
                DataSetHelper.ReplaceColumnNames(dataSet, new[,]
                                                              {
                                                                  {"Tipo", Resources.SupplyTrack.Type},
                                                                  {"Patente", Resources.SupplyTrack.Patent},
                                                                  {"NumeroPedimento", Resources.SupplyTrack.ImportExportFormNumber},
                                                                  {"ClaveSeccionAduanera", Resources.SupplyTrack.CustomsSection},
                                                                  {"FechaEntrada", Resources.SupplyTrack.DateEntry},
                                                                  {"FraccionArancelaria", Resources.SupplyTrack.HTSCode},
                                                                  {"ValorComercial", Resources.SupplyTrack.ComercialValue},
                                                                  {"ActivoFijo", Resources.SupplyTrack.FixedAsset},
                                                                  {"NumeroInforme", Resources.SupplyTrack.ReportToReplace}
                                                              });



                return new ExcelPreparedReport(ReportTitle, dataSet) { Format = ExcelBookFormat.Xlsx };
            }
        }

        /// <summary>
        /// Csv is preselected, while the list below also offers Excel and PlainText, both of which
        /// produce the workbook.
        /// </summary>
        public override ReportFormat? GetDefaultFormat()
        {
            return ReportFormat.Csv;
        }

        public override ReportFormat[] GetAvailableFormats()
        {
            return new[] { ReportFormat.Excel, ReportFormat.Csv, ReportFormat.PlainText };
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            return null;
        }

        public override string ReportVirtualPath
        {
            get { return null;}
        }

        public override ReportModule Module
        {
            get { return ReportModule.Financials;}
        }
        /// <summary>
        /// Choosing the company option enables the company list and gives it the BackgroundWhite
        /// style.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }
        /// <summary>
        /// Choosing the RFC option disables the company list and switches it to the
        /// ComboObligatorio style.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }
        /// <summary>
        /// Reads the RFC of the current login's company from the first entity returned for its id;
        /// an empty result makes the index access throw.
        /// </summary>
        public string getRFC()
        {
            string xrfc = null;
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            EntidadFinder filtroEntidad = new EntidadFinder();
            filtroEntidad.IdEntidad = login.IdCompany;

            EntidadBLL blEntidad = new EntidadBLL(login);
            IList<Entidad> Entidades = blEntidad.SelectentityById(filtroEntidad);

            xrfc = Entidades[0].RFC;
            return xrfc;
        }
    }
}
