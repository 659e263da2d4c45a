/*
 * Loads pipe-delimited text files into GLOSA records and keeps an audit trail of each load.
 * processingGLOSA508 and processingGLOSA511 each open a load entry through GLOSAFilesLoadedBLL,
 * skip the reader's first line, and split every later line on '|'. Each column is truncated or
 * parsed into a new GLOSA, which is then handed to GLOSABLL for insertion. A failing column
 * becomes an ErrorField detail and the record is still inserted; a failing record becomes an
 * ErrorRegister detail, and the load entry is finally updated with line and success counts.
 * SelectGeneralData separately reads a file's stored records back and saves their reception date
 * range on the file row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {

        /// <summary>
        /// Reads the 508 layout: fourteen pipe-separated columns, indexes 0 to 13, mapped in order
        /// onto GLOSA properties from Patente to RealPaymentDate. Each record goes to
        /// GLOSABLL.InsertPedimentoAccounts. idFile ties every record to the uploaded file, and
        /// identity is passed only to InsertFileItem. The reader is read to its end but is not
        /// closed here.
        /// </summary>
        protected void processingGLOSA508(Int32 idFile, StreamReader reader, String identity)
        {
            // Both business objects below are built from this same login info, taken from the page
            // base class.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            GLOSABLL gLOSABLL = new GLOSABLL(loginInfo);
            // gLOSAFilesLoadedBLL writes the load entry and every error detail, while gLOSABLL
            // writes the parsed records.
            GLOSAFilesLoadedBLL gLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(loginInfo);
            // This empty instance is replaced at once by the one InsertFileItem returns.
            GLOSAFilesLoadedItem gLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();

            // This call sits outside the try block, so a failure here goes straight to the caller
            // and no error detail is written. On success, the returned item's IdFileItem is the
            // key every detail row below is filed under.
            gLOSAFilesLoadedItem = gLOSAFilesLoadedBLL.InsertFileItem(idFile, identity);

            // This outer try catches whatever the per-record handler lets out. That includes a
            // reader failure, an exception thrown while logging a record error, or a failure in
            // UpdateFileItem.
            try
            {
                String line;
                String[] lineSplit;
                Int32 countIndex, countSuccessful;
                GLOSA gLOSA;
                Exception exc;
                GLOSAFilesLoadedItemDetail gLOSAFilesLoadedItemDetail;

                // The first line is read and discarded, so it is treated as a header; countIndex 0
                // therefore refers to the second physical line. On an empty stream this returns
                // null, the loop below does not run, and both counts stay at zero.
                line = reader.ReadLine();
                // countIndex counts every data line read. countSuccessful counts lines whose GLOSA
                // passed through InsertPedimentoAccounts without throwing.
                countSuccessful = 0;
                countIndex = 0;
                // Each iteration reads one data line; ReadLine strips the line terminator, so the
                // last column carries no trailing newline.
                while ((line = reader.ReadLine()) != null)
                {
                    // Per-record try. Each column has its own handler, so an exception here comes
                    // mainly from InsertPedimentoAccounts or from the error logging itself; it is
                    // logged as ErrorRegister and the loop moves on.
                    try
                    {
                        // A fresh GLOSA per line means a column that fails to parse is simply not
                        // assigned on this record, rather than keeping the previous line's value.
                        gLOSA = new GLOSA();

                        // Split keeps empty entries and always yields at least one element, so
                        // lineSplit[0] exists even for a blank line. A short line makes later
                        // indexes throw IndexOutOfRangeException, which each column handler
                        // records: "1234|5000001|470" gives three elements, so every column from
                        // index 3 on is logged as an ErrorField.
                        lineSplit = line.Split('|');

                        // Links the record to the uploaded file it came from.
                        gLOSA.IdField = idFile;

                        #region [ PatenteAduanal ]
                        try
                        {
                            // Text columns are cut to their declared width rather than rejected:
                            // "123456" becomes "1234". A value at or under the width, including an
                            // empty string, passes unchanged.
                            if (lineSplit[0].Length > 4)
                                lineSplit[0] = lineSplit[0].Substring(0, 4);
                            gLOSA.Patente = lineSplit[0];
                        }
                        catch (Exception exp)
                        {
                            // The exception is held in the shared exc variable only to build the
                            // message below.
                            exc = exp;

                            // Column failures are logged and swallowed. The record is still
                            // inserted and still counted as successful, with this property left
                            // unassigned.
                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            // ErrorField marks a single-column failure, as opposed to
                            // ErrorRegister for a whole record. FieldName and FieldType are fixed
                            // Spanish labels describing the expected column.
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            // FieldValue is taken from column 0, capped at 100 characters plus
                            // "...". For example, a 150-character value is stored as its first 100
                            // characters followed by three dots, 103 characters in all.
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            // ToString includes the exception type, message and stack trace, so
                            // the stored message can be long.
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            // RegisterIndex is the zero-based data-line number, not counting the
                            // skipped first line.
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            // Each failing column adds its own detail row, so one line can produce
                            // several.
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ Pedimento ]
                        try
                        {
                            // Cut to 7 characters: "12345678" is stored as "1234567".
                            if (lineSplit[1].Length > 7)
                                lineSplit[1] = lineSplit[1].Substring(0, 7);
                            gLOSA.Pedimento = lineSplit[1];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            // As in every column handler of both methods, FieldValue here holds
                            // the line's first column, not column 1.
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveSeccionAduaneraDespacho ]
                        try
                        {
                            // Cut to 3 characters: "47012" is stored as "470".
                            if (lineSplit[2].Length > 3)
                                lineSplit[2] = lineSplit[2].Substring(0, 3);
                            gLOSA.CustomSection = lineSplit[2];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveInstitucionEmisora ]
                        try
                        {
                            // Int32.Parse follows the current culture. It accepts surrounding
                            // whitespace and a leading sign, but rejects empty strings and decimal
                            // points. Non-numeric text throws FormatException, which is logged
                            // below, and IssuingInstitutionCustom is not set.
                            gLOSA.IssuingInstitutionCustom = Int32.Parse(lineSplit[3]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de institución emisora";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ NumeroCuenta ]
                        try
                        {
                            // Int32 holds at most 2147483647, so an account number of eleven or
                            // more digits throws OverflowException. That is logged like any other
                            // parse error, and AccountNumber is left unassigned.
                            gLOSA.AccountNumber = Int32.Parse(lineSplit[4]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Número de cuenta";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(17)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ FolioConstancia ]
                        try
                        {
                            // Cut to 17 characters.
                            if (lineSplit[5].Length > 17)
                                lineSplit[5] = lineSplit[5].Substring(0, 17);
                            gLOSA.Folio = lineSplit[5];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Folio de la constancia";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (17)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ FechaConstancia ]
                        try
                        {
                            // DateTime.Parse follows the current thread culture, so whether a
                            // numeric date is read day-first or month-first depends on the server
                            // settings. Unparsable text is logged, and AccountDate is left
                            // unassigned.
                            gLOSA.AccountDate = DateTime.Parse(lineSplit[6]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Fecha de la constancia";
                            gLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveTipoCuenta ]
                        // Parsed like the other integer columns. The ENTERO(2) label is not
                        // enforced, so any Int32 value is accepted.
                        try
                        {
                            gLOSA.AccountType = Int32.Parse(lineSplit[7]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de tipo de cuenta";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveGarantia ]
                        try
                        {
                            gLOSA.WarrantKey = Int32.Parse(lineSplit[8]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de garantía";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ValorTitulo ]
                        try
                        {
                            // Decimal.Parse also follows the current culture, so the decimal
                            // separator the file must use depends on the server settings.
                            gLOSA.UnitValue = Decimal.Parse(lineSplit[9]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Valor unitario del titulo";
                            gLOSAFilesLoadedItemDetail.FieldType = "NUMÉRICO (14,4)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ Monto ]
                        try
                        {
                            // Parsed with the default number style, which does not allow a
                            // currency symbol, so a value such as "$100" fails and is logged.
                            gLOSA.Total = Decimal.Parse(lineSplit[10]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Total de la garantía";
                            gLOSAFilesLoadedItemDetail.FieldType = "NUMÉRICO (14,2)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ Cantidad ]
                        try
                        {
                            gLOSA.Quantity = Decimal.Parse(lineSplit[11]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Cantidad en unidades de medida del precio estimado";
                            gLOSAFilesLoadedItemDetail.FieldType = "NUMÉRICO (14,4)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ TitulosAsignados ]
                        try
                        {
                            // No precision or scale check is made against the (11,4) label; any
                            // value that fits a decimal is accepted.
                            gLOSA.TitlesAssigned = Decimal.Parse(lineSplit[12]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Títulos asignados";
                            gLOSAFilesLoadedItemDetail.FieldType = "NUMÉRICO (11,4)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ FechaPagoReal ]
                        try
                        {
                            // Last column of this layout; any columns beyond index 13 are ignored.
                            gLOSA.RealPaymentDate = DateTime.Parse(lineSplit[13]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Fecha de Pago real";
                            gLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        // Runs even when column handlers above logged errors, with those
                        // properties left unassigned. An exception here skips countSuccessful and
                        // is recorded by the per-record handler.
                        gLOSABLL.InsertPedimentoAccounts(gLOSA);

                        // Reached only if the insert returned normally.
                        countSuccessful++;

                    }
                    catch (Exception exp)
                    {
                        // Record-level failure: unlike ErrorField, no FieldName, FieldType or
                        // FieldValue is set.
                        exc = exp;

                        gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                        gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                        gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                        gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                    }

                    // Incremented after both the success and the failure paths, so it counts every
                    // data line read.
                    countIndex++;
                }

                // Called only when the loop finishes; if the outer handler fires, the load entry
                // never receives its counts. Example: five data lines with one failed insert give
                // countIndex 5 and countSuccessful 4.
                gLOSAFilesLoadedBLL.UpdateFileItem(gLOSAFilesLoadedItem, countIndex, countSuccessful);

            }
            catch (Exception exc)
            {
                // Whole-file failure. The detail has no RegisterIndex set, so it is not tied to a
                // line, and the exception is not rethrown to the caller.
                GLOSAFilesLoadedItemDetail gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                // If this insert itself throws, that exception reaches the caller.
                gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
            }
        }

        /// <summary>
        /// Reads the 511 layout: seven columns, indexes 0 to 6. The first three are handled as in
        /// the 508 layout, followed by an observation sequence, observation text, pedimento type
        /// and a date. Each record goes to GLOSABLL.InsertPedimentoComments. Load tracking, header
        /// skipping, error logging and counting work as in processingGLOSA508.
        /// </summary>
        protected void processingGLOSA511(Int32 idFile, StreamReader reader, String identity)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            GLOSABLL gLOSABLL = new GLOSABLL(loginInfo);
            GLOSAFilesLoadedBLL gLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(loginInfo);
            GLOSAFilesLoadedItem gLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();

            // Outside the try, as in the 508 method, so a failure here reaches the caller with
            // nothing logged.
            gLOSAFilesLoadedItem = gLOSAFilesLoadedBLL.InsertFileItem(idFile, identity);
            try
            {
                String line;
                String[] lineSplit;
                Int32 countIndex, countSuccessful;
                GLOSA gLOSA;
                Exception exc;
                GLOSAFilesLoadedItemDetail gLOSAFilesLoadedItemDetail;

                // Header line discarded, as in the 508 method.
                line = reader.ReadLine();
                countSuccessful = 0;
                countIndex = 0;
                // Same loop shape as the 508 method; only the column mapping and the insert call
                // differ.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        gLOSA = new GLOSA();

                        // A line with fewer than seven columns logs one ErrorField per missing
                        // index. Columns past index 6 are ignored.
                        lineSplit = line.Split('|');

                        gLOSA.IdField = idFile;

                        #region [ PatenteAduanal ]
                        try
                        {
                            // Cut to 4 characters, as in the 508 layout.
                            if (lineSplit[0].Length > 4)
                                lineSplit[0] = lineSplit[0].Substring(0, 4);
                            gLOSA.Patente = lineSplit[0];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ Pedimento ]
                        try
                        {
                            // Cut to 7 characters.
                            if (lineSplit[1].Length > 7)
                                lineSplit[1] = lineSplit[1].Substring(0, 7);
                            gLOSA.Pedimento = lineSplit[1];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveSeccionAduaneraDespacho ]
                        try
                        {
                            // Cut to 3 characters.
                            if (lineSplit[2].Length > 3)
                                lineSplit[2] = lineSplit[2].Substring(0, 3);
                            gLOSA.CustomSection = lineSplit[2];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ SecuenciaObservacion ]
                        try
                        {
                            // Integer parse: non-numeric or out-of-range text is logged, and
                            // ObservationSecuency is left unassigned.
                            gLOSA.ObservationSecuency = Int32.Parse(lineSplit[3]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Secuencia de la observación";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(3)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ Observaciones ]
                        try
                        {
                            // Observations are cut to 120 characters. The logged FieldValue is
                            // still column 0, capped at 100.
                            if (lineSplit[4].Length > 120)
                                lineSplit[4] = lineSplit[4].Substring(0, 120);
                            gLOSA.Observations = lineSplit[4];
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Observaciones";
                            gLOSAFilesLoadedItemDetail.FieldType = "CARACTER(120)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ ClaveTipoPedimento ]
                        try
                        {
                            // Parsed as an integer, so a type key containing letters fails and is
                            // logged.
                            gLOSA.TypePedimento = Int32.Parse(lineSplit[5]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Clave de tipo de pedimento";
                            gLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        #region [ FechaPagoReal ]
                        try
                        {
                            // Same culture-dependent DateTime.Parse as the dates in the 508
                            // layout.
                            gLOSA.RealPaymentDate = DateTime.Parse(lineSplit[6]);
                        }
                        catch (Exception exp)
                        {
                            exc = exp;

                            gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                            gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            gLOSAFilesLoadedItemDetail.FieldName = "Fecha de validación o de Pago real";
                            gLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            gLOSAFilesLoadedItemDetail.FieldValue = (lineSplit[0].Length <= 100 ? lineSplit[0] : lineSplit[0].Substring(0, 100) + "...");
                            gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                            gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                        }
                        #endregion

                        // Inserted with whatever columns parsed; failed columns stay unassigned on
                        // this GLOSA.
                        gLOSABLL.InsertPedimentoComments(gLOSA);

                        // Reached only if InsertPedimentoComments returned normally.
                        countSuccessful++;
                    }
                    catch (Exception exp)
                    {
                        // Same ErrorRegister logging as the 508 loop, keyed by the current
                        // countIndex.
                        exc = exp;

                        gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                        gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                        gLOSAFilesLoadedItemDetail.RegisterIndex = countIndex;
                        gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
                    }

                    // Counts every data line, whether it succeeded or not.
                    countIndex++;
                }

                // Totals are written only when the loop completes.
                gLOSAFilesLoadedBLL.UpdateFileItem(gLOSAFilesLoadedItem, countIndex, countSuccessful);

            }
            catch (Exception exc)
            {
                // Whole-file failure, logged without a line index and not rethrown.
                GLOSAFilesLoadedItemDetail gLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                gLOSAFilesLoadedItemDetail.IdFileItem = gLOSAFilesLoadedItem.IdFileItem;
                gLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                gLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exc.ToString();
                gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFilesLoadedItemDetail);
            }
        }

        /// <summary>
        /// Reads back the GLOSA records stored for a file id and saves the first and last records'
        /// ReceptionDate as the file's StartDate and EndDate. It takes the list's first and last
        /// elements in returned order, not a minimum and maximum. The range is therefore correct
        /// only if SelectGeneralData returns the records ordered by ReceptionDate.
        /// </summary>
        protected void SelectGeneralData(Int32 IdField)
        {
            // Every failure inside is caught only to be rethrown below.
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                GLOSABLL gLOSABLL = new GLOSABLL(loginInfo);
                GLOSA gLOSA = new GLOSA();
                GLOSAFilesLoaded gLOSAFilesLoaded = new GLOSAFilesLoaded();
                // The update goes straight through the DAL, whose object is built without login
                // info, unlike the BLL objects.
                GLOSAFilesLoadedDAL gLOSAFilesLoadedDAL = new GLOSAFilesLoadedDAL();

                IList<GLOSA> gLOSAList;
                gLOSA.IdField = IdField;
                // Only IdField is set on this GLOSA before it is passed as the query argument.
                gLOSAList = gLOSABLL.SelectGeneralData(gLOSA);

                // First throws InvalidOperationException on an empty list, so a file with no
                // stored records fails here and nothing is updated.
                GLOSA start = gLOSAList.First<GLOSA>();
                gLOSAFilesLoaded.StartDate = start.ReceptionDate;

                // With a single record, StartDate and EndDate get the same value.
                GLOSA end = gLOSAList.Last<GLOSA>();
                gLOSAFilesLoaded.EndDate = end.ReceptionDate;

                // Only IdFile, StartDate and EndDate are set on this new GLOSAFilesLoaded before
                // Update.
                gLOSAFilesLoaded.IdFile = IdField;
                gLOSAFilesLoadedDAL.Update(gLOSAFilesLoaded);
            }
            catch(Exception exc)
            {
                // Any failure above, including an empty result list, reaches the caller.
                throw exc;
                
            }
        }
    }
}
