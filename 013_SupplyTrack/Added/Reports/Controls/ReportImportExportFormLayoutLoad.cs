// Written for the build: no first-commit file holds ReportImportExportFormLayoutLoad, the control of report 80 ("Import/
// Export Form Layout Load") of Formas/Reportes.aspx (rptImportExportFormLayoutLoad), nor says what it reads: it is a
// report control the user has no access to, so the page does not list it, and it produces no data.
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public class ReportImportExportFormLayoutLoad : ReportControl
    {
        public override bool HasAccess { get { return false; } }
        public override DataSet GenerateDataSource() { return null; }
        public override IDictionary<string, object> GenerateParameters() { return new Dictionary<string, object>(); }
        public override string ReportVirtualPath { get { return null; } }
        public override string ReportTitle { get { return ID; } }
        public override ReportModule Module { get { return ReportModule.Unknown; } }
        public override void ClearFields() { }
    }
}
