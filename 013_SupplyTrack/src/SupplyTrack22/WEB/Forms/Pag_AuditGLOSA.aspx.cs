/*
 * Reads pipe-delimited text from a StreamReader, turns each line after the header into a GLOSA
 * object, and stores it through GLOSABLL. Before parsing, each method registers a file item
 * through GLOSAFilesLoadedBLL, and every problem it finds is logged as a detail row tied to that
 * item's IdFileItem. Each column is parsed in its own try block, so one bad column is logged and
 * the line is still inserted with the columns that did parse. At the end, the number of lines read
 * and the number of lines accepted by the insert call are written back with UpdateFileItem.
 * processingGlosa552 reads eight columns and calls InsertMerchandise; processingGlosa555 reads
 * fifteen columns and calls InsertCustomsAccount.
 */
using System;
using System.IO;
using System.Web;
using System.Security;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Xml.Serialization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        
        #region Methods

        #region Begin Methods

        /// <summary>
        /// Reads the stream from its current position to the end. The reader is owned by the caller
        /// and is neither closed nor disposed here. idfile is stamped on every GLOSA built from the
        /// stream and is also passed, with identity, to InsertFileItem.
        /// </summary>
        protected void processingGlosa552(int idfile, StreamReader reader, string identity)
        {
            // Both BLL objects are built from the same LoginInfo returned by getLoginInfo, so rows
            // and log details are written under one login context.
            LoginInfo objLogin = getLoginInfo();
            GLOSABLL objBLL = new GLOSABLL(objLogin);
            GLOSAFilesLoadedBLL objFilesLoaded = new GLOSAFilesLoadedBLL(objLogin);

            GLOSAFilesLoadedItem objFileItem = new GLOSAFilesLoadedItem();
            // The file item is created before any parsing so its IdFileItem can tag every detail
            // row. This call sits outside the try, so if it throws, the exception goes straight to
            // the caller and no detail or count is written.
            objFileItem = objFilesLoaded.InsertFileItem(idfile, identity);

            string LINE = "";
            string[] ITEMS;
            // REGCOUNT counts the data lines read, with the header excluded, and is also the
            // zero-based RegisterIndex of the current line. REGGOOD counts lines whose insert call
            // returned without throwing.
            int REGCOUNT = 0, REGGOOD = 0;
            GLOSA objMerc;
            Exception exc;
            GLOSAFilesLoadedItemDetail objDetail;

            // The first line is the header and is read and discarded. On an empty stream it
            // returns null, the loop below does not run, and UpdateFileItem receives 0 and 0.
            try { 
                //primera linea es de encabezado
                LINE = reader.ReadLine();

                REGGOOD = 0;
                REGCOUNT = 0;

                // ReadLine returns null only at the end of the stream. A blank line comes back as
                // an empty string and is handled as a record whose only column is empty, so every
                // later column index throws and is logged.
                while ((LINE = reader.ReadLine())!= null)
                {
                    // Per-record guard: anything not caught by a field block, such as a failure in
                    // InsertMerchandise, is logged as ErrorRegister. The loop then moves on to the
                    // next line.
                    try
                    {
                        objMerc = new GLOSA();
                        // Split keeps empty entries, so "1234||123" yields three elements with an
                        // empty middle one. A line with fewer than eight elements makes the later
                        // index lookups throw IndexOutOfRangeException, which the field blocks
                        // log. Elements past index 7 are never read.
                        ITEMS = LINE.Split(new char[] { '|' });

                        objMerc.IdField = idfile;

                        // Each column is read inside its own try, so a bad value becomes one
                        // ErrorField detail and the remaining columns are still filled. The line
                        // is inserted whether or not any field block failed.
                        try
                        {
                            // Values longer than 4 characters are cut to their first 4, so "12345"
                            // becomes "1234". Shorter values, including an empty string, pass
                            // through unchanged.
                            if (ITEMS[0].Length > 4)
                                ITEMS[0] = ITEMS[0].Substring(0, 4);
                            
                            objMerc.Patente = ITEMS[0];
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            // Each field error is logged as its own detail row, holding the field
                            // label, the declared type text, the full exception text from ToString
                            // and the line's zero-based index.
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Patente Aduanal";
                            objDetail.FieldType = "CARACTER (4)";
                            // Values over 100 characters are stored as their first 100 followed by
                            // "...", so a 150-character value is logged as 103 characters.
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            // If this insert itself throws, the exception leaves the field block
                            // and is caught by the per-record catch. That skips the remaining
                            // columns and the insert of this line.
                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Cut to at most 7 characters. Index 1 is missing when the line has no
                            // '|' at all.
                            if (ITEMS[1].Length > 7)
                                ITEMS[1] = ITEMS[1].Substring(0, 7);
                            
                            objMerc.Pedimento = ITEMS[1];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Numero de pedimento";
                            objDetail.FieldType = "CARACTER (7)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Cut to at most 3 characters.
                            if (ITEMS[2].Length > 3)
                                ITEMS[2] = ITEMS[2].Substring(0, 3);

                            objMerc.CustomSection = ITEMS[2];
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Clave de sección aduanera de despacho";
                            objDetail.FieldType = "CARACTER (3)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Cut to at most 8 characters.
                            if (ITEMS[3].Length > 8)
                                ITEMS[3] = ITEMS[3].Substring(0, 8);

                            objMerc.Fraction = ITEMS[3];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Fracción arancelaria";
                            objDetail.FieldType = "CARACTER (8)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Int32.Parse uses the current culture. It throws FormatException on
                            // empty or non-numeric text and OverflowException outside the Int32
                            // range. In either case FractionSecuency is left as the GLOSA
                            // constructor set it.
                            objMerc.FractionSecuency = Int32.Parse(ITEMS[4]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Secuencia de fracción arancelaria";
                            objDetail.FieldType = "ENTERO (5)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Cut to at most 17 characters.
                            if (ITEMS[5].Length > 17)
                                ITEMS[5] = ITEMS[5].Substring(0, 17);

                            objMerc.VIN = ITEMS[5];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "VIN o numero de serie";
                            objDetail.FieldType = "CARACTER (17)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Int32.Parse with its default style accepts only optional whitespace,
                            // a sign and digits. "12,500" therefore throws FormatException and is
                            // logged instead of being read as 12500.
                            objMerc.Kilometers = Int32.Parse(ITEMS[6]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Kilometraje del vehículo";
                            objDetail.FieldType = "ENTERO (12)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // DateTime.Parse reads the text using the current thread culture, so
                            // whether the day or the month comes first depends on the server's
                            // culture settings. Unparseable text leaves RealPaymentDate unassigned
                            // and is logged.
                            objMerc.RealPaymentDate = DateTime.Parse(ITEMS[7]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Fecha de pago real";
                            objDetail.FieldType = "FECHA";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        // This line is reached even when some field blocks failed, so the inserted
                        // GLOSA can hold unset fields. REGGOOD counts lines that InsertMerchandise
                        // accepted, not lines free of field errors.
                        objBLL.InsertMerchandise(objMerc);
                        REGGOOD += 1;
                                             
                    }
                    catch (Exception err)
                    {
                        // Record-level failures are logged without a field name or value, only the
                        // exception text and the line index.
                        exc = err;
                        objDetail = new GLOSAFilesLoadedItemDetail();
                        objDetail.IdFileItem = objFileItem.IdFileItem;
                        objDetail.DetailTypeCode = "ErrorRegister";
                        objDetail.ErrorMessage = "Error: " + exc.ToString();
                        objDetail.RegisterIndex = REGCOUNT;
                        
                        objFilesLoaded.InsertFileItemDetail(objDetail);
                    }

                    // Incremented after both success and failure, so REGCOUNT ends equal to the
                    // number of data lines read, and each line's RegisterIndex matches its
                    // position after the header.
                    REGCOUNT += 1; 
                }                                
                               
                // This line runs only when the loop finishes. If a read fails partway through, the
                // outer catch runs instead and this method does not write the totals.
                objFilesLoaded.UpdateFileItem(objFileItem, REGCOUNT, REGGOOD);
            }
            catch (Exception err)
            {
                // Failures outside the per-line guard, such as an IOException from ReadLine or an
                // error in UpdateFileItem, end processing. They are logged with no RegisterIndex
                // assigned.
                exc = err;
                objDetail = new GLOSAFilesLoadedItemDetail();
                objDetail.IdFileItem = objFileItem.IdFileItem;
                objDetail.DetailTypeCode = "ErrorRegister";
                
                objDetail.ErrorMessage = "Error: " + exc.ToString();
                
                // An exception thrown by this insert is not caught in this method and reaches the
                // caller.
                objFilesLoaded.InsertFileItemDetail(objDetail);
            }
        }

        /// <summary>
        /// Same flow as processingGlosa552 but over fifteen columns, with InsertCustomsAccount as
        /// the store call. Here the payment date sits at index 14 instead of 7.
        /// </summary>
        protected void processingGlosa555(int idfile, StreamReader reader, string identity)
        {
            LoginInfo objLogin = getLoginInfo();
            GLOSABLL objBLL = new GLOSABLL(objLogin);
            GLOSAFilesLoadedBLL objFilesLoaded = new GLOSAFilesLoadedBLL(objLogin);

            GLOSAFilesLoadedItem objFileItem = new GLOSAFilesLoadedItem();
            // Registered before the try, so a failure here reaches the caller with nothing logged.
            objFileItem = objFilesLoaded.InsertFileItem(idfile, identity);

            string LINE = "";
            string[] ITEMS;
            int REGCOUNT = 0, REGGOOD = 0;
            GLOSA objMerc;
            Exception exc;
            GLOSAFilesLoadedItemDetail objDetail;

            // The header line is discarded. An empty stream makes the loop run zero times and
            // stores counts of 0 and 0.
            try
            {
                //primera linea es de encabezado
                LINE = reader.ReadLine();

                REGGOOD = 0;
                REGCOUNT = 0;

                // Loops until ReadLine returns null. Each pass handles exactly one line and
                // advances REGCOUNT once.
                while ((LINE = reader.ReadLine()) != null)
                {
                    try
                    {
                        objMerc = new GLOSA();
                        // A line needs fifteen elements. With fewer, each missing index raises
                        // IndexOutOfRangeException in its own block and is logged as a separate
                        // field error, while the present columns are still stored.
                        ITEMS = LINE.Split(new char[] { '|' });
                        
                    
                        objMerc.IdField = idfile;

                        try
                        {
                            // Truncated to the first 4 characters, the same rule as in
                            // processingGlosa552.
                            if (ITEMS[0].Length > 4)
                                ITEMS[0] = ITEMS[0].Substring(0, 4);

                            objMerc.Patente = ITEMS[0];
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Patente Aduanal";
                            objDetail.FieldType = "CARACTER (4)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            // A failure while logging the detail leaves the field block and is
                            // handled by the per-record catch, which skips this line's insert.
                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Truncated to the first 7 characters.
                            if (ITEMS[1].Length > 7)
                                ITEMS[1] = ITEMS[1].Substring(0, 7);

                            objMerc.Pedimento = ITEMS[1];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Numero de pedimento";
                            objDetail.FieldType = "CARACTER (7)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Truncated to the first 3 characters.
                            if (ITEMS[2].Length > 3)
                                ITEMS[2] = ITEMS[2].Substring(0, 3);

                            objMerc.CustomSection = ITEMS[2];
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Clave de sección aduanera de despacho";
                            objDetail.FieldType = "CARACTER (3)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Truncated to the first 8 characters.
                            if (ITEMS[3].Length > 8)
                                ITEMS[3] = ITEMS[3].Substring(0, 8);

                            objMerc.Fraction = ITEMS[3];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Fracción arancelaria";
                            objDetail.FieldType = "CARACTER (8)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Parsed as Int32. Empty text throws FormatException and the property
                            // keeps its constructor value.
                            objMerc.FractionSecuency = Int32.Parse(ITEMS[4]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Secuencia de la fracción arancelaria";
                            objDetail.FieldType = "ENTERO (5)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Parsed as Int32 under the current culture. Signs and surrounding
                            // whitespace are accepted, decimals and group separators are not.
                            objMerc.IssuingInstitutionPartida = Int32.Parse(ITEMS[5]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Clave de institución emisora";
                            objDetail.FieldType = "ENTERO (2)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                           // AccountNumber is parsed as Int32, so digit strings whose value
                           // exceeds 2,147,483,647 throw OverflowException. They are logged as
                           // field errors and AccountNumber is left unset.
                           objMerc.AccountNumber = Int32.Parse(ITEMS[6]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Número de cuenta";
                            objDetail.FieldType = "ENTERO (17)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Cut to at most 17 characters before being stored as text.
                            if (ITEMS[7].Length > 17)
                                ITEMS[7] = ITEMS[7].Substring(0, 17);

                            objMerc.FolioAccountPartida = ITEMS[7];

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Folio de la constancia";
                            objDetail.FieldType = "CARACTER (17)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }


                        try
                        {
                            // Parsed with DateTime.Parse under the current culture, the same as
                            // the payment date at index 14.
                            objMerc.AccountDate = DateTime.Parse(ITEMS[8]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Fecha de la constancia";
                            objDetail.FieldType = "FECHA";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Parsed as Int32. Any text that is not a plain integer is logged as a
                            // field error.
                            objMerc.WarrantKey = Int32.Parse(ITEMS[9]);

                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Clave de garantía";
                            objDetail.FieldType = "ENTERO(2)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // decimal.Parse uses the current culture's separators, so under en-US
                            // "1,234.5000" parses to 1234.5000. The declared type text is only a
                            // label for the log, and neither precision nor scale is checked here.
                            objMerc.UnitValue = decimal.Parse(ITEMS[10]);
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Valor unitario del titulo";
                            objDetail.FieldType = "NUMÉRICO(14,4)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Parsed with decimal.Parse. Values are stored as parsed, with no
                            // rounding to two places.
                            objMerc.Total = decimal.Parse(ITEMS[11]);
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Total de la garantía";
                            objDetail.FieldType = "NUMÉRICO(14,2)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Parsed with decimal.Parse under the current culture. Empty text is
                            // logged as a field error.
                            objMerc.QuantityUMP= decimal.Parse(ITEMS[12]);
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Cantidad en unidades de medida del precio estimado";
                            objDetail.FieldType = "NUMÉRICO(14,4)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                           // Parsed with decimal.Parse. A value outside the decimal range throws
                           // OverflowException and is logged.
                           objMerc.TitlesAssigned = decimal.Parse(ITEMS[13]);
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Títulos asignados";
                            objDetail.FieldType = "NUMÉRICO(11,4)";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        try
                        {
                            // Index 14 is the last column this method reads. Any later elements on
                            // the line are ignored.
                            objMerc.RealPaymentDate = DateTime.Parse(ITEMS[14]);
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            objDetail = new GLOSAFilesLoadedItemDetail();
                            objDetail.IdFileItem = objFileItem.IdFileItem;
                            objDetail.DetailTypeCode = "ErrorField";

                            objDetail.FieldName = "Fecha de pago real";
                            objDetail.FieldType = "FECHA";
                            objDetail.FieldValue = (ITEMS[0].Length <= 100 ? ITEMS[0] : ITEMS[0].Substring(0, 100) + "...");
                            objDetail.ErrorMessage = "Error: " + exc.ToString();
                            objDetail.RegisterIndex = REGCOUNT;

                            objFilesLoaded.InsertFileItemDetail(objDetail);
                        }

                        // Called even if some field blocks failed. REGGOOD counts lines that
                        // InsertCustomsAccount accepted, not lines free of field errors.
                        objBLL.InsertCustomsAccount(objMerc);
                        REGGOOD += 1;

                    }
                    catch (Exception err)
                    {
                        // Catches anything that escapes the field blocks, including a failing
                        // InsertCustomsAccount. The line is logged as ErrorRegister with its
                        // index.
                        exc = err;
                        objDetail = new GLOSAFilesLoadedItemDetail();
                        objDetail.IdFileItem = objFileItem.IdFileItem;
                        objDetail.DetailTypeCode = "ErrorRegister";
                        
                        objDetail.ErrorMessage = "Error: " + exc.ToString();
                        objDetail.RegisterIndex = REGCOUNT;
                      
                        objFilesLoaded.InsertFileItemDetail(objDetail);
                    }

                    // Advanced on success and failure alike, so the stored total matches the
                    // number of data lines read.
                    REGCOUNT += 1;
                }

                // Reached only when the loop completes. An exception thrown earlier skips this
                // update.
                objFilesLoaded.UpdateFileItem(objFileItem, REGCOUNT, REGGOOD);
            }
            catch (Exception err)
            {
                // Stream-level failures end processing, and the detail is logged with no
                // RegisterIndex assigned.
                exc = err;
                objDetail = new GLOSAFilesLoadedItemDetail();
                objDetail.IdFileItem = objFileItem.IdFileItem;
                objDetail.DetailTypeCode = "ErrorRegister";
                
                objDetail.ErrorMessage = "Error: " + exc.ToString();
                
                // An exception thrown here is not caught and propagates to the caller.
                objFilesLoaded.InsertFileItemDetail(objDetail);
            }
        }

        #endregion End Methods

        #endregion Methods
    }
}
