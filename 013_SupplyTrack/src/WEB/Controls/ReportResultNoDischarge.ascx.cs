/*
 * Produces the no-discharge result report. On first load the page lists the company's result
 * reports in a drop-down. To build the report, GeneratePreparedReport calls GenerateDataSource,
 * which calls getDataTableReport, which in turn calls getRFC. That chain looks up the company RFC,
 * runs ST_ResultNoDischargeReport for that RFC and the chosen report, and strips internal columns
 * before the rest is bound to an RDLC definition. Finally GeneratePreparedReport adds the RFC and
 * the selected report name as report parameters.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;


using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.BLL;
using Recurso = Resources.SupplyTrack;
using System.Collections;

using Brimelor.Shared.Reporting;

namespace SupplyTrack.WEB.Controls
{
	public partial class ReportResultNoDischarge : ReportControl
	{
		
		protected System.Web.UI.WebControls.DropDownList ddlDischargeName;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqddlDischargeName;

		/// <summary>
		/// Login info for the current request, set in Page_Load and set again in getRFC.
		/// </summary>
		private LoginInfo li;
		
		
		#region Page Handlers
		protected void Page_Load(object sender, EventArgs e)
		{
			li = LoginInfo.CurrentLoginInfo;
			// Binding only on the first request keeps the user's selection across postbacks.
			if (!IsPostBack)
			{
				BrimelorResultReportBLL resultReport = new BrimelorResultReportBLL(li);
				IList<ResultReport> lstResultReport = new List<ResultReport>();
				List<ResultReport> lstResultReport_ = new List<ResultReport>();

				lstResultReport = resultReport.SelectResultReport(li.IdCompany);

				// A placeholder entry with id -1 leads the list, so the default selection means no
				// specific report. getDataTableReport turns -1 into a null parameter.
				ResultReport resul = new ResultReport();
				resul.IdResultReport = -1;
				resul.ReportName = "(---)";
				lstResultReport_.Add(resul);

				foreach (ResultReport  result in lstResultReport)
				{
					lstResultReport_.Add(result);
				}

				ddlDischargeName.DataSource = lstResultReport_;
				ddlDischargeName.DataTextField = "ReportName";
				ddlDischargeName.DataValueField = "IdResultReport";
				ddlDischargeName.DataBind();
				ddlDischargeName.SelectedValue = "-1";
				ddlDischargeName.CssClass = "ComboObligatorio";
			}
		}
		#endregion




		#region Properties
		public override ReportModule Module
		{
			get { return ReportModule.Inventarios; }
		}

		public override string ReportTitle
		{
			get { return "Result No Discharge"; }
		}

		public override string ReportVirtualPath
		{
			get { return "~/WEB/Reports/ResultNegativeOfficial_Report.rdlc"; }
		}
		#endregion

		#region Public
		public override void ClearFields()
		{
			ddlDischargeName.SelectedValue = "-1";
		}

		public override IDictionary<string, object> GenerateParameters()
		{
			return null;
		}
		#endregion



		public override DataSet GenerateDataSource()
		{
			DataSet ds = new DataSet();
			DataTable dt = new DataTable();
			
			LoginInfo li = LoginInfo.CurrentLoginInfo;
			dt = getDataTableReport().Tables[0];

			
			// These columns are dropped before binding so they never reach the report.
			string[] columnsToRemove = new string[] { "H_Key", "H_CantidadUnidad", "D_MaterialNombre", "%COMERCIAL", "%ValorComercial", "%ValorAduana", "%Tasa", "%ADUANA", "%ADV", "%TOTALQTY", "%FREQUIRED", "%FSCRAP", "%FWASTE" };
			DataSetHelper.RemoveColumns(dt, columnsToRemove);

			dt.TableName = "DataSet1";
			dt.Namespace = "DataSet1";
			// The table still belongs to the data set returned by the query, and a DataTable can
			// belong to only one DataSet, so a copy is added instead.
			DataTable dtTemp = dt.Copy();
			ds.Tables.Add(dtTemp);

			return ds;
		}

		public override ReportFormat[] GetAvailableFormats()
		{

			return base.GetAvailableFormats();
		}

		public override PreparedReport GeneratePreparedReport(ReportFormat format)
		{
			LoginInfo li = LoginInfo.CurrentLoginInfo;
			Entidad entidad =	new Entidad();
			EntidadBLL entidadBLL = new EntidadBLL(li);
			DataSet ds = GenerateDataSource();

			entidad = entidadBLL.Select(li.IdCompany);
			// The RDLC virtual path is resolved to a physical file for the report engine.
			DefinitionPreparedReport report = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));

			report.ReportFormat = this.GetFormat(format);
			report.ReportTitle = this.ReportTitle;
			string rfc;
			string sociedad = entidad.RazonSocial;
			rfc = entidad.RFC;
			string tipoMovimiento = this.getMovementType();
			report.SetParameter("RFCValue", rfc);
			// The visible text of the selected drop-down entry becomes the report name. It is
			// "(---)" when no report was chosen.
			report.SetParameter("NombreReport", ddlDischargeName.SelectedItem.Text);
			report.SetDataSource(ds);
			return report;
		}

		public string getRFC()
		{
			string rfc = null;
			li = LoginInfo.CurrentLoginInfo;
			EntidadFinder entidadFinder = new EntidadFinder();
			entidadFinder.IdEntidad = li.IdCompany;
			EntidadBLL entidadBLL = new EntidadBLL(li);

			IList<Entidad> rfcs = entidadBLL.SelectentityById(entidadFinder);
			// Takes the RFC of the first entity returned for the company id.
			rfc = rfcs[0].RFC;
			return rfc;
		}

		private DataSet getDataTableReport()
		{
			DataSet dt = new DataSet();
			LoginInfo li = LoginInfo.CurrentLoginInfo;
			int? resultReport;

			resultReport = null;
			// The placeholder "-1" leaves resultReport null, so the procedure receives a null id,
			// while a value of "12" becomes 12.
			if (ddlDischargeName.SelectedValue != "-1")
			{
				resultReport = Convert.ToInt32(ddlDischargeName.SelectedValue);
			}
			
			string rfc = getRFC();

			List<SqlParameter> parameters = new List<SqlParameter>();
			parameters.Add(new SqlParameter("@RFC", rfc));
			parameters.Add(new SqlParameter("@IdResultReport", resultReport));

			dt = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ResultNoDischargeReport", parameters.ToArray());
			return dt;
		}

		public string getMovementType()
		{
			string type = null;
			type = "Exportacion";
			return type;
		}


		/// <summary>
		/// Translates the shared format enum into the format names the report definition expects.
		/// Pdf and PDF both map to "PDF", and any value not listed throws.
		/// </summary>
		public string GetFormat(SupplyTrack.Tools.ReportFormat format)
		{
			string formato;
			
			switch (format)
			{
					
				case ReportFormat.Word:
					formato = "WORD";
					break;

				case ReportFormat.Excel:
					formato = "Excel";
					break;

				case ReportFormat.Pdf:
				case ReportFormat.PDF:
					formato = "PDF";
					break;
				case ReportFormat.Png:
					formato = "PNG";
					break;
				case ReportFormat.ExcelOpenXml:
					formato = "EXCELOPENXML";
					break;

				case ReportFormat.WordOpenXml:
					formato = "WORDOPENXML";
					break;


				default:
					throw new Exception(string.Format("The report format '{0}' is not available.", format));
			}
			return formato;
		}


    }
}
