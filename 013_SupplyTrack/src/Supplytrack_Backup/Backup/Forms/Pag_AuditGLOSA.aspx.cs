/*
 * Loads pipe-delimited GLOSA text files line by line into the database, one method per file
 * layout: the 520 layout carries recipient name, address and payment-date records, and the 553
 * layout carries tariff-fraction permission records. Both methods follow the same path: register a
 * file item, skip the first line, split each later line on '|', clip or parse each positional
 * field into a fresh GLOSA object, insert it through GLOSABLL, and finally store the line and
 * success counts on the file item. Each field, each record and the whole read has its own
 * try/catch, and every caught exception is saved as a detail row linked to the file item's
 * IdFileItem. A bad field therefore does not stop its record, a bad record does not stop the file,
 * and the caller gets no exception once the file item exists.
 */
using System;

using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using obout.CallendarGetDate;

using SupplyTrack;
using SupplyTrack.Objects;
namespace SupplyTrack.WEB.Forms
{
	public partial class Pag_AuditGLOSA : SupplyTrackPage
	{
        /// <summary>
        /// Reads a 520-layout stream whose lines hold twelve pipe-separated fields. Each field is
        /// mapped to a property of the record, clipped to its documented width, and the record is
        /// then inserted with InsertRecipients. The identity string is passed only to
        /// InsertFileItem. The reader is read to its end and is not closed here. For example, after
        /// a header, the data line
        /// "1234|7654321|470|RFC|Name|Street|5|10|01000|City|MEX|2015-03-01" gives Patente "1234",
        /// Pedimento "7654321", CustomSection "470" and RealPaymentDate 1 March 2015 under a
        /// culture that accepts that date form.
        /// </summary>
        protected void processingGlosa520(int idfile, StreamReader reader, String identity)
        {
            // The same login info is given to both business-layer objects, so the records and the
            // load log are written under one user context.
            Objects.LoginInfo info = getLoginInfo();
            BLL.GLOSABLL gLOSABLL = new BLL.GLOSABLL(info);
            BLL.GLOSAFilesLoadedBLL gLOSAFilesLoadedBLL = new BLL.GLOSAFilesLoadedBLL(info);
            Objects.GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // The file item is created before the try block, so a failure here goes to the caller
            // and no rows are written. The object returned here replaces the one built on the line
            // above, and its IdFileItem links every detail row written later.
            item = gLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);
            // Zero-based count of data lines read after the header. It is the RegisterIndex of
            // each detail row, and at the end it is the total number of lines handed to
            // UpdateFileItem.
            Int32 index = 0;
            String line;
            String[] fields;
            // Counts only the lines whose insert call returned without an exception. Lines with
            // field errors still count when the insert succeeds.
            Int32 successfull = 0;
            // Replaced by a fresh object on each line, so values from one record never carry over
            // into the next.
            Objects.GLOSA value = new Objects.GLOSA();
            Exception ex;
            Objects.GLOSAFilesLoadedItemDetail detail;
            try
            {
                // The first line is read and discarded as a header. An empty stream makes the loop
                // below run zero times, and UpdateFileItem is then called with 0 lines and 0
                // successes.
                line = reader.ReadLine();
                successfull = 0;
                index = 0;
                // Assigning inside the condition reads the next line and stops at end of stream,
                // where ReadLine returns null.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // The file id is the only value set before the per-field blocks.
                        // Properties whose block fails keep whatever a new GLOSA object holds.
                        value = new Objects.GLOSA();
                        // Split keeps empty strings between adjacent pipes, so "a||c" gives three
                        // fields and the middle one is "". A line with too few fields makes the
                        // missing indexes throw IndexOutOfRangeException, which each field's own
                        // catch logs while the rest of the record goes on. Split always returns at
                        // least one element, so fields[0] always exists.
                        fields = line.Split('|');
                        value.IdField = idfile;
                        //1	Patente Aduanal	CARACTER (4)	Ej. 9999                    
                        try
                        {
                            // Longer values are clipped to the width rather than rejected, so
                            // "123456" is stored as "1234" and no error detail is written. An
                            // empty value is stored as "" here, not as null.
                            if (fields[0].Length > 4)
                            {
                                fields[0] = fields[0].Substring(0, 4);
                            }
                            value.Patente = fields[0];
                        }
                        catch (Exception e)
                        {
                            // Each field error becomes an "ErrorField" detail that names the field
                            // and its declared type. Execution then moves on to the next field of
                            // the same line.
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            // Values longer than 100 characters are cut to 100 and "..." is
                            // appended, so a 150-character value is stored as 103 characters.
                            // Values of 100 characters or less are stored unchanged.
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            // ToString on the exception includes its type, message and stack
                            // trace, not only the message.
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            // Ties the detail to the zero-based data line, not counting the
                            // skipped header, so the third data line is recorded as 2.
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //2	Numero de pedimento	CARACTER (7)	Ej. 9999999
                        try
                        {

                            // Pedimento is clipped to 7 characters, for example "76543210" becomes
                            // "7654321". An empty value is kept as "", unlike the recipient fields
                            // further down.
                            if (fields[1].Length > 7)
                            {
                                fields[1] = fields[1].Substring(0, 7);
                            }
                            value.Pedimento = fields[1];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //3	Clave de sección aduanera de despacho	CARACTER (3)	Ej. 999
                        try
                        {
                            // Section code is clipped to 3 characters and, like the two fields
                            // above, keeps "" rather than null when empty.
                            if (fields[2].Length > 3)
                            {
                                fields[2] = fields[2].Substring(0, 3);
                            }
                            value.CustomSection = fields[2];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //4	Identificación fiscal del destinatario	CARACTER (17)	Formato de RFC
                        try
                        {

                            // RFC is clipped to 17 characters. From this field on, each empty
                            // value is stored as null, so an empty field is saved as null and not
                            // as an empty string.
                            if (fields[3].Length > 17)
                            {
                                fields[3] = fields[3].Substring(0, 17);
                            }
                            // The comparison is against "" only, so a value made of spaces is kept
                            // as it is and not turned into null.
                            value.RecipientRFC = fields[3] != "" ? fields[3] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Identificación fiscal del destinatario";
                            detail.FieldType = "CARACTER (17)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //5	Nombre del destinatario de la mercancía	CARACTER (120)	Cadena de Caracteres
                        try
                        {
                            // Name is clipped to 120 characters. A 130-character name loses its
                            // last 10 characters and no detail row is written.
                            if (fields[4].Length > 120)
                            {
                                fields[4] = fields[4].Substring(0, 120);
                            }
                            value.Recipient = fields[4] != "" ? fields[4] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Nombre del destinatario de la mercancía";
                            detail.FieldType = "CARACTER (120)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //6	Calle del domicilio del destinatario	CARACTER (80)	Cadena de Caracteres
                        try
                        {
                            // Street is clipped to 80 characters, with the same "" to null rule as
                            // the other recipient fields.
                            if (fields[5].Length > 80)
                            {
                                fields[5] = fields[5].Substring(0, 80);
                            }
                            value.RecipientStreet = fields[5] != "" ? fields[5] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Calle del domicilio del destinatario";
                            detail.FieldType = "CARACTER (80)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //7	Numero interior del domicilio del destinatario	CARACTER (10)	Cadena de Caracteres
                        try 
                        {
                            // Interior number is clipped to 10 characters, for example
                            // "ABCDEFGHIJK" becomes "ABCDEFGHIJ".
                            if (fields[6].Length > 10)
                            {
                                fields[6] = fields[6].Substring(0, 10);
                            }
                            value.RecipientNumInt = fields[6] != "" ? fields[6] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero interior del domicilio del destinatario";
                            detail.FieldType = "CARACTER (10)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //8	Numero exterior del destinatario del destinatario	CARACTER (10)	Cadena de Caracteres
                        try
                        {
                            // Exterior number uses the same 10-character clip and empty-to-null
                            // rule as the interior number.
                            if (fields[7].Length > 10)
                            {
                                fields[7] = fields[7].Substring(0, 10);
                            }
                            value.RecipientNumExt = fields[7] != "" ? fields[7] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero exterior del destinatario del destinatario";
                            detail.FieldType = "CARACTER (10)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //9	Código postal del domicilio del destinatario	CARACTER (10)	Cadena de Caracteres
                        try 
                        {
                            // Postal code is kept as text and clipped to 10 characters, so leading
                            // zeros such as "01000" are preserved.
                            if (fields[8].Length > 10)
                            {
                                fields[8] = fields[8].Substring(0, 10);
                            }
                            value.RecipientCP = fields[8] != "" ? fields[8] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Código postal del domicilio del destinatario";
                            detail.FieldType = "CARACTER (10)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //10 Municipio/ciudad del domicilio del destinatario CARACTER(80) Cadena de Caracteres
                        try 
                        {
                            // The tenth field, the municipality or city, is stored in
                            // RecipientState, clipped to 80 characters.
                            if (fields[9].Length > 80)
                            {
                                fields[9] = fields[9].Substring(0, 80);
                            }
                            value.RecipientState = fields[9] != "" ? fields[9] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Municipio/cuidad del domicilio del destinatario";
                            detail.FieldType = "CARACTER (80)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //11 Clave de país del domicilio del destinatario  CARACTER(3) Formato Estándar ISO
                        //Clave correspondiente al país del domicilio del destinatario de la mercancía. 
                        //Aplica ISO de 3 dígitos
                        try 
                        {
                            // Country key is clipped to 3 characters. No check is made that the
                            // value is an actual ISO code.
                            if (fields[10].Length > 3)
                            {
                                fields[10] = fields[10].Substring(0, 3);
                            }
                            value.RecipientCountry = fields[10] != "" ? fields[10] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de país del domicilio del destinatario";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //12 Fecha de pago real    FECHA Formato aaaa-mm-dd
                        // Fecha en que se realizó el pago de la multa
                        try 
                        {
                            // Convert.ToDateTime parses with the current culture. An empty or
                            // malformed value throws FormatException, which is logged while the
                            // record is still inserted. On failure RealPaymentDate keeps the
                            // default of a new GLOSA object.
                            value.RealPaymentDate = Convert.ToDateTime(fields[11]);
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        // Runs even when some field blocks above logged errors, so a partly filled
                        // record can still be inserted. An exception here is handled by the
                        // record-level catch and skips the increment below.
                        gLOSABLL.InsertRecipients(value);
                        // Counted only after the insert returns without an exception.
                        successfull++;
                    }
                    catch (Exception gex)
                    {
                        // Record-level failures are saved as "ErrorRegister" with no field name or
                        // value. The index is still recorded so the line can be found.
                        ex = gex;
                        detail = new Objects.GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = index;
                        gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                    }
                    // Increments whether the line succeeded or failed, so the final index equals
                    // the number of data lines read.
                    index++;
                }
                // Stores the total line count and the success count on the file item. It runs only
                // when the whole stream was read without an exception escaping the loop.
                gLOSAFilesLoadedBLL.UpdateFileItem(item, index, successfull);
            }
            catch (Exception fex)
            {
                // Catches failures outside the per-line handling, such as a read error from the
                // stream. Its detail has no RegisterIndex, and UpdateFileItem is skipped, so the
                // file item keeps whatever InsertFileItem gave it.
                ex = fex;
                detail = new Objects.GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
            }
        }
        /// <summary>
        /// Reads a 553-layout stream whose lines hold eleven pipe-separated fields describing a
        /// tariff fraction, its sequence and its permission. Records are inserted with
        /// InsertPartidaPermissions. It follows the same header skip, per-field, per-record and
        /// whole-file error handling as processingGlosa520, and ends with the same UpdateFileItem
        /// call.
        /// </summary>
        protected void processingGlosa553(int idfile, StreamReader reader, string identity)
        {            
            Objects.LoginInfo info = getLoginInfo();
            BLL.GLOSABLL gLOSABLL = new BLL.GLOSABLL(info);
            BLL.GLOSAFilesLoadedBLL gLOSAFilesLoadedBLL = new BLL.GLOSAFilesLoadedBLL(info);
            Objects.GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // As in the 520 method, a failure here reaches the caller before any try block. The
            // returned item supplies the IdFileItem that every detail row refers to.
            item = gLOSAFilesLoadedBLL.InsertFileItem(idfile,identity);
            String line;
            String[] fields;
            Int32 index, successfull = 0;
            Objects.GLOSA value = new Objects.GLOSA();
            Exception ex;
            Objects.GLOSAFilesLoadedItemDetail detail;
            try
            {
                // The first line is discarded as a header. Data lines are counted from zero after
                // it.
                line = reader.ReadLine();
                successfull = 0;
                index = 0;
                // Reads until end of stream. Blank lines still reach the split below and are
                // processed as records.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        value = new Objects.GLOSA();
                        // A line with fewer than eleven pipe-separated parts throws
                        // IndexOutOfRangeException for each missing index. Each one is logged as
                        // its own "ErrorField" detail, and the record is still inserted.
                        fields = line.Split('|');
                        value.IdField = idfile;
                        //1	Patente Aduanal	CARACTER (4)	Ej. 9999                    
                        try 
                        {
                            if (fields[0].Length > 4)
                            {
                                fields[0] = fields[0].Substring(0, 4);
                            }
                            value.Patente = fields[0];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Patente Aduanal";
                            detail.FieldType = "CARACTER (4)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);   
                        }
                        //2	Numero de pedimento	CARACTER (7)	Ej. 9999999
                        try 
                        {
                            if (fields[1].Length > 7)
                            {
                                fields[1] = fields[1].Substring(0, 7);
                            }
                            value.Pedimento = fields[1];    
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero de pedimento";
                            detail.FieldType = "CARACTER (7)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);  
                        }
                        //3	Clave de sección aduanera de despacho	CARACTER (3)	Ej. 999
                        try
                        {
                            if (fields[2].Length > 3)
                            {
                                fields[2] = fields[2].Substring(0, 3);
                            }
                            value.CustomSection = fields[2];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de sección aduanera de despacho";
                            detail.FieldType = "CARACTER (3)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);  
                        }
                        //4	Fracción arancelaria	CARACTER (8)	Ej. 99.99.99.99
                        try 
                        {
                            if (fields[3].Length > 8)
                            {
                                fields[3] = fields[3].Substring(0, 8);
                            }
                            value.Fraction = fields[3];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fracción arancelaria";
                            detail.FieldType = "CARACTER (8)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);  
                        }
                        //5	Secuencia de la fracción arancelaria	ENTERO (5)	Ej. 99999
                        try 
                        {
                            // Int32.Parse rejects empty text and decimals, throwing
                            // FormatException, and rejects values outside the Int32 range,
                            // throwing OverflowException. No check of the 5-digit width is made,
                            // so "123456" is accepted.
                            value.FractionSecuency = Int32.Parse(fields[4]);
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Secuencia de la fracción arancelaria";
                            detail.FieldType = "ENTERO (5)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //6	Clave de permiso	CARACTER (2)	Ej. 99
                        try 
                        {

                            // Permission key is clipped to 2 characters and keeps "" when empty.
                            if (fields[5].Length > 2)
                            {
                                fields[5] = fields[5].Substring(0, 2);
                            }
                            value.KeyPermission = fields[5];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Clave de permiso";
                            detail.FieldType = "CARACTER (2)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);   
                        }
                        //7	Firma de descargo	CARACTER (17)	Ej. SIGN/SIRE-SEMARNAT
                        try 
                        {
                            if (fields[6].Length > 17)
                            {
                                fields[6] = fields[6].Substring(0, 17);
                            }
                            // Discharge signature is clipped to 17 characters and becomes null
                            // when empty.
                            value.Sign = fields[6] != "" ? fields[6] : null;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Firma de descargo";
                            detail.FieldType = "CARACTER (17)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //8	Numero del permiso	CARACTER (17)	Ej. SEMARNAT-042-14
                        try 
                        {
                            
                            // An empty permission number skips the clip and is stored as "", not
                            // null. Non-empty values are clipped to 17 characters.
                            if(fields[7] != "")
                            {
                                if (fields[7].Length > 17)
                                {
                                    fields[7] = fields[7].Substring(0, 17);
                                }
                            }
                            value.PermissionNumber = fields[7];
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Numero del permiso";
                            detail.FieldType = "CARACTER (17)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        //9	Valor comercial en dólares	NUMéRICO (14,2)	Ej.  9999999999999.99                         
                        try 
                        {
                            // decimal.Parse uses the current culture's separators, so "1234.50"
                            // parses as 1234.50 only where '.' is the decimal point. An empty
                            // field throws FormatException and is logged.
                            value.DollarValue = decimal.Parse(fields[8]);
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Valor comercial en dólares";
                            detail.FieldType = "NUMÉRICO (14,2)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);   
                        }
                        //10 Cantidad de mercancía en unidades de la medida de la tarifa   NUMéRICO(15,3) Ej. 999999999999.999 Aplica cuando en la posición 6 sea diferente al valor '06'
                        try 
                        {
                            // An empty quantity leaves QuantityUMT at the value a new GLOSA object
                            // holds, assigning it to itself. Text that is not empty but cannot be
                            // parsed throws and is logged as a field error.
                            value.QuantityUMT = fields[9] != "" ? (decimal?)decimal.Parse(fields[9]) : value.QuantityUMT;
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Cantidad de mercancía en unidades de la medida de la tarifa";
                            detail.FieldType = "NUMÉRICO (15,3)";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);  
                        }
                        //11 Fecha de pago real    FECHA Formato aaaa-mm-dd
                        // Fecha en que se realizó el pago de la multa
                        try 
                        {
                            // Same culture-based date parsing as the 520 layout, taken from the
                            // eleventh field. A failure leaves the date at its default and the
                            // record is still inserted.
                            value.RealPaymentDate = Convert.ToDateTime(fields[10]);
                        }
                        catch (Exception e)
                        {
                            ex = e;
                            detail = new Objects.GLOSAFilesLoadedItemDetail();
                            detail.IdFileItem = item.IdFileItem;
                            detail.DetailTypeCode = "ErrorField";
                            detail.FieldName = "Fecha de pago real";
                            detail.FieldType = "FECHA";
                            detail.FieldValue = (fields[0].Length <= 100 ? fields[0] : (fields[0].Substring(0, 100) + "..."));
                            detail.ErrorMessage = "Error: " + ex.ToString();
                            detail.RegisterIndex = index;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                        }
                        // Inserts the possibly incomplete record. An exception here goes to the
                        // record-level catch, and successfull is not incremented.
                        gLOSABLL.InsertPartidaPermissions(value);
                        // Counts only lines whose insert returned without an exception, whatever
                        // field errors they had.
                        successfull++;
                    }
                    catch (Exception gex)
                    {
                        // Logs an "ErrorRegister" detail with the line index. Processing then
                        // continues with the next line.
                        ex = gex;
                        detail = new Objects.GLOSAFilesLoadedItemDetail();
                        detail.IdFileItem = item.IdFileItem;
                        detail.DetailTypeCode = "ErrorRegister";
                        detail.ErrorMessage = "Error: " + ex.ToString();
                        detail.RegisterIndex = index;
                        gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
                    }
                    // Runs for every line, so index ends equal to the number of data lines after
                    // the header.
                    index++;
                }
                // Saves the total and success counts, and is reached only if reading finished
                // without an exception leaving the loop.
                gLOSAFilesLoadedBLL.UpdateFileItem(item, index, successfull);
            }
            catch (Exception fex)
            {
                // Whole-file failure detail with no RegisterIndex. The counts are not updated,
                // since UpdateFileItem above did not run.
                ex = fex;
                detail = new Objects.GLOSAFilesLoadedItemDetail();
                detail.IdFileItem = item.IdFileItem;
                detail.DetailTypeCode = "ErrorRegister";
                detail.ErrorMessage = "Error: " + ex.ToString();
                gLOSAFilesLoadedBLL.InsertFileItemDetail(detail);
            }
        }
        
       

	}
}
