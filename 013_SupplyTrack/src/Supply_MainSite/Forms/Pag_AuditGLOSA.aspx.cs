/*
 * Imports a pipe-delimited text file of customs declaration data, one row per line after a header
 * line, into the GLOSA store, and logs per-field and per-row problems against a file record.
 * processingGlosa501 first creates the file record through GLOSAFilesLoadedBLL, then parses each
 * data line into a GLOSA object and saves it through GLOSABLL. Every parse failure becomes a
 * detail row tied to that file record's IdFileItem. At the end the method writes the total and
 * saved row counts back to the file record. If the first data row fails the RFC check, the import
 * stops early and a session flag tells the rest of the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Reads the stream from its current position to the end, or until the RFC check fails, and
        /// does not close it, so the caller owns the reader. idfile is stamped on every GLOSA row,
        /// and identity goes only to InsertFileItem. Failures are recorded as detail rows rather
        /// than thrown, apart from failures in the setup before the outer try.
        /// </summary>
        protected void processingGlosa501(int idfile, StreamReader reader, string identity)
        {
            // The same login is handed to both business-logic objects, so the saved rows and the
            // file record are written under one user context.
            LoginInfo user = SupplyTrackPage.getLoginInfo();
            GLOSABLL bllGLOSA = new GLOSABLL(user);
            GLOSAFilesLoadedBLL bllGLOSAOrigen = new GLOSAFilesLoadedBLL(user);
            // This empty instance is replaced on the next line; only the object returned by
            // InsertFileItem is used, because its IdFileItem links every error detail written
            // below.
            GLOSAFilesLoadedItem fileItem = new GLOSAFilesLoadedItem();
            // This call sits outside the try, so if it throws, the exception leaves the method and
            // no rows are read or counted.
            fileItem = bllGLOSAOrigen.InsertFileItem(idfile, identity);
            try
            {
                // Consumes the first line as a header and ignores it; the loop condition
                // overwrites register before its value is used. On an empty stream this returns
                // null and the loop below reads null again, so zero rows are processed.
                string register = reader.ReadLine();
                // totalRegisters is both the running count of data lines and the zero-based index
                // written as RegisterIndex, so the first line after the header is index 0.
                int totalRegisters = 0;
                // Counts rows whose InsertGeneralData call returned without throwing; it is
                // compared with totalRegisters when the file record is updated.
                int correctRegisters = 0;

                // Runs once per remaining line until ReadLine returns null. For a header plus
                // three data lines the body runs three times.
                while ((register = reader.ReadLine()) != null)
                {
                    // Per-row guard: anything that escapes the field-level catches, such as a
                    // failing insert, is logged as an ErrorRegister for this row, and the loop
                    // moves on to the next line.
                    try
                    {
                        // A fresh object per row, so a field that fails to parse keeps whatever
                        // the new GLOSA holds rather than the previous row's value.
                        GLOSA glo = new GLOSA();
                        // String.Split always returns at least one element for a non-null line, so
                        // split[0] exists even for a blank line. Any later index can be missing
                        // when a line has fewer than 31 fields, which raises
                        // IndexOutOfRangeException inside that field's try. Extra trailing fields
                        // are ignored.
                        string[] split = register.Split(new Char[] { '|' });
                        // Ties every saved row to the file identifier the caller passed in.
                        glo.IdField = idfile;
                        // String fields are cut to their column width before assignment, so an
                        // overlong value never throws. For example, "12345" becomes "1234". This
                        // first field cannot fail, because split[0] always exists.
                        try
                        { if (split[0].Length > 4) { split[0] = split[0].Substring(0, 4); } glo.Patente = split[0]; }
                        catch (Exception ex)
                        {
                            // Each field's catch writes one ErrorField detail right away and then
                            // lets the row continue. The row is still saved below, with this
                            // property left as the new object had it. FieldName and FieldType are
                            // fixed Spanish labels for the layout column.
                            GLOSAFilesLoadedItemDetail detailE1 = new GLOSAFilesLoadedItemDetail();
                            detailE1.IdFileItem = fileItem.IdFileItem;
                            detailE1.DetailTypeCode = "ErrorField";
                            detailE1.FieldName = "Patente Aduanal";
                            detailE1.FieldType = "CARACTER (4)";
                            // The stored value is capped at 100 characters. A 130-character value
                            // is saved as its first 100 characters followed by "...", 103
                            // characters in all, while values of 100 characters or fewer are kept
                            // whole.
                            detailE1.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            // ex.ToString() includes the exception type, message and stack trace,
                            // not just the message.
                            detailE1.ErrorMessage = "Error: " + ex.ToString();
                            // Uses the zero-based data-line index, with the header not counted, so
                            // several errors on one line share the same RegisterIndex.
                            detailE1.RegisterIndex = totalRegisters;
                            // If this insert throws, the exception leaves the field catch and is
                            // handled by the row-level catch, which skips the rest of the row,
                            // including its save.
                            bllGLOSAOrigen.InsertFileItemDetail(detailE1);
                        }
                        // Truncated to 7 characters; a short line without a second field lands in
                        // the catch below.
                        try
                        { if (split[1].Length > 7) { split[1] = split[1].Substring(0, 7); } glo.Pedimento = split[1]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE2 = new GLOSAFilesLoadedItemDetail();
                            detailE2.IdFileItem = fileItem.IdFileItem;
                            detailE2.DetailTypeCode = "ErrorField";
                            detailE2.FieldName = "Numero de pedimento";
                            detailE2.FieldType = "CARACTER (7)";
                            detailE2.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE2.ErrorMessage = "Error: " + ex.ToString();
                            detailE2.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE2);
                        }
                        // Truncated to 3 characters before assignment.
                        try
                        { if (split[2].Length > 3) { split[2] = split[2].Substring(0, 3); } glo.CustomSection = split[2]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE3 = new GLOSAFilesLoadedItemDetail();
                            detailE3.IdFileItem = fileItem.IdFileItem;
                            detailE3.DetailTypeCode = "ErrorField";
                            detailE3.FieldName = "Clave de sección aduanera de despacho";
                            detailE3.FieldType = "CARACTER (3)";
                            detailE3.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE3.ErrorMessage = "Error: " + ex.ToString();
                            detailE3.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE3);
                        }
                        // Convert.ToChar on a string needs exactly one character. Truncation turns
                        // "AB" into 'A', but an empty field still throws FormatException and is
                        // logged below.
                        try
                        { if (split[3].Length > 1) { split[3] = split[3].Substring(0, 1); } glo.OperationType = Convert.ToChar(split[3]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE4 = new GLOSAFilesLoadedItemDetail();
                            detailE4.IdFileItem = fileItem.IdFileItem;
                            detailE4.DetailTypeCode = "ErrorField";
                            detailE4.FieldName = "Clave de tipo de operación";
                            detailE4.FieldType = "CARACTER (1)";
                            detailE4.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE4.ErrorMessage = "Error: " + ex.ToString();
                            detailE4.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE4);

                        }
                        // Truncated to 3 characters before assignment.
                        try
                        { if (split[4].Length > 3) { split[4] = split[4].Substring(0, 3); } glo.KeyDocument = split[4]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE5 = new GLOSAFilesLoadedItemDetail();
                            detailE5.IdFileItem = fileItem.IdFileItem;
                            detailE5.DetailTypeCode = "ErrorField";
                            detailE5.FieldName = "Clave de documento";
                            detailE5.FieldType = "CARACTER (3)";
                            detailE5.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE5.ErrorMessage = "Error: " + ex.ToString();
                            detailE5.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE5);
                        }
                        // Same three-character truncation as the dispatch section field, but read
                        // from the sixth column.
                        try
                        { if (split[5].Length > 3) { split[5] = split[5].Substring(0, 3); } glo.InputCustomSection = split[5]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE6 = new GLOSAFilesLoadedItemDetail();
                            detailE6.IdFileItem = fileItem.IdFileItem;
                            detailE6.DetailTypeCode = "ErrorField";
                            detailE6.FieldName = "Clave de sección aduanera de entrada";
                            detailE6.FieldType = "CARACTER (3)";
                            detailE6.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE6.ErrorMessage = "Error: " + ex.ToString();
                            detailE6.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE6);
                        }
                        // Truncated to 18 characters; an empty field ends up as an empty string,
                        // whereas the RFC and broker CURP fields below turn empty into null.
                        try
                        { if (split[6].Length > 18) { split[6] = split[6].Substring(0, 18); } glo.CurpContributor = split[6] != "" ? split[6] : String.Empty; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE7 = new GLOSAFilesLoadedItemDetail();
                            detailE7.IdFileItem = fileItem.IdFileItem;
                            detailE7.DetailTypeCode = "ErrorField";
                            detailE7.FieldName = "C.U.R.P. del contribuyente";
                            detailE7.FieldType = "CARACTER (18)";
                            detailE7.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE7.ErrorMessage = "Error: " + ex.ToString();
                            detailE7.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE7);
                        }
                        // The RFC field has extra logic: besides truncation, the first data row
                        // decides whether the whole file is accepted.
                        try
                        {
                            // Cut to 13 characters before validation, so ValidateRFC sees at most
                            // 13 characters.
                            if (split[7].Length > 13) { split[7] = split[7].Substring(0, 13); }
                            // Only the first data row, index 0, is checked; later rows with any
                            // RFC value are accepted without validation.
                            if (totalRegisters == 0)
                            {
                                // ValidateRFC is a member of this page, and only its boolean
                                // result is used here.
                                if (!ValidateRFC(split[7]))
                                {
                                    // Sets the flag only to false; this method never sets it to
                                    // true, so any earlier value in the session stays unless this
                                    // branch runs.
                                    Session["ValidRFC"] = false;
                                    // break leaves the while loop itself, not just the try. The
                                    // first row is not saved, totalRegisters stays 0, and
                                    // UpdateFileItem then records 0 total and 0 correct for the
                                    // file.
                                    break;
                                }
                            }
                            // An empty RFC is stored as null rather than as an empty string.
                            glo.RFC = split[7] != "" ? split[7] : null;

                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE8 = new GLOSAFilesLoadedItemDetail();
                            detailE8.IdFileItem = fileItem.IdFileItem;
                            detailE8.DetailTypeCode = "ErrorField";
                            detailE8.FieldName = "R.F.C.";
                            detailE8.FieldType = "CARACTER (13)";
                            detailE8.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE8.ErrorMessage = "Error: " + ex.ToString();
                            detailE8.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE8);
                        }
                        // Truncated to 18 characters; an empty value becomes null.
                        try
                        { if (split[8].Length > 18) { split[8] = split[8].Substring(0, 18); } glo.CurpCustomBroker = split[8] != "" ? split[8] : null; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE9 = new GLOSAFilesLoadedItemDetail();
                            detailE9.IdFileItem = fileItem.IdFileItem;
                            detailE9.DetailTypeCode = "ErrorField";
                            detailE9.FieldName = "C.U.R.P. del agente o apoderado aduanal";
                            detailE9.FieldType = "CARACTER (18)";
                            detailE9.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE9.ErrorMessage = "Error: " + ex.ToString();
                            detailE9.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE9);
                        }
                        // Convert.ToDecimal parses with the current culture, so the decimal
                        // separator depends on the server settings. An empty field throws
                        // FormatException. The (9,5) in the label is stored text only; no
                        // precision or scale check is made.
                        try
                        { glo.ExchangeType = Convert.ToDecimal(split[9]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE10 = new GLOSAFilesLoadedItemDetail();
                            detailE10.IdFileItem = fileItem.IdFileItem;
                            detailE10.DetailTypeCode = "ErrorField";
                            detailE10.FieldName = "Tipo de cambio";
                            detailE10.FieldType = "NUMÉRICO (9,5)";
                            detailE10.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE10.ErrorMessage = "Error: " + ex.ToString();
                            detailE10.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE10);

                        }
                        // Parsed as decimal even though the label says (12,0); a value with a
                        // fractional part is accepted as is.
                        try
                        { glo.TotalFreight = Convert.ToDecimal(split[10]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE11 = new GLOSAFilesLoadedItemDetail();
                            detailE11.IdFileItem = fileItem.IdFileItem;
                            detailE11.DetailTypeCode = "ErrorField";
                            detailE11.FieldName = "Total de fletes";
                            detailE11.FieldType = "NUMÉRICO (12,0)";
                            detailE11.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE11.ErrorMessage = "Error: " + ex.ToString();
                            detailE11.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE11);
                        }
                        // Same decimal parse; an empty or non-numeric value is logged and the
                        // property keeps its default.
                        try
                        { glo.TotalInsurances = Convert.ToDecimal(split[11]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE12 = new GLOSAFilesLoadedItemDetail();
                            detailE12.IdFileItem = fileItem.IdFileItem;
                            detailE12.DetailTypeCode = "ErrorField";
                            detailE12.FieldName = "Total de seguros";
                            detailE12.FieldType = "NUMÉRICO (12,0)";
                            detailE12.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE12.ErrorMessage = "Error: " + ex.ToString();
                            detailE12.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE12);
                        }
                        // Same decimal parse; an empty or non-numeric value is logged and the
                        // property keeps its default.
                        try
                        { glo.TotalPackages = Convert.ToDecimal(split[12]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE13 = new GLOSAFilesLoadedItemDetail();
                            detailE13.IdFileItem = fileItem.IdFileItem;
                            detailE13.DetailTypeCode = "ErrorField";
                            detailE13.FieldName = "Total de embalajes";
                            detailE13.FieldType = "NUMÉRICO (12,0)";
                            detailE13.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE13.ErrorMessage = "Error: " + ex.ToString();
                            detailE13.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE13);
                        }
                        // Same decimal parse; an empty or non-numeric value is logged and the
                        // property keeps its default.
                        try
                        { glo.TotalIncrementables = Convert.ToDecimal(split[13]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE14 = new GLOSAFilesLoadedItemDetail();
                            detailE14.IdFileItem = fileItem.IdFileItem;
                            detailE14.DetailTypeCode = "ErrorField";
                            detailE14.FieldName = "Total de otros incrementables";
                            detailE14.FieldType = "NUMÉRICO (12,0)";
                            detailE14.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE14.ErrorMessage = "Error: " + ex.ToString();
                            detailE14.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE14);
                        }
                        // Same decimal parse; an empty or non-numeric value is logged and the
                        // property keeps its default.
                        try
                        { glo.TotalDeductible = Convert.ToDecimal(split[14]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE15 = new GLOSAFilesLoadedItemDetail();
                            detailE15.IdFileItem = fileItem.IdFileItem;
                            detailE15.DetailTypeCode = "ErrorField";
                            detailE15.FieldName = "Total de otros deducibles";
                            detailE15.FieldType = "NUMÉRICO (12,0)";
                            detailE15.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE15.ErrorMessage = "Error: " + ex.ToString();
                            detailE15.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE15);
                        }
                        // Decimal parse with the current culture; the (14,3) label is not checked
                        // against the value.
                        try
                        { glo.GrossWeight = Convert.ToDecimal(split[15]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE16 = new GLOSAFilesLoadedItemDetail();
                            detailE16.IdFileItem = fileItem.IdFileItem;
                            detailE16.DetailTypeCode = "ErrorField";
                            detailE16.FieldName = "Peso bruto de la mercancía";
                            detailE16.FieldType = "NUMÉRICO (14,3)";
                            detailE16.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE16.ErrorMessage = "Error: " + ex.ToString();
                            detailE16.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE16);
                        }
                        // Int32.Parse throws on an empty field, on non-digit text and on values
                        // outside the Int32 range. The width of two in the label is not checked,
                        // so "123" is accepted.
                        try
                        { glo.OutputTransport = Int32.Parse(split[16]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE17 = new GLOSAFilesLoadedItemDetail();
                            detailE17.IdFileItem = fileItem.IdFileItem;
                            detailE17.DetailTypeCode = "ErrorField";
                            detailE17.FieldName = "Clave de medio de transporte de salida";
                            detailE17.FieldType = "ENTERO (2)";
                            detailE17.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE17.ErrorMessage = "Error: " + ex.ToString();
                            detailE17.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE17);
                        }
                        // Same integer parse as the outbound transport field, read from column 17.
                        try
                        { glo.ArriveTransport = Int32.Parse(split[17]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE18 = new GLOSAFilesLoadedItemDetail();
                            detailE18.IdFileItem = fileItem.IdFileItem;
                            detailE18.DetailTypeCode = "ErrorField";
                            detailE18.FieldName = "Clave de medio de transporte de arribo";
                            detailE18.FieldType = "ENTERO (2)";
                            detailE18.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE18.ErrorMessage = "Error: " + ex.ToString();
                            detailE18.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE18);
                        }
                        // Integer parse from column 18; a failure is logged under the
                        // entry-or-exit transport label.
                        try
                        { glo.InpuOutputTransport = Int32.Parse(split[18]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE19 = new GLOSAFilesLoadedItemDetail();
                            detailE19.IdFileItem = fileItem.IdFileItem;
                            detailE19.DetailTypeCode = "ErrorField";
                            detailE19.FieldName = "Clave de medio de transporte de entrada o salida";
                            detailE19.FieldType = "ENTERO (2)";
                            detailE19.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE19.ErrorMessage = "Error: " + ex.ToString();
                            detailE19.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE19);
                        }
                        // Integer parse from column 19.
                        try
                        { glo.DestinyMerchandise = Int32.Parse(split[19]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE20 = new GLOSAFilesLoadedItemDetail();
                            detailE20.IdFileItem = fileItem.IdFileItem;
                            detailE20.DetailTypeCode = "ErrorField";
                            detailE20.FieldName = "Clave de destino de la mercancía";
                            detailE20.FieldType = "ENTERO (2)";
                            detailE20.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE20.ErrorMessage = "Error: " + ex.ToString();
                            detailE20.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE20);
                        }
                        // Truncated to 120 characters; an empty value is stored as an empty
                        // string.
                        try
                        { if (split[20].Length > 120) { split[20] = split[20].Substring(0, 120); } glo.ContributorName = split[20]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE21 = new GLOSAFilesLoadedItemDetail();
                            detailE21.IdFileItem = fileItem.IdFileItem;
                            detailE21.DetailTypeCode = "ErrorField";
                            detailE21.FieldName = "Nombre del contribuyente";
                            detailE21.FieldType = "CARACTER (120)";
                            detailE21.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE21.ErrorMessage = "Error: " + ex.ToString();
                            detailE21.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE21);
                        }
                        // Truncated to 80 characters; an empty value is kept as an empty string.
                        try
                        { if (split[21].Length > 80) { split[21] = split[21].Substring(0, 80); } glo.ContributorStreet = split[21]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE22 = new GLOSAFilesLoadedItemDetail();
                            detailE22.IdFileItem = fileItem.IdFileItem;
                            detailE22.DetailTypeCode = "ErrorField";
                            detailE22.FieldName = "Calle del domicilio de contribuyente";
                            detailE22.FieldType = "CARACTER (80)";
                            detailE22.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE22.ErrorMessage = "Error: " + ex.ToString();
                            detailE22.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE22);
                        }
                        // Truncated to 10 characters; empty stays empty, unlike the exterior
                        // number next, which becomes null.
                        try
                        { if (split[22].Length > 10) { split[22] = split[22].Substring(0, 10); } glo.ContributorNumInt = split[22]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE23 = new GLOSAFilesLoadedItemDetail();
                            detailE23.IdFileItem = fileItem.IdFileItem;
                            detailE23.DetailTypeCode = "ErrorField";
                            detailE23.FieldName = "Numero interior de domicilio del contribuyente";
                            detailE23.FieldType = "CARACTER (10)";
                            detailE23.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE23.ErrorMessage = "Error: " + ex.ToString();
                            detailE23.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE23);
                        }
                        // Truncated to 10 characters; an empty value becomes null.
                        try
                        { if (split[23].Length > 10) { split[23] = split[23].Substring(0, 10); } glo.ContributorNumExt = split[23] != "" ? split[23] : null; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE24 = new GLOSAFilesLoadedItemDetail();
                            detailE24.IdFileItem = fileItem.IdFileItem;
                            detailE24.DetailTypeCode = "ErrorField";
                            detailE24.FieldName = "Numero exterior de domicilio del contribuyente";
                            detailE24.FieldType = "CARACTER (10)";
                            detailE24.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE24.ErrorMessage = "Error: " + ex.ToString();
                            detailE24.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE24);
                        }
                        // Truncated to 10 characters; an empty value becomes null.
                        try
                        { if (split[24].Length > 10) { split[24] = split[24].Substring(0, 10); } glo.ContributorCP = split[24] != "" ? split[24] : null; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE25 = new GLOSAFilesLoadedItemDetail();
                            detailE25.IdFileItem = fileItem.IdFileItem;
                            detailE25.DetailTypeCode = "ErrorField";
                            detailE25.FieldName = "Código postal del domicilio del contribuyente";
                            detailE25.FieldType = "CARACTER (10)";
                            detailE25.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE25.ErrorMessage = "Error: " + ex.ToString();
                            detailE25.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE25);
                        }
                        // Truncated to 80 characters; an empty value stays an empty string.
                        try
                        { if (split[25].Length > 80) { split[25] = split[25].Substring(0, 80); } glo.ContributorCity = split[25]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE26 = new GLOSAFilesLoadedItemDetail();
                            detailE26.IdFileItem = fileItem.IdFileItem;
                            detailE26.DetailTypeCode = "ErrorField";
                            detailE26.FieldName = "Municipio/ciudad del domicilio del contribuyente";
                            detailE26.FieldType = "CARACTER (80)";
                            detailE26.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE26.ErrorMessage = "Error: " + ex.ToString();
                            detailE26.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE26);
                        }
                        // Truncated to 3 characters.
                        try
                        { if (split[26].Length > 3) { split[26] = split[26].Substring(0, 3); } glo.ContributorState = split[26]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE27 = new GLOSAFilesLoadedItemDetail();
                            detailE27.IdFileItem = fileItem.IdFileItem;
                            detailE27.DetailTypeCode = "ErrorField";
                            detailE27.FieldName = "Clave de entidad federativa del domicilio del contribuyente";
                            detailE27.FieldType = "CARACTER (3)";
                            detailE27.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE27.ErrorMessage = "Error: " + ex.ToString();
                            detailE27.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE27);
                        }
                        // Truncated to 3 characters.
                        try
                        { if (split[27].Length > 3) { split[27] = split[27].Substring(0, 3); } glo.ContributorCountry = split[27]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE28 = new GLOSAFilesLoadedItemDetail();
                            detailE28.IdFileItem = fileItem.IdFileItem;
                            detailE28.DetailTypeCode = "ErrorField";
                            detailE28.FieldName = "Clave de País del domicilio del contribuyente";
                            detailE28.FieldType = "CARACTER (3)";
                            detailE28.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE28.ErrorMessage = "Error: " + ex.ToString();
                            detailE28.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE28);
                        }
                        // Integer parse from column 28; the same empty and out-of-range rules
                        // apply as for the transport codes.
                        try
                        { glo.TypePedimento = Int32.Parse(split[28]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE29 = new GLOSAFilesLoadedItemDetail();
                            detailE29.IdFileItem = fileItem.IdFileItem;
                            detailE29.DetailTypeCode = "ErrorField";
                            detailE29.FieldName = "Clave de tipo de pedimento";
                            detailE29.FieldType = "ENTERO (2)";
                            detailE29.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE29.ErrorMessage = "Error: " + ex.ToString();
                            detailE29.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE29);
                        }
                        // DateTime.Parse uses the current culture, so the day and month order in
                        // numeric dates depends on the server settings. An empty or unreadable
                        // value throws FormatException and is logged.
                        try
                        { glo.ReceptionDate = DateTime.Parse(split[29]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE30 = new GLOSAFilesLoadedItemDetail();
                            detailE30.IdFileItem = fileItem.IdFileItem;
                            detailE30.DetailTypeCode = "ErrorField";
                            detailE30.FieldName = "Fecha de Recepción de pedimento";
                            detailE30.FieldType = "FECHA";
                            detailE30.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE30.ErrorMessage = "Error: " + ex.ToString();
                            detailE30.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE30);
                        }
                        // Last column read, index 30; a line must have at least 31 fields for
                        // every column to parse.
                        try
                        { glo.RealPaymentDate = DateTime.Parse(split[30]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detailE31 = new GLOSAFilesLoadedItemDetail();
                            detailE31.IdFileItem = fileItem.IdFileItem;
                            detailE31.DetailTypeCode = "ErrorField";
                            detailE31.FieldName = "Fecha de pago real";
                            detailE31.FieldType = "FECHA";
                            detailE31.FieldValue = split[0].Length <= 100 ? split[0] : (split[0].Substring(0, 100) + "...");
                            detailE31.ErrorMessage = "Error: " + ex.ToString();
                            detailE31.RegisterIndex = totalRegisters;
                            bllGLOSAOrigen.InsertFileItemDetail(detailE31);
                        }
                        // Every row imported through this path gets an empty company number.
                        glo.CompanyNumber = String.Empty;
                        // Saves the row even if some fields were logged as ErrorField above. If
                        // this throws, control jumps to the row catch and the counter below is not
                        // incremented.
                        bllGLOSA.InsertGeneralData(glo);
                        // Counts saved rows, including rows that logged field errors. With three
                        // lines where one has a bad date, correctRegisters is still 3.
                        correctRegisters++;
                    }
                    catch (Exception ex)
                    {
                        // Row-level failure detail: it gets the ErrorRegister type, the exception
                        // text and the row index, but no field name, type or value.
                        GLOSAFilesLoadedItemDetail detail32 = new GLOSAFilesLoadedItemDetail();
                        detail32.IdFileItem = fileItem.IdFileItem;
                        detail32.DetailTypeCode = "ErrorRegister";
                        detail32.ErrorMessage = "Error: " + ex.ToString();
                        detail32.RegisterIndex = totalRegisters;
                        bllGLOSAOrigen.InsertFileItemDetail(detail32);
                    }
                    // Runs for both saved and failed rows. With three lines where the second
                    // insert throws, totalRegisters ends at 3 and correctRegisters at 2. It is
                    // skipped only when the RFC break leaves the loop.
                    totalRegisters++;
                }
                // Writes the final counts onto the file record. It is reached after normal end of
                // stream or after the RFC break, but not when the outer catch runs.
                bllGLOSAOrigen.UpdateFileItem(fileItem, totalRegisters, correctRegisters);
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row guard, such as a ReadLine error or a
                // failing UpdateFileItem. The exception is recorded and not rethrown, so the
                // caller is not told. The counts may stay unwritten, and no RegisterIndex is set.
                GLOSAFilesLoadedItemDetail detail33 = new GLOSAFilesLoadedItemDetail();
                detail33.IdFileItem = fileItem.IdFileItem;
                detail33.DetailTypeCode = "ErrorRegister";
                detail33.ErrorMessage = "Error: " + ex.ToString();
                bllGLOSAOrigen.InsertFileItemDetail(detail33);
            }
        }
    }
}
