// Written for the build: no first-commit file holds ReportDocumentaryAudit, the documentary audit report (report 78 of
// Formas/Reportes.aspx, rptDocumentaryAudit; the link ImportExportFormIncompleteAttachedDocumentation mails).
// Pag_AttachFile.aspx.cs prints it for one import/export form: SelectDocumentaryAuditDataSet, ReportVirtualPath,
// GenerateParameters and ReportTitle. The data come from the first-commit documentary-audit statements: the forms
// (PedimentoDAL.FindPedimento, "SelectPedimentoForDocumentaryAudit") and, for each, the documents of its audit
// (AuditXDocumentTypeBLL.SelectDocumentaryAuditForGrid, the list Pop_DocumentaryAudit shows), whose document type is the
// one Pag_AttachFile marks the attached files with (DocumentTypeBLL.SelectDocumentTypeIdByCODE of the form's
// DocumentGeneralType: Pedimento for imports, PedimentoExportacion for exports).
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportDocumentaryAudit : ReportControl
    {
        /// <summary>
        /// Filter state shared by the methods below: SelectDocumentaryAuditDataSet writes it,
        /// GenerateDataSource reads it and ClearFields puts back these same defaults, so a data
        /// source built before any selection uses empty strings, false, a null payment date and -1.
        /// </summary>
        private string tipoOperacion = string.Empty;
        private string tipoPedimento = string.Empty;
        private string noPedimento = string.Empty;
        private bool autorizado;
        private DateTime? fechaPago;
        private int idPrepedimento = -1;

        public override ReportModule Module
        {
            get { return ReportModule.Prepedimento; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.ViewDocumentaryAuditReport; }
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/DocumentaryAudit.rpt"; }
        }

        /// <summary>
        /// Each entry pairs a report parameter name with its caption from the resources;
        /// ReportTitle reuses the property, so the title and the parameter always match.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("ReportTitle", this.ReportTitle);
            parameters.Add("ImportExportForm", Resources.SupplyTrack.ImportExportForm);
            parameters.Add("OperationType", Resources.SupplyTrack.DocumentaryAuditReport_OperationType);
            parameters.Add("KeyPediment", Resources.SupplyTrack.KeyPediment);
            parameters.Add("Authorized", Resources.SupplyTrack.Authorized);
            parameters.Add("PaymentDate", Resources.SupplyTrack.PaymentDate);
            parameters.Add("DocumentType", Resources.SupplyTrack.DocumentType);
            parameters.Add("FileName", Resources.SupplyTrack.FileName);
            parameters.Add("ModifiedBy", Resources.SupplyTrack.ModifiedBy);
            parameters.Add("ModifiedDate", Resources.SupplyTrack.ModifiedDate);
            return parameters;
        }

        /// <summary>
        /// The documentary audit of the import/export forms that match: operation type ("IMP"/"EXP"), form key
        /// (empty: any), form number, authorized, payment date (null: any) and the form itself (-1: any).
        /// One row per document of each form's audit, in the table "Details".
        /// </summary>
        public DataSet SelectDocumentaryAuditDataSet(string tipoOperacion, string tipoPedimento, string noPedimento, bool autorizado, DateTime? fechaPago, int idPrepedimento)
        {
            // Null strings become empty so the finder and the IsNullOrEmpty test on the form key
            // below never see null.
            this.tipoOperacion = tipoOperacion ?? string.Empty;
            this.tipoPedimento = tipoPedimento ?? string.Empty;
            this.noPedimento = noPedimento ?? string.Empty;
            this.autorizado = autorizado;
            this.fechaPago = fechaPago;
            this.idPrepedimento = idPrepedimento;
            // GenerateDataSource takes no arguments and reads only the fields, so they must be
            // stored before this call.
            return GenerateDataSource();
        }

        public override DataSet GenerateDataSource()
        {
            // Falls back to the current login when the page gives none; company and culture for
            // every lookup below come from it.
            LoginInfo loginInfo = getLoginInfo() ?? LoginInfo.CurrentLoginInfo;

            // The form key (tipoPedimento) is not part of the finder; it is filtered inside the
            // loop after the forms are fetched.
            PedimentoFinder finder = new PedimentoFinder();
            finder.Culture = loginInfo.Culture;
            finder.IdCompania = loginInfo.IdCompany;
            finder.OperationType = tipoOperacion;
            finder.NumeroPedimento = noPedimento;
            finder.Autorizado = autorizado;
            finder.FechaPago = fechaPago;
            finder.IdPrepedimento = idPrepedimento;
            IList<Pedimento> pedimentos = new PedimentoDAL().FindPedimento(finder);

            // The columns are added even when nothing is found, so the report always gets a
            // "Details" table with this shape, possibly empty.
            DataTable table = new DataTable("Details");
            table.Columns.Add("IdPrepedimento", typeof(int));
            table.Columns.Add("NumeroPedimento", typeof(string));
            table.Columns.Add("ClavePedimento", typeof(string));
            table.Columns.Add("TipoOperacion", typeof(string));
            table.Columns.Add("Autorizado", typeof(bool));
            table.Columns.Add("FechaPago", typeof(DateTime));
            table.Columns.Add("IdAttachmentType", typeof(int));
            table.Columns.Add("DocumentType", typeof(string));
            table.Columns.Add("DocumentName", typeof(string));
            table.Columns.Add("Received", typeof(bool));
            table.Columns.Add("ModifiedUser", typeof(string));
            table.Columns.Add("ModifiedDate", typeof(DateTime));

            if (pedimentos != null)
            {
                DocumentTypeBLL documentTypeBLL = new DocumentTypeBLL(loginInfo);
                AuditXDocumentTypeBLL auditBLL = new AuditXDocumentTypeBLL(loginInfo);
                // Caches the document type id per operation type, so SelectDocumentTypeIdByCODE
                // runs at most once per distinct TipoOperacion: five import forms and two export
                // forms cost two lookups, not seven.
                IDictionary<int, int> documentTypes = new Dictionary<int, int>();

                foreach (Pedimento pedimento in pedimentos)
                {
                    // An empty key keeps every form; otherwise the comparison ignores case, so
                    // "a1" keeps a form whose ClavePedimento is "A1".
                    if (!string.IsNullOrEmpty(tipoPedimento) && !string.Equals(tipoPedimento, pedimento.ClavePedimento, StringComparison.OrdinalIgnoreCase))
                        continue;

                    int idDocumentType;
                    if (!documentTypes.TryGetValue(pedimento.TipoOperacion, out idDocumentType))
                    {
                        // TipoOperacion 1 maps to the import document type; any other value, not
                        // only 2, maps to the export one.
                        Brimelor.Shared.Enums.DocumentGeneralType formType = pedimento.TipoOperacion == 1
                            ? Brimelor.Shared.Enums.DocumentGeneralType.Pedimento
                            : Brimelor.Shared.Enums.DocumentGeneralType.PedimentoExportacion;
                        idDocumentType = documentTypeBLL.SelectDocumentTypeIdByCODE(formType.ToString());
                        documentTypes[pedimento.TipoOperacion] = idDocumentType;
                    }

                    // The audit is looked up by the form's document type plus the form id as
                    // reference, the same pair the attached files carry.
                    AuditXDocumentType audit = new AuditXDocumentType();
                    audit.Culture = loginInfo.Culture;
                    audit.IdCompany = loginInfo.IdCompany;
                    audit.IdDocumentType = idDocumentType;
                    audit.IdDocumentReference = pedimento.IdPrepedimento;
                    IList<DocumentAudited> documents = auditBLL.SelectDocumentaryAuditForGrid(audit);
                    // A form with no audit list adds no rows, so it does not appear in the report
                    // at all.
                    if (documents == null)
                        continue;

                    foreach (DocumentAudited document in documents)
                    {
                        // One row per audited document, repeating the form's own columns on each
                        // row so the report can group by form.
                        DataRow row = table.NewRow();
                        row["IdPrepedimento"] = pedimento.IdPrepedimento;
                        row["NumeroPedimento"] = (object)pedimento.NumeroPedimento ?? DBNull.Value;
                        row["ClavePedimento"] = (object)pedimento.ClavePedimento ?? DBNull.Value;
                        // Same rule as the document type choice above: 1 gives "IMP", every other
                        // value "EXP".
                        row["TipoOperacion"] = pedimento.TipoOperacion == 1 ? "IMP" : "EXP";
                        row["Autorizado"] = pedimento.Autorizado;
                        // A payment date at DateTime.MinValue or earlier is treated as unset and
                        // stored as DBNull, so the report shows a blank instead of the minimum
                        // date.
                        row["FechaPago"] = pedimento.FechaPago > DateTime.MinValue ? (object)pedimento.FechaPago : DBNull.Value;
                        row["IdAttachmentType"] = document.IdAttachmentType;
                        row["DocumentType"] = (object)document.DisplayName ?? DBNull.Value;
                        row["DocumentName"] = (object)document.DocumentName ?? DBNull.Value;
                        // A document counts as received only when it has a file name; a null or
                        // empty name gives false.
                        row["Received"] = !string.IsNullOrEmpty(document.DocumentName);
                        row["ModifiedUser"] = (object)document.ModifiedUser ?? DBNull.Value;
                        // Same MinValue rule as the payment date, for the document's last
                        // modification.
                        row["ModifiedDate"] = document.ModifiedDate > DateTime.MinValue ? (object)document.ModifiedDate : DBNull.Value;
                        table.Rows.Add(row);
                    }
                }
            }

            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }

        /// <summary>
        /// Restores exactly the field initializer defaults, so a later GenerateDataSource without a
        /// new selection searches with no filters except operation type "", not authorized and form
        /// -1.
        /// </summary>
        public override void ClearFields()
        {
            tipoOperacion = tipoPedimento = noPedimento = string.Empty;
            autorizado = false;
            fechaPago = null;
            idPrepedimento = -1;
        }
    }
}
