/*
 * Reads a pipe-delimited text stream in three column layouts. Each method skips the stream's first
 * line, builds a GLOSA object from every later line and stores it through its own GLOSABLL insert
 * call. Each run first registers a file item through GLOSAFilesLoadedBLL.InsertFileItem, and that
 * item's IdFileItem links every error detail row back to the run. Errors are caught at three
 * levels: a per-field try that logs an "ErrorField" detail and keeps going, a per-line try that
 * logs "ErrorRegister", and an outer try around the whole read loop. A run that finishes the loop
 * calls UpdateFileItem with the number of lines read and the number of lines stored.
 */
using System;
using System.Web;
using System.Web.UI;
using System.IO;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Stores lines through InsertPartidaCases using nine columns: four text fields cut to
        /// fixed lengths (indexes 0 to 3), an integer at index 4, two text fields at indexes 5 and
        /// 6 that become null when empty, and a date at index 8. A line with fewer columns still
        /// reaches the insert, with one ErrorField detail for each column it lacks. The identity
        /// argument is used only to register the file item.
        /// </summary>
        protected void processingGLOSA554(int idFile, StreamReader reader, string identity)
        {
            // The same login info is given to both business objects, so record inserts and error
            // logging run under one login.
            LoginInfo li = getLoginInfo();
            GLOSABLL gbll = new GLOSABLL(li);
            GLOSAFilesLoadedBLL gflbll = new GLOSAFilesLoadedBLL(li);
            // The new instance is replaced by InsertFileItem's return value, and its IdFileItem is
            // the key for every detail below. The call sits outside the try, so if registration
            // throws, the exception goes to the caller and no line is read.
            GLOSAFilesLoadedItem gfli = new GLOSAFilesLoadedItem();
            gfli = gflbll.InsertFileItem(idFile, identity);

            // An exception that escapes the per-line catch, or one thrown by ReadLine, ends up in
            // the outer catch below and skips UpdateFileItem. The counts for that run are then
            // never written.
            try
            {   
                //Read first line
                string linea = reader.ReadLine();

                // registro counts every data line after the skipped first line, stored or not, and
                // becomes each detail's RegisterIndex; registrodbf counts only lines whose insert
                // call returned. Example: 10 data lines where the insert throws on one gives
                // UpdateFileItem(gfli, 10, 9). Index 0 is the second physical line of the stream.
                int registro = 0, registrodbf=0;


                //Read all lines
                while ((linea = reader.ReadLine()) != null)
                {
                    // Exceptions not handled by a field catch end here. These include an insert
                    // failure, or InsertFileItemDetail throwing inside a field catch. The line is
                    // then not counted in registrodbf, but registro still advances.
                    try
                    {

                        GLOSA gs = new GLOSA();
                        // Split has no limit, so a value that contains '|' shifts every later
                        // column, and extra trailing columns are ignored. An empty line splits
                        // into a single "" element, and every field after index 0 logs a
                        // missing-column error.
                        var x = linea.Split('|');

                        // IdField takes the idFile argument, not the IdFileItem that
                        // InsertFileItem returned.
                        gs.IdField = idFile;


                        // Text longer than its limit is shortened, not rejected: "ABCDEF" is
                        // stored as "ABCD". A line with too few columns makes the indexer throw
                        // IndexOutOfRangeException, which this catch records.
                        try { if (x[0].Length > 4) x[0] = x[0].Substring(0, 4); gs.Patente = x[0]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Patente Aduanal";
                            // The logged value is capped at 100 characters plus "...", so a
                            // 150-character value is stored as 103 characters.
                            detail.FieldType = "CARACTER (4)"; detail.FieldValue = x[0].Length <= 100? x[0]:(x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            // Each detail is written at once. One line can therefore leave several
                            // ErrorField rows and still be inserted, or also get an ErrorRegister
                            // row if the insert fails.
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[1].Length > 7) x[1] = x[1].Substring(0, 7); gs.Pedimento = x[1]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[2].Length > 3) x[2] = x[2].Substring(0, 3); gs.CustomSection = x[2]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[3].Length > 8) x[3] = x[3].Substring(0, 8); gs.Fraction = x[3]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Fracción arancelaria";
                            detail.FieldType = "CARACTER (8)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // int.Parse uses the current culture and does no width check, so "12345"
                        // is accepted. An empty or non-numeric column throws FormatException, and
                        // FractionSecuency is left unset by this line.
                        try{gs.FractionSecuency = int.Parse(x[4]);}
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Secuencia de la fracción arancelaria";
                            detail.FieldType = "ENTERO (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[5].Length > 2) x[5] = x[5].Substring(0, 2); gs.KeyCase = x[5]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de caso";
                            detail.FieldType = "CARACTER (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // After truncation an empty column becomes null rather than "", unlike
                        // Patente, Pedimento and the other text fields, which keep the empty
                        // string.
                        try { if (x[6].Length > 20) x[6] = x[6].Substring(0, 20); gs.CaseIdentifier = !string.IsNullOrEmpty(x[6]) ? x[6] : null; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Identificador del caso";
                            detail.FieldType = "CARACTER (20)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[7].Length > 30) x[7] = x[7].Substring(0, 30); gs.CaseComplement = !string.IsNullOrEmpty(x[7]) ? x[7] : null; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Complemento del caso";
                            detail.FieldType = "CARACTER (30)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // DateTime.Parse reads the value using the server's current culture, so
                        // the same text can give a different day-month order or fail on another
                        // culture. On failure RealPaymentDate is left unset.
                        try {gs.RealPaymentDate = DateTime.Parse(x[8]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        
                        // The insert runs even when field catches fired, so a record with some
                        // fields unset is still stored. Only an exception from this call keeps the
                        // line out of registrodbf.
                        gbll.InsertPartidaCases(gs);

                        registrodbf++;

                    }
                    #region catch_registro
                    catch (Exception e2)
                    {
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + e2.ToString(); detail.RegisterIndex = registro;
                        gflbll.InsertFileItemDetail(detail);
                    }
                    #endregion

                    // The increment comes after both the try and its catch, so each line read
                    // advances the index once, whether it succeeded or failed.
                    registro++;
                }
                #region update_file_item
                // Reached only when the loop ends normally. The two counts let the stored file
                // item show how many lines were read against how many were inserted.
                gflbll.UpdateFileItem(gfli, registro, registrodbf);
                #endregion
            }
            #region catch_read_line
            catch (Exception exc)
            {
                // This detail has no RegisterIndex because the failure is not tied to one line.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + exc.ToString();
                gflbll.InsertFileItemDetail(detail);
                
            }
            #endregion
        }
        /// <summary>
        /// Same flow as the method above, but with a nine-column layout stored through
        /// InsertPartidaContributions. It has the four truncated text fields at indexes 0 to 3,
        /// integers at indexes 4, 5 and 6, a decimal at index 7 and a date at index 8.
        /// </summary>
        protected void processingGLOSA557(int idFile, StreamReader reader, string identity)
        {
            LoginInfo li = getLoginInfo();
            GLOSABLL gbll = new GLOSABLL(li);
            GLOSAFilesLoadedBLL gflbll = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem gfli = new GLOSAFilesLoadedItem();
            gfli = gflbll.InsertFileItem(idFile, identity);

            try
            {
                //Read first line
                string linea;

                // The first line is read and discarded before the loop, so it never becomes a
                // record and is not counted.
                linea = reader.ReadLine();

                int registro = 0,registrodbf=0;


                //Read all lines
                while ((linea = reader.ReadLine()) != null)
                {
                    try
                    {
                        GLOSA gs = new GLOSA();
                        // The same '|' split rules apply: extra columns are ignored, and missing
                        // ones each log an ErrorField detail.
                        var x = linea.Split('|');

                        gs.IdField = idFile;


                        try { if (x[0].Length > 4) x[0] = x[0].Substring(0, 4); gs.Patente = x[0]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[1].Length > 7) x[1] = x[1].Substring(0, 7); gs.Pedimento = x[1]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[2].Length > 3) x[2] = x[2].Substring(0, 3); gs.CustomSection = x[2]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[3].Length > 8) x[3] = x[3].Substring(0, 8); gs.Fraction = x[3]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Fracción arancelaria";
                            detail.FieldType = "CARACTER (8)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // Unlike the method above, a parse failure here is labeled ENTERO (5). The
                        // parse itself still accepts any int value.
                        try { gs.FractionSecuency = int.Parse(x[4]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Secuencia de la fracción arancelaria";
                            detail.FieldType = "ENTERO (5)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // KeyContributions and MethodPayment are parsed as plain ints. An empty
                        // column throws FormatException, and the property is left unset.
                        try { gs.KeyContributions = int.Parse(x[5]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { gs.MethodPayment = int.Parse(x[6]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de forma de pago";
                            detail.FieldType = "ENTERO (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // decimal.Parse with its default number style accepts a decimal separator,
                        // group separators and a sign, all read using the current culture. So
                        // "1234.50" parses to 1234.50 only where '.' is the decimal separator.
                        try { gs.Ammount = decimal.Parse(x[7]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Importe de pago";
                            detail.FieldType = "NUMÉRICO (12,0)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // The date is at index 8 in this layout; the parsing and failure rules are
                        // the same as in the first method.
                        try { gs.RealPaymentDate = DateTime.Parse(x[8]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // As in the first method, this call runs even with unset fields, and only
                        // its own exception keeps registrodbf from counting the line.
                        gbll.InsertPartidaContributions(gs);
                        registrodbf++;
                    }
                    #region catch_registro
                    catch (Exception e2)
                    {
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + e2.ToString(); detail.RegisterIndex = registro;
                        gflbll.InsertFileItemDetail(detail);
                    }
                    #endregion

                    registro++;
                }
                #region update_file_item
                // Gets the same counts as in the first method: every data line read, and the lines
                // whose contribution insert returned.
                gflbll.UpdateFileItem(gfli, registro, registrodbf);
                #endregion
            }
            #region catch_read_line
            catch (Exception exc)
            {
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + exc.ToString();

            }
            #endregion
        }
        /// <summary>
        /// Same flow again, with an eight-column layout stored through InsertPedimentoDifferences.
        /// It has three truncated text fields (indexes 0 to 2), integers at indexes 3 to 6, with
        /// the amount at index 5, and the date at index 7. It has no tariff fraction columns.
        /// </summary>
        protected void processingGLOSA702(int idFile, StreamReader reader, string identity)
        {
            LoginInfo li = getLoginInfo();
            GLOSABLL gbll = new GLOSABLL(li);
            GLOSAFilesLoadedBLL gflbll = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem gfli = new GLOSAFilesLoadedItem();
            gfli = gflbll.InsertFileItem(idFile, identity);

            try
            {
                //Read first line
                string linea;

                // The first line is discarded here too, so record index 0 is the second physical
                // line.
                linea = reader.ReadLine();

                int registro = 0,registrodbf=0;


                //Read all lines
                while ((linea = reader.ReadLine()) != null)
                {
                    try
                    {

                        GLOSA gs = new GLOSA();
                        var x = linea.Split('|');

                        gs.IdField = idFile;


                        try { if (x[0].Length > 4) x[0] = x[0].Substring(0, 4); gs.Patente = x[0]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[1].Length > 7) x[1] = x[1].Substring(0, 7); gs.Pedimento = x[1]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { if (x[2].Length > 3) x[2] = x[2].Substring(0, 3); gs.CustomSection = x[2]; }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // Compared with the previous layout, the key column moves from index 5 to
                        // index 3, so the two layouts cannot be swapped without moving every
                        // column.
                        try { gs.KeyContributions = int.Parse(x[3]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de contribución";
                            detail.FieldType = "ENTERO (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        try { gs.MethodPayment = int.Parse(x[4]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de forma de pago";
                            detail.FieldType = "ENTERO (2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // The amount is parsed as an int and then widened to decimal, so "1500"
                        // gives 1500 but "1500.00" throws FormatException. Values above
                        // 2,147,483,647 throw OverflowException, whereas the previous layout uses
                        // decimal.Parse and accepts both.
                        try { gs.Ammount = (decimal)int.Parse(x[5]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Importe del pago";
                            detail.FieldType = "ENTERO(12)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // TypePedimento is set only by this layout.
                        try { gs.TypePedimento = int.Parse(x[6]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Clave de tipo de pedimento";
                            detail.FieldType = "ENTERO(2)"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // In this layout the date is the last expected column, at index 7.
                        try { gs.RealPaymentDate = DateTime.Parse(x[7]); }
                        catch (Exception ex)
                        {
                            GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorField"; detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA"; detail.FieldValue = x[0].Length <= 100 ? x[0] : (x[0].Substring(0, 100) + "..."); detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = registro;
                            gflbll.InsertFileItemDetail(detail);
                        }
                        // The object is inserted even if some fields failed to parse; a failure
                        // here sends control to the per-line catch below.
                        gbll.InsertPedimentoDifferences(gs);
                        registrodbf++;
                    }
                    #region catch_registro
                    catch (Exception e2)
                    {
                        GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + e2.ToString(); detail.RegisterIndex = registro;
                        gflbll.InsertFileItemDetail(detail);
                    }
                    #endregion

                    // Advances for every line, including ones that reached the catch, so the final
                    // count equals the number of data lines read.
                    registro++;
                }
                #region update_file_item
                // Not reached if an exception escaped the loop, in which case the file item keeps
                // whatever values InsertFileItem gave it.
                gflbll.UpdateFileItem(gfli, registro, registrodbf);
                #endregion
            }
            #region catch_read_line
            catch (Exception exc)
            {
                // This run-level detail has no RegisterIndex, since the failure comes from reading
                // or logging rather than from a single line's fields.
                GLOSAFilesLoadedItemDetail detail = new GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = gfli.IdFileItem; detail.DetailTypeCode = "ErrorRegister"; detail.ErrorMessage = "Error: " + exc.ToString();
                gflbll.InsertFileItemDetail(detail);

            }
            #endregion
        }
    }
}
