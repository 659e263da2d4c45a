/*
 * Loads a pipe-delimited automated-selection file into selection records grouped by pedimento id,
 * and logs each bad field or bad line as a detail row under a file item. The loader creates the
 * file item first so that every error detail can carry its IdFileItem. It then parses the data
 * lines and matches each one to an id through the caller's map. Each id's selections go to
 * SetPedimentoSelecciones, and the line counts are written back to the file item. The other
 * members check a company RFC, count loaded files and set a file's date range from its pedimentos,
 * each through its own BLL or DAL object.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, Int32, SATPedimentoFinder>
    {
        #region Methods

        /// <summary>
        /// Each map key holds the patente, pedimento number and section joined by commas, and its
        /// value is the pedimento id. The reader must sit at a header line, because the first line
        /// read is discarded.
        /// </summary>
        public void ProcessingFileSeleccionAutomatizada(int idfile, StreamReader reader,
            string identity, 
            Dictionary<string, int> SATPedimentoMap)
        {
            var gLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(li);
            var gLOSAFile = new GLOSAFilesLoadedItem();
            // The file item is inserted before the try block, so a failure here goes straight to
            // the caller and no error detail is logged.
            gLOSAFile = gLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            try
            {
                // This discards the header line, and the loop condition overwrites the value. On
                // an empty stream the loop then reads null at once, and the file item is updated
                // with 0 and 0.
                var line = reader.ReadLine();
                string[] lineRead;
                int _TotalRegisters = 0;
                IList<SATPedimentoSeleccion> listSeleccionAutomatisasada = new List<SATPedimentoSeleccion>();
                var mySATPedimento = new SATPedimento();
                IList<int> listSATPedimentoById = new List<int>();
                // _RegiterIndex is the 0-based position of the current data line, not counting the
                // header. Every per-line error detail stores it.
                int _RegiterSATPedimentoId = 0,
                    _RegiterSATPedimentoIdnext = 0,
                    _RegiterIndex = 0;

                // Each field has its own try block, so a missing or unparsable column logs an
                // ErrorField detail and leaves that value empty or at its default while the line
                // goes on. Failures outside those blocks reach the per-line catch below.
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        var _myPedSeleccion = new SATPedimentoSeleccion();
                        // String.Split always returns at least one element, so lineRead[0] exists
                        // in every catch below. Any higher index throws when the line has fewer
                        // columns.
                        lineRead = line.Split('|');


                        String patenteAduanal = String.Empty;
                        String numPedimento = String.Empty;
                        String seccionAduanera = String.Empty;

                        String seleccionNum = String.Empty;

                        String selAutFecha = String.Empty;
                        String selAutHora = String.Empty;



                        /**

                        PATENTE-ADUANAL. 4 CARACTERES.

                        */

                        try
                        {

                            // Longer values are cut to their first four characters, so "123456"
                            // becomes "1234"; shorter ones are kept unchanged. The same
                            // keep-the-prefix rule applies to the 7, 3 and 10 character fields
                            // below.
                            if (lineRead[0].Length > 4) lineRead[0] = lineRead[0].Substring(0, 4);
                            patenteAduanal = lineRead[0];

                        }
                        catch (Exception ex1)
                        {

                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Patente Aduanal";
                            gLOSAFI.FieldType = "CARACTER (4)";
                            // Every field's error row records the line's first column, cut to 100
                            // characters plus "...", whichever field failed.
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex1.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);

                        }

                        /**

                        NÚMERO-DE-PEDIMENTO. 7 CARACTERES.

                        */

                        try
                        {

                            if (lineRead[1].Length > 7) lineRead[1] = lineRead[1].Substring(0, 7);
                            numPedimento = lineRead[1];


                        }
                        catch (Exception ex2)
                        {

                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Numero de pedimento";
                            gLOSAFI.FieldType = "CARACTER (7)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex2.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);

                        }

                        /**

                        CLAVE-DE-SECCIÓN-ADUANERA-DE-DESPACHO. 3 CARACTERES.

                        */

                        try
                        {

                            if (lineRead[2].Length > 3) lineRead[2] = lineRead[2].Substring(0, 3);
                            seccionAduanera = lineRead[2];

                        }
                        catch (Exception ex3)
                        {
                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Clave de sección aduanera de despacho";
                            gLOSAFI.FieldType = "CARACTER (3)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex3.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
                        }

                        bool isSATPedimento = false;
                        // This is a linear scan of the map for each line, and it stops at the
                        // first match. For example, patente "1234", number "5678901" and section
                        // "470" match the key "1234,5678901,470". A key with fewer than three
                        // comma parts throws here, which drops the whole line through the per-line
                        // catch.
                        foreach (KeyValuePair<string, int> entry in SATPedimentoMap)
                        {
                            string id_letra = entry.Key;
                            int id = entry.Value;
                            string[] a1 = id_letra.Split(',');

                            if (patenteAduanal == a1[0]
                                && numPedimento == a1[1]
                                && seccionAduanera == a1[2])
                            {
                                _RegiterSATPedimentoId = id;
                                isSATPedimento = true;
                                // The id is added once per matching line, so duplicates are
                                // expected and removed after the loop. It is added before the date
                                // parse, so an id can be listed even when its line is later
                                // rejected.
                                listSATPedimentoById.Add(id);
                                _myPedSeleccion.IdSATPedimento = id;
                                break;

                            }
                        }


                        /**

                        CONSECUTIVO-DE-LA-REMESA. 2 ENTERO.

                        */

                        try
                        {

                            // Int32.Parse throws on empty or non-numeric text. The failure is
                            // logged, and ConsecutivoRemesa keeps its default. The columns for
                            // selection number, date and semáforo are stored as strings without
                            // parsing, so they fail only when the column is missing.
                            _myPedSeleccion.ConsecutivoRemesa = Int32.Parse(lineRead[3]);

                        }
                        catch (Exception ex4)
                        {

                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Consecutivo de la remesa";
                            gLOSAFI.FieldType = "ENTERO(2)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex4.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);

                        }

                        /**

                        NÚMERO-DE-SELECCIÓN-AUTOMATIZADA. 2 ENTERO.

                        */

                        try
                        {

                            _myPedSeleccion.NumeroSeleccionAutomatizada = lineRead[4];

                        }
                        catch (Exception ex5)
                        {
                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Numero de selección automatizada";
                            gLOSAFI.FieldType = "ENTERO(2)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex5.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
                        }

                        /**

                        FECHA-DE-SELECCIÓN-AUTOMATIZADA. FECHA.

                        */

                        try
                        {

                            selAutFecha = lineRead[5];

                        }
                        catch (Exception ex6)
                        {
                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Fecha de selección automatizada";
                            gLOSAFI.FieldType = "FECHA";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex6.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
                        }



                        /**

                        HORA-DE-SELECCIÓN-AUTOMATIZADA. 10 CARÁCTER.

                        */
                        try
                        {

                            if (lineRead[6].Length > 10) lineRead[6] = lineRead[6].Substring(0, 10);
                            selAutHora = lineRead[6];

                        }
                        catch (Exception ex7)
                        {

                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Hora de selección automatizada";
                            gLOSAFI.FieldType = "CARÁCTER(10)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex7.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
                        }
                        // This runs outside any field try block, so the date and time are joined
                        // with a space and parsed here. A parse failure goes to the per-line
                        // catch, which logs an ErrorRegister and skips the add and count below.
                        _myPedSeleccion.FechaHoraSeleccionAutomatizada = DateTime.Parse(selAutFecha + ' ' + selAutHora);

                        /**

                        SEMÁFORO-FISCAL. ENTERO 2.

                        */

                        try
                        {

                            _myPedSeleccion.SemaforoFiscal = lineRead[7];

                        }
                        catch (Exception ex9)
                        {

                            GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                            gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                            gLOSAFI.DetailTypeCode = "ErrorField";
                            gLOSAFI.FieldName = "Semáforo fiscal";
                            gLOSAFI.FieldType = "ENTERO(2)";
                            gLOSAFI.FieldValue = lineRead[0].Length <= 100 ? lineRead[0] : lineRead[0].Substring(0, 100) + "...";
                            gLOSAFI.ErrorMessage = "Error: " + ex9.ToString();
                            gLOSAFI.RegisterIndex = _RegiterIndex;
                            gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);

                        }

                        // Only lines that reach this point are kept for grouping and counted in
                        // _TotalRegisters.
                        listSeleccionAutomatisasada.Add(_myPedSeleccion);
                        _TotalRegisters++;
                        _RegiterSATPedimentoIdnext = _RegiterSATPedimentoId;

                    }

                    catch (Exception ex10)
                    {
                        // The row is logged as a whole-line error with no field name or value,
                        // only the exception text and the line index.
                        GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                        gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                        gLOSAFI.DetailTypeCode = "ErrorRegister";
                        gLOSAFI.ErrorMessage = "Error: " + ex10.ToString();
                        gLOSAFI.RegisterIndex = _RegiterIndex;
                        gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
                    }

                    // The index advances for every data line, accepted or not, so after the loop
                    // it equals the number of data lines read. For example, 10 data lines with 2
                    // failing the date parse give 10 here and 8 in _TotalRegisters.
                    _RegiterIndex++;
                }

                IList<int> ids = new List<int>();
                // Removing duplicates means each pedimento gets a single SetPedimentoSelecciones
                // call with all its lines.
                ids = listSATPedimentoById.Distinct().ToList();
                foreach (int id in ids)
                {
                    var _mySATPed = new SATPedimento();

                    IList<SATPedimentoSeleccion> lstSeleccionSF = new List<SATPedimentoSeleccion>();
                    // Lines that matched no map key are in no group, because the ids come only
                    // from matches. A group can be empty when every line for that id failed after
                    // matching.
                    lstSeleccionSF =
                    listSeleccionAutomatisasada.Where(sf => sf.IdSATPedimento == id).ToList();

                    // The SATPedimento passed on is a fresh object with only its id set.
                    _mySATPed.IdSATPedimento = id;
                    SetPedimentoSelecciones(_mySATPed, lstSeleccionSF);
                }

                // The item receives the number of lines read and the number accepted. This call is
                // skipped when anything earlier in the outer try throws.
                gLOSAFilesLoadedBLL.UpdateFileItem(gLOSAFile, _RegiterIndex, _TotalRegisters);
            }
            catch (Exception ex)
            {
                // Exceptions from reading, grouping or saving end here and are not rethrown. They
                // are logged without a RegisterIndex, and the caller gets no signal that the load
                // stopped.
                GLOSAFilesLoadedItemDetail gLOSAFI = new GLOSAFilesLoadedItemDetail();
                gLOSAFI.IdFileItem = gLOSAFile.IdFileItem;
                gLOSAFI.DetailTypeCode = "ErrorRegister";
                gLOSAFI.ErrorMessage = "Error: " + ex.ToString();
                gLOSAFilesLoadedBLL.InsertFileItemDetail(gLOSAFI);
            }
        }

        /// <summary>
        /// Function that validates the RFC of the entity, it is used for the reader and business logic validation.
        /// </summary>
        /// <param name="rfc"></param>
        /// <returns></returns>
        public Boolean ValidateRFC(string rfc)
        {
            // The query filters by RFC and company. The loop then rechecks each returned entity in
            // memory before accepting it.
            EntidadBLL entBLL = new EntidadBLL(this.li);
            SupplyTrack.Objects.EntidadFinder entFinder = new SupplyTrack.Objects.EntidadFinder();
            entFinder.RFC = rfc;
            entFinder.IdEntidad = li.IdCompany;
            IList<Entidad> list = entBLL.SelectEntityByRFC(entFinder);
            Boolean exist = false;
            if (list.Count > 0)
            {
                foreach (Entidad item in list)
                {
                    // The result is true when any returned entity has the current company's id, a
                    // Tipo equal to 'C' and an RFC exactly equal, case-sensitively, to the
                    // argument. The break stops the loop at the first such entity, so the else
                    // branch never undoes a match. An empty result returns false.
                    if (item.IdEntidad == li.IdCompany && item.Tipo.Equals('C') && rfc.Equals(item.RFC))
                    {
                        exist = true;
                        break;
                    }
                    else
                    {
                        exist = false; ;
                    }

                }
            }
            return exist;
        }
        /// <summary>
        /// Method for select the quantity of files loaded
        /// </summary>
        /// <param name="idFile"></param>
        /// <returns></returns>
        public int GetQtyFilesLoaded(int idFile)
        {
            // This uses a fresh DAL instance and returns SelectQtyFilesLoaded's count unchanged.
            SATPedimentoDAL dal = new SATPedimentoDAL();
            return dal.SelectQtyFilesLoaded(idFile);
        }
        /// <summary>
        /// Method for update Start date and End date of the file loaded with data information from the pedimentos loaded
        /// </summary>
        /// <param name="IdFile"></param>
        private void UpdateDatesFileLoaded(int IdFile)
        {
            try
            {
                SATPedimentoDAL satPedimentoEncabezadoDAL = new SATPedimentoDAL();
                IList<SATPedimentoEncabezado> pedimentos = new List<SATPedimentoEncabezado>();
                // The update gets a new object with only IdFile, StartDate and EndDate set. Every
                // other property is at its default.
                var file = new GLOSAFilesLoaded();
                var fileDal = new GLOSAFilesLoadedDAL();

                pedimentos = satPedimentoEncabezadoDAL.SelectSATPedimentoGeneralData(IdFile);

                // The start and end dates come from the first and last rows in the order the DAL
                // returns them, not from a minimum and maximum. An empty result makes First()
                // throw InvalidOperationException, which is rethrown to the caller.
                SATPedimentoEncabezado first = pedimentos.First();
                file.StartDate = first.FechaPresentacion;

                SATPedimentoEncabezado last = pedimentos.Last();
                file.EndDate = last.FechaPresentacion;

                file.IdFile = IdFile;

                fileDal.Update(file);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Methods

    }
}
