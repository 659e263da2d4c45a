/*
 * Builds an HTML report of the validation errors found while loading one sheet of a layout. The
 * errors in ListError are grouped by layout detail, and each group's definition is looked up
 * through LayoutDetailDAL. For each kind of failure (foreign key, data type, mandatory, unique
 * key, table rule), a message and a comma-separated list of row numbers is appended. The result is
 * a full HTML page, or an empty string when no group produced any error text.
 */
using System;
using System.Linq;
using System.Net;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Resources;

namespace SupplyTrack.BLL
{
    public class LayoutErrorLogBLL
    {
        #region Búsqueda
        /// <summary>
        /// The LoginInfo argument is not stored, and the class keeps no state between calls.
        /// </summary>
        public LayoutErrorLogBLL(LoginInfo li)
        {

        }

        /// <summary>
        /// A null layoutErrorLog or a null ListError throws before any output is built; groups
        /// whose detail is not found exactly once, or that have no DescripcionError, are left out
        /// of the report.
        /// </summary>
        public string getMessageErrorLog(LayoutErrorLog layoutErrorLog)
        {
            string erroresRowsEncabezado = string.Empty;
            string erroresRowsEncabezadoDatoEncabezado = string.Empty;
            // erroresRows is the only accumulator kept across groups; the per-group strings are
            // cleared at the top of each iteration, so the row lists of one column never carry
            // into the next.
            string erroresRows = string.Empty;            
            string message = string.Empty;
            string erroresRowsPK = string.Empty;
            string erroresRowsDatoDetalle = string.Empty;
            string erroresRowsObligatorio = string.Empty;
            string messagelas = string.Empty;
            string tablaEstructura;

            // The sheet name is HTML-encoded before it is placed in the header, as are the cell
            // values quoted further down.
            string errores = "<div><b> " + string.Format(LogMessages.SheetNameErrors, WebUtility.HtmlEncode(layoutErrorLog.SheetName)) + " </b></div>";

            string erroresdetalle = string.Empty;
            string erroresdatodetalle = string.Empty;
            string erroresRowsDetalle = string.Empty;
            string erroresRowLnfk = string.Empty;
            string erroresRowRule = string.Empty;
            string msgRegExp = string.Empty;

            var layoutDetailFinder = new LayoutDetailFinder();
            var layoutDetailDal = new LayoutDetailDAL();
            var rows = layoutErrorLog.ListError.GroupBy(details => details.IdLayoutDetail);

            foreach (var row in rows)
            {
                erroresRowsPK = string.Empty;
                erroresRowsEncabezado = string.Empty;
                erroresRowsEncabezadoDatoEncabezado = string.Empty;
                erroresRowsDetalle = string.Empty;
                erroresdatodetalle = string.Empty;
                erroresRowsDatoDetalle = string.Empty;
                erroresRowsObligatorio = string.Empty;
                erroresRowLnfk = string.Empty;
                erroresRowRule = string.Empty;
                msgRegExp = string.Empty;

                // A single finder is reused; only IdLayoutDetail changes per group.
                layoutDetailFinder.IdLayoutDetail = row.Key;

                var resultDetails = layoutDetailDal.SelectLayoutDetails(layoutDetailFinder);
                if (resultDetails.Count == 1)
                {
                    if (!String.IsNullOrEmpty(resultDetails[0].DescripcionError))
                    {

                        var detailsError = row.ToList();
                        // A Cell equal to the literal string NULL yields an empty bold header
                        // instead of the column name.
                        erroresRowsEncabezado = resultDetails[0].Cell != ("NULL") ? "<br/><div><b> " + string.Format(LogMessages.ErrorColumnLayout, resultDetails[0].Cell) + "</b></div>" : "<br/><div><b></b></div>";

                        tablaEstructura = string.Empty;
                        // Invalid foreign key values are quoted only when IdLayoutForeignKey is
                        // not -1 and Cell is not NULL; for example, invalid values A and B give
                        // the text (A|B|), with each value followed by a pipe.
                        if (resultDetails[0].IdLayoutForeignKey != -1 && resultDetails[0].Cell != ("NULL"))
                        {
                            foreach (var detailRow in detailsError)
                            {
                                LayoutDetailValue layoutErrorDetails = detailRow;
                                if (!layoutErrorDetails.IsValidFK)
                                {
                                    tablaEstructura += WebUtility.HtmlEncode(Convert.ToString(layoutErrorDetails.Value)) + "|";
                                }
                            }
                            erroresRowsDetalle = "<b>Error:</b> " + string.Format(LogMessages.ErrorFKLayout, (resultDetails[0].DescripcionError + " (" + tablaEstructura + ")")) + " <br/>";
                        }
                        else
                        {
                            erroresRowsDetalle = "<b>Error:</b> " + string.Format(LogMessages.ErrorFKLayout, resultDetails[0].DescripcionError) + " <br/>";
                        }

                        // These messages are built for every group but are appended only when the
                        // matching row list is non-empty.
                        erroresdatodetalle = "<b>Error:</b> " + string.Format(LogMessages.ErrorDataType, resultDetails[0].DescripcionError, resultDetails[0].SQLType) + "<br/>";
                        erroresdetalle = "<b>Error:</b> " + string.Format(LogMessages.ErrorMandatoryField, resultDetails[0].DescripcionError) + "<br/>";
                        // In the foreign key, data type, mandatory and unique key lists, a row is
                        // written as IdRow + 1, so IdRow 0 and 3 give 1,4, with a trailing comma.
                        foreach (var layoutErrorDetails in row)
                        {
                            LayoutDetailValue errorReg = layoutErrorDetails;
                            if (!errorReg.IsValidFK)
                                erroresRowLnfk = erroresRowLnfk + (errorReg.IdRow + 1) + ",";
                            if (!errorReg.IsValidType)
                                erroresRowsDatoDetalle = erroresRowsDatoDetalle + (errorReg.IdRow + 1) + ",";
                            if (!errorReg.IsValidMandatory)
                                erroresRowsObligatorio = erroresRowsObligatorio + (errorReg.IdRow + 1) + ",";
                            // Unique key and table rule failures are exclusive per record: a
                            // record that fails the unique key check is never counted as a table
                            // rule failure.
                            if (!errorReg.IsValidUniqueKey)
                            {
                                erroresRowsPK = erroresRowsPK + (errorReg.IdRow + 1) + ",";
                                tablaEstructura += WebUtility.HtmlEncode(Convert.ToString(errorReg.ReadValue)) + "|";
                            }
                            else if (!errorReg.IsValidTableRule)
                            {
                                erroresRowRule = erroresRowRule + errorReg.IdRow + ",";
                                // When several records fail a table rule, the ValidationMessage of
                                // the last one is the one used.
                                msgRegExp = errorReg.ValidationMessage;
                                tablaEstructura += WebUtility.HtmlEncode(Convert.ToString(errorReg.ReadValue)) + "|";
                            }
                        }

                        erroresRowsEncabezadoDatoEncabezado = "<b>Error:</b> " + string.Format(LogMessages.ErrorUniqueKey, (resultDetails[0].DescripcionError + "(" + tablaEstructura + ")")) + "<br/>";
                        
                        // msgRegExp is used as a format string with the quoted values as its first
                        // argument; when no record supplied one, the message is just the Error
                        // prefix.
                        messagelas = "<b>Error:</b> " + (!String.IsNullOrEmpty(msgRegExp) ? string.Format(msgRegExp, tablaEstructura) : "") + "<br/>";
                        

                        // The column header is added only for foreign key, data type or mandatory
                        // failures, so a column with only unique key or table rule failures is
                        // reported without it.
                        if (!string.IsNullOrEmpty(erroresRowLnfk + erroresRowsDatoDetalle + erroresRowsObligatorio))
                            erroresRows += erroresRowsEncabezado;

                        if (!string.IsNullOrEmpty(erroresRowLnfk))
                            erroresRows += "<div>" + erroresRowsDetalle + "<b>Rows:</b> " + erroresRowLnfk + "</div>";

                        if (!string.IsNullOrEmpty(erroresRowsDatoDetalle))
                            erroresRows += "<div>" + erroresdatodetalle + "<b>Rows:</b> " + erroresRowsDatoDetalle + "</div>";

                        if (!string.IsNullOrEmpty(erroresRowsObligatorio))
                            erroresRows += "<div>" + erroresdetalle + "<b>Rows:</b> " + erroresRowsObligatorio + "</div>";

                        if (!string.IsNullOrEmpty(erroresRowsPK))
                            erroresRows += "<div>" + erroresRowsEncabezadoDatoEncabezado + "<b>Rows:</b> " + erroresRowsPK + "</div>";

                        if (!string.IsNullOrEmpty(erroresRowRule))
                            erroresRows += "<div>" + messagelas + "<b>Rows:</b> " + erroresRowRule + "</div>";
                    }
                }
            }
            // An empty string is returned when no group produced any error text, so no HTML page
            // is built.
            if (string.IsNullOrEmpty(erroresRows)){ message = string.Empty; }
            else { message = @"
            <html>
            <head>
            <title></title>
            <style type=""text/css"">
            body, pre {
            font-family:Helvetica, Arial; 
            font-size:x-small;
            }
            pre { margin: 0; }
            </style>
            </head>
            <body>" + errores + erroresRows + "</body>" + @"
            </html>"; }

            return message;
        }

        #endregion

    }
}
