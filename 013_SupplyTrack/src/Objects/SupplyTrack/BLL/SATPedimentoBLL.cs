/*
 * Loads two pipe-delimited GLOSA text formats into customs-declaration data. ProcessingFile702
 * turns each line into a contribution difference tied to a pedimento, and
 * ProcessingFileIncidencias turns each line into an inspection incident tied to a partida of a
 * pedimento. Both methods first register the file through GLOSAFilesLoadedBLL, discard the first
 * line, and parse the remaining lines field by field; each failing field or line is logged as a
 * detail row linked to that file item, and processing continues. Lines are matched to existing
 * records only through the caller-supplied maps, by a linear search over comma-joined keys. Parsed
 * records stay in memory until the end, are grouped by target id and handed over in one call per
 * id, and the file item is then updated with the number of lines seen and the number stored.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	public partial class SATPedimentoBLL : GenericBLL<SupplyTrack.Objects.SATPedimento, SupplyTrack.DAL.SATPedimentoDAL, int, SupplyTrack.Objects.SATPedimentoFinder>
	{
        /// <summary>
        /// Carga de pedimentos en base al contenido del archivo TXT 702
        /// </summary>
        /// <param name="idfile">Id archivo de texto</param>
        /// <param name="reader">StreamReader TXT</param>
        /// <param name="identity">Nombre del archivo TXT</param>
        /// <param name="SATPedimentoMap">Diccionario con todos los Pedimentos registrados en el Sistema</param>
        public void ProcessingFile702(int idfile, System.IO.StreamReader reader, string identity, System.Collections.Generic.Dictionary<string, int> SATPedimentoMap)
        {
            // The file item is created before the try block, so a failure here reaches the caller
            // with nothing logged. Every detail row written below carries this item's IdFileItem,
            // which ties all logged errors to this one file.
            SupplyTrack.BLL.GLOSAFilesLoadedBLL glosaFilesLoadedBLL = new GLOSAFilesLoadedBLL(this.li);
            SupplyTrack.Objects.GLOSAFilesLoadedItem glosaFilesLoadedItem = new SupplyTrack.Objects.GLOSAFilesLoadedItem();
            glosaFilesLoadedItem = glosaFilesLoadedBLL.InsertFileItem(idfile, identity);
            string firstString = "";
            string[] values;
            int counter = 0, readed = 0;
            System.Collections.Generic.IList<SupplyTrack.Objects.SATPedimentoDiferenciaContribucion> diferenciacontribuciones;
            SupplyTrack.Objects.SATPedimento pedimento;
            int idpedimento = 0, lastIdpedimento = 0;
            System.Collections.Generic.IList<int> arraypedimento;
            SupplyTrack.Objects.SATPedimentoDiferenciaContribucion diferenciacontribucion;
            string patente, pedimentonum, aduanaencargada;
            Exception exception;
            SupplyTrack.Objects.GLOSAFilesLoadedItemDetail myGLOSAFilesLoadedItemDetail;

            try
            {
                // The first line is read and discarded as a header. If the file has only that
                // line, or is empty so ReadLine returns null, the loop never runs and the file
                // item is updated with counter and readed both 0.
                firstString = reader.ReadLine();
                readed = 0;
                // Records from every line accumulate here and are written only after the whole
                // file has been read, grouped by pedimento.
                diferenciacontribuciones = new System.Collections.Generic.List<SupplyTrack.Objects.SATPedimentoDiferenciaContribucion>();
                pedimento = new SupplyTrack.Objects.SATPedimento();
                // Holds the pedimento id of every matched line, duplicates included; Distinct
                // later turns it into the list of groups.
                arraypedimento = new System.Collections.Generic.List<int>();
                counter = 0;
                // counter advances once per data line whether or not the line parses, so it serves
                // as the zero-based RegisterIndex of every detail row. readed advances only when a
                // line gets as far as being added to the list.
                while ((firstString = reader.ReadLine()) != null)
                {
                    bool found = false;

                    // Any exception not handled by a field block ends in this line-level catch,
                    // including the unmatched-pedimento exception thrown below and a map key with
                    // fewer than three comma parts. The catch drops the line and logs an
                    // ErrorRegister detail.
                    try
                    {
                        diferenciacontribucion = new SupplyTrack.Objects.SATPedimentoDiferenciaContribucion();

                        // Split keeps empty and missing fields as they are. A line such as
                        // 3420|1234567|470 yields three elements, so reading values[3] throws
                        // IndexOutOfRangeException, and the field block for that index logs it.
                        values = firstString.Split('|');
                        // These are reset on every line so that a field which fails to read leaves
                        // an empty string instead of the previous line's value, which could
                        // otherwise match the wrong pedimento.
                        patente = "";
                        pedimentonum = "";
                        aduanaencargada = "";
                        try
                        {
                            // Before matching, each key field is cut to its declared width: 4 for
                            // patente, 7 for the pedimento number and 3 for the aduana. For
                            // example, 34201 becomes 3420.
                            if (values[0].Length > 4) values[0] = values[0].Substring(0, 4);
                            patente = values[0];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            // Each field failure writes an ErrorField detail with the field name,
                            // the declared type, the text of values[0] capped at 100 characters
                            // plus three dots (a 150-character value is stored as 103 characters),
                            // and the full exception text. Parsing then goes on with the next
                            // field.
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (values[1].Length > 7) values[1] = values[1].Substring(0, 7);
                            pedimentonum = values[1];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (values[2].Length > 3) values[2] = values[2].Substring(0, 3);
                            aduanaencargada = values[2];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }

                        // This is a linear search over every map entry. Each key is split on
                        // commas into patente, pedimento number and aduana, so key
                        // 3420,1234567,470 matches a line whose first three fields truncate to
                        // those values. The comparison is exact and case-sensitive, and the first
                        // matching entry in enumeration order wins.
                        foreach (System.Collections.Generic.KeyValuePair<string, int> item in SATPedimentoMap)
                        {
                            string key = item.Key;
                            int value = item.Value;

                            string[] _values = key.Split(',');
                            if (patente == _values[0] && pedimentonum == _values[1] && aduanaencargada == _values[2])
                            {
                                idpedimento = value;
                                found = true;
                                // A value is added once per matched line, so a pedimento with five
                                // lines in the file appears five times here.
                                arraypedimento.Add(value);
                                diferenciacontribucion.IdSATPedimento = value;
                                break;
                            }
                        }
                        // An unmatched line throws here, before its contribution fields are read.
                        // The line-level catch logs the message, and the line is neither stored
                        // nor counted in readed.
                        if (!found)
                        {
                            // The resource text holds #File# and #PEDIMENTO# placeholders. The
                            // pedimento is shown as the three key fields joined without
                            // separators, for example 34201234567470.
                            string msg = Resources.SupplyTrack.NotExistsPedimentoGLOSA.Replace("#File#", identity);
                            msg = msg.Replace("#PEDIMENTO#", patente + pedimentonum + aduanaencargada);
                            throw new Exception(msg);
                        }

                        try
                        {
                            // The value is stored as the raw string. Only a missing field, which
                            // causes an index out of range, reaches this catch.
                            diferenciacontribucion.ClaveGravamen = values[3];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Clave de contribución";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (2)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            diferenciacontribucion.ClaveFormaPago = values[4];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Clave de forma de pago";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (2)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // int.Parse accepts only whole numbers within the int range, so 1500
                            // gives 1500m. Values such as 15.50 or 3000000000 throw and are
                            // logged, Importe keeps its default, and the record is still kept.
                            diferenciacontribucion.Importe = (decimal)int.Parse(values[5]);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Importe del pago";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO(12)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        // Only matched lines reach this point; failures in individual fields above
                        // do not stop the record from being stored.
                        diferenciacontribuciones.Add(diferenciacontribucion);
                        readed++;
                        lastIdpedimento = idpedimento;
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                        myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                        myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                        glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                    }
                    counter++;
                }

                System.Collections.Generic.IList<int> _pedimentoids = new System.Collections.Generic.List<int>();
                // Distinct keeps the order of first appearance, so pedimentos are handed over in
                // the order in which their first line appeared in the file.
                _pedimentoids = arraypedimento.Distinct().ToList<int>();

                // Each group is sent as a new SATPedimento carrying only IdSATPedimento, together
                // with every contribution whose IdSATPedimento equals that id. The Where filter
                // rescans the whole list once for each id.
                foreach (int id in _pedimentoids)
                {
                    pedimento = new SupplyTrack.Objects.SATPedimento();
                    System.Collections.Generic.IList<SupplyTrack.Objects.SATPedimentoDiferenciaContribucion> _diferenciacontribuciones = new System.Collections.Generic.List<SupplyTrack.Objects.SATPedimentoDiferenciaContribucion>();
                    _diferenciacontribuciones = diferenciacontribuciones.Where(t => t.IdSATPedimento == id).ToList<SupplyTrack.Objects.SATPedimentoDiferenciaContribucion>();
                    pedimento.IdSATPedimento = id;
                    SetPedimentoDiferenciasContribuciones(pedimento, _diferenciacontribuciones);
                }
                // This runs only if the loop and every group call succeed. counter is the number
                // of data lines seen after the header, and readed is the number stored.
                glosaFilesLoadedBLL.UpdateFileItem(glosaFilesLoadedItem, counter, readed);
            }
            catch (Exception ex)
            {
                // Exceptions from reading the stream or from the group calls end up here. The
                // detail has no RegisterIndex because it belongs to no single line, and
                // UpdateFileItem is skipped, so the file item keeps the values InsertFileItem gave
                // it.
                exception = ex;
                myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
            }
        }

        /// <summary>
        /// Carga de pedimentos en base al contenido del archivo TXT Incidencias
        /// </summary>
        /// <param name="idfile">Id archivo de texto</param>
        /// <param name="reader">StreamReader TXT</param>
        /// <param name="identity">Nombre del archivo TXT</param>
        /// <param name="SATPedimentoMap">Diccionario con todos los Pedimentos registrados en el Sistema</param>
        /// <param name="SATPedimentoPartidaMap">Diccionario con todos las Partidas registradas en el Sistema</param>
        public void ProcessingFileIncidencias(int idfile, System.IO.StreamReader reader, string identity, System.Collections.Generic.Dictionary<string, int> SATPedimentoMap, System.Collections.Generic.Dictionary<string, int> SATPedimentoPartidaMap)
        {
            // As in ProcessingFile702, the file item is created outside the try block, and its
            // IdFileItem links every detail row logged for this file.
            SupplyTrack.BLL.GLOSAFilesLoadedBLL glosaFilesLoadedBLL = new GLOSAFilesLoadedBLL(this.li);
            SupplyTrack.Objects.GLOSAFilesLoadedItem glosaFilesLoadedItem = new SupplyTrack.Objects.GLOSAFilesLoadedItem();
            glosaFilesLoadedItem = glosaFilesLoadedBLL.InsertFileItem(idfile, identity);
            string firstString = "";
            string[] values;
            int counter = 0, readed = 0, idpedimento = 0,  lastIdpedimento = 0, idpartidapedimento = 0;
            string patente, pedimentonum, aduanaencargada, consecutivopartida, fechauno, horauno, fechados, horados;
            System.Collections.Generic.IList<SupplyTrack.Objects.SATPartidaIncidencia> partidasincidencias;
            SupplyTrack.Objects.SATPartida partida;
            System.Collections.Generic.IList<int> arraypartida;
            SupplyTrack.Objects.SATPartidaIncidencia partidaincidencia;
            Exception exception;
            SupplyTrack.Objects.GLOSAFilesLoadedItemDetail myGLOSAFilesLoadedItemDetail;
            try
            {
                // The first line is discarded as a header; an empty stream or a header-only file
                // leaves both counters at 0.
                firstString = reader.ReadLine();
                readed = 0;
                counter = 0;
                idpedimento = 0;
                lastIdpedimento = 0;
                idpartidapedimento = 0;
                patente = "";
                pedimentonum = "";
                aduanaencargada = "";
                consecutivopartida = "";
                fechauno = "";
                horauno = "";
                fechados = "";
                horados = "";
                // Incidents from all lines accumulate here and are written only after the loop,
                // grouped by partida id.
                partidasincidencias = new System.Collections.Generic.List<SupplyTrack.Objects.SATPartidaIncidencia>();
                partida = new SupplyTrack.Objects.SATPartida();
                // Holds the partida id of each line that matched both a pedimento and a partida,
                // duplicates included.
                arraypartida = new System.Collections.Generic.List<int>();
                counter = 0;
                while ((firstString = reader.ReadLine()) != null)
                {
                    bool foundpedimento = false;

                    try
                    {
                        partidaincidencia = new SupplyTrack.Objects.SATPartidaIncidencia();

                        values = firstString.Split('|');
                        // All fields are reset on every line. Because of this, a missing date or
                        // hour field leaves an empty string, and the combined DateTime.Parse below
                        // fails instead of silently reusing the previous line's date.
                        patente = "";
                        pedimentonum = "";
                        aduanaencargada = "";
                        consecutivopartida = "";
                        fechauno = "";
                        horauno = "";
                        fechados = "";
                        horados = "";
                        try
                        {
                            // The key fields are cut to 4, 7 and 3 characters before matching, the
                            // same way as in ProcessingFile702.
                            if (values[0].Length > 4) values[0] = values[0].Substring(0, 4);
                            patente = values[0];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Patente Aduanal";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (4)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (values[1].Length > 7) values[1] = values[1].Substring(0, 7);
                            pedimentonum = values[1];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Numero de pedimento";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (7)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (values[2].Length > 3) values[2] = values[2].Substring(0, 3);
                            aduanaencargada = values[2];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Clave de sección aduanera de despacho";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (3)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // Field 10 holds the partida sequence and is read before the lookup
                            // because the partida match needs it. Fields 9, 11 and 12 are not
                            // read.
                            consecutivopartida = values[10];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Secuencia de la fracción arancelaria";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO (5)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }

                        // The pedimento is found by the same linear key search as in
                        // ProcessingFile702, but an unmatched line does not throw here. Its
                        // incident gets no partida id and is not added to arraypartida, yet it can
                        // still be stored and counted in readed.
                        foreach (System.Collections.Generic.KeyValuePair<string, int> item in SATPedimentoMap)
                        {
                            string key = item.Key;
                            int value = item.Value;
                            string[] _values = key.Split(',');
                            if (patente == _values[0] && pedimentonum == _values[1] && aduanaencargada == _values[2])
                            {
                                idpedimento = value;
                                foundpedimento = true;
                                System.Collections.Generic.Dictionary<string, int> _partidas = new System.Collections.Generic.Dictionary<string, int>();
                                // Narrows the partida map to entries whose value is this pedimento
                                // id. Partida keys split as id,sequence, so key 812,3 with value
                                // 57 means partida 812, sequence 3, of pedimento 57.
                                _partidas = SATPedimentoPartidaMap.Where(p => p.Value == value).ToDictionary(p => p.Key, p => p.Value);
                                foreach (System.Collections.Generic.KeyValuePair<string, int> pitem in _partidas)
                                {
                                    string pkey = pitem.Key;
                                    string[] _pvalues = pkey.Split(',');
                                    // The sequence is compared as text, so 3 and 03 do not match.
                                    // The first match sets the partida id; if nothing matches,
                                    // nothing is set. A non-numeric id part makes int.Parse throw
                                    // to the line-level catch.
                                    if (consecutivopartida == _pvalues[1])
                                    {
                                        idpartidapedimento = int.Parse(_pvalues[0]);
                                        partidaincidencia.IdSATPartida = idpartidapedimento;
                                        arraypartida.Add(idpartidapedimento);
                                        break;
                                    }
                                }
                                // The search stops at the first matching pedimento, whether or not
                                // a partida was found under it.
                                break;
                            }
                        }
                        try
                        {
                            // The remesa sequence must be a whole number in int range. A failure
                            // is logged, and the property keeps its default.
                            partidaincidencia.ConsecutivoRemesa = int.Parse(values[3]);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Consecutivo de la remesa";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            partidaincidencia.NumeroSeleccionAutomatizada = values[4];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Número de selección automatizada";
                            myGLOSAFilesLoadedItemDetail.FieldType = "ENTERO(2)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            fechauno = values[5];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Fecha de selección automatizada";
                            myGLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // Hours are capped at 10 characters before being joined to the date.
                            if(values[6].Length>10) values[6] = values[6].Substring(0, 10);
                            horauno = values[6];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Hora de selección automatizada";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARÁCTER(10)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        // The date and hour are joined with a space and parsed outside any field
                        // block, using the current culture. If this fails (for example, both
                        // fields missing gives a single space), FormatException goes to the
                        // line-level catch and the whole line is dropped.
                        partidaincidencia.FechaHoraInicioReconocimiento = DateTime.Parse(fechauno + " " + horauno);

                        try
                        {
                            fechados = values[7];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Fecha de fin del reconocimiento";
                            myGLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            if (values[8].Length > 10) values[8] = values[8].Substring(0, 10);
                            horados = values[8];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Hora de fin del reconocimiento";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARÁCTER(10)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        // The end date and hour are combined the same way; a failed parse here
                        // also drops the line and leaves it out of readed.
                        partidaincidencia.FechaHoraFinReconocimiento = DateTime.Parse(fechados + " " + horados);

                        try
                        {
                            // The incident grade is capped at 2 characters.
                            if (values[13].Length > 2) values[13] = values[13].Substring(0, 2);
                            partidaincidencia.GradoIncidencia = values[13];
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Grado de la incidencia";
                            myGLOSAFilesLoadedItemDetail.FieldType = "CARACTER (2)";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        try
                        {
                            // Field 14 is parsed on its own inside a field block, so a bad value
                            // is logged and the record is still kept, unlike the two combined
                            // timestamps above.
                            partidaincidencia.FechaSeleccionAutomatizada = DateTime.Parse(values[14]);
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                            myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                            myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                            myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorField";
                            myGLOSAFilesLoadedItemDetail.FieldName = "Fecha de selección automatizada";
                            myGLOSAFilesLoadedItemDetail.FieldType = "FECHA";
                            myGLOSAFilesLoadedItemDetail.FieldValue = values[0].Length <= 100 ? values[0] : values[0].Substring(0, 100) + "...";
                            myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                            myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                            glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                        }
                        // Reached once both timestamps have parsed, whether or not a partida was
                        // matched for the line.
                        partidasincidencias.Add(partidaincidencia);
                        readed++;
                        lastIdpedimento = idpartidapedimento;
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                        myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                        myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                        myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                        myGLOSAFilesLoadedItemDetail.RegisterIndex = counter;
                        glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
                    }
                    counter++;
                }

                System.Collections.Generic.IList<int> _partidaids = new System.Collections.Generic.List<int>();
                // Distinct keeps the order of first appearance, giving one group per partida in
                // file order.
                _partidaids = arraypartida.Distinct().ToList<int>();

                // Each group is sent as a new SATPartida carrying only IdSATPartida, together with
                // every incident whose IdSATPartida equals that id.
                foreach (int id in _partidaids)
                {
                    partida = new SupplyTrack.Objects.SATPartida();
                    System.Collections.Generic.IList<SupplyTrack.Objects.SATPartidaIncidencia> _partidasincidencias = new System.Collections.Generic.List<SupplyTrack.Objects.SATPartidaIncidencia>();
                    _partidasincidencias = partidasincidencias.Where(t => t.IdSATPartida == id).ToList<SupplyTrack.Objects.SATPartidaIncidencia>();
                    partida.IdSATPartida = id;
                    SetPartidaIncidencias(partida, _partidasincidencias);
                }
                // This runs only when the loop and every SetPartidaIncidencias call complete. It
                // records the lines seen after the header and the incidents stored.
                glosaFilesLoadedBLL.UpdateFileItem(glosaFilesLoadedItem, counter, readed);
            }
            catch (Exception ex)
            {
                // Stream or group-call failures are logged here without a RegisterIndex, and the
                // file item is then left without its final counts.
                exception = ex;
                myGLOSAFilesLoadedItemDetail = new GLOSAFilesLoadedItemDetail();
                myGLOSAFilesLoadedItemDetail.IdFileItem = glosaFilesLoadedItem.IdFileItem;
                myGLOSAFilesLoadedItemDetail.DetailTypeCode = "ErrorRegister";
                myGLOSAFilesLoadedItemDetail.ErrorMessage = "Error: " + exception.ToString();
                glosaFilesLoadedBLL.InsertFileItemDetail(myGLOSAFilesLoadedItemDetail);
            }
        }
    }
}
