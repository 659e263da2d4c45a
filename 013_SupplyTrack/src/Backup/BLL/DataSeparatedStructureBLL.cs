/*
 * Loads a named data-separated structure, made of its value type definitions and its SQL command
 * templates, and uses it in two directions. In one direction, SaveStructure takes the structure's
 * parsed values, checks them against their declared SQL types and turns catalog codes into
 * foreign-key ids. ExecuteCommands then writes each group of values by putting them into the
 * select, update and insert templates as text. In the other direction, GenerateMAINX30 runs the
 * select templates for one invoice and renders every result row into a fixed-width line, with a
 * header line first and a count trailer last. IdPrepedimento and the executed flags are instance
 * state shared by every ExecuteCommands call, so IdPrepedimento has to be set before SaveStructure
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Text.RegularExpressions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for data-separated structures, built on GenericBLL with the structure as
    /// entity and finder and an int key; the login info passed to the base supplies the company id
    /// and is handed to every other BLL created here.
    /// </summary>
    public class DataSeparatedStructureBLL : GenericBLL<DataSeparatedStructure, DataSeparatedStructureDAL, int, DataSeparatedStructure>
    {
        #region Properties

        /// <summary>
        /// Id of the prepedimento that all writes, deletes and total recalculations in
        /// ExecuteCommands act on; it keeps its initial -1 unless a caller assigns it before
        /// SaveStructure.
        /// </summary>
        public int IdPrepedimento
        {
            get { return _IdPrepedimento; }
            set { _IdPrepedimento = value; }
        }
        /// <summary>
        /// Backing field for IdPrepedimento; -1 is the value before any caller assigns one.
        /// </summary>
        protected int _IdPrepedimento = -1;
        #endregion

        #region Execute Flags
        /// <summary>
        /// Each flag records that the one-time delete, or for 503 the tracking-number cleanup, for
        /// that record type has already run on this instance; none is ever reset, so reusing one
        /// instance for a second prepedimento would skip those steps.
        /// </summary>
        protected bool bExecuted_507 = false; //@TD8.2 02/04/2015 Fee.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento
        protected bool bExecuted_509 = false; //@TD8.2 02/04/2015 Patente Aduana.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento
        protected bool bExecuted_510 = false; //@TD8.2 02/04/2015 Contribuciones.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento
        protected bool bExecuted_554 = false; //@TD8.3 18/05/2015 Fee Part.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento
        protected bool bExecuted_556 = false; //@TD8.3 18/05/2015 Identificador Part.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento
        protected bool bExecuted_557 = false; //@TD8.3 18/05/2015 Contribucion Part.- Se agrega bandera para controlar la ejecución del delete de las contribuciones por factura al procesar un prepedimento

        /// <summary>
        /// Set after the tracking number has been cleaned once, so later 503 rows on the same
        /// instance do not clean it again.
        /// </summary>
        protected bool bExecuted_503 = false; //@RQ4 02/09/2015 Llamar la funcionalidad de limpiar numero de seguimiento cuando se procesa por separado el 503
        #endregion
        #region Constructors

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        public DataSeparatedStructureBLL(LoginInfo li) : base(li) { }

        #endregion

        #region Methods

        /// <summary>
        /// Return the structure definition for a dataseparated strucutre using its name
        /// </summary>
        /// <param name="p_StructureName">Name of a DS structure</param>
        /// <returns>DataSeparatedStructure</returns>
        public DataSeparatedStructure GetStructure(string p_StructureName)
        {
            // The name is the only key put on the probe object; the DAL lookup replaces the whole
            // object with what it finds.
            DataSeparatedStructure objStructure = new DataSeparatedStructure();
            DataSeparatedStructureDAL objdsDAL = new DataSeparatedStructureDAL();
            objStructure.StructureName = p_StructureName;
            objStructure = objdsDAL.SelectStructure(objStructure);


            // When no structure with that name exists, null goes back to the caller and no types
            // or commands are loaded.
            if (objStructure != null)
            {
                // Loads the per-field definitions (type code, index, SQL type, size) that
                // SaveStructure and GenerateMAINX30 match values and columns against.
                IList<ST_DataSeparatedType> lstDST = new List<ST_DataSeparatedType>();
                ST_DataSeparatedTypeDAL stDST = new ST_DataSeparatedTypeDAL();
                lstDST = stDST.SelectDataSeparatedType(objStructure.IdDataSeparatedStructure);

                // Loads the select, update and insert templates, one entry per record type, that
                // are later filled in by text replacement.
                IList<DataSeparatedSQLCommand> lstSQLCommands = new List<DataSeparatedSQLCommand>();
                DataSeparatedSQLCommandDAL dsSQLDAL = new DataSeparatedSQLCommandDAL();
                lstSQLCommands = dsSQLDAL.SelectDataSeparatedSQLCommand(objStructure.IdDataSeparatedStructure);

                objStructure.Types = lstDST.ToList();
                objStructure.SQLCommands = lstSQLCommands.ToList();
            }
            return objStructure;
        }


        /// <summary>
        /// Return value according to the specified parameters
        /// </summary>
        private string GetValue(List<DataSeparatedValues> p_lstDataSeparated, string p_strType, int p_intIndex)
        {
            // Linear search that returns the first value whose record type and index both match,
            // or an empty string when none does.
            string strValue = string.Empty;
            foreach (DataSeparatedValues objValue in p_lstDataSeparated)
            {
                if (objValue.Type == p_strType && objValue.Index == p_intIndex)
                {
                    return strValue = objValue.Value;
                }
            }
            return strValue;
        }

        /// <summary>
        /// Convert the value to a especified type
        /// </summary>
        private string ApplyType(string p_strType, string p_strVvalue, string p_strTipoRegistro = null, string p_strIndex = null)
        {
            // Validates a raw text value against an SQL type name and returns the text to store;
            // for an int that fails to parse, or for a decimal or boolean that fails to parse, it
            // throws an Exception whose message comes from the resource text with the value
            // inserted. Any type name other than the four cases falls through and yields an empty
            // string.
            string strValue = string.Empty;
            bool confirm = true;
            switch (p_strType)
            {
                case "int":
                    int intValue = 0;


                    // When the text parses, it is normally returned exactly as given; only type
                    // 551 at index 12 or 14 returns the parsed number, so "007" becomes "7". That
                    // form matters because those two fields are then looked up as UnidadMedida
                    // codes in GetFKValue.
                    if (int.TryParse(p_strVvalue, out intValue))
                    {
                        if (p_strTipoRegistro != null && p_strIndex != null)
                        {
                            switch (p_strTipoRegistro)
                            {
                                case "551":
                                    switch (p_strIndex)
                                    {
                                        case "12":
                                            confirm = false;
                                            break;
                                        case "14":
                                            confirm = false;
                                            break;

                                        default:
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }


                        if (confirm) strValue = p_strVvalue;
                        else strValue = intValue.ToString();

                    }
                    else
                    {
                        // A value that is not an integer is rejected unless it is type 551, index
                        // 5, and a single space or empty, in which case "0" is stored instead.
                        bool exception = true;
                        if (p_strTipoRegistro != null && p_strIndex != null)
                        {
                            switch (p_strTipoRegistro)
                            {
                                case "551":
                                    switch (p_strIndex)
                                    {
                                        case "5":
                                            if (p_strVvalue == " " || p_strVvalue == string.Empty)
                                            {
                                                strValue = "0";
                                                exception = false;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (exception  )
                        {
                            //@TD2.13.1 Se cambió la validación del número de contribución
                            throw new Exception(Resources.LogMessages.InvalidIntegerValue.Replace("{0}", p_strVvalue));
                        }
                           
                    }
                    break;
                case "decimal":
                    decimal decimalValue = 0;
                    // Like int, a parsable decimal or boolean keeps its original text and only the
                    // check is applied.
                    if (decimal.TryParse(p_strVvalue, out decimalValue))
                    {
                        strValue = p_strVvalue;
                    }
                    else
                    {
                        throw new Exception(Resources.LogMessages.InvalidDecimalValue.Replace("{0}", p_strVvalue));
                    }
                    break;
                case "datetime":
                    DateTime fechaValue = new DateTime() ;
                    // Text that DateTime.TryParse accepts is stored unchanged.
                    if (DateTime.TryParse(p_strVvalue, out fechaValue))
                    {
                        strValue = p_strVvalue;
                    }
                    else
                    {
                        // @TD15.15.1 Se cambiÓ la validación de las fechas 
                        if (!string.IsNullOrEmpty(p_strVvalue))
                        {
                            try
                            {
                                // A non-empty date that does not parse is read as ddMMyyyy and
                                // rearranged by position: characters 4–7, then 2–3, then 0–1,
                                // giving yyyyMMdd.
                                strValue = p_strVvalue.Substring(4, 4) + p_strVvalue.Substring(2, 2) + p_strVvalue.Substring(0, 2);
                            }
                            catch (Exception ex)
                            {
                                ex = new Exception(Resources.LogMessages.InvalidDateTimeValue.Replace("{0}", p_strVvalue));
                            }
                        }
                        else
                        {
                            // An empty or null date is always rejected.
                            throw new Exception(Resources.LogMessages.InvalidDateTimeValue.Replace("{0}", p_strVvalue));
                        }
                           
                    }
                    break;
                case "boolean":
                    bool boolValue;
                    if (bool.TryParse(p_strVvalue, out boolValue))
                    {
                        strValue = p_strVvalue;
                    }
                    else
                    {
                        throw new Exception(Resources.LogMessages.InvalidBoolValue.Replace("{0}", p_strVvalue));
                    }
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// Return the quantity of rows of an specified type
        /// </summary>
        private int GetQtyRowsOfType(List<DataSeparatedValues> p_lstobjDataSeparatedValues, string p_strType)
        {
            int intQty = 0;
            return intQty;
        }

        /// <summary>
        /// Generate a valid SQL 
        /// </summary>
        public void ReplaceCommand(SqlParameter[] p_arrParams)
        {

        }

        /// <summary>
        /// Replace param for a valid value in a list of string
        /// </summary>
        public void ReplaceCommand(IList<DataSeparatedSQLCommand> lst, string previusValue, string newValue)
        {
            // Edits the command objects in place with a plain, case-sensitive string replace on
            // all three templates; every later use of the same objects sees the substituted text.
            foreach (var item in lst)
            {
                string insert = item.InsertCommand;
                string update = item.UpdateCommand;
                string select = item.SelectCommand;
                item.InsertCommand = insert.Replace(previusValue, newValue);
                item.UpdateCommand = update.Replace(previusValue, newValue);
                item.SelectCommand = select.Replace(previusValue, newValue);
            }
        }

        /// <summary>
        /// Replace param for a valid value
        /// </summary>
        private string ReplaceValue(string sqlQuery, string value, string paramIndex)
        {
            // The word boundaries keep, for example, "val1" from matching inside "val10" or
            // "val12", so each placeholder is replaced only as a whole word, without regard to
            // case.
            string pattern = @"(\b)" + paramIndex + @"(\b)";
            // Single quotes in the value are doubled before substitution, so a value such as
            // O'Neil is written as O''Neil inside the SQL text.
            string safeValue = value == null ? value : value.Replace("'", "''");
            string result = Regex.Replace(sqlQuery, pattern, safeValue, RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// Variant used by GenerateMAINX30, where the caller supplies the full regex (such as
        /// "val3#"). The value is inserted as given, with no quote doubling.
        /// </summary>
        private string ReplaceValue(string sqlQuery, string value, string paramIndex, string strPattern)
        {
            string result = Regex.Replace(sqlQuery, strPattern, value, RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// Maps a record type and field index to a catalog name, and for a mapped field asks
        /// ST_ObtenerFK for the id of the value in that catalog for the current company. It returns
        /// the id as text, or the FKNotFound resource text when there is no match; a field that is
        /// not mapped comes back unchanged.
        /// </summary>
        private string GetFKValue(string value, string type, int index, DataSeparatedStructure p_DataSeparatedStructure)
        {
            string strValue = string.Empty;
            string strType = string.Empty;
            bool aplica = false;
            switch (type)
            {
                // Example: type "551", index 12 maps to "UnidadMedida", so the unit code is
                // replaced by its catalog id; index 13 of the same type is returned as it came.
                case "355"://Fila de facturas
                    switch (index)
                    {
                        case 3: strType = "Pais"; aplica = true; break;
                        case 4: strType = "Fraccion"; aplica = true; break;
                        case 6: strType = "CuotasPedimento"; aplica = true; break;
                        case 7: strType = "FormaPago"; aplica = true; break;
                    }
                    break;
                case "501"://Cabecera, Pedimento
                    switch (index)
                    {
                        case 2: strType = "Patente"; aplica = true; break;
                        case 4: strType = "Aduana"; aplica = true; break;
                        case 7: strType = "Aduana"; aplica = true; break;
                        case 6: strType = "ClavePedimento"; aplica = true; break;
                        case 30://RFC Importador
                            //@TD10.14 Se valida que exista un valor en el campo de RFC, si regresa vació es que no existe el RFC en el prepedimento y se debe consultar el CURP
                            //de esta forma al no enviar un RFC ahora el sistema puede buscar el CURP del patentado que está en la ruta del documento
                            if (value == "")
                            {
                                string strCURP = GetValue(p_DataSeparatedStructure.Values, "501", 10);

                                SupplyTrack.Objects.EntidadFinder objEntidadFinder = new EntidadFinder();
                                objEntidadFinder.CURP = strCURP;
                                EntidadBLL eBLL = new EntidadBLL(this.li);
                                IList<Entidad> lstEntidades = eBLL.Select(objEntidadFinder);

                                // When several entities share the CURP, the first in the returned
                                // list is used.
                                if (lstEntidades.Count > 0)
                                {
                                    int IdEntidad = lstEntidades[0].IdEntidad;
                                    value = IdEntidad.ToString();
                                }
                            }
                            else
                            {
                                // A non-empty importer RFC goes through the normal EntidadRFC
                                // catalog lookup, and SaveStructure reports a miss here with its
                                // own RFC message.
                                strType = "EntidadRFC";
                                aplica = true;
                            }
                            break;
                        case 9://RFC Exportador
                            strType = "EntidadRFC";
                            aplica = true;
                            break;
                        // Indexes 18, 19 and 20 of the 501 record all resolve against the same
                        // Transporte catalog.
                        case (18):
                        case (19):
                        case (20):
                            strType = "Transporte";
                            aplica = true;
                            break;
                        case (21):
                            strType = "DestinoOrigenPedimento";
                            aplica = true;
                            break;
                    }
                    break;
                case "505"://Cabecera, Pedimento Incoterm
                    switch (index)
                    {
                        case 5:
                            strType = "Incoterm"; aplica = true;
                            break;
                        case 6:
                            strType = "Moneda"; aplica = true;
                            break;
                    }
                    break;
                case "509"://Patente de aduana, Pedimento Fee 
                    switch (index)
                    {
                        case 3: strType = "CuotasPedimento"; aplica = true; break;
                    }
                    break;
                case "510"://Contribuciones
                    switch (index)
                    {
                        case 3: strType = "CuotasPedimento"; aplica = true; break;
                        case 4: strType = "FormaPago"; aplica = true; break;
                    }
                    break;

                case "551"://Partidas 
                    switch (index)
                    {
                        case 3:
                            strType = "Fraccion"; aplica = true;
                            break;
                        case 12:
                            strType = "UnidadMedida"; aplica = true;
                            break;
                        case 14:
                            strType = "UnidadMedida"; aplica = true;
                            break;
                        case 17:
                            strType = "MetodoValoracion"; aplica = true;
                            break;
                        case 21:
                        case 22:
                            strType = "Pais"; aplica = true;
                            break;
                    }
                    break;
                case "554":
                    switch (index)
                    {
                        case 3: strType = "Fraccion"; aplica = true; break;
                    }
                    break;
                case "556":
                    switch (index)
                    {
                        case 3:
                            strType = "Fraccion"; aplica = true;
                            break;
                        case 5:
                            strType = "CuotasPedimento"; aplica = true;
                            break;
                    }
                    break;
                case "557":
                    switch (index)
                    {
                        case 5:
                            strType = "CuotasPedimento"; aplica = true;
                            break;
                        case 6:
                            strType = "FormaPago"; aplica = true;
                            break;
                    }
                    break;
            }
            // Only mapped fields reach the database here; the company id narrows the lookup to the
            // logged-in company's catalog.
            if (aplica)
            {
                DataSeparatedSQLCommand dsSQLCommand = new DataSeparatedSQLCommand();
                DataSeparatedSQLCommandDAL dsSQLDAL = new DataSeparatedSQLCommandDAL();

                dsSQLCommand.Value = value;
                dsSQLCommand.TypeFK = strType;
                dsSQLCommand.IdCompany = this.li.IdCompany;
                int? intFK = dsSQLDAL.ST_ObtenerFK(dsSQLCommand);
                // A null id is turned into the FKNotFound marker text, which SaveStructure
                // compares against to tell a miss from a real id.
                if (intFK != null)
                    strValue = intFK.ToString();
                else
                    strValue = Resources.SupplyTrack.FKNotFound;

            }
            else
            {
                strValue = value;
            }
            return strValue;
        }

        /// <summary>
        /// Save an instance of DataSeparatedStructure
        /// </summary>
        public void SaveStructure(DataSeparatedStructure p_DataSeparated)
        {
            // The first value is read by index, so Values must hold at least one entry or this
            // line throws.
            string firstType = p_DataSeparated.Values[0].Type;

            //[MainMethod] Actualización de valores y conversión de FK
            foreach (DataSeparatedValues values in p_DataSeparated.Values)
            {
                // Finds the definition with the same index and record type; a value that has no
                // definition is skipped entirely and is neither checked nor converted.
                IEnumerable<ST_DataSeparatedType> Types = p_DataSeparated.Types.Where(m => m.Index == values.Index && m.Type == values.Type).Select(m => new ST_DataSeparatedType() { SQLTypeValue = m.SQLTypeValue });
                string strSQLType;
                if (Types.Count() > 0)
                    strSQLType = Types.ElementAtOrDefault(0).SQLTypeValue;
                else
                    continue;
                // Values declared as "string" skip ApplyType but still go through the foreign-key
                // lookup below.
                if (strSQLType != "string")
                {
                    try
                    {
                        values.Value = ApplyType(strSQLType, values.Value, values.Type, values.Index.ToString());
                    }
                    catch (Exception exAT)
                    {
                        // The type error is rethrown as a validation exception with the field
                        // index added, so the caller can see which position failed.
                        throw new SupplyTrackValidationException(exAT.Message + " " + Resources.SupplyTrack.Index + ": " + values.Index);
                    }
                }

                string type = values.Type;
                // Runs for every defined value; fields that are not mapped come back unchanged, so
                // assigning them back has no effect.
                string FK = GetFKValue(values.Value, type, values.Index, p_DataSeparated);
                if (FK != Resources.SupplyTrack.FKNotFound)
                    values.Value = FK;
                else
                {
                    //A15.0.2 Se agregó la validación del RFC del importador
                    if (values.Type == "501" && values.Index == 30)
                        throw new SupplyTrackValidationException(Resources.SupplyTrack.RFC + " '" + values.Value + "' " + Resources.SupplyTrack.NotFound);

                    //A15.0.2 10/11/2014 Mensaje cuando no se tenga el fk
                    throw new SupplyTrackValidationException(Resources.SupplyTrack.FKNotFound + " " + Resources.LogMessages.InvalidValue.Replace("{0}", values.Value) + " " + Resources.SupplyTrack.Index + ": " + values.Index);
                }
            }

            //[MainMethod] Procesamiento de comandos
            foreach (DataSeparatedSQLCommand sqlCommand in p_DataSeparated.SQLCommands)
            {
                IEnumerable<DataSeparatedValues> lstDataSeparateValues = p_DataSeparated.Values.Where(m => m.Type == sqlCommand.Type);
                List<DataSeparatedValues> lstMultipleColumns = lstDataSeparateValues.ToList();
                if (lstMultipleColumns.Count > 0)
                {
                    // A multiple command runs once per row number from 1 to the highest Row
                    // present. Example: values on rows 1, 2 and 3 give three ExecuteCommands
                    // calls, each with only that row's fields.
                    if (sqlCommand.IsMultiple)
                    {
                        int intYmax = lstMultipleColumns.Max(m => m.Row);

                        for (int i = 1; i <= intYmax; i++)
                        {
                            IList<DataSeparatedValues> lstDSValues = lstMultipleColumns.Where(m => m.Row == i).ToList();
                            ExecuteCommands(lstDSValues, sqlCommand);
                        }
                    }
                    else
                    {
                        // A single command receives every value of its type in one call.
                        ExecuteCommands(lstMultipleColumns, sqlCommand);
                    }
                }
            }
        }

        /// <summary>
        /// Insert, Update or Delete
        /// </summary>
        private void ExecuteCommands(IList<DataSeparatedValues> lstValues, DataSeparatedSQLCommand sqlCommand)
        {
            string insert = sqlCommand.InsertCommand;
            string update = sqlCommand.UpdateCommand;
            string select = sqlCommand.SelectCommand;
            string previusSelect = string.Empty;
            string previusInsert = string.Empty;
            string previusUpdate = string.Empty;
            string val = string.Empty;
            string sqlType = string.Empty;

            // Each value replaces the placeholder "val" plus its Index in all three templates, so
            // the templates must use those names. Example: Index 7 fills every whole-word "val7".
            foreach (DataSeparatedValues objValue in lstValues)
            {
                DataSeparatedValues objDSValues = (DataSeparatedValues)objValue;
                // All values here share one record type, since SaveStructure filters by it, so
                // sqlType ends as that type; with an empty list it stays empty and no per-type
                // branch matches.
                sqlType = objDSValues.Type;
                val = "val" + objDSValues.Index;
                previusSelect = select;
                previusInsert = insert;
                previusUpdate = update;

                insert = ReplaceValue(previusInsert, objDSValues.Value, val);
                update = ReplaceValue(previusUpdate, objDSValues.Value, val);
                select = ReplaceValue(previusSelect, objDSValues.Value, val);
            }

            try
            {
                // The default is an upsert: select, then update when a row is found, else insert.
                // The per-type branches below can turn select and update off, and insertFlag is
                // never turned off.
                bool selectFlag = true;
                bool updateFlag = true;
                bool insertFlag = true;

                int intIdUMT = -1;
                int intIdCUM = -1;
                int intIdPartida = -1;
                string numeroPartida = string.Empty;
                // Created up front because the 551 branch uses it both before the write, to read
                // the old partida, and after it, to reread the partida.
                PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
                switch (sqlType)
                {
                    case "503":     //RQ4 02/09/2015 Solo cuando sea un nuevo registro en el 503 realizar el proceso de limpiar el número de seguimiento (Ya que también este registro va a venir dentro del archivo monsterpack de actualizar prepedimento)
                        selectFlag = true;
                        updateFlag = true;
                        if(!this.bExecuted_503)
                        {
                            // Runs before the 503 upsert, and at most once per instance, however
                            // many 503 rows arrive.
                            new PedimentoBLL(this.li).CleanTrackingNumberFromPedimento(IdPrepedimento);
                            this.bExecuted_503 = true;
                        }
                        break;//Pedimento
                    // For 507, 509, 510, 554, 556 and 557 the select and update are disabled, so
                    // every row is inserted. Before the first insert of that type, the existing
                    // rows for the prepedimento are physically deleted once, so the inserted set
                    // replaces the old one instead of adding to it.
                    case "507":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_507)
                        {
                            PedimentoIdentifierBLL pedimentoIdentifierBLL = new PedimentoIdentifierBLL(this.li);
                            pedimentoIdentifierBLL.PhysicalDelete(new PedimentoIdentifier { IdPrePedimento = IdPrepedimento });
                            this.bExecuted_507 = true;
                        }
                        break;//Pedimento Identificador
                    case "509":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_509)
                        {
                            PedimentoFeeBLL pedimentoFeeBLL = new PedimentoFeeBLL(li);
                            pedimentoFeeBLL.PhysicalDelete(new PedimentoFee() { IdPrePedimento = this.IdPrepedimento });
                            this.bExecuted_509 = true;
                        }
                        break;//Pedimento
                    case "510":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_510)
                        {
                            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(li);
                            // The contribution delete keys on IdPedimento, set to the prepedimento
                            // id.
                            pedimentoContributionBLL.PhysicalDelete(new PedimentoContribution() { IdPedimento = this.IdPrepedimento });
                            this.bExecuted_510 = true;
                        }
                        break;//Pedimento
                    case "551":  //Partida
                        // Takes the partida number from field index 4 of the row. It is parsed
                        // with int.Parse, so a non-numeric value throws and ends up as a
                        // validation exception.
                        foreach (DataSeparatedValues objValue in lstValues)
                        {
                            DataSeparatedValues objDSValues = (DataSeparatedValues)objValue;
                            if (objDSValues.Index == 4)
                            {
                                numeroPartida = objDSValues.Value;
                                break;
                            }
                        }
                        if (!String.IsNullOrEmpty(numeroPartida))
                        {
                            SupplyTrack.Objects.PartidaXPedimento objPartidaXPedimento = new SupplyTrack.Objects.PartidaXPedimento();
                            objPartidaXPedimento.NumeroPartida = int.Parse(numeroPartida);
                            objPartidaXPedimento.IdPrePedimento = IdPrepedimento;
                            IList<SupplyTrack.Objects.PartidaXPedimento> lstPartidaXPedimento = partidaXPedimentoBLL.Select(objPartidaXPedimento);

                            // Records the partida's unit id (IdUMT) and partida id as they were
                            // before this write, so they can be compared once the upsert has run.
                            if (lstPartidaXPedimento.Count > 0)
                            {
                                intIdUMT = lstPartidaXPedimento[0].IdUMT;
                                intIdPartida = lstPartidaXPedimento[0].IdPartida;
                            }

                        }
                        break;

                    case "554":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_554)
                        {
                            PedimentoIdentifierBLL pedimentoIdentifierBLL = new PedimentoIdentifierBLL(li);
                            // The partida-level variants pass TodasLasPartidas = true to the same
                            // delete calls used for the header types 507, 509 and 510.
                            pedimentoIdentifierBLL.PhysicalDelete(new PedimentoIdentifier() { IdPrePedimento = this.IdPrepedimento, TodasLasPartidas = true });
                            this.bExecuted_554 = true;
                        }
                        break;//Partida
                    case "556":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_556)
                        {
                            PedimentoFeeBLL pedimentoFeeBLL = new PedimentoFeeBLL(li);
                            pedimentoFeeBLL.PhysicalDelete(new PedimentoFee() { IdPrePedimento = this.IdPrepedimento, TodasLasPartidas = true });
                            this.bExecuted_556 = true;
                        }
                        break;//Partida
                    case "557":
                        selectFlag = false;
                        updateFlag = false;
                        if (!this.bExecuted_557)
                        {
                            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(li);
                            pedimentoContributionBLL.PhysicalDelete(new PedimentoContribution() { IdPedimento = this.IdPrepedimento, TodasLasPartidas = true });
                            this.bExecuted_557 = true;
                        }
                        break;  //Partida
                }
                // The select result decides the branch: non-null with update enabled updates,
                // while null inserts; for the delete-then-insert types the select never runs, so
                // result stays null and an insert follows.
                object result = null;
                if (selectFlag)
                    result = SQLDynamicDAL.ExecuteSelect(select);

                if (result != null && updateFlag)
                    SQLDynamicDAL.ExecuteUpdate(update);
                else if (result == null && insertFlag)
                    SQLDynamicDAL.ExecuteInsert(insert);

                //Valores en duro para que transita e importado
                PedimentoBLL pedimentoBLL = new PedimentoBLL(this.li);
                Pedimento pedimento = null;
                switch (sqlType)
                {

                    case "500":
                        pedimento = pedimentoBLL.Select(IdPrepedimento);
                        if (pedimento != null)
                        {
                            // After a 500 record, the pedimento is flagged Transferencia when its
                            // ElectronicAcknowledgePedComplete text is not blank after trimming.
                            if (!string.IsNullOrEmpty(pedimento.ElectronicAcknowledgePedComplete.Trim()))
                            {
                                pedimento.Transferencia = true;
                                pedimentoBLL.Update(pedimento);
                            }
                        }
                        break;
                    case "551":
                        PartidaXPedimentoBLL pxpBLL = new PartidaXPedimentoBLL(li);
                        SupplyTrack.Objects.PartidaXPedimento partidaXPedimento = new SupplyTrack.Objects.PartidaXPedimento();
                        partidaXPedimento.IdPrePedimento = IdPrepedimento;
                        pedimento = pedimentoBLL.Select(IdPrepedimento);

                        IList<SupplyTrack.Objects.PartidaXPedimento> lstPxP = null;

                        // Pedimento totals are rebuilt from every partida of the prepedimento
                        // after each 551 write, unless the pedimento status is 'C'.
                        if (pedimento != null && (pedimento.Estatus != 'C'))
                        {
                            lstPxP = pxpBLL.Select(partidaXPedimento);

                            decimal decSumValorUSD = 0;

                            if (lstPxP != null && lstPxP.Count > 0)
                            {
                                foreach (SupplyTrack.Objects.PartidaXPedimento pxpTemp in lstPxP)
                                {
                                    decSumValorUSD = decSumValorUSD + pxpTemp.ValorUSD;
                                }
                            }

                            // Example: partidas of 100 and 50 USD with TipoCambio 20 give ValorUSD
                            // 150, and both ValorComercial and ValorAduana 3000.
                            pedimento.ValorUSD = decSumValorUSD;
                            pedimento.ValorComercial = decSumValorUSD * pedimento.TipoCambio;
                            pedimento.ValorAduana = decSumValorUSD * pedimento.TipoCambio;

                            pedimentoBLL.Update(pedimento);
                        }

                        // Runs only when the partida already existed before this write, since
                        // intIdPartida keeps its initial -1 otherwise.
                        if (intIdPartida > 0)
                        {
                            CustomCodeBLL customBLL = new CustomCodeBLL(li);

                            SupplyTrack.Objects.PartidaXPedimento objPartida = new SupplyTrack.Objects.PartidaXPedimento();
                            objPartida.IdPartida = intIdPartida;
                            IList<SupplyTrack.Objects.PartidaXPedimento> lstPartida = partidaXPedimentoBLL.Select(objPartida);

                            string strUMC = string.Empty;
                            string strUMT = string.Empty;

                            if (lstPartida != null)
                            {
                                // intIdCUM takes the unit id as it stands after the write, while
                                // intIdUMT still holds the one read before it.
                                intIdCUM = lstPartida[0].IdUMT;

                                strUMC = customBLL.GetCatalogueCustomCode(intIdUMT);
                                strUMT = customBLL.GetCatalogueCustomCode(intIdCUM);

                                // When both unit ids resolve to the same custom code, the unit id
                                // from before the write is saved back to the partida.
                                if (strUMC == strUMT)
                                {
                                    lstPartida[0].IdUMT = intIdUMT;
                                    new PartidaXPedimentoDAL().UpdatePartidaXPedimentoIdUMT(lstPartida[0]);
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Any error from the per-type steps, the SQL or the recalculation reaches the
                // caller as this validation exception type, without the original stack or inner
                // exception.
                SupplyTrackValidationException supEx = new SupplyTrackValidationException(ex.Message); throw supEx;
            }
        }

        /// <summary>
        /// Return an specified strucutre replacing the values in the queries
        /// </summary>
        public List<string> GenerateMAINX30(int p_IdInvoice, string p_strStructureName)
        {
            List<string> lstMAINX30 = new List<string>();

            DataSeparatedStructure objDSStructure = this.GetStructure(p_strStructureName);
            string mainRow = string.Empty;
            string ZRow = string.Empty;

            if (objDSStructure != null)
            {
                foreach (SupplyTrack.Objects.DataSeparatedSQLCommand sqlCommand in objDSStructure.SQLCommands)
                {
                    object result = null;
                    // Both placeholders are replaced in every command of the structure on each
                    // pass of this loop. After the first pass they are already gone, so later
                    // calls change nothing.
                    this.ReplaceCommand(objDSStructure.SQLCommands, "@IdFactura", p_IdInvoice.ToString());
                    this.ReplaceCommand(objDSStructure.SQLCommands, "@IdCompany", this.li.IdCompany.ToString());

                    // ExecuteSelectList is expected to return a list of rows, each row an object
                    // array of column values.
                    result = SQLDynamicDAL.ExecuteSelectList(sqlCommand.SelectCommand);

                    var intType = string.Empty;
                    int intRow = 0;

                    foreach (var rows in (IList<object>)result)
                    {
                        object row = rows;
                        if (row != null)
                        {
                            object[] intValues = (object[])row;
                            string strType = sqlCommand.Type;
                            string dynamicQuery = sqlCommand.UpdateCommand;

                            for (int i = 0; i < intValues.Length; i++)
                            {
                                string strValue = null;
                                int size = -1;
                                string val = "val" + i;
                                string type = val + "#";
                                try
                                {
                                    // Every column must be a string or null; any other value makes
                                    // the cast fail and is rethrown with the type and placeholder
                                    // name.
                                    strValue = (string)intValues[i];
                                }
                                catch (Exception ex) { throw new Exception("Consulta  Type: " + strType + " Index: " + val + ex.Message); }
                                // Column position i, counted from 0, is matched to the type
                                // definition with that Index to get the fixed field width.
                                IEnumerable<int> intSize = objDSStructure.Types.Where(m => m.Index == i && m.Type == strType).Select(m => new { m.Size }.Size);

                                if (intSize.Count() > 0)
                                {
                                    size = intSize.ElementAtOrDefault(0);
                                    if (strValue == null)
                                    {
                                        strValue = "";
                                    }
                                    // Shorter values, null included, are padded on the right with
                                    // spaces to the exact width. Example: "AB" with size 5 becomes
                                    // "AB   ". A value longer than the width stops generation with
                                    // an error that gives both sizes.
                                    if (strValue.Length < size)
                                    {
                                        for (int j = strValue.Length; j < size; j++)
                                        {
                                            strValue = strValue + " ";
                                        }
                                    }
                                    else if (strValue.Length > size)
                                    {
                                        throw new Exception("El tamaño de la consulta " + "Type: " + strType + " Index: " + val + " SizeReq: " + size + " SizeConsulta: " + strValue.Length);
                                    }
                                    // Fills the "valN#" marker for this column in the row
                                    // template.
                                    dynamicQuery = ReplaceValue(dynamicQuery, strValue, val, type);
                                }
                                else
                                {
                                    // A column with no matching type definition also stops
                                    // generation.
                                    throw new Exception("No existe el Type: " + strType + " O Index: " + val + " para la estructura");
                                }
                            }
                            // An AMainx30 row becomes the header line and is kept apart from the
                            // sorted lines; when several come back, the last one wins.
                            if (strType == "AMainx30")
                                mainRow = dynamicQuery;
                            else
                            {
                                // Each line gets a numeric prefix that fixes its place after
                                // sorting: fixed codes for single-line types, and two digits plus
                                // the row counter for repeated ones. Example: the third IV20 row,
                                // with intRow 2, gets "122". Types not listed keep whatever prefix
                                // intType already has, which starts empty for each command.
                                switch (strType)
                                {
                                    case "MF01":
                                        intType = "010";
                                        break;
                                    case "MF03":
                                        intType = "020";
                                        break;
                                    case "MF20":
                                        intType = "030";
                                        break;
                                    case "MF22":
                                        intType = "040";
                                        break;
                                    case "IV01":
                                        intType = "050";
                                        break;
                                    case "IV02":
                                        intType = "060";
                                        break;
                                    case "IV10":
                                        intType = "070";
                                        break;
                                    case "IV12S":
                                        intType = "08" + intRow;
                                        break;
                                    case "IV13S":
                                        intType = "08" + intRow;
                                        break;
                                    case "IV14S":
                                        intType = "08" + intRow;
                                        break;
                                    case "IV12T":
                                        intType = "09" + intRow;
                                        break;
                                    case "IV13T":
                                        intType = "09" + intRow;
                                        break;
                                    case "IV14T":
                                        intType = "09" + intRow;
                                        break;
                                    case "IV12":
                                        intType = "10" + intRow;
                                        break;
                                    case "IV13":
                                        intType = "10" + intRow;
                                        break;
                                    case "IV14":
                                        intType = "10" + intRow;
                                        break;
                                    case "IV15":
                                        intType = "11" + intRow;
                                        break;
                                    case "IV20":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV21":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV22":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV24":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV26":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV27":
                                        intType = "12" + intRow;
                                        break;
                                    case "IV90":
                                        intType = "18" + intRow;
                                        break;
                                    case "MF80":
                                        intType = "190";
                                        break;
                                }
                                dynamicQuery = intType + dynamicQuery;
                                lstMAINX30.Add(dynamicQuery);
                                // intRow counts the lines this command has produced so far,
                                // starting at 0, and restarts for each command.
                                intRow++;
                            }
                        }
                    }
                }
                // The header and trailer are added only when at least one detail line was
                // produced.
                if (lstMAINX30.Count > 0)
                {
                    SettingsBLL settingsBLL = new SettingsBLL(this.li);

                    IList<Settings> iLstSettings = settingsBLL.Select(new Settings { IdCompany = this.li.IdCompany });

                    // Sorting orders the lines by their prefixes, which are then stripped by
                    // removing characters from the front while they are digits.
                    lstMAINX30.Sort();
                    for (int i = 0; i < lstMAINX30.Count; i++)
                    {
                        string temp2 = lstMAINX30[i];
                        int intConvert = 0;
                        while (int.TryParse(temp2[0].ToString(), out intConvert))
                        {
                            temp2 = temp2.Remove(0, 1);
                        }

                        lstMAINX30[i] = temp2;
                    }
                    // The trailer counts the detail lines only, not the header or itself. Example:
                    // 12 lines give "Z 00012" followed by 73 spaces, 80 characters in all.
                    ZRow = "Z " + string.Format("{0:00000}", lstMAINX30.Count);
                    int intZRow = 73;
                    for (int i = 0; i < intZRow; i++)
                    {
                        ZRow += " ";
                    }
                    // The header goes first, as an empty string when no AMainx30 row came back,
                    // and the trailer goes last.
                    lstMAINX30.Insert(0, mainRow);
                    lstMAINX30.Add(ZRow);
                }
            }
            return lstMAINX30;
        }

        
        #endregion
    }
}
