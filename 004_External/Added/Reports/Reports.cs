using System;
using System.Data;
using System.IO;
using Brimelor.Shared.Reporting;

namespace InventoryEngine.Shared.Reports
{
    /// <summary>
    /// The engine's reports: report definitions (RDLC) in the folder Reports of the application, fed one table of rows (Items).
    /// </summary>
    public abstract class EngineReport : DefinitionPreparedReport
    {
        private DataTable items;

        protected EngineReport(string definitionName)
            : base(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports"), definitionName))
        {
        }

        /// <summary>The rows of the report (a copy goes into the report's data source).</summary>
        public DataTable Items
        {
            get { return items; }
            set
            {
                items = value;
                DataSet data = new DataSet();
                if (value != null) data.Tables.Add(value.Copy());
                SetDataSource(data);
            }
        }
    }

    /// <summary>
    /// The balance of a reconciliation (result report): concepts and values; its titles and header come as parameters.
    /// </summary>
    public class ResultReport_Definition : EngineReport
    {
        public ResultReport_Definition() : base("ResultReport_Definition.rdlc") { }
    }

    /// <summary>
    /// The discharges (positive results) of a reconciliation, in the layout the definition gives (Excel, transfer proofs,
    /// domestic sales, destruction); the company and the movement head it.
    /// </summary>
    public class ReconciliationResultsPositive : EngineReport
    {
        public string CompanyName;
        public string CompanyTaxID;
        public DateTime ReportDate;
        public int OperationType;
        public string MovementType;

        public ReconciliationResultsPositive() : this("ReconciliationResultsPositive_Report.rdlc") { }

        public ReconciliationResultsPositive(string definitionName) : base(definitionName) { }

        public override void Print(Stream output)
        {
            SetParameter("CompanyName", CompanyName);
            SetParameter("CompanyTaxID", CompanyTaxID);
            SetParameter("ReportDate", ReportDate.ToString("dd/MM/yyyy"));
            SetParameter("OperationType", OperationType);
            SetParameter("MovementType", MovementType);
            base.Print(output);
        }
    }
}
