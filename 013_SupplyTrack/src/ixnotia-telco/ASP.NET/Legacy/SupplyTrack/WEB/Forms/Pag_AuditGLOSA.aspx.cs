/*
 * Imports pipe-delimited text files line by line into the GLOSA tables, logging every problem
 * against a per-file load record. Each method first creates that load record through
 * GLOSAFilesLoadedBLL and then reads the stream to its end. For each line it fills a new GLOSA
 * object field by field and passes it to a GLOSABLL insert. A field that fails is written as an
 * "ErrorField" detail and does not stop the line, while a failing line is written as an
 * "ErrorRegister" detail and does not stop the file. After the loop, the load record is updated
 * with the number of lines read and the number inserted. processingGlosa509 handles an
 * eight-column layout and calls InsertPedimentoRates, and processingGlosa512 handles a
 * thirteen-column layout and calls InsertMerchandiseRelease.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Reads an eight-column file from reader and inserts one pedimento-rate row per line.
        /// Every outcome is recorded under the file item created for idfile and identity; no
        /// exception from the parsing loop reaches the caller.
        /// </summary>
        protected void processingGlosa509(int idfile, StreamReader reader, string identity)
        {
            // The same login info is handed to both business objects, so inserts and error logging
            // run with one user context.
            LoginInfo userdata = getLoginInfo();
            GLOSABLL GLOSABLL = new GLOSABLL(userdata);
            GLOSAFilesLoadedBLL blmGLOSA = new GLOSAFilesLoadedBLL(userdata);
            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // The load record is created before the try block, so a failure here reaches the
            // caller. Its IdFileItem keys every detail row written below.
            item = blmGLOSA.InsertFileItem(idfile, identity);
            try
            {
                GLOSAFinder finder = new GLOSAFinder();
                GLOSA GLOSAitem = new GLOSA();
                IList<GLOSA> list = new List<GLOSA>();
                // The value read here is overwritten by the loop condition before it is used, so
                // the stream's first line is never parsed or counted.
                string lineTxt = reader.ReadLine();
                // count holds lines whose insert returned without throwing; index1 holds every
                // line read after the first, and also serves as the zero-based RegisterIndex in
                // error details.
                int count = 0;
                int index1 = 0;
                // The loop ends when ReadLine returns null at end of stream. An empty line still
                // enters the loop and splits into one empty field.
                while ((lineTxt = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A fresh object per line means a field that fails to parse keeps its
                        // default value instead of the previous line's value.
                        GLOSAitem = new GLOSA();
                        // Example: "1234|5678901|470|6|0.008|1|2020-01-15" splits into seven
                        // parts, so index 7 below throws. A trailing '|' would add an eighth,
                        // empty part.
                        string[] lineTxtsp = lineTxt.Split('|');
                        GLOSAitem.IdField = idfile;
                        // Each field sits in its own try, so a bad or missing column logs one
                        // detail and lets the remaining columns and the insert still run.
                        try
                        {
                            // Longer values are cut rather than rejected; for example, "12345" is
                            // stored as "1234". Split always returns at least one element, so
                            // index 0 exists.
                            if (lineTxtsp[0].Length > 4) lineTxtsp[0] = lineTxtsp[0].Substring(0, 4);
                            GLOSAitem.Patente = lineTxtsp[0];
                        }
                        catch (Exception ex)
                        {
                            // Each field failure becomes one "ErrorField" detail row carrying the
                            // field label, the expected type label, the exception text and the
                            // line's RegisterIndex.
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            // The stored value is capped at 100 characters plus "...", so a
                            // 250-character value is saved as 103 characters.
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // A line without a '|' has no index 1, so the IndexOutOfRangeException
                            // lands in the catch below and Pedimento stays unset.
                            if (lineTxtsp[1].Length > 7) lineTxtsp[1] = lineTxtsp[1].Substring(0, 7);
                            GLOSAitem.Pedimento = lineTxtsp[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Truncated to three characters, so "4700" becomes "470".
                            if (lineTxtsp[2].Length > 3) lineTxtsp[2] = lineTxtsp[2].Substring(0, 3);
                            GLOSAitem.CustomSection = lineTxtsp[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // int.Parse throws FormatException for "" or "6.0" and
                            // OverflowException above 2147483647. Either is logged, and
                            // KeyContributions keeps its default.
                            GLOSAitem.KeyContributions = int.Parse(lineTxtsp[3]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // decimal.Parse uses the current culture, so whether "0.008" or
                            // "0,008" parses depends on the server's culture settings.
                            GLOSAitem.RateContribution = decimal.Parse(lineTxtsp[4]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Tasa de contribución";
                            detail.FieldType = "NUMÉRICO (10,5)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Same parsing rules as the contribution key; leading zeros are
                            // accepted, so "01" becomes 1.
                            GLOSAitem.TypeRate = int.Parse(lineTxtsp[5]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de la tasa";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // TypePedimento is parsed the same way, and a failure leaves it at its
                            // default.
                            GLOSAitem.TypePedimento = int.Parse(lineTxtsp[6]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de pedimento";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // DateTime.Parse also follows the current culture, so the same text
                            // can be read as different dates on servers with different day and
                            // month order.
                            GLOSAitem.RealPaymentDate = DateTime.Parse(lineTxtsp[7]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        // The insert runs even when some fields logged errors. If it throws,
                        // control jumps to the line-level catch, and count is not incremented for
                        // this line.
                        GLOSABLL.InsertPedimentoRates(GLOSAitem);
                        count++;
                    }
                    catch (Exception ex)
                    {
                        // A line-level failure is logged as "ErrorRegister" without field name or
                        // value. It also catches an exception thrown by InsertFileItemDetail
                        // inside a field catch.
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = index1;
                        blmGLOSA.InsertFileItemDetail(detail);
                    }
                    // The index advances on both the success and the failure path, so it always
                    // equals the number of lines attempted.
                    index1++;
                }
                // Example: twelve data lines where two inserts throw give index1 = 12 and count =
                // 10. Reached only if the loop finishes without an uncaught exception.
                blmGLOSA.UpdateFileItem(item, index1, count);
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-line handling, such as a ReadLine error or a
                // failing UpdateFileItem. The totals update is then skipped, and this detail has
                // no RegisterIndex.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                blmGLOSA.InsertFileItemDetail(detail);
            }
        }

        /// <summary>
        /// Same flow as processingGlosa509 with a thirteen-column layout, storing each line through
        /// InsertMerchandiseRelease. Error details go under a new load record for idfile and
        /// identity.
        /// </summary>
        protected void processingGlosa512(int idfile, StreamReader reader, string identity)
        {
            LoginInfo userdata = getLoginInfo();
            GLOSABLL GLOSABLL = new GLOSABLL(userdata);
            GLOSAFilesLoadedBLL blmGLOSA = new GLOSAFilesLoadedBLL(userdata);
            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // As in the other method, this call sits outside the try, so its failure goes to the
            // caller.
            item = blmGLOSA.InsertFileItem(idfile, identity);
            try
            {
                GLOSAFinder finder = new GLOSAFinder();
                GLOSA GLOSAitem = new GLOSA();
                IList<GLOSA> list = new List<GLOSA>();
                // The first line is read and discarded here as well, because the loop condition
                // overwrites it before use.
                string lineTxt = reader.ReadLine();
                int count = 0;
                int index1 = 0;
                while ((lineTxt = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A new GLOSA per line keeps failed fields at their defaults instead of
                        // values left from the previous line.
                        GLOSAitem = new GLOSA();
                        // A line must contain twelve '|' separators to reach index 12. Shorter
                        // lines log one ErrorField for each missing column.
                        string[] lineTxtsp = lineTxt.Split('|');
                        GLOSAitem.IdField = idfile;
                        try
                        {
                            // Truncation to four characters, as in the rate import.
                            if (lineTxtsp[0].Length > 4) lineTxtsp[0] = lineTxtsp[0].Substring(0, 4);
                            GLOSAitem.Patente = lineTxtsp[0];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Cut to seven characters; "12345678" is stored as "1234567".
                            if (lineTxtsp[1].Length > 7) lineTxtsp[1] = lineTxtsp[1].Substring(0, 7);
                            GLOSAitem.Pedimento = lineTxtsp[1];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Cut to three characters before assignment.
                            if (lineTxtsp[2].Length > 3) lineTxtsp[2] = lineTxtsp[2].Substring(0, 3);
                            GLOSAitem.CustomSection = lineTxtsp[2];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Parsed as an integer, so leading zeros are dropped: "0123" is stored
                            // as 123.
                            GLOSAitem.OriginalPatenteCustoms = int.Parse(lineTxtsp[3]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente aduanal original";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Integer parse of the original pedimento number; a seven-digit value
                            // fits easily within int range, and non-digits log an ErrorField.
                            GLOSAitem.OriginalPedimento = int.Parse(lineTxtsp[4]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento original";
                            detail.FieldType = "ENTERO(7)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // The original section is kept as text, truncated to three characters.
                            if (lineTxtsp[5].Length > 3) lineTxtsp[5] = lineTxtsp[5].Substring(0, 3);
                            GLOSAitem.OriginalSectionCustom = lineTxtsp[5];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho original";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // The original document key is truncated to three characters.
                            if (lineTxtsp[6].Length > 3) lineTxtsp[6] = lineTxtsp[6].Substring(0, 3);
                            GLOSAitem.KeyOriginalDocument = lineTxtsp[6];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de documento original";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Culture-dependent DateTime.Parse, as with the payment date; a
                            // failure leaves the default DateTime.
                            GLOSAitem.DateOriginalOperation = DateTime.Parse(lineTxtsp[7]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de operación original";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Truncated to eight characters, so "123456789" becomes "12345678".
                            if (lineTxtsp[8].Length > 8) lineTxtsp[8] = lineTxtsp[8].Substring(0, 8);
                            GLOSAitem.OriginalFraction = lineTxtsp[8];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fracción arancelaria original";
                            detail.FieldType = "CARACTER (8)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Assigned as text with no truncation or parse, so the only failure
                            // here is a missing column 9.
                            GLOSAitem.OriginalUM = lineTxtsp[9];
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de unidad de medida original";
                            detail.FieldType = "ENTERO (2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Culture-dependent decimal parse; "1500.250" may fail on a server
                            // whose culture uses a comma as decimal separator.
                            GLOSAitem.MerchandiseQty = decimal.Parse(lineTxtsp[10]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Cantidad de mercancía descargada";
                            detail.FieldType = "NUMÉRICO (15,3)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // Same integer rules as the type key in the rate import.
                            GLOSAitem.TypePedimento = int.Parse(lineTxtsp[11]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de tipo de pedimento";
                            detail.FieldType = "ENTERO(2)";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        try
                        {
                            // The last column; a line with exactly twelve columns reaches here,
                            // throws IndexOutOfRangeException, and logs this field.
                            GLOSAitem.RealPaymentDate = DateTime.Parse(lineTxtsp[12]);
                        }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (lineTxtsp[0].Length <= 100 ? lineTxtsp[0] : lineTxtsp[0].Substring(0, 100) + "...");
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index1;
                            blmGLOSA.InsertFileItemDetail(detail);
                        }

                        // Runs regardless of earlier field errors; only an exception from this
                        // call, or from logging, keeps count from advancing.
                        GLOSABLL.InsertMerchandiseRelease(GLOSAitem);
                        count++;
                    }
                    catch (Exception ex)
                    {
                        // A line-level failure is stored with its RegisterIndex but no field
                        // details.
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = index1;
                        blmGLOSA.InsertFileItemDetail(detail);
                    }
                    // Incremented after either path, so index1 counts every data line attempted.
                    index1++;
                }
                // Writes the attempted and inserted totals onto the load record; for example, 5
                // lines with 1 failed insert give 5 and 4.
                blmGLOSA.UpdateFileItem(item, index1, count);
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-line try. The totals update is skipped,
                // and no RegisterIndex is set.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                blmGLOSA.InsertFileItemDetail(detail);
            }
        }

    }
}
