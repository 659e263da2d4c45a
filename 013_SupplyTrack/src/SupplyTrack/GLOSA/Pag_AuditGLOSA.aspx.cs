/*
 * Loads pipe-delimited GLOSA text files line by line into the business layer, in two layouts. One
 * is an eight-column layout saved through InsertPartidaComments; the other is a fifteen-column
 * incidents layout saved through InsertIncidents. Each loader first registers a file item through
 * GLOSAFilesLoadedBLL, skips the header line, then splits every later line on '|' and copies each
 * column into a new GLOSA object, cutting text columns to a fixed width and parsing numeric, date
 * and character columns. A failing column is stored as an "ErrorField" detail and the row carries
 * on, while a row whose save throws is stored as an "ErrorRegister" detail. After the last line
 * the number of rows read and rows saved is written back to the file item.
 */
using System;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region HERENCIA CUATRO DIGITOS
        /// <summary>
        /// Reads the eight-column layout into Patente, Pedimento, CustomSection, Fraction,
        /// FractionSecuency, ObservationSecuency, Observations and RealPaymentDate. The first line
        /// read from reader is thrown away, so reader must be positioned at the header. The method
        /// neither closes nor disposes reader; that stays with the caller.
        /// </summary>
        protected void processingGlosa558(int idfile, System.IO.StreamReader reader, string identity)
        {
            // The same login is handed to both business objects, so the row inserts and the error
            // details are written under one identity.
            LoginInfo login = getLoginInfo();
            GLOSABLL business = new GLOSABLL(login);
            GLOSAFilesLoadedBLL businessFile = new GLOSAFilesLoadedBLL(login);
            GLOSAFilesLoadedItem file = new GLOSAFilesLoadedItem();
            // The freshly constructed item is replaced by the one InsertFileItem returns, and its
            // IdFileItem links every detail written below. The call sits outside the try, so if it
            // throws the exception goes to the caller and no line is read.
            file = businessFile.InsertFileItem(idfile, identity);

            String line;
            String[] strArray;
            // recordCount is the zero-based index of the current data row, header excluded, and
            // ends as the number of data rows; recordCorrect counts rows whose insert returned
            // without throwing.
            int recordCount, recordCorrect;
            GLOSA glosaItem;

            try
            {
                // Discards the header. On an empty stream this returns null, the loop is skipped
                // and the file item is updated with 0 and 0.
                line = reader.ReadLine(); //COMENTAR HEADER
                recordCorrect = 0;
                recordCount = 0;

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A new GLOSA for each row keeps values from the previous row from
                        // carrying over; any column that fails below is simply left unset on this
                        // object.
                        glosaItem = new GLOSA();
                        // Split always returns at least one element, so strArray[0] exists even
                        // for an empty line. Indexing a missing column throws
                        // IndexOutOfRangeException, which that column's own handler catches.
                        // Example: "1234|5678901" gives two elements, so Patente and Pedimento are
                        // set and each of columns 2 to 7 logs one error.
                        strArray = line.Split('|');
                        // idfile is stamped on every row, whatever happens to the other columns.
                        glosaItem.IdField = idfile;
                        
                        //PATENTE ADUANAL
                        try
                        {
                            // Over-long text is cut, not rejected: a patente of "12345" is stored
                            // as "1234". Substring cannot throw after the length check, so this
                            // handler only sees an exception from indexing or from the assignment.
                            if (strArray[0].Length > 4) strArray[0] = strArray[0].Substring(0, 4);
                            glosaItem.Patente = strArray[0];
                        }
                        catch (Exception patenteEx)
                        {
                            // Every column handler writes one "ErrorField" detail and lets the row
                            // continue, so one row can gather several details, all sharing the
                            // same RegisterIndex. FieldName and FieldType are fixed labels for the
                            // column.
                            GLOSAFilesLoadedItemDetail detailInvalidPatente = new GLOSAFilesLoadedItemDetail();
                            detailInvalidPatente.IdFileItem = file.IdFileItem;
                            detailInvalidPatente.DetailTypeCode = "ErrorField";
                            detailInvalidPatente.FieldName = "Patente Aduanal";
                            detailInvalidPatente.FieldType = "CARACTER (4)";
                            // The logged value is the first column, kept to its first 100
                            // characters with "..." appended when longer; a 150-character value is
                            // stored as 100 characters plus "...".
                            detailInvalidPatente.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            // Exception.ToString carries the exception type, message and stack
                            // trace, not only the message.
                            detailInvalidPatente.ErrorMessage = "Error: " + patenteEx.ToString();
                            // RegisterIndex is zero-based over data rows, so the first line after
                            // the header is 0.
                            detailInvalidPatente.RegisterIndex = recordCount;
                            // If this insert throws, the exception leaves the column handler and
                            // reaches the row handler. The remaining columns are skipped, the row
                            // is not inserted and it is not counted as correct.
                            businessFile.InsertFileItemDetail(detailInvalidPatente);
                        }                        

                        //PEDIMENTO
                        try
                        {
                            // Pedimento is kept to seven characters: "12345678" becomes "1234567".
                            if (strArray[1].Length > 7) strArray[1] = strArray[1].Substring(0, 7);
                            glosaItem.Pedimento = strArray[1];
                        }
                        catch (Exception pediEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidPedimento = new GLOSAFilesLoadedItemDetail();
                            detailInvalidPedimento.IdFileItem = file.IdFileItem;
                            detailInvalidPedimento.DetailTypeCode = "ErrorField";
                            detailInvalidPedimento.FieldName = "Numero de pedimento";
                            detailInvalidPedimento.FieldType = "CARACTER (7)";
                            detailInvalidPedimento.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidPedimento.ErrorMessage = "Error: " + pediEx.ToString();
                            detailInvalidPedimento.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidPedimento);
                        }
                        //CLAVE DE SECCION ADUANERA DE DESPACHO
                        try
                        {
                            // The customs section is kept to three characters.
                            if (strArray[2].Length > 3) strArray[2] = strArray[2].Substring(0, 3);
                            glosaItem.CustomSection = strArray[2];
                        }
                        catch (Exception numPartidaEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidNumPartida = new GLOSAFilesLoadedItemDetail();
                            detailInvalidNumPartida.IdFileItem = file.IdFileItem;
                            detailInvalidNumPartida.DetailTypeCode = "ErrorField";
                            detailInvalidNumPartida.FieldName = "Clave de sección aduanera de despacho";
                            detailInvalidNumPartida.FieldType = "CARACTER (3)";
                            detailInvalidNumPartida.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidNumPartida.ErrorMessage = "Error: " + numPartidaEx.ToString();
                            detailInvalidNumPartida.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidNumPartida);
                        }
                        //SECUENCIA DE LA FRACCION ARANCELARIA
                        try
                        {
                            // In this layout the fraction is column 3 and is kept to eight
                            // characters.
                            if (strArray[3].Length > 8) strArray[3] = strArray[3].Substring(0, 8);
                            glosaItem.Fraction = strArray[3];
                        }
                        catch (Exception fracEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidFrac = new GLOSAFilesLoadedItemDetail();
                            detailInvalidFrac.IdFileItem = file.IdFileItem;
                            detailInvalidFrac.DetailTypeCode = "ErrorField";
                            detailInvalidFrac.FieldName = "Fracción arancelaria";
                            detailInvalidFrac.FieldType = "CARACTER (8)";
                            detailInvalidFrac.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidFrac.ErrorMessage = "Error: " + fracEx.ToString();
                            detailInvalidFrac.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidFrac);
                        }
                        try
                        {
                            // Int32.Parse uses the current culture and accepts surrounding
                            // whitespace and a leading sign, so "00042" gives 42. "", "4.2" or a
                            // value outside the Int32 range throw FormatException or
                            // OverflowException and leave FractionSecuency unset. The "ENTERO (5)"
                            // label is not checked: "123456" parses.
                            glosaItem.FractionSecuency = Int32.Parse(strArray[4]);
                        }
                        catch (Exception numOpeEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidNumOpe = new GLOSAFilesLoadedItemDetail();
                            detailInvalidNumOpe.IdFileItem = file.IdFileItem;
                            detailInvalidNumOpe.DetailTypeCode = "ErrorField";
                            detailInvalidNumOpe.FieldName = "Secuencia de la fracción arancelaria";
                            detailInvalidNumOpe.FieldType = "ENTERO (5)";
                            detailInvalidNumOpe.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidNumOpe.ErrorMessage = "Error: " + numOpeEx.ToString();
                            detailInvalidNumOpe.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidNumOpe);
                        }
                        //SECUENCIA DE LA OBSERVACION
                        try
                        {
                            // Same parsing rules as the fraction sequence; the "ENTERO (3)" width
                            // is not checked either.
                            glosaItem.ObservationSecuency = Int32.Parse(strArray[5]);
                        }
                        catch (Exception numOpeEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidNumOpe = new GLOSAFilesLoadedItemDetail();
                            detailInvalidNumOpe.IdFileItem = file.IdFileItem;
                            detailInvalidNumOpe.DetailTypeCode = "ErrorField";
                            detailInvalidNumOpe.FieldName = "Secuencia de la observación";
                            detailInvalidNumOpe.FieldType = "ENTERO (3)";
                            detailInvalidNumOpe.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidNumOpe.ErrorMessage = "Error: " + numOpeEx.ToString();
                            detailInvalidNumOpe.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidNumOpe);
                        }
                        //OBSERVACIONES
                        try
                        {
                            // Observations are kept to their first 120 characters, and any text,
                            // including empty, is accepted.
                            if (strArray[6].Length > 120) strArray[6] = strArray[6].Substring(0, 120);
                            glosaItem.Observations = strArray[6];
                        }
                        catch (Exception cantGarantiaEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidCantGarantia = new GLOSAFilesLoadedItemDetail();
                            detailInvalidCantGarantia.IdFileItem = file.IdFileItem;
                            detailInvalidCantGarantia.DetailTypeCode = "ErrorField";
                            detailInvalidCantGarantia.FieldName = "Observaciones";
                            detailInvalidCantGarantia.FieldType = "CARACTER (120)";
                            detailInvalidCantGarantia.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidCantGarantia.ErrorMessage = "Error: " + cantGarantiaEx.ToString();
                            detailInvalidCantGarantia.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidCantGarantia);
                        }
                        //FECHA DE PAGO REAL
                        try
                        {
                            // DateTime.Parse reads the text with the current thread culture, so
                            // the same column can give a different date, or fail, on servers with
                            // different regional settings. An empty column throws FormatException
                            // and RealPaymentDate stays unset.
                            glosaItem.RealPaymentDate = DateTime.Parse(strArray[7]);
                        }
                        catch (Exception caducidadEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidSecGarantia = new GLOSAFilesLoadedItemDetail();
                            detailInvalidSecGarantia.IdFileItem = file.IdFileItem;
                            detailInvalidSecGarantia.DetailTypeCode = "ErrorField";
                            detailInvalidSecGarantia.FieldName = "Fecha de Pago real";
                            detailInvalidSecGarantia.FieldType = "FECHA";
                            detailInvalidSecGarantia.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidSecGarantia.ErrorMessage = "Error: " + caducidadEx.ToString();
                            detailInvalidSecGarantia.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidSecGarantia);
                        }

                        // Runs even when column handlers above logged errors, so a row can be
                        // saved with some properties unset. Only an exception from this call or
                        // from a detail insert keeps the row out of recordCorrect.
                        business.InsertPartidaComments(glosaItem);
                        // Example: a header plus three rows, where the second row's insert throws,
                        // ends with recordCount 3, recordCorrect 2 and one "ErrorRegister" detail
                        // at RegisterIndex 1.
                        recordCorrect++;
                    }
                    catch (Exception ex)
                    {
                        // A row-level detail carries only the message and row index; FieldName,
                        // FieldType and FieldValue are not set.
                        GLOSAFilesLoadedItemDetail detailInvalidRegister = new GLOSAFilesLoadedItemDetail();
                        detailInvalidRegister.IdFileItem = file.IdFileItem;
                        detailInvalidRegister.DetailTypeCode = "ErrorRegister";
                        detailInvalidRegister.ErrorMessage = "Error: " + ex.ToString();
                        detailInvalidRegister.RegisterIndex = recordCount;
                        businessFile.InsertFileItemDetail(detailInvalidRegister);
                    }
                    // Incremented outside the row try, so failed rows still advance the index and
                    // the total.
                    recordCount++;
                }

                // Reached only when the whole stream was read without an exception escaping the
                // loop. The total rows and saved rows are stored on the file item returned
                // earlier.
                businessFile.UpdateFileItem(file, recordCount, recordCorrect);

            }
            catch (Exception ex)
            {
                // Catches failures that escape the loop, such as a ReadLine error, a detail insert
                // throwing inside the row handler, or UpdateFileItem itself; in those cases the
                // counts are not written.
                GLOSAFilesLoadedItemDetail detailInvalidRegister = new GLOSAFilesLoadedItemDetail();
                detailInvalidRegister.IdFileItem = file.IdFileItem;
                detailInvalidRegister.DetailTypeCode = "ErrorRegister";
                detailInvalidRegister.ErrorMessage = "Error: " + ex.ToString();
            }

        }
        #endregion

        #region INCIDENCIAS
        /// <summary>
        /// Reads the incidents layout, columns 0 to 14, into Patente, Pedimento, CustomSection,
        /// ConsecutiveConsignment, SelectionNumberAutomated, StartDateRecognition,
        /// StartHourRecognition, EndDateRecognition, EndHourRecognition, Fraction,
        /// FractionSecuency, KeyDocument, OperationType, ImpactDegree and SelectionAutomatedDate.
        /// Setup, header skip, error details and the final count update follow the eight-column
        /// loader, and every row goes to InsertIncidents.
        /// </summary>
        protected void processingGlosaIncidencias(int idfile, System.IO.StreamReader reader, string identity)
        {
            LoginInfo login = getLoginInfo();
            GLOSABLL business = new GLOSABLL(login);
            GLOSAFilesLoadedBLL businessFile = new GLOSAFilesLoadedBLL(login);
            GLOSAFilesLoadedItem file = new GLOSAFilesLoadedItem();
            // The returned item's IdFileItem ties every detail of this load together; a failure
            // here reaches the caller before any line is read.
            file = businessFile.InsertFileItem(idfile, identity);

            String line;
            String[] strArray;
            int recordCount, recordCorrect;
            // recordCount is the zero-based data-row index and final total; recordCorrect counts
            // rows whose InsertIncidents call returned.
            GLOSA glosaItem;

            try
            {
                // Header line, dropped unread; an empty stream ends with counts of 0 and 0.
                line = reader.ReadLine(); //COMENTAR HEADER
                recordCorrect = 0;
                recordCount = 0;

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        glosaItem = new GLOSA();
                        // A short line logs one "ErrorField" for each column from its first
                        // missing index through 14 and is still passed to InsertIncidents.
                        // Example: a line with ten columns logs five errors, for columns 10 to 14.
                        strArray = line.Split('|');
                        // IdField is set on every row, whatever happens to the other columns.
                        glosaItem.IdField = idfile;

                        //PATENTE ADUANAL
                        try
                        {
                            // Patente is kept to four characters, as in the other layout.
                            if (strArray[0].Length > 4) strArray[0] = strArray[0].Substring(0, 4);
                            glosaItem.Patente = strArray[0];
                        }
                        catch (Exception patenteEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidPatente = new GLOSAFilesLoadedItemDetail();
                            detailInvalidPatente.IdFileItem = file.IdFileItem;
                            detailInvalidPatente.DetailTypeCode = "ErrorField";
                            detailInvalidPatente.FieldName = "Patente Aduanal";
                            detailInvalidPatente.FieldType = "CARACTER (4)";
                            detailInvalidPatente.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidPatente.ErrorMessage = "Error: " + patenteEx.ToString();
                            detailInvalidPatente.RegisterIndex = recordCount;
                            // If this detail insert throws, the row handler takes over: the rest
                            // of the row is skipped and the row is neither saved nor counted as
                            // correct.
                            businessFile.InsertFileItemDetail(detailInvalidPatente);
                        }

                        //NUMERO DE PEDIMENTO COMPLETO
                        try
                        {
                            // Pedimento is kept to seven characters.
                            if (strArray[1].Length > 7) strArray[1] = strArray[1].Substring(0, 7);
                            glosaItem.Pedimento = strArray[1];
                        }
                        catch (Exception pediEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidPedimento = new GLOSAFilesLoadedItemDetail();
                            detailInvalidPedimento.IdFileItem = file.IdFileItem;
                            detailInvalidPedimento.DetailTypeCode = "ErrorField";
                            detailInvalidPedimento.FieldName = "Numero de pedimento";
                            detailInvalidPedimento.FieldType = "CARACTER (7)";
                            detailInvalidPedimento.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidPedimento.ErrorMessage = "Error: " + pediEx.ToString();
                            detailInvalidPedimento.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidPedimento);
                        }

                        //CLAVE DE SECCION ADUANERA DE DESPACHO
                        try
                        {
                            // The customs section is kept to three characters.
                            if (strArray[2].Length > 3) strArray[2] = strArray[2].Substring(0, 3);
                            glosaItem.CustomSection = strArray[2];
                        }
                        catch (Exception custSecEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidCustSec = new GLOSAFilesLoadedItemDetail();
                            detailInvalidCustSec.IdFileItem = file.IdFileItem;
                            detailInvalidCustSec.DetailTypeCode = "ErrorField";
                            detailInvalidCustSec.FieldName = "Clave de sección aduanera de despacho";
                            detailInvalidCustSec.FieldType = "CARACTER (3)";
                            detailInvalidCustSec.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidCustSec.ErrorMessage = "Error: " + custSecEx.ToString();
                            detailInvalidCustSec.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidCustSec);
                        }

                        //CONSECUTIVO DE LA REMESA
                        try
                        {
                            // Int32.Parse with the current culture: "07" gives 7 and " 7 " gives
                            // 7, while "" or "7a" throw FormatException. The "ENTERO(2)" width is
                            // not checked, so "123" parses.
                            glosaItem.ConsecutiveConsignment = Int32.Parse(strArray[3]);
                        }
                        catch (Exception consEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidCons = new GLOSAFilesLoadedItemDetail();
                            detailInvalidCons.IdFileItem = file.IdFileItem;
                            detailInvalidCons.DetailTypeCode = "ErrorField";
                            detailInvalidCons.FieldName = "Consecutivo de la remesa";
                            detailInvalidCons.FieldType = "ENTERO(2)";
                            detailInvalidCons.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidCons.ErrorMessage = "Error: " + consEx.ToString();
                            detailInvalidCons.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidCons);
                        }

                        //NUMERO DE SELECCION AUTOMATIZADA
                        try
                        {
                            // Same parsing rules as the consignment consecutive; a failure leaves
                            // SelectionNumberAutomated unset.
                            glosaItem.SelectionNumberAutomated = Int32.Parse(strArray[4]);
                        }
                        catch (Exception noSelEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidSel = new GLOSAFilesLoadedItemDetail();
                            detailInvalidSel.IdFileItem = file.IdFileItem;
                            detailInvalidSel.DetailTypeCode = "ErrorField";
                            detailInvalidSel.FieldName = "Número de selección automatizada";
                            detailInvalidSel.FieldType = "ENTERO(2)";
                            detailInvalidSel.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidSel.ErrorMessage = "Error: " + noSelEx.ToString();
                            detailInvalidSel.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidSel);
                        }

                        //FECHA DE SELECCION AUTOMATIZADA
                        try
                        {
                            // Parsed with the current thread culture; a blank or unrecognised
                            // column leaves StartDateRecognition unset.
                            glosaItem.StartDateRecognition = DateTime.Parse(strArray[5]);
                        }
                        catch (Exception fecSelEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidFecSel = new GLOSAFilesLoadedItemDetail();
                            detailInvalidFecSel.IdFileItem = file.IdFileItem;
                            detailInvalidFecSel.DetailTypeCode = "ErrorField";
                            detailInvalidFecSel.FieldName = "Fecha de selección automatizada";
                            detailInvalidFecSel.FieldType = "FECHA";
                            detailInvalidFecSel.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidFecSel.ErrorMessage = "Error: " + fecSelEx.ToString();
                            detailInvalidFecSel.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidFecSel);
                        }

                        //HORA DE SELECCION AUTOMATIZADA
                        try
                        {
                            // The hour is stored as text, not parsed, and kept to ten characters,
                            // so any text up to that length is accepted unchanged.
                            if (strArray[6].Length > 10) strArray[6] = strArray[6].Substring(0, 10);
                            glosaItem.StartHourRecognition = strArray[6];
                        }
                        catch (Exception HrSelEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidHrSel = new GLOSAFilesLoadedItemDetail();
                            detailInvalidHrSel.IdFileItem = file.IdFileItem;
                            detailInvalidHrSel.DetailTypeCode = "ErrorField";
                            detailInvalidHrSel.FieldName = "Hora de selección automatizada";
                            detailInvalidHrSel.FieldType = "CARÁCTER(10)";
                            detailInvalidHrSel.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidHrSel.ErrorMessage = "Error: " + HrSelEx.ToString();
                            detailInvalidHrSel.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidHrSel);
                        }

                        //FECHA DE FIN DEL RECONOCIMIENTO
                        try
                        {
                            // Parsed with the current thread culture, like the other date columns.
                            glosaItem.EndDateRecognition = DateTime.Parse(strArray[7]);
                        }
                        catch (Exception fecFinReEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidFinRec = new GLOSAFilesLoadedItemDetail();
                            detailInvalidFinRec.IdFileItem = file.IdFileItem;
                            detailInvalidFinRec.DetailTypeCode = "ErrorField";
                            detailInvalidFinRec.FieldName = "Fecha de fin del reconocimiento";
                            detailInvalidFinRec.FieldType = "FECHA";
                            detailInvalidFinRec.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidFinRec.ErrorMessage = "Error: " + fecFinReEx.ToString();
                            detailInvalidFinRec.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidFinRec);
                        }

                        //HORA DE FIN DEL RECONOCIMIENTO
                        try
                        {
                            // Stored as text and kept to ten characters, like the start hour.
                            if (strArray[8].Length > 10) strArray[8] = strArray[8].Substring(0, 10);
                            glosaItem.EndHourRecognition = strArray[8];
                        }
                        catch (Exception hrFinReEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidHrFin = new GLOSAFilesLoadedItemDetail();
                            detailInvalidHrFin.IdFileItem = file.IdFileItem;
                            detailInvalidHrFin.DetailTypeCode = "ErrorField";
                            detailInvalidHrFin.FieldName = "Hora de fin del reconocimiento";
                            detailInvalidHrFin.FieldType = "CARÁCTER(10)";
                            detailInvalidHrFin.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidHrFin.ErrorMessage = "Error: " + hrFinReEx.ToString();
                            detailInvalidHrFin.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidHrFin);
                        }

                        //FRACCION ARANCELARIA
                        try
                        {
                            // In this layout the fraction is column 9, kept to eight characters.
                            if (strArray[9].Length > 8) strArray[9] = strArray[9].Substring(0, 8);
                            glosaItem.Fraction = strArray[9];
                        }
                        catch (Exception numFracTotEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidFracTot = new GLOSAFilesLoadedItemDetail();
                            detailInvalidFracTot.IdFileItem = file.IdFileItem;
                            detailInvalidFracTot.DetailTypeCode = "ErrorField";
                            detailInvalidFracTot.FieldName = "Fracción arancelaria";
                            detailInvalidFracTot.FieldType = "CARACTER (8)";
                            detailInvalidFracTot.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidFracTot.ErrorMessage = "Error: " + numFracTotEx.ToString();
                            detailInvalidFracTot.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidFracTot);
                        }

                        //SECUENCIA DE LA FRACCION ARANCELARIA
                        try
                        {
                            // Int32.Parse on column 10; the "ENTERO (5)" width is not checked.
                            glosaItem.FractionSecuency = Int32.Parse(strArray[10]);
                        }
                        catch (Exception secFracEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidSecFrac = new GLOSAFilesLoadedItemDetail();
                            detailInvalidSecFrac.IdFileItem = file.IdFileItem;
                            detailInvalidSecFrac.DetailTypeCode = "ErrorField";
                            detailInvalidSecFrac.FieldName = "Secuencia de la fracción arancelaria";
                            detailInvalidSecFrac.FieldType = "ENTERO (5)";
                            detailInvalidSecFrac.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidSecFrac.ErrorMessage = "Error: " + secFracEx.ToString();
                            detailInvalidSecFrac.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidSecFrac);
                        }

                        //CLAVE DE DOCUMENTO
                        try
                        {
                            // The document key is kept to three characters.
                            if (strArray[11].Length > 3) strArray[11] = strArray[11].Substring(0, 3);
                            glosaItem.KeyDocument = strArray[11];
                        }
                        catch (Exception docEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidDoc = new GLOSAFilesLoadedItemDetail();
                            detailInvalidDoc.IdFileItem = file.IdFileItem;
                            detailInvalidDoc.DetailTypeCode = "ErrorField";
                            detailInvalidDoc.FieldName = "Clave de documento";
                            detailInvalidDoc.FieldType = "CARACTER (3)";
                            detailInvalidDoc.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidDoc.ErrorMessage = "Error: " + docEx.ToString();
                            detailInvalidDoc.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidDoc);
                        }

                        //TIPO DE OPERACION
                        try
                        {
                            // Char.Parse needs exactly one character: "A" gives 'A', while "" or
                            // "AB" throw FormatException. Unlike the text columns this one is not
                            // cut to fit, so a longer value always fails.
                            glosaItem.OperationType = Char.Parse(strArray[12]);
                        }
                        catch (Exception efEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidEF = new GLOSAFilesLoadedItemDetail();
                            detailInvalidEF.IdFileItem = file.IdFileItem;
                            detailInvalidEF.DetailTypeCode = "ErrorField";
                            detailInvalidEF.FieldName = "Clave de tipo de operación";
                            detailInvalidEF.FieldType = "CARACTER (1)";
                            detailInvalidEF.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidEF.ErrorMessage = "Error: " + efEx.ToString();
                            detailInvalidEF.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidEF);
                        }

                        //GRADO DE LA INCIDENCIA
                        try
                        {
                            // The degree is kept to two characters: "ABC" becomes "AB".
                            if (strArray[13].Length > 2) strArray[13] = strArray[13].Substring(0, 2);
                            glosaItem.ImpactDegree = strArray[13];
                        }
                        catch (Exception gradoEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidGrado = new GLOSAFilesLoadedItemDetail();
                            detailInvalidGrado.IdFileItem = file.IdFileItem;
                            detailInvalidGrado.DetailTypeCode = "ErrorField";
                            detailInvalidGrado.FieldName = "Grado de la incidencia";
                            detailInvalidGrado.FieldType = "CARACTER (2)";
                            detailInvalidGrado.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidGrado.ErrorMessage = "Error: " + gradoEx.ToString();
                            detailInvalidGrado.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidGrado);
                        }

                        //FECHA DE SELECCION AUTOMATIZADA
                        try
                        {
                            // Column 14, the last one, parsed with the current thread culture into
                            // SelectionAutomatedDate.
                            glosaItem.SelectionAutomatedDate = DateTime.Parse(strArray[14]);
                        }
                        catch (Exception fechaUltEx)
                        {
                            GLOSAFilesLoadedItemDetail detailInvalidFechaUlt = new GLOSAFilesLoadedItemDetail();
                            detailInvalidFechaUlt.IdFileItem = file.IdFileItem;
                            detailInvalidFechaUlt.DetailTypeCode = "ErrorField";
                            detailInvalidFechaUlt.FieldName = "Fecha de selección automatizada";
                            detailInvalidFechaUlt.FieldType = "FECHA";
                            detailInvalidFechaUlt.FieldValue = ((strArray[0].Length > 100) ? (strArray[0].Substring(0, 100) + "...") : strArray[0]);
                            detailInvalidFechaUlt.ErrorMessage = "Error: " + fechaUltEx.ToString();
                            detailInvalidFechaUlt.RegisterIndex = recordCount;
                            businessFile.InsertFileItemDetail(detailInvalidFechaUlt);
                        }

                        // Runs even when some columns logged errors, so a row can be saved with
                        // those properties unset.
                        business.InsertIncidents(glosaItem);
                        // Counts only rows whose InsertIncidents call returned.
                        recordCorrect++;
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from InsertIncidents or from a detail insert inside a
                        // column handler. The row is logged as "ErrorRegister" with its index and
                        // the loop moves on.
                        GLOSAFilesLoadedItemDetail detailInvalidRegister = new GLOSAFilesLoadedItemDetail();
                        detailInvalidRegister.IdFileItem = file.IdFileItem;
                        detailInvalidRegister.DetailTypeCode = "ErrorRegister";
                        detailInvalidRegister.ErrorMessage = "Error: " + ex.ToString();
                        detailInvalidRegister.RegisterIndex = recordCount;
                        businessFile.InsertFileItemDetail(detailInvalidRegister);
                    }
                    // Outside the row try, so a failed row still advances the index and the total.
                    recordCount++;
                }

                // Reached only when every line was read without an exception escaping the loop; it
                // stores rows read and rows saved.
                businessFile.UpdateFileItem(file, recordCount, recordCorrect);
            }
            catch (Exception ex)
            {
                // Catches failures that escape the loop, such as a ReadLine error, a detail insert
                // throwing inside the row handler, or UpdateFileItem itself. The counts are then
                // not written, and RegisterIndex is left unset because the failure is not tied to
                // one row.
                GLOSAFilesLoadedItemDetail detailInvalidRegister = new GLOSAFilesLoadedItemDetail();
                detailInvalidRegister.IdFileItem = file.IdFileItem;
                detailInvalidRegister.DetailTypeCode = "ErrorRegister";
                detailInvalidRegister.ErrorMessage = "Error: " + ex.ToString();
                // If this insert throws too, the exception leaves the method and reaches the
                // caller.
                businessFile.InsertFileItemDetail(detailInvalidRegister);
            }
        }
        #endregion
    }

}
