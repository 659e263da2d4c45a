/*
 * Loads a pipe-delimited text file into customs declaration records. The first line is read and
 * dropped, and each later line becomes one SATPedimento and one SATPedimentoEncabezado. Every
 * field is copied inside its own try block, so a missing or unparsable field is logged as an
 * "ErrorField" detail, the property keeps its constructor value, and the line still goes on. The
 * pedimento is saved through SetPedimento first. Its IdSATPedimento is then put into the caller's
 * map under a "patente,numero,aduana" key and copied into the header before SetPedimentoEncabezado
 * runs. A failure outside the per-field blocks ends the whole load and is logged once as
 * "ErrorRegister".
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.IO;
using System.Transactions;
// using SupplyTrack.BLL.CustomException; // namespace declared nowhere
using System.Web;
using Brimelor.Shared;
using Microsoft.SqlServer.Dts.Runtime;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, DAL.SATPedimentoDAL, int, SATPedimentoFinder>
    {

        /// <summary>
        /// Reads from the reader's current position until end of stream, or until the first data
        /// line fails RFC validation. The reader is not closed or disposed here, so the caller
        /// keeps ownership of it. idfile tags every pedimento and goes to the file-item and
        /// date-update calls, while identity is used only by InsertFileItem. SATPedimentoMap is
        /// filled in place, so keys already in it from earlier use make Add throw.
        /// </summary>
        public void ProcessingFile501(int idfile, StreamReader reader, string identity, Dictionary<string, int> SATPedimentoMap)
        {

            // This instance records the progress and errors of this load; every detail insert and
            // the final item update go through it.
            GLOSAFilesLoadedBLL _gLOSAFilesLoadedBLL = new GLOSAFilesLoadedBLL(li);
            GLOSAFilesLoadedItem filesItm = new GLOSAFilesLoadedItem();
            // This call sits outside the try, so if it throws, the exception reaches the caller
            // and no detail row can be written. Every detail row below uses the IdFileItem that
            // this returned item carries.
            filesItm = _gLOSAFilesLoadedBLL.InsertFileItem(idfile, identity);

            // Counts data lines that were fully processed. It is declared before the try so the
            // outer catch can record how far the load got.
            int lineCount = 0;

            try
            {
                string file_line;
                string[] itmsl;
                // Incremented together with lineCount at the end of each pass, so both hold the
                // same number when they reach UpdateFileItem.
                int registros = 0;
                // The first line is read and discarded as a header. A file holding only that line,
                // or nothing at all, skips the loop and reports 0 lines and 0 records.
                file_line = reader.ReadLine();

                lineCount = 0;

                // Each pass reads one line, and null marks end of stream. An empty line still
                // enters the loop and splits into a single empty field, so most field blocks then
                // log index errors.
                while ((file_line = reader.ReadLine()) != null)
                {
                    // New objects are created on each pass, so a field that fails keeps the
                    // constructor's value rather than the previous line's value.
                    SATPedimento _SATPedimento = new SATPedimento();
                    SATPedimentoEncabezado pEncabezado = new SATPedimentoEncabezado();

                    // Split keeps empty entries and does not trim, so "a||b" gives three fields
                    // with an empty middle one. The array always has at least one element, which
                    // is why every catch can read itmsl[0] without an index check.
                    itmsl = file_line.Split('|');
                    _SATPedimento.IdGLOSAFilesLoaded = idfile;
                    // The timestamp is taken per line from local time, so lines of one file can
                    // carry slightly different ModifiedDate values.
                    _SATPedimento.ModifiedDate = DateTime.Now;
                    _SATPedimento.DataSource = 'G';

                    #region SATPedimentoDetalle
                    try
                    {
                        // Over-long values are cut to the column width instead of being rejected:
                        // "123456" becomes "1234", and shorter values pass unchanged. Every text
                        // field below repeats this with its own limit, and the cut value is
                        // written back into itmsl.
                        if (itmsl[0].Length > 4)
                            itmsl[0] = itmsl[0].Substring(0, 4);

                        _SATPedimento.PatenteAduanal = itmsl[0];
                    }
                    catch (Exception ex)
                    {
                        // Reached mainly when the line has too few fields and indexing throws
                        // IndexOutOfRangeException. The detail row names the field and its
                        // declared type, and the property keeps its default.
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Patente Aduanal";
                        filesItmDetail.FieldType = "CARACTER (4)";
                        // The logged value is the line's first field, cut at 100 characters with
                        // "..." appended, so a 150-character field is stored as 103 characters.
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        // ex.ToString() carries the exception type, message and stack trace, not
                        // only the message.
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        // RegisterIndex is the zero-based position among data lines with the
                        // header excluded, so the first line after the header logs 0.
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // A 9-character value such as "123456789" is stored as "1234567". The
                        // number stays text, so leading zeros are kept.
                        if (itmsl[1].Length > 7)
                            itmsl[1] = itmsl[1].Substring(0, 7);
                        _SATPedimento.NumeroPedimento = itmsl[1];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Numero de pedimento";
                        filesItmDetail.FieldType = "CARACTER (7)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[2].Length > 3)
                            itmsl[2] = itmsl[2].Substring(0, 3);
                        _SATPedimento.AduanaDespacho = itmsl[2];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de sección aduanera de despacho";
                        filesItmDetail.FieldType = "CARACTER (3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    // The operation type keeps only its first character, so "12" is stored as "1".
                    try
                    {
                        if (itmsl[3].Length > 1)
                            itmsl[3] = itmsl[3].Substring(0, 1);
                        _SATPedimento.ClaveTipoOperacion = itmsl[3];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de tipo de operación";
                        filesItmDetail.FieldType = "CARACTER (1)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[4].Length > 3)
                            itmsl[4] = itmsl[4].Substring(0, 3);

                        _SATPedimento.ClaveDocumento = itmsl[4];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de documento";
                        filesItmDetail.FieldType = "CARACTER (3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }
                    // The payment date comes from field 30, the highest index read. A line with
                    // fewer than 31 fields logs an error here even when fields 0 to 4 were read.
                    try
                    {
                        // DateTime.Parse uses the current thread culture, so the same text can
                        // give a different date, or fail, under other regional settings. On
                        // failure FechaPago keeps its default.
                        _SATPedimento.FechaPago = DateTime.Parse(itmsl[30]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Fecha de pago real";
                        filesItmDetail.FieldType = "FECHA";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }
#endregion
                    // Runs even when some fields above failed, so partly filled pedimentos are
                    // passed on. The following lines read IdSATPedimento, so the map entry and the
                    // header get whatever value that property holds once this call returns.
                    SetPedimento(_SATPedimento);

                    // The key joins the three truncated values with commas, so "3420", "1234567"
                    // and "470" give "3420,1234567,470". A field left null adds nothing between
                    // its commas.
                    string clavePedimento = _SATPedimento.PatenteAduanal + "," + 
                                            _SATPedimento.NumeroPedimento + "," +
                                            _SATPedimento.AduanaDespacho;
                    // Dictionary.Add throws ArgumentException on a key already present. Two lines
                    // with the same three values therefore end the whole load through the outer
                    // catch, after the second pedimento was already passed to SetPedimento and
                    // before UpdateFileItem.
                    SATPedimentoMap.Add(clavePedimento, _SATPedimento.IdSATPedimento);

                    // Links the header to its pedimento. It must follow SetPedimento for the
                    // header to carry the id that call left on the object.
                    pEncabezado.IdSATPedimento = _SATPedimento.IdSATPedimento;

                    try
                    {
                        if (itmsl[5].Length > 3)
                            itmsl[5] = itmsl[5].Substring(0, 3);
                        pEncabezado.AduanaEntradaSalida = itmsl[5];

                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de sección aduanera de entrada";
                        filesItmDetail.FieldType = "CARACTER (3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // CURP values are cut to 18 characters, so a 20-character value loses its
                        // last two.
                        if (itmsl[6].Length > 18)
                            itmsl[6] = itmsl[6].Substring(0, 18);

                        // An empty CURP stays an empty string here. The RFC, agent CURP, exterior
                        // number and postal code below turn empty text into null instead.
                        pEncabezado.CurpContribuyente = itmsl[6] != "" ? itmsl[6] : string.Empty;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "C.U.R.P. del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (18)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[7].Length > 13)
                            itmsl[7] = itmsl[7].Substring(0, 13);

                        // RFC validation runs only for the first data line, because lineCount is
                        // still 0 there, and it checks the already truncated value. Later lines
                        // are not validated.
                        if (lineCount == 0 && !ValidateRFC(itmsl[7]))
                        {
                            // HttpContext.Current is null outside an ASP.NET request. In that case
                            // this line throws, the catch below logs it as an R.F.C. field error,
                            // and the loop continues instead of breaking.
                            HttpContext.Current.Session["ValidRFC"] = false;
                            // The break leaves the loop after SetPedimento and the map entry for
                            // this line have already run, but before its header is saved. Control
                            // then reaches UpdateDatesFileLoaded and UpdateFileItem with 0 lines
                            // and 0 records.
                            break;
                        }
                        // An empty RFC is stored as null rather than as an empty string.
                        pEncabezado.RfcContribuyente = itmsl[7] != "" ? itmsl[7] : null;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "R.F.C.";
                        filesItmDetail.FieldType = "CARACTER (13)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[8].Length > 18)
                            itmsl[8] = itmsl[8].Substring(0, 18);

                        // An empty agent CURP becomes null; a value longer than 18 characters was
                        // cut just above.
                        pEncabezado.CurpAgenteAduanal = itmsl[8] != "" ? itmsl[8] : null;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "C.U.R.P. del agente o apoderado aduanal";
                        filesItmDetail.FieldType = "CARACTER (18)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // Convert.ToDecimal(string) parses with the current culture, so "1.5" and
                        // "1,5" can be read differently depending on the server. An empty field
                        // throws FormatException, so a blank amount logs an error and keeps its
                        // default.
                        pEncabezado.TipoCambio = Convert.ToDecimal(itmsl[9]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Tipo de cambio";
                        // The FieldType text only labels the error row. No precision or scale is
                        // enforced on the parsed decimal.
                        filesItmDetail.FieldType = "NUMÉRICO (9,5)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }
                    try
                    {
                        // Freight, insurance, packing and the other two totals all follow this
                        // pattern: one culture-dependent parse, with the error logged on failure.
                        pEncabezado.TotalFletes = Convert.ToDecimal(itmsl[10]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Total de fletes";
                        filesItmDetail.FieldType = "NUMÉRICO (12,0)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.TotalSeguros = Convert.ToDecimal(itmsl[11]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Total de seguros";
                        filesItmDetail.FieldType = "NUMÉRICO (12,0)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.TotalEmbalajes = Convert.ToDecimal(itmsl[12]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Total de embalajes";
                        filesItmDetail.FieldType = "NUMÉRICO (12,0)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.TotalOtrosIncrementables = Convert.ToDecimal(itmsl[13]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Total de otros incrementables";
                        filesItmDetail.FieldType = "NUMÉRICO (12,0)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.TotalOtrosDeducibles = Convert.ToDecimal(itmsl[14]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Total de otros deducibles";
                        filesItmDetail.FieldType = "NUMÉRICO (12,0)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The gross weight is stored exactly as parsed. A value with more than the
                        // three decimals named in its label is not rounded here.
                        pEncabezado.PesoBrutoMercancia = Convert.ToDecimal(itmsl[15]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Peso bruto de la mercancía";
                        filesItmDetail.FieldType = "NUMÉRICO (14,3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The transport, destination and pedimento-type keys are copied as text
                        // with no length cut and no integer check, although their label says
                        // ENTERO (2). Only a missing field makes these blocks fail.
                        pEncabezado.ClaveTransporteSalida = itmsl[16];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de medio de transporte de salida";
                        filesItmDetail.FieldType = "ENTERO (2)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.ClaveTransporteArribo = itmsl[17];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de medio de transporte de arribo";
                        filesItmDetail.FieldType = "ENTERO (2)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.ClaveTransporteEntrada = itmsl[18];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de medio de transporte de entrada o salida";
                        filesItmDetail.FieldType = "ENTERO (2)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        pEncabezado.ClaveDestinoMercancia = itmsl[19];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de destino de la mercancía";
                        filesItmDetail.FieldType = "ENTERO (2)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The name is cut to 120 characters, so a 130-character name keeps only
                        // its first 120.
                        if (itmsl[20].Length > 120)
                            itmsl[20] = itmsl[20].Substring(0, 120);
                        pEncabezado.NombreContribuyente = itmsl[20];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Nombre del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (120)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The street is cut to 80 characters. An empty street stays an empty
                        // string.
                        if (itmsl[21].Length > 80)
                            itmsl[21] = itmsl[21].Substring(0, 80);

                        pEncabezado.CalleContribuyente = itmsl[21];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Calle del domicilio de contribuyente";
                        filesItmDetail.FieldType = "CARACTER (80)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The interior number is cut to 10 characters, and an empty value stays
                        // empty, unlike the exterior number below.
                        if (itmsl[22].Length > 10)
                            itmsl[22] = itmsl[22].Substring(0, 10);

                        pEncabezado.NumeroInteriorContribuyente = itmsl[22];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Numero interior de domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (10)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[23].Length > 10)
                            itmsl[23] = itmsl[23].Substring(0, 10);

                        // An empty exterior number becomes null.
                        pEncabezado.NumeroExteriorContribuyente = itmsl[23] != "" ? itmsl[23] : null;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Numero exterior de domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (10)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[24].Length > 10)
                            itmsl[24] = itmsl[24].Substring(0, 10);

                        // An empty postal code becomes null. Longer codes are cut to 10
                        // characters, so "12345678901" becomes "1234567890".
                        pEncabezado.CodigoPostalContribuyente = itmsl[24] != "" ? itmsl[24] : null;
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Código postal del domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (10)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[25].Length > 80)
                            itmsl[25] = itmsl[25].Substring(0, 80);

                        pEncabezado.CiudadMunicipioContribuyente = itmsl[25];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Municipio/ciudad del domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (80)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The state key and the country key below are cut to three characters
                        // each.
                        if (itmsl[26].Length > 3)
                            itmsl[26] = itmsl[26].Substring(0, 3);

                        pEncabezado.ClaveEntidadFederativaContribuyente = itmsl[26];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de entidad federativa del domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        if (itmsl[27].Length > 3)
                            itmsl[27] = itmsl[27].Substring(0, 3);

                        pEncabezado.ClavePaisContribuyente = itmsl[27];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de País del domicilio del contribuyente";
                        filesItmDetail.FieldType = "CARACTER (3)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // Field 28 is copied as text without checks, so only a line with fewer
                        // than 29 fields logs this error.
                        pEncabezado.ClaveTipoPedimento = itmsl[28];
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Clave de tipo de pedimento";
                        filesItmDetail.FieldType = "ENTERO (2)";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    try
                    {
                        // The presentation date comes from field 29 and is parsed with the current
                        // culture, like the payment date.
                        pEncabezado.FechaPresentacion = DateTime.Parse(itmsl[29]);
                    }
                    catch (Exception ex)
                    {
                        GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                        filesItmDetail.IdFileItem = filesItm.IdFileItem;
                        filesItmDetail.DetailTypeCode = "ErrorField";
                        filesItmDetail.FieldName = "Fecha de Recepción de pedimento";
                        filesItmDetail.FieldType = "FECHA";
                        filesItmDetail.FieldValue = itmsl[0].Length <= 100 ? itmsl[0] : itmsl[0].Substring(0, 100) + "...";
                        filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                        filesItmDetail.RegisterIndex = lineCount;
                        _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
                    }

                    // The header is saved only after all its fields have been tried. An exception
                    // here is not caught per field and ends the load through the outer catch.
                    SetPedimentoEncabezado(pEncabezado);
                    // Both counters move only after both saves and the map entry succeed. A line
                    // that throws in any of those is not counted.
                    registros++;
                    lineCount++;
                }
                // Reached when the loop ends at end of stream or through the RFC break. It is
                // skipped when the outer catch fires.
                UpdateDatesFileLoaded(idfile);
                // Records the line and record counts on the file item. Both counts are equal here
                // because they are always incremented together.
                _gLOSAFilesLoadedBLL.UpdateFileItem(filesItm, lineCount, registros);
            }
            catch (Exception ex)
            {
                // Catches exceptions from reading, SetPedimento, the map Add,
                // SetPedimentoEncabezado and the two closing updates, and stops the remaining
                // lines. The exception is logged once and not rethrown, so the caller sees a
                // normal return.
                GLOSAFilesLoadedItemDetail filesItmDetail = new GLOSAFilesLoadedItemDetail();
                filesItmDetail.IdFileItem = filesItm.IdFileItem;
                // This row has no field name or type, which tells it apart from the per-field
                // "ErrorField" rows.
                filesItmDetail.DetailTypeCode = "ErrorRegister";
                filesItmDetail.ErrorMessage = "Error: " + ex.ToString();
                // Holds the number of lines completed before the failure. If the failure happened
                // inside the loop, that is also the zero-based index of the failing line.
                filesItmDetail.RegisterIndex = lineCount;
                _gLOSAFilesLoadedBLL.InsertFileItemDetail(filesItmDetail);
            }
        }
    }
}
