/*
 * Loads a pipe-delimited text file of line items into the GLOSA store one record at a time, and
 * logs problems per file, per record and per field through a separate log service.
 * processingGLOSA551 first creates a log entry for the file and skips the first line. It then
 * splits each remaining line into 30 positional fields, parses each one under its own guard, and
 * hands the filled record to GLOSABLL.InsertPartidas. A failure in a single field is logged as
 * ErrorField, leaves that property at its default and does not stop the record. A failure that
 * escapes the field guards is logged as ErrorRegister for that record index, and anything else
 * ends the loop and is logged as ErrorRegister without an index. After a complete pass, the file
 * entry is updated with the number of lines read and the number inserted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Imports one uploaded file from reader, tagging every inserted record with idFile and
        /// every log detail with the log item created for idFile and identity. The reader is read
        /// to its end but is not closed or disposed here, so it stays owned by the caller. Nothing
        /// is returned; the outcome shows only in the inserted rows and in the log entries written
        /// through logService.
        /// </summary>
        protected void processingGLOSA551(int idFile, System.IO.StreamReader reader, string identity)
        {

            // Both services below are constructed from this same login object, so data rows and
            // log rows are written with the same login info.
            Objects.LoginInfo login = getLoginInfo();
            // glosa receives one InsertPartidas call for each line that gets through parsing; that
            // call is the only path by which parsed data leaves this method.
            SupplyTrack.BLL.GLOSABLL glosa = new BLL.GLOSABLL(login);
            // logService writes the file-level entry, the per-field and per-record detail entries,
            // and the final counts, and every error path in this method goes through it.
            SupplyTrack.BLL.GLOSAFilesLoadedBLL logService = new BLL.GLOSAFilesLoadedBLL(login);

            Objects.GLOSAFilesLoadedItem fileItem = new Objects.GLOSAFilesLoadedItem();

            // The file-level log entry is created before the try block, so a failure here
            // propagates to the caller without any detail being logged. Its IdFileItem is the key
            // that every later detail entry refers to.
            fileItem = logService.InsertFileItem(idFile, identity);

            // Outer guard: it catches whatever escapes the per-record handler, such as a failing
            // ReadLine or UpdateFileItem, and turns it into a single detail entry.
            try
            {
                Objects.GLOSAFinder Finder = new Objects.GLOSAFinder();
                Objects.GLOSA item = new Objects.GLOSA();
                IList<Objects.GLOSA> Packages = new List<Objects.GLOSA>();
                String input;

                // The first line is read here, and its value is overwritten by the loop's first
                // ReadLine before use, so it is never split, parsed, inserted or counted. An empty
                // stream leaves input null here, the loop below does not run, and the file entry
                // is updated with 0 lines read and 0 inserted.
                input = reader.ReadLine();

                // count is the zero-based index of the current line after the skipped first one,
                // and it ends as the total number of lines read. It is also stored as
                // RegisterIndex on each detail, so index 0 means the second line of the file.
                int count = 0;
                // countEffected counts only the lines whose InsertPartidas call returned without
                // throwing. A line with field errors but a successful insert still counts here, so
                // count minus countEffected is the number of lines that failed at record level.
                int countEffected = 0;

                // Reads to the end of the stream. Each iteration handles exactly one line, and an
                // empty line is still processed as a record rather than skipped.
                while ((input = reader.ReadLine()) != null)
                {
                    // Per-record guard. Anything thrown in this block and not caught by a field
                    // guard abandons this line only, and the loop moves on to the next one. That
                    // includes a throwing InsertPartidas and an exception raised while logging a
                    // field error.
                    try
                    {
                        // A fresh object per line, so a property whose field failed to parse keeps
                        // the type's default rather than the previous line's value. Text fields
                        // longer than their declared width are cut rather than rejected: a patente
                        // of "12345" becomes "1234", and a 300-character description keeps its
                        // first 250. Numbers and dates use int.Parse, decimal.Parse and
                        // DateTime.Parse with the current culture. char.Parse for the operation
                        // type throws unless that field is exactly one character.
                        Objects.GLOSA registerItem = new Objects.GLOSA();
                        // Fields are positional and split on '|' with no quoting or escaping, so a
                        // '|' inside the description shifts every later field. Split always
                        // returns at least one element, so Registers[0] exists even for an empty
                        // line. Any index beyond the number of pipes plus one throws
                        // IndexOutOfRangeException inside that field's guard. Example:
                        // "1234|5678901" yields two elements, fields 2 through 29 each log an
                        // ErrorField, and the record still reaches InsertPartidas with only
                        // Patente and Pedimento set.
                        string[] Registers = input.Split('|');

                        // IdField is set outside any field guard, so every record carries the file
                        // id even when all its fields fail. Each of the 30 fields that follow has
                        // its own try/catch. On failure it logs an ErrorField detail with the
                        // field's name, its declared type, the exception text and count as
                        // RegisterIndex, capping the logged value at 100 characters plus "...".
                        // Parsing then continues with the next field, and the failed property
                        // keeps its default.
                        registerItem.IdField = idFile;

                        /** Patente Aduanal */
                        try { if (Registers[0].Length > 4) Registers[0] = Registers[0].Substring(0, 4); registerItem.Patente = Registers[0]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail0 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail0.IdFileItem = fileItem.IdFileItem; itemDataDetail0.DetailTypeCode = "ErrorField"; itemDataDetail0.FieldName = "Patente Aduanal"; itemDataDetail0.FieldType = "CARACTER (4)"; itemDataDetail0.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail0.ErrorMessage = "Error: " + e.ToString(); itemDataDetail0.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail0); }
                        /** Numero de pedimento */
                        try { if (Registers[1].Length > 7) Registers[1] = Registers[1].Substring(0, 7); registerItem.Pedimento = Registers[1]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail1 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail1.IdFileItem = fileItem.IdFileItem; itemDataDetail1.DetailTypeCode = "ErrorField"; itemDataDetail1.FieldName = "Numero de pedimento"; itemDataDetail1.FieldType = "CARACTER (7)"; itemDataDetail1.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail1.ErrorMessage = "Error: " + e.ToString(); itemDataDetail1.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail1); }
                        /** Clave de sección aduanera de despacho */
                        try { if (Registers[2].Length > 3) Registers[2] = Registers[2].Substring(0, 3); registerItem.CustomSection = Registers[2]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail2 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail2.IdFileItem = fileItem.IdFileItem; itemDataDetail2.DetailTypeCode = "ErrorField"; itemDataDetail2.FieldName = "Clave de sección aduanera de despacho"; itemDataDetail2.FieldType = "CARACTER (3)"; itemDataDetail2.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail2.ErrorMessage = "Error: " + e.ToString(); itemDataDetail2.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail2); }
                        /** Fracción arancelaria */
                        try { if (Registers[3].Length > 8) Registers[3] = Registers[3].Substring(0, 8); registerItem.Fraction = Registers[3]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail3 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail3.IdFileItem = fileItem.IdFileItem; itemDataDetail3.DetailTypeCode = "ErrorField"; itemDataDetail3.FieldName = "Fracción arancelaria"; itemDataDetail3.FieldType = "CARACTER (8)"; itemDataDetail3.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail3.ErrorMessage = "Error: " + e.ToString(); itemDataDetail3.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail3); }
                        /** Secuencia de la fracción arancelaria */
                        try { registerItem.FractionSecuency = int.Parse(Registers[4]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail4 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail4.IdFileItem = fileItem.IdFileItem; itemDataDetail4.DetailTypeCode = "ErrorField"; itemDataDetail4.FieldName = "Secuencia de la fracción arancelaria"; itemDataDetail4.FieldType = "ENTERO(5)"; itemDataDetail4.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail4.ErrorMessage = "Error: " + e.ToString(); itemDataDetail4.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail4); }
                        /** Subdivisión de la fracción arancelaria */
                        try { if (!string.IsNullOrEmpty(Registers[5])) registerItem.FractionSubdivision = int.Parse(Registers[5]); else registerItem.FractionSubdivision = null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail5 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail5.IdFileItem = fileItem.IdFileItem; itemDataDetail5.DetailTypeCode = "ErrorField"; itemDataDetail5.FieldName = "Subdivisión de la fracción arancelaria"; itemDataDetail5.FieldType = "ENTERO(8)"; itemDataDetail5.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail5.ErrorMessage = "Error: " + e.ToString(); itemDataDetail5.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail5); }
                        /** Descripción de la mercancía */
                        try { if (Registers[6].Length > 250) Registers[6] = Registers[6].Substring(0, 250); registerItem.MerchandiseDescription = Registers[6]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail6 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail6.IdFileItem = fileItem.IdFileItem; itemDataDetail6.DetailTypeCode = "ErrorField"; itemDataDetail6.FieldName = "Descripción de la mercancía"; itemDataDetail6.FieldType = "CARACTER (250)"; itemDataDetail6.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail6.ErrorMessage = "Error: " + e.ToString(); itemDataDetail6.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail6); }
                        /** Precio unitario */
                        try { registerItem.UnitPrice = decimal.Parse(Registers[7]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail7 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail7.IdFileItem = fileItem.IdFileItem; itemDataDetail7.DetailTypeCode = "ErrorField"; itemDataDetail7.FieldName = "Precio unitario"; itemDataDetail7.FieldType = "NUMÉRICO (15,5)"; itemDataDetail7.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail7.ErrorMessage = "Error: " + e.ToString(); itemDataDetail7.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail7); }
                        /** Valor en aduana */
                        try { registerItem.CustomValue = decimal.Parse(Registers[8]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail8 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail8.IdFileItem = fileItem.IdFileItem; itemDataDetail8.DetailTypeCode = "ErrorField"; itemDataDetail8.FieldName = "Valor en aduana"; itemDataDetail8.FieldType = "NUMÉRICO (12,0)"; itemDataDetail8.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail8.ErrorMessage = "Error: " + e.ToString(); itemDataDetail8.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail8); }
                        /** Valor comercial */
                        try { registerItem.ComercialValue = decimal.Parse(Registers[9]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail9 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail9.IdFileItem = fileItem.IdFileItem; itemDataDetail9.DetailTypeCode = "ErrorField"; itemDataDetail9.FieldName = "Valor comercial"; itemDataDetail9.FieldType = "NUMÉRICO (12,0)"; itemDataDetail9.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail9.ErrorMessage = "Error: " + e.ToString(); itemDataDetail9.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail9); }
                        /** Valor en dólares */
                        try { registerItem.DollarValue = decimal.Parse(Registers[10]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail10 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail10.IdFileItem = fileItem.IdFileItem; itemDataDetail10.DetailTypeCode = "ErrorField"; itemDataDetail10.FieldName = "Valor en dólares"; itemDataDetail10.FieldType = "NUMÉRICO (14,2)"; itemDataDetail10.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail10.ErrorMessage = "Error: " + e.ToString(); itemDataDetail10.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail10); }
                        /** Cantidad de mercancías en unidades de medida comercial */
                        try { registerItem.QuantityUMC = decimal.Parse(Registers[11]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail11 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail11.IdFileItem = fileItem.IdFileItem; itemDataDetail11.DetailTypeCode = "ErrorField"; itemDataDetail11.FieldName = "Cantidad de mercancías en unidades de medida comercial"; itemDataDetail11.FieldType = "NUMÉRICO (15,3)"; itemDataDetail11.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail11.ErrorMessage = "Error: " + e.ToString(); itemDataDetail11.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail11); }
                        /** Clave de unidad de medida comercial */
                        try { registerItem.KeyUMC = int.Parse(Registers[12]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail12 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail12.IdFileItem = fileItem.IdFileItem; itemDataDetail12.DetailTypeCode = "ErrorField"; itemDataDetail12.FieldName = "Clave de unidad de medida comercial"; itemDataDetail12.FieldType = "ENTERO(2)"; itemDataDetail12.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail12.ErrorMessage = "Error: " + e.ToString(); itemDataDetail12.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail12); }
                        /** Cantidad de mercancía en unidades de medida de la tarifa. */
                        try { registerItem.QuantityUMT = decimal.Parse(Registers[13]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail13 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail13.IdFileItem = fileItem.IdFileItem; itemDataDetail13.DetailTypeCode = "ErrorField"; itemDataDetail13.FieldName = "Cantidad de mercancía en unidades de medida de la tarifa."; itemDataDetail13.FieldType = "NUMÉRICO (15,3)"; itemDataDetail13.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail13.ErrorMessage = "Error: " + e.ToString(); itemDataDetail13.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail13); }
                        /** Clave de unidad de medida de la tarifa */
                        try { registerItem.KeyUMT = int.Parse(Registers[14]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail14 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail14.IdFileItem = fileItem.IdFileItem; itemDataDetail14.DetailTypeCode = "ErrorField"; itemDataDetail14.FieldName = "Clave de unidad de medida de la tarifa"; itemDataDetail14.FieldType = "ENTERO (2)"; itemDataDetail14.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail14.ErrorMessage = "Error: " + e.ToString(); itemDataDetail14.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail14); }
                        /** Valor agregado */
                        try { registerItem.ValueAdded = decimal.Parse(Registers[15]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail15 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail15.IdFileItem = fileItem.IdFileItem; itemDataDetail15.DetailTypeCode = "ErrorField"; itemDataDetail15.FieldName = "Valor agregado"; itemDataDetail15.FieldType = "NUMÉRICO (12,0)"; itemDataDetail15.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail15.ErrorMessage = "Error: " + e.ToString(); itemDataDetail15.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail15); }
                        /** Clave de vinculación */
                        try { registerItem.KeyEntailment = int.Parse(Registers[16]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail16 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail16.IdFileItem = fileItem.IdFileItem; itemDataDetail16.DetailTypeCode = "ErrorField"; itemDataDetail16.FieldName = "Clave de vinculación"; itemDataDetail16.FieldType = "ENTERO (2)"; itemDataDetail16.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail16.ErrorMessage = "Error: " + e.ToString(); itemDataDetail16.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail16); }
                        /** Clave de método de valorización */
                        try { registerItem.KeyValorization = int.Parse(Registers[17]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail17 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail17.IdFileItem = fileItem.IdFileItem; itemDataDetail17.DetailTypeCode = "ErrorField"; itemDataDetail17.FieldName = "Clave de método de valorización"; itemDataDetail17.FieldType = "ENTERO (2)"; itemDataDetail17.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail17.ErrorMessage = "Error: " + e.ToString(); itemDataDetail17.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail17); }
                        /** Código de la mercancía o producto */
                        try { if (Registers[18].Length > 20) Registers[18] = Registers[18].Substring(0, 20); registerItem.CodeMerchandise = !string.IsNullOrEmpty(Registers[18]) ? Registers[18] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail18 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail18.IdFileItem = fileItem.IdFileItem; itemDataDetail18.DetailTypeCode = "ErrorField"; itemDataDetail18.FieldName = "Código de la mercancía o producto"; itemDataDetail18.FieldType = "CARACTER (20)"; itemDataDetail18.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail18.ErrorMessage = "Error: " + e.ToString(); itemDataDetail18.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail18); }
                        /** Marca de la mercancía o producto */
                        try { if (Registers[19].Length > 80) Registers[19] = Registers[19].Substring(0, 80); registerItem.BrandMerchandise = !string.IsNullOrEmpty(Registers[19]) ? Registers[19] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail19 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail19.IdFileItem = fileItem.IdFileItem; itemDataDetail19.DetailTypeCode = "ErrorField"; itemDataDetail19.FieldName = "Marca de la mercancía o producto"; itemDataDetail19.FieldType = "CARACTER (80)"; itemDataDetail19.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail19.ErrorMessage = "Error: " + e.ToString(); itemDataDetail19.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail19); }
                        /** Modelo de la mercancía o producto */
                        try { if (Registers[20].Length > 80) Registers[20] = Registers[20].Substring(0, 80); registerItem.ModelMerchandise = !string.IsNullOrEmpty(Registers[20]) ? Registers[20] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail20 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail20.IdFileItem = fileItem.IdFileItem; itemDataDetail20.DetailTypeCode = "ErrorField"; itemDataDetail20.FieldName = "Modelo de la mercancía o producto"; itemDataDetail20.FieldType = "CARACTER (80)"; itemDataDetail20.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail20.ErrorMessage = "Error: " + e.ToString(); itemDataDetail20.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail20); }
                        /** Clave de Pals Origen/Destino */
                        try { if (Registers[21].Length > 3) Registers[21] = Registers[21].Substring(0, 3); registerItem.OriginDestinyCountry = Registers[21]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail21 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail21.IdFileItem = fileItem.IdFileItem; itemDataDetail21.DetailTypeCode = "ErrorField"; itemDataDetail21.FieldName = "Clave de Pals Origen/Destino"; itemDataDetail21.FieldType = "CARACTER (3)"; itemDataDetail21.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail21.ErrorMessage = "Error: " + e.ToString(); itemDataDetail21.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail21); }
                        /** Clave de país Comprador/Vendedor */
                        try { if (Registers[22].Length > 3) Registers[22] = Registers[22].Substring(0, 3); registerItem.BuyerSellerCountry = Registers[22]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail22 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail22.IdFileItem = fileItem.IdFileItem; itemDataDetail22.DetailTypeCode = "ErrorField"; itemDataDetail22.FieldName = "Clave de país Comprador/Vendedor"; itemDataDetail22.FieldType = "CARACTER (3)"; itemDataDetail22.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail22.ErrorMessage = "Error: " + e.ToString(); itemDataDetail22.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail22); }
                        /** Clave de entidad federativa de origen */
                        try { if (Registers[23].Length > 3) Registers[23] = Registers[23].Substring(0, 3); registerItem.OriginState = !string.IsNullOrEmpty(Registers[23]) ? Registers[23] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail23 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail23.IdFileItem = fileItem.IdFileItem; itemDataDetail23.DetailTypeCode = "ErrorField"; itemDataDetail23.FieldName = "Clave de entidad federativa de origen"; itemDataDetail23.FieldType = "CARACTER (3)"; itemDataDetail23.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail23.ErrorMessage = "Error: " + e.ToString(); itemDataDetail23.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail23); }
                        /** Clave de entidad federativa de destino */
                        try { if (Registers[24].Length > 3) Registers[24] = Registers[24].Substring(0, 3); registerItem.DestinyState = !string.IsNullOrEmpty(Registers[24]) ? Registers[24] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail24 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail24.IdFileItem = fileItem.IdFileItem; itemDataDetail24.DetailTypeCode = "ErrorField"; itemDataDetail24.FieldName = "Clave de entidad federativa de destino"; itemDataDetail24.FieldType = "CARACTER (3)"; itemDataDetail24.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail24.ErrorMessage = "Error: " + e.ToString(); itemDataDetail24.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail24); }
                        /** Clave de entidad federativa de comprador */
                        try { if (Registers[25].Length > 3) Registers[25] = Registers[25].Substring(0, 3); registerItem.BuyerState = !string.IsNullOrEmpty(Registers[25]) ? Registers[25] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail25 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail25.IdFileItem = fileItem.IdFileItem; itemDataDetail25.DetailTypeCode = "ErrorField"; itemDataDetail25.FieldName = "Clave de entidad federativa de comprador"; itemDataDetail25.FieldType = "CARACTER (3)"; itemDataDetail25.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail25.ErrorMessage = "Error: " + e.ToString(); itemDataDetail25.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail25); }
                        /** Clave de entidad federativa del vendedor */
                        try { if (Registers[26].Length > 3) Registers[26] = Registers[26].Substring(0, 3); registerItem.SellerState = !string.IsNullOrEmpty(Registers[26]) ? Registers[26] : null; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail26 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail26.IdFileItem = fileItem.IdFileItem; itemDataDetail26.DetailTypeCode = "ErrorField"; itemDataDetail26.FieldName = "Clave de entidad federativa del vendedor"; itemDataDetail26.FieldType = "CARACTER (3)"; itemDataDetail26.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail26.ErrorMessage = "Error: " + e.ToString(); itemDataDetail26.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail26); }
                        /** Clave de tipo de operación */
                        try { registerItem.OperationType = char.Parse(Registers[27]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail27 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail27.IdFileItem = fileItem.IdFileItem; itemDataDetail27.DetailTypeCode = "ErrorField"; itemDataDetail27.FieldName = "Clave de tipo de operación"; itemDataDetail27.FieldType = "CARACTER (1)"; itemDataDetail27.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail27.ErrorMessage = "Error: " + e.ToString(); itemDataDetail27.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail27); }
                        /** Clave de documento */
                        try { if (Registers[28].Length > 3) Registers[28] = Registers[28].Substring(0, 3); registerItem.KeyDocument = Registers[28]; }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail28 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail28.IdFileItem = fileItem.IdFileItem; itemDataDetail28.DetailTypeCode = "ErrorField"; itemDataDetail28.FieldName = "Clave de documento"; itemDataDetail28.FieldType = "CARACTER (3)"; itemDataDetail28.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail28.ErrorMessage = "Error: " + e.ToString(); itemDataDetail28.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail28); }
                        /** Fecha de pago real */
                        try { registerItem.RealPaymentDate = DateTime.Parse(Registers[29]); }
                        catch (Exception e) { Objects.GLOSAFilesLoadedItemDetail itemDataDetail29 = new Objects.GLOSAFilesLoadedItemDetail(); itemDataDetail29.IdFileItem = fileItem.IdFileItem; itemDataDetail29.DetailTypeCode = "ErrorField"; itemDataDetail29.FieldName = "Fecha de pago real"; itemDataDetail29.FieldType = "FECHA"; itemDataDetail29.FieldValue = Registers[0].Length > 100 ? Registers[0].Substring(0, 100) + "..." : Registers[0]; itemDataDetail29.ErrorMessage = "Error: " + e.ToString(); itemDataDetail29.RegisterIndex = count; logService.InsertFileItemDetail(itemDataDetail29); }

                        // Reached even when some fields failed, so a record may be passed with
                        // default or null values. Field 5 and fields 18 to 20 and 23 to 26 turn an
                        // empty string into null. The other text fields keep an empty string, and
                        // the other numeric fields reject an empty string with a logged
                        // ErrorField.
                        glosa.InsertPartidas(registerItem);

                        // Incremented only after InsertPartidas returns, so a throwing insert
                        // leaves countEffected unchanged and is logged as ErrorRegister by the
                        // handler below.
                        countEffected++;
                    }
                    catch (Exception error)
                    {
                        // Record-level failure entry. Unlike ErrorField, it has no field name,
                        // type or value, only the exception text and the index of the line.
                        Objects.GLOSAFilesLoadedItemDetail itemDataDetail = new Objects.GLOSAFilesLoadedItemDetail();
                        itemDataDetail.IdFileItem = fileItem.IdFileItem;
                        // The outer catch uses the same "ErrorRegister" code; the two cases differ
                        // in that only this path sets RegisterIndex.
                        itemDataDetail.DetailTypeCode = "ErrorRegister";
                        // error.ToString() includes the exception type, message and stack trace,
                        // so this message can be much longer than the capped field values.
                        itemDataDetail.ErrorMessage = "Error: " + error.ToString();
                        // count has not yet been incremented for this line, so this index matches
                        // the one used by the same line's field-level entries.
                        itemDataDetail.RegisterIndex = count;
                        // If this logging call throws, the exception leaves the per-record handler
                        // and ends the loop, and the outer handler catches it. The remaining lines
                        // are then not read, and the totals are not written.
                        logService.InsertFileItemDetail(itemDataDetail);
                    }
                    // Placed after the try/catch so that every line read is counted, whether it
                    // was inserted, partly failed or failed entirely. A file with one skipped line
                    // and 10 data lines ends with count at 10.
                    count++;
                }

                // Called only when the loop runs to the end of the stream, so if the outer catch
                // runs, the file entry never gets its totals. Example: 10 data lines, 2 of whose
                // inserts throw, give count 10 and countEffected 8.
                logService.UpdateFileItem(fileItem, count, countEffected);

            }
            catch (Exception error)
            {
                // Reached when ReadLine, the record-level error logging or UpdateFileItem throws.
                // Lines already inserted stay inserted, since nothing in this method undoes them.
                Objects.GLOSAFilesLoadedItemDetail itemDataDetail = new Objects.GLOSAFilesLoadedItemDetail();
                itemDataDetail.IdFileItem = fileItem.IdFileItem;
                itemDataDetail.DetailTypeCode = "ErrorRegister";
                // RegisterIndex is left at its default here, so this entry does not record which
                // line was being read when the failure happened.
                itemDataDetail.ErrorMessage = "Error: " + error.ToString();
                // If this call throws as well, the exception propagates to the caller of
                // processingGLOSA551.
                logService.InsertFileItemDetail(itemDataDetail);
            }
        }

    }
}
