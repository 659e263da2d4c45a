/*
 * Reads pipe-delimited text from a caller-supplied StreamReader, skips the first line as a header,
 * turns each later line into a GLOSA object and stores it through GLOSABLL, while logging the load
 * through GLOSAFilesLoadedBLL. Both methods follow the same path: register a file item, parse each
 * row with one try/catch per column, insert the row, and finally update the file item with the
 * total and successful row counts. The 556 layout reads nine columns and stores through
 * InsertPartidaRates; the 701 layout reads fourteen and stores through InsertCorrections. Any
 * extra columns on a line are ignored, and neither method closes or disposes the reader.
 */
using System;
using System.IO;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.Services;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    { 
        /// <summary>
        /// Loads one 556-layout file. Every data row gets its own GLOSA tagged with idfile and nine
        /// mapped fields (columns 0 to 8). Field problems are logged as ErrorField details but do
        /// not stop the row, so it is still inserted with that property left at its default. Only a
        /// failure of the insert itself, or of the error logging, makes the row an ErrorRegister
        /// and keeps it out of the success count.
        /// </summary>
        protected void processingGlosa556(int idfile, StreamReader reader, string identity)
        {
            // The same login is passed to both business objects, so the data rows and the load log
            // are written under one user context.
            LoginInfo Login = getLoginInfo();
            GLOSABLL GLOSABLL = new GLOSABLL(Login);
            GLOSAFilesLoadedBLL GLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(Login);

            GLOSAFilesLoadedItem ThisFile = new GLOSAFilesLoadedItem();
            // The file item is created before the try, so a failure here goes to the caller and no
            // rows are read. The returned item replaces the blank one, and its IdFileItem ties
            // every later error detail to this load.
            ThisFile = GLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            try
            {
                // These locals are reused on every pass of the loop. Each row gets a fresh GLOSA,
                // so values never carry over from one row to the next.
                string line;
                string[] cols;
                int idx, successfulRows;

                GLOSA GLOSA;

                //reading first line of file is headers
                line = reader.ReadLine();
                // idx is the zero-based position of a data row, counted after the header, and is
                // incremented for failed rows as well. If the file holds only a header, or nothing
                // at all, ReadLine returns null, the loop never runs and the file item is updated
                // with 0 and 0.
                successfulRows = 0;
                idx = 0;
                //asing columns 
                while ((line = reader.ReadLine()) != null)
                {
                    // This row-level try catches what the field-level handlers do not: a failure
                    // in InsertPartidaRates or in writing an error detail.
                    try
                    {
                        GLOSA = new GLOSA();
                        // Split always returns at least one element, so cols[0] exists even for a
                        // blank line. For a short line such as "1234|567", reading cols[2] throws
                        // IndexOutOfRangeException, and that field's own catch logs it.
                        cols = line.Split('|');
                        // Every row is stamped with the caller's file id, so inserted records can
                        // be traced back to this load.
                        GLOSA.IdField = idfile;

                        // Each column is parsed in its own try block, so one bad value costs only
                        // that field and the remaining columns are still read.
                        try
                        {
                            //324 patente aduanal
                            if (cols[0].Length > 4)
                                cols[0] = cols[0].Substring(0, 4);

                            // Values longer than four characters are cut in place before
                            // assignment, for example "123456" becomes "1234". Shorter values,
                            // including an empty string, are stored as they are.
                            GLOSA.Patente = cols[0];
                        }
                        catch (Exception ex2)
                        {
                            // The detail records the file item, the field's display name, its
                            // expected type and size, the exception text and the row index, so the
                            // failure can be traced to one line of the file.
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Patente Aduanal";
                            ErrorDetail.FieldType = "CARACTER (4)";
                            // The value stored in the detail is capped at 100 characters, with
                            // "..." added when it is cut.
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex2.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The pedimento column keeps at most seven characters, for example
                        // "12345678" becomes "1234567".
                        try
                        {
                            //325 número de pedimento
                            if (cols[1].Length > 7)
                                cols[1] = cols[1].Substring(0, 7);

                            GLOSA.Pedimento = (cols[1]);
                        }
                        catch (Exception ex3)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Numero de pedimento";
                            ErrorDetail.FieldType = "CARACTER (7)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex3.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }


                        // The customs section keeps at most three characters, in the same way as
                        // the other text fields.
                        try
                        {
                            //326 clave de seccion aduanera
                            if (cols[2].Length > 3)
                                cols[2] = cols[2].Substring(0, 3);

                            GLOSA.CustomSection = cols[2];
                        }
                        catch (Exception ex4)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de sección aduanera de despacho";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex4.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The tariff fraction keeps at most eight characters before it is
                        // assigned.
                        try
                        {
                            //327 fraccion tarifaria
                            if (cols[3].Length > 8)
                                cols[3] = cols[3].Substring(0, 8);

                            GLOSA.FractionTariff = cols[3];
                        }
                        catch (Exception ex5)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Fracción arancelaria";
                            ErrorDetail.FieldType = "CARACTER (8)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex5.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // int.Parse throws on an empty string, on non-digits and on values outside
                        // the Int32 range. Any of these leaves FractionSecuency at its default,
                        // and the row is still inserted.
                        try
                        {
                            //328 secuencia de la fraccion
                            GLOSA.FractionSecuency = int.Parse(cols[4]);
                        }
                        catch (Exception ex6)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Secuencia de la fracción arancelaria";
                            ErrorDetail.FieldType = "ENTERO (5)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex6.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The contribution key must also be a whole number. A value such as "3.0"
                        // fails int.Parse and is logged as an ErrorField.
                        try
                        {
                            //329  clave de contribucion
                            GLOSA.KeyContributions = int.Parse(cols[5]);
                        }
                        catch (Exception ex7)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de contribución";
                            ErrorDetail.FieldType = "ENTERO (2)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex7.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // decimal.Parse uses the current culture, so whether "0.16" or "0,16" is
                        // accepted depends on the server's culture settings.
                        try
                        {
                            //330 tasa de contribucion numerica
                            GLOSA.RateContribution = decimal.Parse(cols[6]);
                        }
                        catch (Exception ex8)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Tasa de la contribución";
                            ErrorDetail.FieldType = "NUMÉRICO (10,5)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex8.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The rate type goes through the same int.Parse rules as the other integer
                        // columns.
                        try
                        {
                            //331 criterio de aplicacion de la tasa numerica
                            GLOSA.TypeRate = int.Parse(cols[7]);
                        }
                        catch (Exception ex9)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de tipo de la tasa";
                            ErrorDetail.FieldType = "ENTERO (2)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex9.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // DateTime.Parse also follows the current culture, so an ambiguous date
                        // such as "03/04/2020" can be read as either day-first or month-first.
                        try
                        {
                            //332 fecha de pago real
                            GLOSA.RealPaymentDate = DateTime.Parse(cols[8]);
                        }
                        catch (Exception ex10)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Fecha de pago real";
                            ErrorDetail.FieldType = "FECHA";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex10.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The row is inserted even if some fields failed above. If this call
                        // throws, control jumps to the row catch and successfulRows is not
                        // incremented.
                        GLOSABLL.InsertPartidaRates(GLOSA);

                        // A row counts as successful once its insert returns, whether or not any
                        // of its fields failed.
                        successfulRows++;

                    }
                    catch (Exception ex)
                    {
                        // Row-level failures are logged as ErrorRegister with no field name or
                        // type, and only the row index and the exception text identify them.
                        GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                        ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                        ErrorDetail.DetailTypeCode = "ErrorRegister";
                        ErrorDetail.ErrorMessage = "Error: " + ex.ToString();
                        ErrorDetail.RegisterIndex = idx;
                        GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                    }

                    // idx advances after both the success path and the failure path, so it ends
                    // equal to the number of data lines read. For example, three data lines with
                    // one failed insert give idx 3 and successfulRows 2.
                    idx++;
                }

                // This runs only when the whole stream has been read without an escaping
                // exception. It records the total rows and the successful rows on the file item
                // created at the start.
                GLOSAFilesLoadedBLL.UpdateFileItem(ThisFile, idx, successfulRows);
            }
            catch (Exception ex)
            {
                // In "message" property it can get the error information
                GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                // This handler is reached by failures outside the per-row handler, such as a read
                // error from the stream. Rows inserted before that point stay in place, and
                // UpdateFileItem is not reached.
                ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                ErrorDetail.DetailTypeCode = "ErrorRegister";
                ErrorDetail.ErrorMessage = "Error: " + ex.ToString();
            }
        }

        /// <summary>
        /// Loads one 701-layout file, using the same skeleton as processingGlosa556: header skip,
        /// one try per field, row-level ErrorRegister logging and a final count update. This layout
        /// maps fourteen columns, covering current, previous and original pedimento data plus
        /// dates, and stores each row through InsertCorrections.
        /// </summary>
        protected void processingGlosa701(int idfile, StreamReader reader, string identity)
        {
            LoginInfo Login = getLoginInfo();
            GLOSABLL GLOSABLL = new GLOSABLL(Login);
            GLOSAFilesLoadedBLL GLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(Login);

            GLOSAFilesLoadedItem ThisFile = new GLOSAFilesLoadedItem();
            // As in the 556 loader, the file item is created outside the try, so a failure here
            // goes to the caller before anything is read.
            ThisFile = GLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            try
            {
                string line;
                string[] cols;
                int idx, successfulRows;

                GLOSA GLOSA;

                //reading first line of file is headers
                line = reader.ReadLine();
                successfulRows = 0;
                idx = 0;
                //asing columns 
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        GLOSA = new GLOSA();
                        // The column positions are fixed. A line with fewer than fourteen
                        // pipe-separated values produces one IndexOutOfRangeException per missing
                        // column, each logged separately while the row is still inserted.
                        cols = line.Split('|');
                        GLOSA.IdField = idfile;

                        #region columnas

                        try
                        {
                            //363 patente aduanal
                            if (cols[0].Length>4)                            
                                cols[0] = cols[0].Substring(0, 4);
                            
                            // Patente is cut to four characters, the same rule the 556 loader uses
                            // for column 0.
                            GLOSA.Patente = cols[0];
                        }
                        catch (Exception ex11)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Patente Aduanal";
                            ErrorDetail.FieldType = "CARACTER (4)";
                            ErrorDetail.FieldValue = (cols[0].Length>100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex11.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        try
                        {
                            //364 número de pedimento
                            if (cols[1].Length>7)                            
                                cols[1] = cols[1].Substring(0, 7);
                            
                         
                            // The pedimento is kept as text cut to seven characters, so leading
                            // zeros survive here.
                            GLOSA.Pedimento = (cols[1]);
                        }
                        catch (Exception ex12)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Numero de pedimento";
                            ErrorDetail.FieldType = "CARACTER (7)";
                            ErrorDetail.FieldValue = (cols[0].Length>100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex12.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        try
                        {
                            //365 clave de sección aduanera
                            if (cols[2].Length>3)                            
                                cols[2] = cols[2].Substring(0, 3);
                            
                            GLOSA.CustomSection = cols[2];
                        }
                        catch (Exception ex13)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de sección aduanera de despacho";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex13.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }
                        
                        // The document key is cut to three characters, for example "A1XZ" becomes
                        // "A1X".
                        try
                        {
                            //366 clave de documento
                            if (cols[3].Length>3)                            
                                cols[3] = cols[3].Substring(0, 3);
                            
                            GLOSA.KeyDocument = cols[3];
                        }
                        catch (Exception ex14)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de documento";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex14.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // PaymentDate is parsed with the current culture, and an empty column
                        // throws and is logged as an ErrorField.
                        try
                        {
                            //367 fecha de pago
                            GLOSA.PaymentDate = DateTime.Parse(cols[4]);
                        }
                        catch (Exception ex15)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Fecha de Pago";
                            ErrorDetail.FieldType = "FECHA";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex15.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The previous pedimento keeps at most seven characters, as text.
                        try
                        {
                            //368 pedimento anterior
                            if (cols[5].Length>7)
                                cols[5] = cols[5].Substring(0, 7);

                            GLOSA.PreviousPedimento = cols[5];
                        }
                        catch (Exception ex16)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Numero de pedimento anterior";
                            ErrorDetail.FieldType = "CARÁCTER (7)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex16.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The previous patente is cut to four characters before assignment.
                        try
                        {
                            //369 patente aduanal anterior
                            if (cols[6].Length > 4)                            
                                cols[6] = cols[6].Substring(0, 4);
                            
                            GLOSA.PreviousPatenteCustom = cols[6];
                        }
                        catch (Exception ex17)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Patente aduanal anterior";
                            ErrorDetail.FieldType = "CARACTER (4)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex17.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The previous customs section keeps at most three characters.
                        try
                        {
                            //370 clave de sección aduanera anterior
                            if (cols[7].Length>3)                            
                                cols[7] = cols[7].Substring(0, 3);
                            
                            GLOSA.PreviousCustomSection = cols[7];
                        }

                        catch (Exception ex18)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de sección aduanera de despacho anterior";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex18.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The previous document key keeps at most three characters.
                        try
                        {
                            //371 clave de documento anterior
                            if (cols[8].Length>3)                            
                                cols[8] = cols[8].Substring(0, 3);
                            
                            GLOSA.PreviousKeyDocument = cols[8];
                        }
                        catch (Exception ex19)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de documento anterior";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex19.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // An empty or unparseable previous operation date leaves that property at
                        // its default and is logged.
                        try
                        {
                            //372 fecha de operacion anterior
                            GLOSA.PreviousOperationDate = DateTime.Parse(cols[9]);
                        }
                        catch (Exception ex20)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Fecha de operación anterior";
                            ErrorDetail.FieldType = "FECHA";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex20.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // Unlike the pedimento in column 1, the original pedimento is parsed as an
                        // integer, so "0001234" becomes 1234 and an empty column is logged as an
                        // error.
                        try
                        {
                            //373  Numero de pedimento original
                            GLOSA.OriginalPedimento = int.Parse(cols[10]);
                        }
                        catch (Exception ex21)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Numero de pedimento original";
                            ErrorDetail.FieldType = "CARACTER (7)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex21.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);

                        }

                        // The original patente is also parsed as an integer, so leading zeros are
                        // dropped, for example "0312" becomes 312.
                        try
                        {
                            //374 patente aduanal original
                            GLOSA.OriginalPatenteCustoms = int.Parse(cols[11]);
                        }
                        catch (Exception ex22)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Patente aduanal original";
                            ErrorDetail.FieldType = "CARACTER (4)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex22.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        try
                        {
                            //375 clave de sección aduanera original
                            if (cols[12].Length>3)                            
                                cols[12] = cols[12].Substring(0, 3);

                            // After the cut, an empty column is stored as null rather than as an
                            // empty string. A value such as "4701" becomes "470".
                            GLOSA.OriginalCustomSection = (cols[12] != "" ? cols[12] : null);
                        }
                        catch (Exception ex23)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Clave de sección aduanera de despacho original";
                            ErrorDetail.FieldType = "CARACTER (3)";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex23.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        // The real payment date comes from column 13 in this layout, while the 556
                        // layout reads it from column 8.
                        try
                        {
                            //376 fecha de pago real
                            GLOSA.RealPaymentDate = DateTime.Parse(cols[13]);
                        }
                        catch (Exception ex24)
                        {
                            GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                            ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                            ErrorDetail.DetailTypeCode = "ErrorField";
                            ErrorDetail.FieldName = "Fecha de pago real";
                            ErrorDetail.FieldType = "FECHA";
                            ErrorDetail.FieldValue = (cols[0].Length > 100 ? ErrorDetail.FieldValue = cols[0].Substring(0, 100) + "..." : ErrorDetail.FieldValue = cols[0]);
                            ErrorDetail.ErrorMessage = "Error: " + ex24.ToString();
                            ErrorDetail.RegisterIndex = idx;
                            GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                        }

                        #endregion

                        // Corrections are inserted even when some fields failed. If the insert
                        // throws, the row is logged as an ErrorRegister and not counted.
                        GLOSABLL.InsertCorrections(GLOSA);

                        successfulRows++;

                    }
                    catch (Exception ex)
                    {
                        // In "message" property it can get the error information
                        GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                        // Like the 556 loader, this records the exception text and row index under
                        // the file item, without a field name.
                        ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                        ErrorDetail.DetailTypeCode = "ErrorRegister";
                        ErrorDetail.ErrorMessage = "Error: " + ex.ToString();
                        ErrorDetail.RegisterIndex = idx;
                        GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
                    }

                    // Counting every data row, pass or fail, keeps idx equal to the number of
                    // lines read after the header.
                    idx++;
                }

                // The totals are written only after the loop has read the entire stream.
                GLOSAFilesLoadedBLL.UpdateFileItem(ThisFile, idx, successfulRows);
            }
            catch (Exception ex)
            {
                // In "message" property it can get the error information
                GLOSAFilesLoadedItemDetail ErrorDetail = new GLOSAFilesLoadedItemDetail();
                // Unlike the 556 loader, this handler does write the detail, but without a
                // RegisterIndex, because the failure is not tied to a single row.
                ErrorDetail.IdFileItem = ThisFile.IdFileItem;
                ErrorDetail.DetailTypeCode = "ErrorRegister";
                ErrorDetail.ErrorMessage = "Error: " + ex.ToString();
                GLOSAFilesLoadedBLL.InsertFileItemDetail(ErrorDetail);
            }
        }
    }
}
