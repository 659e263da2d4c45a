/*
 * Base for a report definition. Subclasses supply the data, parameters, report path and title, and
 * SendReport hands the item and the chosen format to ReportTool to write the response.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Tools;

namespace SupplyTrack.Tools
{
    public abstract class ReportItem : IReportItem
    {
        public void SendReport(HttpResponse response, ReportFormat format)
        {
            ReportTool.SendReport( response, format, this );
        }

        public abstract System.Data.DataSet GenerateDataSource();
        public abstract IDictionary<string,object> GenerateParameters();
        public abstract string ReportVirtualPath { get; }
        public abstract string ReportTitle { get; }
    }
}
