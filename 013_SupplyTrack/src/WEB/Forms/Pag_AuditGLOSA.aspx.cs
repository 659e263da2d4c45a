/*
 * Loads pipe-delimited text files into the GLOSA tables one data row at a time and keeps an audit
 * trail of each load. Each of the two methods first registers a load record for the file through
 * GLOSAFilesLoadedBLL and then skips the header line. It splits every following line on '|', fills
 * a GLOSA object column by column, truncating text columns or parsing numbers and dates, and
 * passes the object to GLOSABLL for insertion. Failures are written as detail rows tied to the
 * load record: a failing column gives an "ErrorField", and a whole line or the whole file gives an
 * "ErrorRegister". When the last line has been read, the load record is updated with the number of
 * data lines read and the number of rows inserted.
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
        #region Proceso para agregar los puentes.

        /// <summary>
        /// Imports an automated-selection file. Columns 0 to 9 map in order to Patente, Pedimento,
        /// CustomSection, ConsecutiveConsignment, SelectionNumber, SelectionDate, SelectionHour,
        /// TaxSemaphore, KeyDocument and OperationType, and each finished row goes to
        /// InsertAutomatedSelection. The reader is read to its end but is not closed or disposed
        /// here, so it stays with the caller. idfile is used twice: once with identity to open the
        /// load record, and again as IdField on every row.
        /// </summary>
        protected void processingGlosaSeleccionAutomatizada(int idfile, StreamReader reader, string identity)
        {
            // One LoginInfo from the page builds both BLL objects, so the data inserts and the
            // audit inserts use the same login.
            LoginInfo objLogin = getLoginInfo();
            GLOSABLL objAuditGLOSABLL = new GLOSABLL(objLogin);
            GLOSAFilesLoadedBLL objAuditGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(objLogin);
            // count holds the rows whose insert call returned without throwing. countFile holds
            // the data lines read after the header and also serves as the zero-based RegisterIndex
            // of the current line.
            int count = 0, countFile = 0;

            GLOSAFilesLoadedItem objAuditGLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();

            // The load record is created before any line is read so that every error detail below
            // can point at its IdFileItem. The item built on the line above is replaced by the
            // returned one. This call sits outside the try, so if it throws, the exception leaves
            // the method and no audit detail is written.
            objAuditGLOSAFilesLoadedItem = objAuditGLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            string line;

            //Represent all data row
            string[] words;

            try
            {
                // The first line is read and dropped as a header, so it is never parsed or
                // counted. For an empty file both this read and the loop's first read return null,
                // the loop body never runs, and the load record is updated with 0 lines read and 0
                // rows inserted.
                line = reader.ReadLine();

                while ((line = reader.ReadLine()) != null)
                {
                    // Per-line guard: anything the field blocks do not catch is recorded as an
                    // ErrorRegister for this line, and the loop goes on with the next line. That
                    // includes an exception from InsertAutomatedSelection or from writing a field
                    // error detail.
                    try
                    {
                        //Separe all data.
                        GLOSA objValuesField = new GLOSA();
                        // Split keeps empty entries, so "a||c" gives three columns with an empty
                        // middle one. A line with too few columns gives a shorter array, and each
                        // block that reads a missing index throws IndexOutOfRangeException, which
                        // that block's own catch logs.
                        words = line.Split('|');
                        #region Export complete row.
                        // idfile is copied into every row so that each inserted row can be tied
                        // back to the uploaded file.
                        objValuesField.IdField = idfile;

                        #region Patente
                        try
                        {
                            // Text columns are cut to a fixed width rather than rejected: a
                            // Patente of "123456" is stored as "1234", while "12" is kept as it
                            // is.
                            if (words[0].Length > 4) words[0] = words[0].Substring(0, 4);
                            objValuesField.Patente = words[0];
                        }
                        catch (Exception exception)
                        {
                            // Each field block logs the same shape of ErrorField detail: the
                            // column's label and declared type, the full exception text, and
                            // RegisterIndex set to countFile, which is 0 for the first line after
                            // the header. FieldValue keeps at most 100 characters and adds "..."
                            // when it cuts. The row is not abandoned; the failing property is left
                            // as new GLOSA() set it, and the row is still inserted below.
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Patente Aduanal";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (4)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region NumeroPedimento
                        try
                        {
                            // Pedimento keeps its first seven characters, so "12345678" becomes
                            // "1234567". A line with only one column throws here, and the error is
                            // logged under this column's label.
                            if (words[1].Length > 7) words[1] = words[1].Substring(0, 7);
                            objValuesField.Pedimento = words[1];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Numero de pedimento";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (7)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region ClaveSeccionAduaneraDespacho
                        try
                        {
                            // CustomSection is cut to three characters; for example, "4701" is
                            // stored as "470".
                            if (words[2].Length > 3) words[2] = words[2].Substring(0, 3);
                            objValuesField.CustomSection = words[2];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Clave de sección aduanera de despacho";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (3)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region Consecutivo de la remesa
                        try
                        {
                            // int.Parse depends on the current culture and rejects empty text,
                            // decimals such as "1.5", and values beyond the Int32 range. Each of
                            // these raises an exception that is logged as an ErrorField for this
                            // column.
                            objValuesField.ConsecutiveConsignment = int.Parse(words[3]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Consecutivo de la remesa";
                            objAuditIdFieldsLoadedDetail.FieldType = "ENTERO(2)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region Numero de selección automatizada
                        try
                        {
                            // The same parsing rules apply as for the consignment column.
                            // Surrounding spaces, as in " 7 ", are accepted because int.Parse
                            // allows leading and trailing white space by default.
                            objValuesField.SelectionNumber = int.Parse(words[4]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Numero de selección automatizada";
                            objAuditIdFieldsLoadedDetail.FieldType = "ENTERO(2)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region Fecha de selección automatizada
                        try
                        {
                            // DateTime.Parse reads the text with the server's current culture, so
                            // the order of day and month depends on that culture. An unparseable
                            // or empty date is logged, and SelectionDate keeps its default.
                            objValuesField.SelectionDate = DateTime.Parse(words[5]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Fecha de selección automatizada";
                            objAuditIdFieldsLoadedDetail.FieldType = "FECHA";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region Hora de selección automatizada
                        try
                        {
                            // The hour is kept as text and not parsed. Anything past ten
                            // characters is dropped.
                            if (words[6].Length > 10) words[6] = words[6].Substring(0, 10);
                            objValuesField.SelectionHour = words[6];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Hora de selección automatizada";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARÁCTER(10)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region Semáforo fiscal
                        try
                        {
                            // TaxSemaphore is parsed as an Int32 with the same rules as the other
                            // integer columns. A non-numeric value is logged, and the property
                            // keeps its default.
                            objValuesField.TaxSemaphore = int.Parse(words[7]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Semáforo fiscal";
                            objAuditIdFieldsLoadedDetail.FieldType = "ENTERO(2)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region ClaveDocumento.
                        try
                        {
                            // KeyDocument keeps at most three characters.
                            if (words[8].Length > 3) words[8] = words[8].Substring(0, 3);
                            objValuesField.KeyDocument = words[8];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Clave de documento";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (3)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region ClaveTipoManifestacion.
                        try
                        {
                            // char.Parse needs exactly one character: "A" parses, while "" or "AB"
                            // throws FormatException, which is logged for this column.
                            objValuesField.OperationType = char.Parse(words[9]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Clave de tipo de operación";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (1)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        // The row is inserted even when some field blocks above logged errors.
                        // Only an exception from this call skips the count++ below and lands in
                        // the per-line catch.
                        objAuditGLOSABLL.InsertAutomatedSelection(objValuesField);
                        #endregion

                        count++;
                    }
                    catch (Exception exception)
                    {
                        // A whole-line failure gets an ErrorRegister detail with no field name,
                        // type or value, only the exception text and the line's index.
                        GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();
                        objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                        objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorRegister";
                        objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                        objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                        objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                    }
                    // countFile advances for every data line, whether it was inserted, inserted
                    // with field errors, or failed, so RegisterIndex stays aligned with line
                    // order. For example, five lines after the header with one failed insert end
                    // with countFile 5 and count 4.
                    countFile++;
                }

                // This runs only after the reader has returned null. If reading throws partway
                // through, control jumps to the catch below and the totals are not written.
                objAuditGLOSAFilesLoadedBLL.UpdateFileItem(objAuditGLOSAFilesLoadedItem, countFile, count);
            }
            catch (Exception exception)
            {
                // File-level failure, such as an exception thrown while reading the stream. One
                // ErrorRegister detail is written without a RegisterIndex, and the load record is
                // not updated with totals.
                GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorRegister";
                objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();

                objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
            }
        }

        /// <summary>
        /// Imports a transport file using the same load-record, header-skip, per-column and
        /// per-line error flow as the method above. Columns 0 to 8 map in order to Patente,
        /// Pedimento, CustomSection, CarrierRFC, CarrierCURP, CarrierName, CarrierCountry,
        /// TransportIdentifier and RealPaymentDate, and each row is inserted through
        /// InsertTransportMerchandise. The reader is left open for the caller.
        /// </summary>
        protected void processingGLOSA502(int idFile, StreamReader reader, string identity)
        {
            LoginInfo objLogin = getLoginInfo();

            GLOSABLL objAuditGLOSABLL = new GLOSABLL(objLogin);
            GLOSAFilesLoadedBLL objAuditGLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(objLogin);
            GLOSAFilesLoadedItem objAuditGLOSAFilesLoadedItem = new GLOSAFilesLoadedItem();

            // The load record must exist before the loop, because every detail row uses its
            // IdFileItem. Like the call in the method above, this sits outside the try, so an
            // exception here leaves the method with nothing logged.
            objAuditGLOSAFilesLoadedItem = objAuditGLOSAFilesLoadedBLL.InsertFileItem(idFile, identity);

            // count holds the rows inserted without an exception. countFile holds the data lines
            // seen after the header and gives each line its zero-based RegisterIndex.
            int count = 0, countFile = 0;

            string line;

            //Represent all data row
            string[] words;

            // This try covers reading the header, the loop and the final update, so a stream error
            // at any point becomes a single file-level ErrorRegister.
            try
            {
                // Lectura de datos
                line = reader.ReadLine();
                // The header was consumed just above, so the first pass handles the second
                // physical line, and an empty or header-only file skips the loop.
                while ((line = reader.ReadLine()) != null)
                {
                    // Failures not caught by a field block, such as a failing
                    // InsertTransportMerchandise, are logged for this line only, and the loop
                    // continues.
                    try
                    {
                        //Separe all data.
                        GLOSA objValuesField = new GLOSA();
                        // Empty columns stay in the array, and missing trailing columns make the
                        // blocks that read them throw and log their own ErrorField.
                        words = line.Split('|');
                        #region Export complete row.
                        // The file id is stamped on each row so that every inserted transport row
                        // refers to this upload.
                        objValuesField.IdField = idFile;

                        #region Patente
                        try
                        {
                            // Patente keeps its first four characters, so "123456" is stored as
                            // "1234".
                            if (words[0].Length > 4) words[0] = words[0].Substring(0, 4);
                            objValuesField.Patente = words[0];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Patente Aduanal";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (4)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            // As in the method above, each ErrorField records the column label,
                            // declared type, exception text and countFile as the line index, with
                            // FieldValue capped at 100 characters plus "...". The row continues
                            // and is still inserted with this property unset.
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region NumeroPedimento
                        try
                        {
                            // Pedimento keeps its first seven characters.
                            if (words[1].Length > 7) words[1] = words[1].Substring(0, 7);
                            objValuesField.Pedimento = words[1];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Numero de pedimento";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (7)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region ClaveSeccionAduaneraDespacho
                        try
                        {
                            // CustomSection keeps its first three characters.
                            if (words[2].Length > 3) words[2] = words[2].Substring(0, 3);
                            objValuesField.CustomSection = words[2];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Clave de sección aduanera de despacho";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (3)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region RFCtransportista
                        try
                        {
                            // The RFC column keeps at most 13 characters.
                            if (words[3].Length > 13) words[3] = words[3].Substring(0, 13);
                            // An empty RFC column is stored as null rather than as an empty
                            // string. For "a|b|c||..." CarrierRFC ends up null. The CURP column
                            // does the same, but the name column keeps an empty string.
                            objValuesField.CarrierRFC = string.IsNullOrEmpty(words[3]) ? null : words[3];                            
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "R.F.C. del transportista";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (13)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region CURPtransportista
                        try
                        {
                            // The CURP column keeps at most 18 characters.
                            if (words[4].Length > 18) words[4] = words[4].Substring(0, 18);
                            // Empty text becomes null here as well, so a missing CURP is null and
                            // not "".
                            objValuesField.CarrierCURP = string.IsNullOrEmpty(words[4]) ? null : words[4];                            
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "C.U.R.P. del transportista";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (18)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region NombreTransportista
                        try
                        {
                            // The name column keeps at most 120 characters. An empty name is
                            // passed on as "" because, unlike RFC and CURP, it is not turned into
                            // null.
                            if (words[5].Length > 120) words[5] = words[5].Substring(0, 120);
                            objValuesField.CarrierName = words[5];                            
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Nombre del transportista";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (120)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region TransporteClavePais
                        try
                        {
                            // CarrierCountry keeps its first three characters.
                            if (words[6].Length > 3) words[6] = words[6].Substring(0, 3);
                            objValuesField.CarrierCountry = words[6];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Clave de país del transporte";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (3)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region TransporteIdentificador
                        try
                        {
                            // TransportIdentifier keeps its first 17 characters; an 18-character
                            // value loses its last character.
                            if (words[7].Length > 17) words[7] = words[7].Substring(0, 17);
                            objValuesField.TransportIdentifier = words[7];
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Identificador del transporte";
                            objAuditIdFieldsLoadedDetail.FieldType = "CARACTER (17)";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        #region FechaPagoReal
                        try
                        {
                            // RealPaymentDate is the only parsed column in this format, and
                            // DateTime.Parse uses the server's current culture. Empty or
                            // unreadable text is logged, and the property keeps its default.
                            objValuesField.RealPaymentDate = DateTime.Parse(words[8]);
                        }
                        catch (Exception exception)
                        {
                            GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                            objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                            objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorField";
                            objAuditIdFieldsLoadedDetail.FieldName = "Fecha de pago real";
                            objAuditIdFieldsLoadedDetail.FieldType = "FECHA";
                            objAuditIdFieldsLoadedDetail.FieldValue = words[0].Length > 100 ? (words[0]).Substring(0, 100) + "..." : (words[0]);
                            objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                            objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                            objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                        }
                        #endregion

                        // The insert happens even if some columns logged errors above. Only an
                        // exception from this call keeps the row out of count.
                        objAuditGLOSABLL.InsertTransportMerchandise(objValuesField);
                        #endregion

                        count++;
                    }
                    catch (Exception exception)
                    {
                        // A line-level failure is logged with just the exception text and the line
                        // index, without a field name, type or value.
                        GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();
                        objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                        objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorRegister";
                        objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();
                        objAuditIdFieldsLoadedDetail.RegisterIndex = countFile;

                        objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
                    }
                    // countFile moves on for every data line regardless of outcome, so after the
                    // loop it equals the number of lines after the header.
                    countFile++;
                }

                // The totals are written only when the whole stream was read. With three data
                // lines and one failed insert, this receives 3 and 2.
                objAuditGLOSAFilesLoadedBLL.UpdateFileItem(objAuditGLOSAFilesLoadedItem, countFile, count);
            }
            catch (Exception exception)
            {
                // Reached when reading the stream fails. A single ErrorRegister detail without a
                // line index is written, and the load record is not given totals.
                GLOSAFilesLoadedItemDetail objAuditIdFieldsLoadedDetail = new GLOSAFilesLoadedItemDetail();

                objAuditIdFieldsLoadedDetail.IdFileItem = objAuditGLOSAFilesLoadedItem.IdFileItem;
                objAuditIdFieldsLoadedDetail.DetailTypeCode = "ErrorRegister";
                objAuditIdFieldsLoadedDetail.ErrorMessage = "Error: " + exception.ToString();

                objAuditGLOSAFilesLoadedBLL.InsertFileItemDetail(objAuditIdFieldsLoadedDetail);
            }
        }
        #endregion
    }
}
