/*
 * Loads a pipe-delimited file of line items (SATPartida) and ties each line to an existing
 * SATPedimento, then hands each pedimento its collected items. ProcessingFile551 first registers
 * the file as a GLOSAFilesLoadedItem. It skips the first line and parses every later line field by
 * field. A failure in a field or a line is written as a detail row tied to that item, and the loop
 * goes on to the next field or line. Lines are matched against SATPedimentoMap, which the caller
 * must fill beforehand. The method adds one entry per stored item to SATPedimentoPartidaMap and
 * ends by recording how many lines were read and how many were loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {
        /// <summary>
        /// Procesa el archivo con el tipo de registro 551 y los guarda en la
        /// tabla correspondiente en cada caso.
        /// </summary>
        public void ProcessingFile551(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap, Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // Every log row written by this method goes through this one GLOSAFilesLoadedBLL
            // instance, so the file item and its details share the same helper.
            GLOSAFilesLoadedBLL BLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem item = new GLOSAFilesLoadedItem();
            // The file item is created before the try block, so if this call throws, the exception
            // leaves the method and nothing is logged. Every later catch uses item.IdFileItem to
            // attach its detail row, so the item has to exist before any line is read.
            item = BLL.InsertFileItem(idfile, identity);
            string line;
            string[] fields;
            // Counts only lines that got as far as PedimentoPartidas.Add, meaning a pedimento was
            // found for them. It is reported as the loaded count at the end.
            int count = 0;
            // Holds every parsed item from the whole file, whatever its pedimento. The items are
            // grouped by IdSATPedimento after the reading loop.
            IList<SATPartida> PedimentoPartidas = new List<SATPartida>();
            SATPedimento pedimento = new SATPedimento();
            // Receives the matched pedimento id once per loaded line, so an id repeats for each of
            // its items. It is de-duplicated before grouping.
            IList<int> IdAgencies = new List<int>();
            int zLastId = 0;
            int lastid = 0;
            // The three key parts are kept between iterations and overwritten by each line's first
            // three fields before the map lookup.
            string patenteaduanal = string.Empty;
            string numerodepedimento = string.Empty;
            string claveseccionaduanera = string.Empty;
            // Zero-based position of the current data line after the skipped first line. It is
            // stored as RegisterIndex on every detail row and is reported as the total line count
            // when the loop ends.
            int index = 0;
            bool ispedimentofinded;
            try
            {
                // The first line is read and discarded as a header, so it is never parsed, counted
                // or indexed. An empty stream leaves line null and the while loop never runs.
                line = reader.ReadLine();
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // A fresh item for each line, so values parsed from an earlier line never
                        // leak into this one's fields.
                        SATPartida partida = new SATPartida();
                        // Fields are split on '|' with no quoting rules, so a '|' inside a
                        // description shifts every later field. A line with fewer fields than
                        // expected raises IndexOutOfRangeException in the field blocks, and those
                        // blocks log it.
                        fields = line.Split('|');
                        try
                        {
                            // Patente aduanal is cut to its first 4 characters, so "34201" becomes
                            // "3420" before the map comparison.
                            if (fields[0].Length > 4) fields[0] = fields[0].Substring(0, 4);
                            patenteaduanal = fields[0];
                        }
                        catch (Exception BotanaError)
                        {
                            // Each field block logs its own failure as an ErrorField detail with a
                            // readable name and expected type. Processing then goes on to the next
                            // field, so one bad field does not drop the whole line. FieldValue is
                            // cut to 100 characters plus "..." to keep the log entry short.
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Patente Aduanal";
                            itemdetail.FieldType = "CARACTER (4)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + BotanaError.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // The pedimento number is cut to 7 characters, so "12345678" compares
                            // as "1234567".
                            if (fields[1].Length > 7) fields[1] = fields[1].Substring(0, 7);
                            numerodepedimento = fields[1];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Numero de pedimento";
                            itemdetail.FieldType = "CARACTER (7)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // The customs section key is cut to 3 characters before the lookup.
                            if (fields[2].Length > 3) fields[2] = fields[2].Substring(0, 3);
                            claveseccionaduanera = fields[2];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de sección aduanera de despacho";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }

                        // Reset on every line so that a match from the previous line cannot let
                        // this line through.
                        ispedimentofinded = false;
                        // Linear scan of the whole map for each line: each key is
                        // "patente,numero,clave" split on commas. For example, the key
                        // "3420,1234567,470" matches a line that starts "3420|1234567|470|". The
                        // first matching key wins and the loop breaks.
                        foreach (KeyValuePair<string, int> BOEKey in SATPedimentoMap)
                        {
                            string key = BOEKey.Key;
                            int value = BOEKey.Value;
                            string[] values = key.Split(',');
                            //values[0]= patenteaduanal
                            //values[1]=numero de pedimento
                            //values[2]=clave de seccion aduanal de despacho
                            if (patenteaduanal == values[0] && numerodepedimento == values[1] && claveseccionaduanera == values[2])
                            {
                                //Para crear el pedimento
                                IdAgencies.Add(value);

                                // The item takes the pedimento id from the map value. This id is
                                // the grouping key used after the loop.
                                partida.IdSATPedimento = value;

                                lastid = value;
                                ispedimentofinded = true;
                                break;
                            }
                        }
                        // Without a matching pedimento the line is rejected as a whole: the throw
                        // is caught by the per-line catch below. That catch logs an ErrorRegister
                        // detail, and the line is neither added nor counted, but index still
                        // advances.
                        if (!ispedimentofinded)
                        {
                            string exmsg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            // The pedimento is shown as the three parts joined with no separator,
                            // so "3420", "1234567" and "470" appear as "34201234567470". #File# is
                            // replaced with the file identity.
                            exmsg = exmsg.Replace("#PEDIMENTO#", patenteaduanal + numerodepedimento + claveseccionaduanera);
                            throw new Exception(exmsg);
                        }

                        try
                        {

                            if (fields[3].Length > 8) fields[3] = fields[3].Substring(0, 10);
                            partida.FraccionArancelaria = fields[3];


                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Fracción arancelaria";
                            itemdetail.FieldType = "CARACTER (8)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // int.Parse throws on an empty or non-numeric value, and that is
                            // logged. NumeroPartida then keeps the default of the new SATPartida,
                            // yet the item is still stored. This number later forms part of the
                            // SATPedimentoPartidaMap key.
                            partida.NumeroPartida = int.Parse(fields[4]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Secuencia de la fracción arancelaria";
                            itemdetail.FieldType = "ENTERO(5)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // An empty subdivision is stored as null rather than as an empty
                            // string.
                            if (!string.IsNullOrEmpty(fields[5]))
                                partida.SubdivisionFraccion = fields[5];
                            else
                                partida.SubdivisionFraccion = null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Subdivisión de la fracción arancelaria";
                            itemdetail.FieldType = "ENTERO(8)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // The description is cut to 250 characters. An empty description is
                            // stored as an empty string, not as null.
                            if (fields[6].Length > 250) fields[6] = fields[6].Substring(0, 250);
                            partida.DescriptionMercancia = fields[6];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Descripción de la mercancía";
                            itemdetail.FieldType = "CARACTER (250)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // decimal.Parse uses the current thread culture, so the decimal
                            // separator in the file must match it. An empty value throws and is
                            // logged, and PrecioUnitario keeps its default.
                            partida.PrecioUnitario = decimal.Parse(fields[7]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Precio unitario";
                            itemdetail.FieldType = "NUMÉRICO (15,5)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Same parse rules as the unit price: a failure is logged, the value
                            // stays at its default and the item is still kept.
                            partida.ValorAduana = decimal.Parse(fields[8]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Valor en aduana";
                            itemdetail.FieldType = "NUMÉRICO (12,0)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Commercial value follows the same parse-and-log rule as the other
                            // numeric fields.
                            partida.ValorComercial = decimal.Parse(fields[9]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Valor comercial";
                            itemdetail.FieldType = "NUMÉRICO (12,0)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Dollar value follows the same parse-and-log rule. A value such as
                            // "1,234.50" parses only if the current culture accepts that format.
                            partida.ValorDolares = decimal.Parse(fields[10]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Valor en dólares";
                            itemdetail.FieldType = "NUMÉRICO (14,2)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Quantity in commercial units; a failed parse is logged and the item
                            // keeps its default quantity.
                            partida.CantidadUMC = decimal.Parse(fields[11]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Cantidad de mercancías en unidades de medida comercial";
                            itemdetail.FieldType = "NUMÉRICO (15,3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // The commercial unit key is copied as text with no length limit or
                            // null mapping. Only a missing field reaches the catch.
                            partida.ClaveUMC = fields[12];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de unidad de medida comercial";
                            itemdetail.FieldType = "ENTERO(2)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Quantity in tariff units, parsed like the other decimals.
                            partida.CantidadUMT = decimal.Parse(fields[13]);
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Cantidad de mercancía en unidades de medida de la tarifa.";
                            itemdetail.FieldType = "NUMÉRICO (15,3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Tariff unit key copied as is. An empty field is stored as an empty
                            // string.
                            partida.ClaveUMT = fields[14];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de unidad de medida de la tarifa";
                            itemdetail.FieldType = "ENTERO (2)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            decimal valagregado = decimal.Zero;
                            // Unlike the other numeric fields, a blank or malformed added value
                            // quietly becomes zero and writes no detail row. Only a missing field,
                            // which raises IndexOutOfRangeException, reaches the catch.
                            if (!decimal.TryParse(fields[15], out valagregado))
                            {
                                partida.ValorAgregado = decimal.Zero;
                            }
                            else
                            {
                                partida.ValorAgregado = valagregado;
                            }
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Valor agregado";
                            itemdetail.FieldType = "NUMÉRICO (12,0)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Linkage key copied unchanged; the catch only fires when the line has
                            // too few fields.
                            partida.ClaveVinculacion = fields[16];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de vinculación";
                            itemdetail.FieldType = "ENTERO (2)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {

                            // Valuation method key copied unchanged, with the same missing-field
                            // handling.
                            partida.ClaveMetodoValoracion = fields[17];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de método de valorización";
                            itemdetail.FieldType = "ENTERO (2)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Product code is cut to 20 characters, and an empty value becomes
                            // null.
                            if (fields[18].Length > 20) fields[18] = fields[18].Substring(0, 20);
                            partida.CodigoMercancia = !string.IsNullOrEmpty(fields[18]) ? fields[18] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Código de la mercancía o producto";
                            itemdetail.FieldType = "CARACTER (20)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Brand is cut to 80 characters, and an empty value becomes null.
                            if (fields[19].Length > 80) fields[19] = fields[19].Substring(0, 80);
                            partida.MarcaMercancia = !string.IsNullOrEmpty(fields[19]) ? fields[19] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Marca de la mercancía o producto";
                            itemdetail.FieldType = "CARACTER (80)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Model is cut to 80 characters, and an empty value becomes null.
                            if (fields[20].Length > 80) fields[20] = fields[20].Substring(0, 80);
                            partida.ModeloMercancia = !string.IsNullOrEmpty(fields[20]) ? fields[20] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Modelo de la mercancía o producto";
                            itemdetail.FieldType = "CARACTER (80)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Country of origin or destination is cut to 3 characters. Unlike the
                            // state keys below, an empty value stays an empty string.
                            if (fields[21].Length > 3) fields[21] = fields[21].Substring(0, 3);
                            partida.ClavePaisOrigenDestino = fields[21];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de Pals Origen/Destino";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Buyer or seller country is cut to 3 characters and kept as an empty
                            // string when blank.
                            if (fields[22].Length > 3) fields[22] = fields[22].Substring(0, 3);
                            partida.ClavePaisVendedorComprador = fields[22];
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de país Comprador/Vendedor";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // State of origin is cut to 3 characters, and an empty value becomes
                            // null.
                            if (fields[23].Length > 3) fields[23] = fields[23].Substring(0, 3);
                            partida.ClaveEntidadFederativaOrigen = !string.IsNullOrEmpty(fields[23]) ? fields[23] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de entidad federativa de origen";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // State of destination is cut to 3 characters, and an empty value
                            // becomes null.
                            if (fields[24].Length > 3) fields[24] = fields[24].Substring(0, 3);
                            partida.ClaveEntidadFederativaDestino = !string.IsNullOrEmpty(fields[24]) ? fields[24] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de entidad federativa de destino";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Buyer state is cut to 3 characters, and an empty value becomes null.
                            if (fields[25].Length > 3) fields[25] = fields[25].Substring(0, 3);
                            partida.ClaveEntidadFederativaComprador = !string.IsNullOrEmpty(fields[25]) ? fields[25] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de entidad federativa de comprador";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }
                        try
                        {
                            // Seller state is cut to 3 characters, and an empty value becomes
                            // null.
                            if (fields[26].Length > 3) fields[26] = fields[26].Substring(0, 3);
                            partida.ClaveEntidadFederativaVendedor = !string.IsNullOrEmpty(fields[26]) ? fields[26] : null;
                        }
                        catch (Exception ex1)
                        {
                            GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                            itemdetail.IdFileItem = item.IdFileItem;
                            itemdetail.DetailTypeCode = "ErrorField";
                            itemdetail.FieldName = "Clave de entidad federativa del vendedor";
                            itemdetail.FieldType = "CARACTER (3)";
                            itemdetail.FieldValue = (fields[0].Length <= 100) ? fields[0] : fields[0].Substring(0, 100) + "...";
                            itemdetail.ErrorMessage = "Error: " + ex1.ToString();
                            itemdetail.RegisterIndex = index;
                            BLL.InsertFileItemDetail(itemdetail);
                        }

                        // Reached by every line that matched a pedimento, even when some of its
                        // fields failed and kept defaults.
                        PedimentoPartidas.Add(partida);

                        // Only lines stored above are counted. With a header and five data lines,
                        // one of them with an unknown pedimento, count ends at 4 and index at 5.
                        count++;
                        zLastId = lastid;
                    }
                    catch (Exception BOTANAError)
                    {
                        // Line-level failures, such as the unknown-pedimento exception, are logged
                        // as ErrorRegister with the line's index but no field name. The loop then
                        // moves on to the next line.
                        GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                        itemdetail.IdFileItem = item.IdFileItem;
                        itemdetail.DetailTypeCode = "ErrorRegister";
                        itemdetail.ErrorMessage = "Error: " + BOTANAError.ToString();
                        itemdetail.RegisterIndex = index;
                        BLL.InsertFileItemDetail(itemdetail);
                    }
                    // Incremented for every data line, whether it succeeded or failed, so
                    // RegisterIndex always matches the line's position after the header.
                    index++;

                }

                //Insercion de Pedimento Detalle
                IList<int> SATcompras = new List<int>();
                // Distinct turns the per-line id list into one entry per pedimento, so each
                // pedimento is processed once. For example, ids 7, 7, 9 become 7 and 9.
                SATcompras = IdAgencies.Distinct().ToList();
                foreach (int id in SATcompras)
                {
                    // A new pedimento object carrying only its id is built for each group. It is
                    // not loaded from storage here.
                    pedimento = new SATPedimento();
                    IList<SATPartida> pedpartidas = new List<SATPartida>();
                    // Picks out the items of this pedimento from all items read in the file.
                    pedpartidas = PedimentoPartidas.Where(s => s.IdSATPedimento == id).ToList();

                    pedimento.IdSATPedimento = id;
                    // The pedimento and its items are passed together to SetPedimentoPartidas. The
                    // map below is built from the items after that call returns, so it sees
                    // whatever IdSATPartida the items hold at that point.
                    SetPedimentoPartidas(pedimento, pedpartidas);
                    foreach (SATPartida itempedpartida in pedpartidas)
                    {
                        int idboedocument = itempedpartida.IdSATPedimento;
                        // Key format is "IdSATPartida,NumeroPartida" and the value is the
                        // pedimento id. For example, an item with id 57 and number 3 under
                        // pedimento 9 adds "57,3" mapped to 9.
                        string map = itempedpartida.IdSATPartida.ToString() + "," + itempedpartida.NumeroPartida;
                        // Dictionary.Add throws ArgumentException on a key already in the map.
                        // That exception jumps to the outer catch, which skips the remaining
                        // pedimentos and the final count update.
                        SATPedimentoPartidaMap.Add(map, idboedocument);
                    }


                }
                // Stores the totals on the file item, with index as the number of data lines read
                // and count as the number loaded. It runs only when reading and grouping both
                // finish without an exception.
                BLL.UpdateFileItem(item, index, count);
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-line handling, such as a read error or an
                // exception during grouping. It writes an ErrorRegister detail with no
                // RegisterIndex and leaves the file item's counts unchanged.
                GLOSAFilesLoadedItemDetail itemdetail = new GLOSAFilesLoadedItemDetail();
                itemdetail.IdFileItem = item.IdFileItem;
                itemdetail.DetailTypeCode = "ErrorRegister";
                itemdetail.ErrorMessage = "Error: " + ex.ToString();
                BLL.InsertFileItemDetail(itemdetail);
            }


        }
    }
}
