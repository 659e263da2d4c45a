/*
 * Looks up fraccion records in the database, creates missing ones from the tariff web service, and
 * bulk-loads tariff catalogue data. A single lookup first tries the inherited Select. Only when
 * that finds nothing does it query the tariff web service, insert the first row returned and hand
 * back the new id, so later calls for the same number are served from the database.
 * TaskActualizarFracciones chooses between two bulk loads through an application setting. One is a
 * zipped delimited text file fetched over FTP, split into 83- or 85-field records and sent to
 * stored procedures. The other is a typed web-service response, inserted together with its treaty,
 * restriction and sector rows. Most remaining public methods create a fresh FraccionDAL, pass the
 * argument through and return its result unchanged.
 */
using Brimelor.Shared.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Web;
using SupplyTrack.BLL.Interfaces;
using SupplyTrack.DAL;
using SupplyTrack.DAL.Interfaces;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WSConsultTariffaccess;
using SupplyTrack.Tarifa;
using ResultModel = SupplyTrack.Objects.ResultModel;
using SupplyTrack.Objects.Wrappers;
using System.IO;
using SupplyTrack.Tools;
using SupplyTrack.Events;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Select, Insert, the mapper transaction session, Connection and the login info li are
    /// inherited from GenericBLL, since none of them is declared here; the generic arguments bind
    /// this class to Fraccion entities handled by FraccionDAL with int keys.
    /// </summary>
    public class FraccionBLL : GenericBLL<Fraccion, FraccionDAL, int, Fraccion>
    {
        public FraccionBLL(LoginInfo loginInfo) : base(loginInfo)
        { }

        /// <summary>
        /// The purpose of this function is to validate if a fraccion is a mexican fraccion
        /// it will search on the database if the fraccion already exists when it doesn't it
        /// will try to create it by using the web service that validates the information.
        /// </summary>
        /// <param name="fraccion">
        /// The Fraccion that will be validated.
        /// </param>
        /// <returns>
        /// The Idfraccion of the country will be returned.
        /// </returns>
        public Int32 ValidateFraccion(Fraccion fraccion)
        {
            IList<Fraccion> lstFraccions = new List<Fraccion>();
            var ds = new DataSet();

            // The checks run in order, and each failure returns -1 before the database or the web
            // service is touched. The first three failures also write an error log entry through
            // ErrorLogBLL; a country mismatch returns without logging anything.
            if (fraccion == null)
            {
                ErrorLogBLL.InsertErrorLog(new Exception("Object Fraccion can not be null."),
                                           li);
                return -1;
            }
            else if (String.IsNullOrEmpty(fraccion.Fraccion_Number))
            {
                ErrorLogBLL.InsertErrorLog(new Exception("String Fraccion cannot be null neither an empty string."),
                                           li);
                return -1;
            }
            else if (fraccion.Fraccion_Number.Trim().Length != 8)
            {
                ErrorLogBLL.InsertErrorLog(new Exception("String Fraccion length must be 8."),
                                           li);
                return -1;
            }
            else if(fraccion.IdPais != 193)
                return -1;
            try
            {

                //Try to find the fraccion on the SupplyTrack database.
                lstFraccions = Select(fraccion);

                //if the fraccion is found it is a Mexican Fracciona, do not validate it
                //with the Web Service and return IdFraccion.
                if (lstFraccions != null && lstFraccions.Count > 0)
                {
                    // When several stored rows match, only the first one's IdFraccion is returned
                    // and the web service is not called.
                    return lstFraccions[0].IdFraccion;
                }

                // This point is reached only when the local lookup found nothing. The client is
                // disposed by the using block as soon as the DataSet has been returned.
                using (var ws = WebServiceTool.CreateWSTarifa())
                {
                    ds = ws.ConsultarFracciones(fraccion.Fraccion_Number);
                }

                //Validate dataSet.
                if (ds != null && ds.Tables.Count >0)
                {
                    var MyFraccion = new Fraccion();
		            double tempDouble;
                    DataTable dt = ds.Tables[0];
                    // Only the first row of the first table is read. An empty table, no tables or
                    // a null DataSet skips the insert and ends at the final return -1.
                    if ( dt.Rows.Count > 0 )
                    {
                        MyFraccion.Fraccion_Number = dt.Rows[0]["Fraccion"].ToString().Trim();
                        // Tigi and Tige are set only when the column text parses as a double in
                        // the current culture; otherwise they keep the defaults of the new object.
                        // tempDouble is reused for both parses, which is harmless because each
                        // assignment happens only on success.
                        if (Double.TryParse(dt.Rows[0]["Tigi"].ToString(), out tempDouble))
                            MyFraccion.Tigi = tempDouble;
                        if (Double.TryParse(dt.Rows[0]["Tige"].ToString(), out tempDouble))
                            MyFraccion.Tige = tempDouble;
                        MyFraccion.Descripcion = dt.Rows[0]["Descripcion"].ToString();
                        // The record is stored with the same country id that the guard above
                        // requires, so a later Select for this number and country finds it and
                        // skips the web service.
                        MyFraccion.IdPais = 193;
                        //Try to insert the Fraccion into the database.
                        return Insert(MyFraccion);
                    }       
                }
            }
            catch (SupplyTrackException Ex)
            {
                // Any mapper transaction still open is rolled back before the exception leaves, so
                // a session begun by Select or Insert is not left pending for the caller.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw Ex;
            }
            catch (Exception Ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Other exceptions are wrapped with the connection, the login and the current
                // request URL. Because this reads HttpContext.Current.Request, the wrapping
                // expects to run while an HTTP request is in progress.
                throw new SupplyTrackUnhandledException(Ex, Connection, li.Login,
                                                    HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // This is reached when the service returns no usable row, so -1 covers both rejected
            // input and a number the service does not know.
            return -1;
        }

		/// <summary>
		/// Devuelve la fraccion de la BD a partir de su numero.
		/// </summary>
		/// <param name="p_fraccionNumber">
		/// El numero de la fraccion de 8 digitos.
		/// </param>
		/// <param name="p_idPais">
		/// El id del pais.
		/// </param>
		/// <param name="all">
		/// Si es true la busqueda se hace aunque el numero de fraccion venga vacio.
		/// </param>
		/// <returns>
		/// Una Fraccion.
		/// </returns>
		public Fraccion GetFraccionByFraccionNumber(string p_fraccionNumber, int p_idPais, bool all)
		{
			// Null comes back only for an empty number with all set to false. An empty number with
			// all set to true, and any non-empty number, both go to the two-argument overload. For
			// example, ("", 193, false) returns null at once, while ("", 193, true) runs the
			// lookup with an empty number, which ValidateFraccion then rejects.
			if (String.IsNullOrEmpty(p_fraccionNumber) && all)
			{
				return GetFraccionByFraccionNumber(p_fraccionNumber, p_idPais);
			}
			if(!String.IsNullOrEmpty(p_fraccionNumber))
			{
				return GetFraccionByFraccionNumber(p_fraccionNumber, p_idPais);
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// Returns the first stored match for the number and country. Otherwise it tries to create
        /// the record through ValidateFraccion and reloads it by the id returned. The result is
        /// null when the number is not stored and cannot be created, for example when p_idPais is
        /// not 193, the number is not 8 characters long, or the service has no row for it.
        /// </summary>
        public Fraccion GetFraccionByFraccionNumber(string p_fraccionNumber, int p_idPais)
        {

            try
            {
                //Try to find the fraccion on the SupplyTrack database.
                IList<Fraccion> lstFraccions = Select(new Fraccion
                                                      {
                                                          Fraccion_Number = p_fraccionNumber,
                                                          IdPais = p_idPais
                                                      });

                //if the fraccion is found it is a Mexican Fracciona, do not validate it
                //with the Web Service and return IdFraccion.
                if (lstFraccions != null && lstFraccions.Count > 0)
                    return lstFraccions[0];


                //Try to insert the Fraccion into the database (with the Web Service Tarifa).
                int idFraccion = ValidateFraccion(new Fraccion
                                                  {
                                                      Fraccion_Number = p_fraccionNumber,
                                                      IdPais = p_idPais
                                                  });
                //Try to select the Fraccion.
                if (idFraccion > 0)
                    return Select(idFraccion);
            }
            catch (SupplyTrackException Ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw Ex;
            }
            catch (Exception Ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(Ex, Connection, li.Login,
                                                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return null;

        }

        /// <summary>
        /// Chooses the fraccion number to report for a part: either the one resolved from the
        /// passed HTSPlant and country, or the one stored on the part record. For example, plant
        /// "9999999999" with part "01012101" returns "01012101"; plant "01012101" returns
        /// "01012101" whatever the part holds; no plant match returns the part's number.
        /// </summary>
        public string ValidFraccionbyPart(ParteModelo ParamParteModelo)
        {
            var FraccPlant = new Fraccion();
            var FrPart = new Fraccion();
            var FrBLL = new FraccionBLL(li);
            var Parte = new ParteModelo();
            var ParteBLL = new ParteModeloBLL(li);
            // The part is reloaded by the id on the passed model, but HTSPlant and IdPais are read
            // from the passed model itself, not from the reloaded part.
            Parte = ParteBLL.Select(ParamParteModelo.IdParte);
            // GetFraccionByFraccionNumber can insert a new fraccion through the web service, so
            // this read path may write to the database when HTSPlant is not yet stored.
            FraccPlant =
                FrBLL.GetFraccionByFraccionNumber(ParamParteModelo.HTSPlant,
                                                  ParamParteModelo.IdPais);
	        // Without a stored part, or with an IdFraccion that is not above zero, FrPart stays
	        // the freshly constructed Fraccion, and the final return gives whatever number a new
	        // Fraccion holds.
	        if (Parte != null && Parte.IdFraccion > 0)
                FrPart = FrBLL.Select(Parte.IdFraccion);
            if (FraccPlant != null && FrPart != null)
            {
                // The part's number replaces the plant's only when the plant resolves to exactly
                // "9999999999" and the part does not. The comparison is plain string equality.
                if ((FraccPlant.Fraccion_Number == "9999999999")
                    && (FrPart.Fraccion_Number != "9999999999"))
                    return FrPart.Fraccion_Number;
            }

            // When both lookups succeed and the rule above does not apply, the plant's number is
            // returned.
            if (FraccPlant != null) 
                return FraccPlant.Fraccion_Number;
            return FrPart.Fraccion_Number;
        }

        /// <summary>
        /// Builds a filter holding only the id and the login's culture, so the DAL receives the
        /// caller's culture together with the id.
        /// </summary>
        public Fraccion SelectFraccionPais(int idFraccion)
        {
            var _dalFraccion = new FraccionDAL();
            var objFraccion = new Fraccion();

            objFraccion.IdFraccion = idFraccion;
            objFraccion.Culture = li.Culture;

            return _dalFraccion.SelectFraccionPais(objFraccion);

        }

        /// <summary>
        /// These methods pass their argument straight through to a new FraccionDAL instance, with
        /// no checks or conversion added here.
        /// </summary>
        public void InsertFraccionesXCreador(FraccionesXCreador param)
        {
            var _dalFraccion = new FraccionDAL();

            _dalFraccion.InsertFraccionesXCreador(param);
        }
        public void UpdateFraccionesXCreador(FraccionesXCreador param)
        {
            var _dalFraccion = new FraccionDAL();

            _dalFraccion.UpdateFraccionesXCreador(param);
        }
        /// <summary>
        /// TriggerImportExportFormHTSCodeAutomaticallyCreated calls this with a finder set to
        /// Automatic true and Notified false.
        /// </summary>
        public IList<FraccionesXCreador> SelectFraccionesXCreador(FraccionFinder finder)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.SelectFraccionesXCreador(finder);
        }

        /// <summary>
        /// Processes FraccionesXCreador rows marked Automatic but not yet Notified. For each row
        /// linked to a prepedimento, it fills an ImportExportFormHTSCodeAutomaticallyCreated object
        /// and then stores Notified = true, so the same row is not selected again on the next run.
        /// </summary>
        public void TriggerImportExportFormHTSCodeAutomaticallyCreated()
        {
            var finder = new FraccionFinder();
            var _dalFraccion = new FraccionDAL();
            finder.Automatic = true;
            finder.Notified = false;

            IList<FraccionesXCreador> lstModified = SelectFraccionesXCreador(finder);

            foreach (FraccionesXCreador item in lstModified)
            {
                // Rows without an IdPrepedimento are neither used nor marked. They keep matching
                // the finder and are examined again on every run.
                if (item.IdPrepedimento.HasValue)
                {
                    // The event object receives the prepedimento and fraccion ids and is disposed
                    // when the using block ends, before the row is marked.
                    using (var evento = new ImportExportFormHTSCodeAutomaticallyCreated())
                    {
                        evento.IdPedimento = item.IdPrepedimento;
                        evento.IdFraccion = item.IdFraccion;
                    }

                    // Marking comes after the event block, so an exception while building or
                    // disposing the event leaves the row unnotified and it is picked up again on
                    // the next run.
                    item.Notified = true;
                    UpdateFraccionesXCreador(item);
                }
            }

        }
        //este metodo valida si la tasa que regreso el WS no esta restringida por el acceso a fracciones;
        public Boolean IsRestrictedByTariffAccess(Int32 p_IdFraccion)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.IsRestrictedByTariffAccess(p_IdFraccion);

        }
        //este metodo es para la carga de fracciones por EDICOMEX
        public IList<Fraccion> SelectAllFrac()
        {
            var _dalFraccion = new FraccionDAL();
            return _dalFraccion.SelectAllFractions();
        }
        //Consulta la Fraccion para ver si existe.
        public int ExistsFraccionByNumberAndCountry(Fraccion obj)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.ExistsFraccionByNumberAndCountry(obj);
        }
        /// <summary>
        /// Each tasa method returns a single double from the DAL for the given Fraccion or
        /// FraccionTasa filter; no default or rounding is applied here.
        /// </summary>
        public double tasaFraccionByNumberAndCountry(Fraccion obj)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.tasaFraccionByNumberAndCountry(obj);
        }
        public double tasaFraccionTratado(FraccionTasa obj)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.tasaFraccionTratado(obj);
        }
        public double tasaFraccionSector(FraccionTasa obj)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.tasaFraccionSector(obj);
        }
        public double SeleccionaADV(int IdPartida)
        {
            var _dalFraccion = new FraccionDAL();

            return _dalFraccion.SeleccionaADV(IdPartida);

        }
        public void UpdateFraccionDescription(Fraccion fraccion)
        {
            var _dalFraccion = new FraccionDAL();

            _dalFraccion.UpdateFraccionDescription(fraccion);
        }
        /// <summary>
        /// consulta la info del archivo generado por Edicomex (taks que corresponde)
        /// </summary>
        /// <param name="control"></param>
        public void TaskConsultaFraccionesEDICOMEX(TaskControl control)
        {
            try
            {
                // Every stored procedure call of the file load uses this configured connection
                // string.
                InsertTariffInfo(ApplicationSettings.ConnectionString);
            }
            catch (Exception)
            {
            }


        }
        //Nota: en el llamado del metodo se necesita "try catch" para manejar las excepciones generadas por este metodo
        public Stream DownloadFileFromFTP(string fileNameToDownload)
        {
            // Connects with the download URL and the prevalidator user and password from
            // ApplicationSettings over FTP; archivo disposes the stream returned.
            var ftp = new FTPClass(ApplicationSettings.FTPEDICOMEXURL_Download,
                                  ApplicationSettings.FTPEDICOMEXUser_Prevalidator,
                                  ApplicationSettings.FTPEDICOMEXPassword_Prevalidator,  ProtocoloToUse.FTP);
                                
	        // The file requested is the one named by
	        // ApplicationSettings.FTPEDICOMEXFilename_Upload.
	        return ftp.DownloadFile(ApplicationSettings.FTPEDICOMEXFilename_Upload);
        }
        //Nota: en el llamado de este metodo se necesita "TRY CATCH" para manejar las excepciones generadas por este metodo
        public string archivo()
        {
            var rm = new ResultMessages();
            var ResultMessages = new ResultModel();
            ResultMessages.Success = false;
            
            try
            {
                // The result is the text of the matching zip entry. It is an empty string when no
                // stream comes back, and null when anything inside the try throws, because both
                // catch blocks fall through to the final return null.
                Stream ms = DownloadFileFromFTP(ApplicationSettings.FTPEDICOMEXFilename_Upload);
                var resultado = new StringBuilder();
                if (ms != null)
                {

                    string text = string.Empty;
                    using (ms)
                    {
                        using (var outFile = new MemoryStream())
                        {
                            // The FTP stream is copied into memory and rewound, so the zip reader
                            // gets the whole archive positioned at its start.
                            ms.CopyTo(outFile);
                            outFile.Position = 0;

                            var memstream = new MemoryStream();
                            Ionic.Zip.ZipFile unZipper = Ionic.Zip.ZipFile.Read(outFile);
                            // Every entry whose name matches the configured text file name,
                            // compared case-insensitively through ToUpper on both sides, is
                            // extracted into the same memory stream. If several entries match,
                            // their contents follow one another. Each entry that does not match
                            // only adds an error message.
                            foreach (Ionic.Zip.ZipEntry unzippedFile in unZipper)
                            {
                                if (unzippedFile.FileName.ToUpper() == ApplicationSettings.FTPEDICOMEXFileTextname_Upload.ToUpper())
                                {
                                    unzippedFile.Extract(memstream);
                                }
                                else
                                    ResultMessages.AddError(Resources.LogMessages.FileNotFound);
                            }
                            // Extraction leaves the stream at its end, so it is rewound before
                            // reading. If no entry matched, the stream is empty and the result is
                            // an empty string.
                            memstream.Position = 0;
                            var systemRead = new StreamReader(memstream);
                            // The text is read line by line and rejoined with AppendLine, so every
                            // line ends with Environment.NewLine whatever the file itself used.
                            // Those line breaks end up at the start of records, which is why the
                            // insert methods strip \r and \n from the first field.
                            while ( systemRead.Peek() > -1)
                            {
                                text = systemRead.ReadLine();
                                resultado.AppendLine(text);
                            }
                        }

                    }
                }
                if ((bool)ResultMessages.Success)
                {
                    ResultMessages.AddResult(ApplicationSettings.FTPEDICOMEXFilename_Upload);
                    ResultMessages.AddResult(resultado.ToString());
                }
                return resultado.ToString();
            }
            catch (System.Net.WebException ew)
            {
                ResultMessages.AddError(ew.Message);
            }
            catch (Exception ex)
            {
                ResultMessages.AddError(ex.Message);
            }
            return null;
        }
        //este metodo inserta las fracciones que vengan de edicomex
        public void InsertTariffInfo(string CNet)
        {
            // A null or empty result from archivo, as after a failed download or an archive with
            // no matching entry, ends the load without inserting anything.
            string resultado = archivo();
            if (!string.IsNullOrEmpty(resultado))
            {
                // Records are separated by |~^| and fields by |~|. For example,
                // "A|~|B|~^|C|~||~|E" gives the records "A|~|B" and "C|~||~|E", and the second
                // splits into C, an empty field and E.
                var seprSeparator = new string[] { "|~^|" };
                var subSepSeparator = new string[] { "|~|" };

                // RemoveEmptyEntries drops empty records, such as one after a trailing separator.
                // Fields are split with None instead, so empty fields keep their place and the
                // field count stays fixed.
                string[] resultPartesSeparator = resultado.Split(seprSeparator, StringSplitOptions.RemoveEmptyEntries);
                var resultFinalSeparator = new  List<string>();
                foreach (var part in resultPartesSeparator)
                {
                    string[] resfinal = part.Split(subSepSeparator, StringSplitOptions.None);
                    // The field count selects the layout: 83 fields go to the procedure without
                    // Nico, 85 to the one with Nico. A record with any other count is skipped
                    // without a message.
                    if (resfinal.Length == 83)
                    {
                        InsertarFraccionesSinNico(resfinal, CNet);
                    }
                    else if (resfinal.Length == 85)
                    {
                        InsertarFraccionesConNico(resfinal, CNet);
                    }
                }
            } 
        }
        /// <summary>
        /// Maps the 83 fields to the 83 parameters of InsertarFraccionesEdicomex by position, so
        /// field k becomes param[k]. Moving or adding a field shifts every later parameter.
        /// </summary>
        private void InsertarFraccionesSinNico(string[] arrCampos, string CNet)
        {
            var param = new SqlParameter[83];


            // Stripping \r and \n matters because archivo rebuilt the text with AppendLine, so the
            // line break before each record ends up at the start of its first field.
            arrCampos[0] = arrCampos[0].Replace(" ", ""); //esto es para nunca tener en la insercion fracciones con espacios ' '
            arrCampos[0] = arrCampos[0].Replace("\n", ""); //esto es para nunca tener en la insercion fracciones con espacios '\n'
            arrCampos[0] = arrCampos[0].Replace("\r", ""); //esto es para nunca tener en la insercion fracciones con espacios '\r'
            param[0] = new SqlParameter("@Fraccion", arrCampos[0]);
            param[1] = new SqlParameter("@Seccion", arrCampos[1]);
            param[2] = new SqlParameter("@DSeccion", arrCampos[2]);
            param[3] = new SqlParameter("@Capitulo", arrCampos[3]);
            param[4] = new SqlParameter("@DCapitulo", arrCampos[4]);
            param[5] = new SqlParameter("@Partida", arrCampos[5]);
            param[6] = new SqlParameter("@DPartida", arrCampos[6]);
            param[7] = new SqlParameter("@SubPart", arrCampos[7]);
            param[8] = new SqlParameter("@DSubPart", arrCampos[8]);
            param[9] = new SqlParameter("@DFraccion", arrCampos[9]);
            // Numeric fields follow one rule: an empty field is bound as its string, and a
            // non-empty one is converted. Convert.ToInt32, float.Parse and Convert.ToDecimal use
            // the current culture and throw on non-numeric text. That stops the remaining records,
            // while records already sent stay inserted.
            if (String.IsNullOrEmpty(arrCampos[10]))
                param[10] = new SqlParameter("@Unidad", arrCampos[10]);
            else
                param[10] = new SqlParameter("@Unidad", Convert.ToInt32(arrCampos[10]));
            // @Igi and @Ige are converted to float, while the Iva and Impff fields are converted
            // to decimal.
            if (String.IsNullOrEmpty(arrCampos[11]))
                param[11] = new SqlParameter("@Igi", (arrCampos[11]));
            else
                param[11] = new SqlParameter("@Igi", float.Parse(arrCampos[11]));
            if (String.IsNullOrEmpty(arrCampos[12]))
                param[12] = new SqlParameter("@Ivai", (arrCampos[12]));
            else
                param[12] = new SqlParameter("@Ivai", Convert.ToDecimal(arrCampos[12]));
            if (String.IsNullOrEmpty(arrCampos[13]))
                param[13] =  new SqlParameter("@Ivaiff", (arrCampos[13]));
            else
                param[13] =  new SqlParameter("@Ivaiff", Convert.ToDecimal(arrCampos[13]));
            if (String.IsNullOrEmpty(arrCampos[14]))
                param[14] = new SqlParameter("@Impff", (arrCampos[14]));
            else
                param[14] = new SqlParameter("@Impff", Convert.ToDecimal(arrCampos[14]));
            if (String.IsNullOrEmpty(arrCampos[15]))
                param[15] = new SqlParameter("@Ige", (arrCampos[15]));
            else
                param[15] = new SqlParameter("@Ige", float.Parse(arrCampos[15]));
            if (String.IsNullOrEmpty(arrCampos[16]))
                param[16] = new SqlParameter("@Ivae", (arrCampos[16]));
            else
                param[16] = new SqlParameter("@Ivae", Convert.ToDecimal(arrCampos[16]));
            if (String.IsNullOrEmpty(arrCampos[17]))
                param[17] = new SqlParameter("@Ivaeff", (arrCampos[17]));
            else
                param[17] = new SqlParameter("@Ivaeff", Convert.ToDecimal(arrCampos[17]));
            // Fields 18 to 58 are bound as text without conversion, including the three-letter
            // columns from @Arg to @Vnm.
            param[18] = new SqlParameter("@Textimp", arrCampos[18]);
            param[19] = new SqlParameter("@Restricci", arrCampos[19]);
            param[20] = new SqlParameter("@Restricce", arrCampos[20]);
            param[21] = new SqlParameter("@Anexos", arrCampos[21]);
            param[22] = new SqlParameter("@Anexo18", arrCampos[22]);
            param[23] = new SqlParameter("@CuotasComp", arrCampos[23]);
            param[24] = new SqlParameter("@Cuposi", arrCampos[24]);
            param[25] = new SqlParameter("@Cupose", arrCampos[25]);
            param[26] = new SqlParameter("@Observai", arrCampos[26]);
            param[27] = new SqlParameter("@Observae", arrCampos[27]);
            param[28] = new SqlParameter("@Arg", arrCampos[28]);
            param[29] = new SqlParameter("@Aus", arrCampos[29]);
            param[30] = new SqlParameter("@Bol", arrCampos[30]);
            param[31] = new SqlParameter("@Bra", arrCampos[31]);
            param[32] = new SqlParameter("@Can", arrCampos[32]);
            param[33] = new SqlParameter("@Chi", arrCampos[33]);
            param[34] = new SqlParameter("@Col", arrCampos[34]);
            param[35] = new SqlParameter("@Cos", arrCampos[35]);
            param[36] = new SqlParameter("@Cub", arrCampos[36]);
            param[37] = new SqlParameter("@Ecu", arrCampos[37]);
            param[38] = new SqlParameter("@Eua", arrCampos[38]);
            param[39] = new SqlParameter("@Eur", arrCampos[39]);
            param[40] = new SqlParameter("@Gua", arrCampos[40]);
            param[41] = new SqlParameter("@Hon", arrCampos[41]);
            param[42] = new SqlParameter("@Isl", arrCampos[42]);
            param[43] = new SqlParameter("@Isr", arrCampos[43]);
            param[44] = new SqlParameter("@Jap", arrCampos[44]);
            param[45] = new SqlParameter("@Lie", arrCampos[45]);
            param[46] = new SqlParameter("@Nic", arrCampos[46]);
            param[47] = new SqlParameter("@Nor", arrCampos[47]);
            param[48] = new SqlParameter("@Nzl", arrCampos[48]);
            param[49] = new SqlParameter("@Pan", arrCampos[49]);
            param[50] = new SqlParameter("@Par", arrCampos[50]);
            param[51] = new SqlParameter("@Per", arrCampos[51]);
            param[52] = new SqlParameter("@Sal", arrCampos[52]);
            param[53] = new SqlParameter("@Sgp", arrCampos[53]);
            param[54] = new SqlParameter("@Sui", arrCampos[54]);
            param[55] = new SqlParameter("@Uru", arrCampos[55]);
            param[56] = new SqlParameter("@Ven", arrCampos[56]);
            param[57] = new SqlParameter("@Vnm", arrCampos[57]);
            param[58] = new SqlParameter("@Textpai", arrCampos[58]);
            // Fields 59 to 81 fill the @Pps parameters using the same empty-or-float rule.
            if (String.IsNullOrEmpty(arrCampos[59]))
                param[59] = new SqlParameter("@Ppsi", arrCampos[59]);
            else
                param[59] = new SqlParameter("@Ppsi", float.Parse(arrCampos[59]));
            if (String.IsNullOrEmpty(arrCampos[60]))
                param[60] = new SqlParameter("@Ppsii", arrCampos[60]);
            else
                param[60] = new SqlParameter("@Ppsii", float.Parse(arrCampos[60]));
            if (String.IsNullOrEmpty(arrCampos[61]))
                param[61] = new SqlParameter("@Ppsiii", arrCampos[61]);
            else
                param[61] = new SqlParameter("@Ppsiii", float.Parse(arrCampos[61]));
            if (String.IsNullOrEmpty(arrCampos[62]))
                param[62] = new SqlParameter("@Ppsiv", arrCampos[62]);
            else
                param[62] = new SqlParameter("@Ppsiv", float.Parse(arrCampos[62]));
            if (String.IsNullOrEmpty(arrCampos[63]))
                param[63] = new SqlParameter("@Ppsv", arrCampos[63]);
            else
                param[63] = new SqlParameter("@Ppsv", float.Parse(arrCampos[63]));
            if (String.IsNullOrEmpty(arrCampos[64]))
                param[64] = new SqlParameter("@Ppsvi", arrCampos[64]);
            else
                param[64] = new SqlParameter("@Ppsvi", float.Parse(arrCampos[64]));
            if (String.IsNullOrEmpty(arrCampos[65]))
                param[65] = new SqlParameter("@Ppsvii", arrCampos[65]);
            else
                param[65] = new SqlParameter("@Ppsvii", float.Parse(arrCampos[65]));
            if (String.IsNullOrEmpty(arrCampos[66]))
                param[66] = new SqlParameter("@Ppsviii", arrCampos[66]);
            else
                param[66] = new SqlParameter("@Ppsviii", float.Parse(arrCampos[66]));
            if (String.IsNullOrEmpty(arrCampos[67]))
                param[67] = new SqlParameter("@Ppsix", arrCampos[67]);
            else
                param[67] = new SqlParameter("@Ppsix", float.Parse(arrCampos[67]));
            if (String.IsNullOrEmpty(arrCampos[68]))
                param[68] = new SqlParameter("@Ppsx", arrCampos[68]);
            else
                param[68] = new SqlParameter("@Ppsx", float.Parse(arrCampos[68]));
            if (String.IsNullOrEmpty(arrCampos[69]))
                param[69] = new SqlParameter("@Ppsxi", arrCampos[69]);
            else
                param[69] = new SqlParameter("@Ppsxi", float.Parse(arrCampos[69]));
            if (String.IsNullOrEmpty(arrCampos[70]))
                param[70] = new SqlParameter("@Ppsxii", arrCampos[70]);
            else
                param[70] = new SqlParameter("@Ppsxii", float.Parse(arrCampos[70]));
            if (String.IsNullOrEmpty(arrCampos[71]))
                param[71] = new SqlParameter("@Ppsxiii", arrCampos[71]);
            else
                param[71] = new SqlParameter("@Ppsxiii", float.Parse(arrCampos[71]));
            if (String.IsNullOrEmpty(arrCampos[72]))
                param[72] = new SqlParameter("@Ppsxiv", arrCampos[72]);
            else
                param[72] = new SqlParameter("@Ppsxiv", float.Parse(arrCampos[72]));
            if (String.IsNullOrEmpty(arrCampos[73]))
                param[73] = new SqlParameter("@Ppsxv", arrCampos[73]);
            else
                param[73] = new SqlParameter("@Ppsxv", float.Parse(arrCampos[73]));
            if (String.IsNullOrEmpty(arrCampos[74]))
                param[74] = new SqlParameter("@Ppsxvi", arrCampos[74]);
            else
                param[74] = new SqlParameter("@Ppsxvi", float.Parse(arrCampos[74]));
            if (String.IsNullOrEmpty(arrCampos[75]))
                param[75] = new SqlParameter("@Ppsxvii", arrCampos[75]);
            else
                param[75] = new SqlParameter("@Ppsxvii", float.Parse(arrCampos[75]));
            if (String.IsNullOrEmpty(arrCampos[76]))
                param[76] = new SqlParameter("@Ppsxviii", arrCampos[76]);
            else
                param[76] = new SqlParameter("@Ppsxviii", float.Parse(arrCampos[76]));
            if (String.IsNullOrEmpty(arrCampos[77]))
                param[77] = new SqlParameter("@Ppsxix", arrCampos[77]);
            else
                param[77] = new SqlParameter("@Ppsxix", float.Parse(arrCampos[77]));
            if (String.IsNullOrEmpty(arrCampos[78]))
                param[78] = new SqlParameter("@Ppsxx", arrCampos[78]);
            else
                param[78] = new SqlParameter("@Ppsxx", float.Parse(arrCampos[78]));
            if (String.IsNullOrEmpty(arrCampos[79]))
                param[79] = new SqlParameter("@Ppsxxi", arrCampos[79]);
            else
                param[79] = new SqlParameter("@Ppsxxi", float.Parse(arrCampos[79]));
            if (String.IsNullOrEmpty(arrCampos[80]))
                param[80] = new SqlParameter("@Ppsxxii", arrCampos[80]);
            else
                param[80] = new SqlParameter("@Ppsxxii", float.Parse(arrCampos[80]));
            if (String.IsNullOrEmpty(arrCampos[81]))
                param[81] = new SqlParameter("@Ppsxxiii", arrCampos[81]);
            else
                param[81] = new SqlParameter("@Ppsxxiii", float.Parse(arrCampos[81]));
            // The date field is read with a two-digit year: "20" is inserted at index 6 to make
            // the year four digits. For example, "15/03/24" becomes "15/03/2024" and parses as 15
            // March 2024 under the invariant culture. Text shorter than six characters, or text
            // that does not match dd/MM/yyyy after the insert, throws.
            if (String.IsNullOrEmpty(arrCampos[82]))
                param[82] = new SqlParameter("@Fecha", arrCampos[82]);
            else
                param[82] = new SqlParameter("@Fecha", DateTime.ParseExact(arrCampos[82].Insert(6, "20"), "dd/MM/yyyy", CultureInfo.InvariantCulture));
            // Each record is its own stored-procedure call on a connection string, and no
            // transaction is opened here, so a failure on one record does not undo the records
            // inserted before it.
            SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFraccionesEdicomex", param);
        }
        private void InsertarFraccionesConNico(string[] arrCampos, string CNet)
        {
            // Holds 84 parameters: the 83 of the other layout plus @DesNico, which is placed last.
            var param = new SqlParameter[84];

            arrCampos[0] = arrCampos[0].Replace(" ", ""); //esto es para nunca tener en la insercion fracciones con espacios ' '
            arrCampos[0] = arrCampos[0].Replace("\n", ""); //esto es para nunca tener en la insercion fracciones con espacios '\n'
            arrCampos[0] = arrCampos[0].Replace("\r", ""); //esto es para nunca tener en la insercion fracciones con espacios '\r'
            // For example, a cleaned field 0 of "01012101" and a field 1 of "01" are stored as
            // "0101210101".
            param[0] = new SqlParameter("@Fraccion", arrCampos[0] + arrCampos[1]);
            param[1] = new SqlParameter("@Seccion", arrCampos[2]);
            param[2] = new SqlParameter("@DSeccion", arrCampos[3]);
            param[3] = new SqlParameter("@Capitulo", arrCampos[4]);
            param[4] = new SqlParameter("@DCapitulo", arrCampos[5]);
            param[5] = new SqlParameter("@Partida", arrCampos[6]);
            param[6] = new SqlParameter("@DPartida", arrCampos[7]);
            param[7] = new SqlParameter("@SubPart", arrCampos[8]);
            param[8] = new SqlParameter("@DSubPart", arrCampos[9]);
            param[9] = new SqlParameter("@DFraccion", arrCampos[10]);

            if (String.IsNullOrEmpty(arrCampos[12]))
                param[10] = new SqlParameter("@Unidad", arrCampos[12]);
            else
                param[10] = new SqlParameter("@Unidad", Convert.ToInt32(arrCampos[12]));
            if (String.IsNullOrEmpty(arrCampos[13]))
                param[11] = new SqlParameter("@Igi", (arrCampos[13]));
            else
                param[11] = new SqlParameter("@Igi", float.Parse(arrCampos[13]));
            if (String.IsNullOrEmpty(arrCampos[14]))
                param[12] = new SqlParameter("@Ivai", (arrCampos[14]));
            else
                param[12] = new SqlParameter("@Ivai", Convert.ToDecimal(arrCampos[14]));
            if (String.IsNullOrEmpty(arrCampos[15]))
                param[13] = new SqlParameter("@Ivaiff", (arrCampos[15]));
            else
                param[13] = new SqlParameter("@Ivaiff", Convert.ToDecimal(arrCampos[15]));
            if (String.IsNullOrEmpty(arrCampos[16]))
                param[14] = new SqlParameter("@Impff", (arrCampos[16]));
            else
                param[14] = new SqlParameter("@Impff", Convert.ToDecimal(arrCampos[16]));
            if (String.IsNullOrEmpty(arrCampos[17]))
                param[15] = new SqlParameter("@Ige", (arrCampos[17]));
            else
                param[15] = new SqlParameter("@Ige", float.Parse(arrCampos[17]));
            if (String.IsNullOrEmpty(arrCampos[18]))
                param[16] = new SqlParameter("@Ivae", (arrCampos[18]));
            else
                param[16] = new SqlParameter("@Ivae", Convert.ToDecimal(arrCampos[18]));
            if (String.IsNullOrEmpty(arrCampos[19]))
                param[17] = new SqlParameter("@Ivaeff", (arrCampos[19]));
            else
                param[17] = new SqlParameter("@Ivaeff", Convert.ToDecimal(arrCampos[19]));
            param[18] = new SqlParameter("@Textimp", arrCampos[20]);
            param[19] = new SqlParameter("@Restricci", arrCampos[21]);
            param[20] = new SqlParameter("@Restricce", arrCampos[22]);
            param[21] = new SqlParameter("@Anexos", arrCampos[23]);
            param[22] = new SqlParameter("@Anexo18", arrCampos[24]);
            param[23] = new SqlParameter("@CuotasComp", arrCampos[25]);
            param[24] = new SqlParameter("@Cuposi", arrCampos[26]);
            param[25] = new SqlParameter("@Cupose", arrCampos[27]);
            param[26] = new SqlParameter("@Observai", arrCampos[28]);
            param[27] = new SqlParameter("@Observae", arrCampos[29]);
            param[28] = new SqlParameter("@Arg", arrCampos[30]);
            param[29] = new SqlParameter("@Aus", arrCampos[31]);
            param[30] = new SqlParameter("@Bol", arrCampos[32]);
            param[31] = new SqlParameter("@Bra", arrCampos[33]);
            param[32] = new SqlParameter("@Can", arrCampos[34]);
            param[33] = new SqlParameter("@Chi", arrCampos[35]);
            param[34] = new SqlParameter("@Col", arrCampos[36]);
            param[35] = new SqlParameter("@Cos", arrCampos[37]);
            param[36] = new SqlParameter("@Cub", arrCampos[38]);
            param[37] = new SqlParameter("@Ecu", arrCampos[39]);
            param[38] = new SqlParameter("@Eua", arrCampos[40]);
            param[39] = new SqlParameter("@Eur", arrCampos[41]);
            param[40] = new SqlParameter("@Gua", arrCampos[42]);
            param[41] = new SqlParameter("@Hon", arrCampos[43]);
            param[42] = new SqlParameter("@Isl", arrCampos[44]);
            param[43] = new SqlParameter("@Isr", arrCampos[45]);
            param[44] = new SqlParameter("@Jap", arrCampos[46]);
            param[45] = new SqlParameter("@Lie", arrCampos[47]);
            param[46] = new SqlParameter("@Nic", arrCampos[48]);
            param[47] = new SqlParameter("@Nor", arrCampos[49]);
            param[48] = new SqlParameter("@Nzl", arrCampos[50]);
            param[49] = new SqlParameter("@Pan", arrCampos[51]);
            param[50] = new SqlParameter("@Par", arrCampos[52]);
            param[51] = new SqlParameter("@Per", arrCampos[53]);
            param[52] = new SqlParameter("@Sal", arrCampos[54]);
            param[53] = new SqlParameter("@Sgp", arrCampos[55]);
            param[54] = new SqlParameter("@Sui", arrCampos[56]);
            param[55] = new SqlParameter("@Uru", arrCampos[57]);
            param[56] = new SqlParameter("@Ven", arrCampos[58]);
            param[57] = new SqlParameter("@Vnm", arrCampos[59]);
            param[58] = new SqlParameter("@Textpai", arrCampos[60]);
            if (String.IsNullOrEmpty(arrCampos[61]))
                param[59] = new SqlParameter("@Ppsi", arrCampos[61]);
            else
                param[59] = new SqlParameter("@Ppsi", float.Parse(arrCampos[61]));
            if (String.IsNullOrEmpty(arrCampos[62]))
                param[60] = new SqlParameter("@Ppsii", arrCampos[62]);
            else
                param[60] = new SqlParameter("@Ppsii", float.Parse(arrCampos[62]));
            if (String.IsNullOrEmpty(arrCampos[63]))
                param[61] = new SqlParameter("@Ppsiii", arrCampos[63]);
            else
                param[61] = new SqlParameter("@Ppsiii", float.Parse(arrCampos[63]));
            if (String.IsNullOrEmpty(arrCampos[64]))
                param[62] = new SqlParameter("@Ppsiv", arrCampos[64]);
            else
                param[62] = new SqlParameter("@Ppsiv", float.Parse(arrCampos[64]));
            if (String.IsNullOrEmpty(arrCampos[65]))
                param[63] = new SqlParameter("@Ppsv", arrCampos[65]);
            else
                param[63] = new SqlParameter("@Ppsv", float.Parse(arrCampos[65]));
            if (String.IsNullOrEmpty(arrCampos[66]))
                param[64] = new SqlParameter("@Ppsvi", arrCampos[66]);
            else
                param[64] = new SqlParameter("@Ppsvi", float.Parse(arrCampos[66]));
            if (String.IsNullOrEmpty(arrCampos[67]))
                param[65] = new SqlParameter("@Ppsvii", arrCampos[67]);
            else
                param[65] = new SqlParameter("@Ppsvii", float.Parse(arrCampos[67]));
            if (String.IsNullOrEmpty(arrCampos[68]))
                param[66] = new SqlParameter("@Ppsviii", arrCampos[68]);
            else
                param[66] = new SqlParameter("@Ppsviii", float.Parse(arrCampos[68]));
            if (String.IsNullOrEmpty(arrCampos[69]))
                param[67] = new SqlParameter("@Ppsix", arrCampos[69]);
            else
                param[67] = new SqlParameter("@Ppsix", float.Parse(arrCampos[69]));
            if (String.IsNullOrEmpty(arrCampos[70]))
                param[68] = new SqlParameter("@Ppsx", arrCampos[70]);
            else
                param[68] = new SqlParameter("@Ppsx", float.Parse(arrCampos[70]));
            if (String.IsNullOrEmpty(arrCampos[71]))
                param[69] = new SqlParameter("@Ppsxi", arrCampos[71]);
            else
                param[69] = new SqlParameter("@Ppsxi", float.Parse(arrCampos[71]));
            if (String.IsNullOrEmpty(arrCampos[72]))
                param[70] = new SqlParameter("@Ppsxii", arrCampos[72]);
            else
                param[70] = new SqlParameter("@Ppsxii", float.Parse(arrCampos[72]));
            if (String.IsNullOrEmpty(arrCampos[73]))
                param[71] = new SqlParameter("@Ppsxiii", arrCampos[73]);
            else
                param[71] = new SqlParameter("@Ppsxiii", float.Parse(arrCampos[73]));
            if (String.IsNullOrEmpty(arrCampos[74]))
                param[72] = new SqlParameter("@Ppsxiv", arrCampos[74]);
            else
                param[72] = new SqlParameter("@Ppsxiv", float.Parse(arrCampos[74]));
            if (String.IsNullOrEmpty(arrCampos[75]))
                param[73] = new SqlParameter("@Ppsxv", arrCampos[75]);
            else
                param[73] = new SqlParameter("@Ppsxv", float.Parse(arrCampos[75]));
            if (String.IsNullOrEmpty(arrCampos[76]))
                param[74] = new SqlParameter("@Ppsxvi", arrCampos[76]);
            else
                param[74] = new SqlParameter("@Ppsxvi", float.Parse(arrCampos[76]));
            if (String.IsNullOrEmpty(arrCampos[77]))
                param[75] = new SqlParameter("@Ppsxvii", arrCampos[77]);
            else
                param[75] = new SqlParameter("@Ppsxvii", float.Parse(arrCampos[77]));
            if (String.IsNullOrEmpty(arrCampos[78]))
                param[76] = new SqlParameter("@Ppsxviii", arrCampos[78]);
            else
                param[76] = new SqlParameter("@Ppsxviii", float.Parse(arrCampos[78]));
            if (String.IsNullOrEmpty(arrCampos[79]))
                param[77] = new SqlParameter("@Ppsxix", arrCampos[79]);
            else
                param[77] = new SqlParameter("@Ppsxix", float.Parse(arrCampos[79]));
            if (String.IsNullOrEmpty(arrCampos[80]))
                param[78] = new SqlParameter("@Ppsxx", arrCampos[80]);
            else
                param[78] = new SqlParameter("@Ppsxx", float.Parse(arrCampos[80]));
            if (String.IsNullOrEmpty(arrCampos[81]))
                param[79] = new SqlParameter("@Ppsxxi", arrCampos[81]);
            else
                param[79] = new SqlParameter("@Ppsxxi", float.Parse(arrCampos[81]));
            if (String.IsNullOrEmpty(arrCampos[82]))
                param[80] = new SqlParameter("@Ppsxxii", arrCampos[82]);
            else
                param[80] = new SqlParameter("@Ppsxxii", float.Parse(arrCampos[82]));
            if (String.IsNullOrEmpty(arrCampos[83]))
                param[81] = new SqlParameter("@Ppsxxiii", arrCampos[83]);
            else
                param[81] = new SqlParameter("@Ppsxxiii", float.Parse(arrCampos[83]));
            if (String.IsNullOrEmpty(arrCampos[84]))
                param[82] = new SqlParameter("@Fecha", arrCampos[84]);
            else
                param[82] = new SqlParameter("@Fecha", DateTime.ParseExact(arrCampos[84].Insert(6, "20"), "dd/MM/yyyy", CultureInfo.InvariantCulture));
            // @DesNico is filled last but comes from field 11, which is why the fields after it
            // sit two places above their parameter index.
            param[83] = new SqlParameter("@DesNico", arrCampos[11]);
            SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFraccionesEdicomexConNico", param);
        }
        public Int32 GetHTScodeIdUMT(Int32 IdFraccion)
        {
            var objdal = new FraccionDAL();

            return objdal.GetHTScodeIdUMT(IdFraccion);
        }
        public Int32? GetIdFraccionByFraccion(string Fraccion)
        {
            var objdal = new FraccionDAL();

            return objdal.GetIdFraccionByFraccion(Fraccion);
        }
        #region Task
        /// <summary>
        /// Runs the scheduled catalogue update. It first writes a history row, then reads
        /// UpdateFromTariffaccess2. A value of true loads from the tariff web service and completes
        /// the history row; false runs the file-based InsertTariffInfo; a value that does not parse
        /// as a boolean does nothing more. Only SupplyTrackException is caught and logged to
        /// Control, so other exceptions leave the method.
        /// </summary>
        public void TaskActualizarFracciones(TaskControl Control)
        {
            WSTariffaccessHistoricBLL _bll = new WSTariffaccessHistoricBLL(li);
            AppSettingsBLL _appbll = new AppSettingsBLL(li);
            WSTariffaccessHistoric _wstariff = new WSTariffaccessHistoric();
            int WStariffHistoricId = -1;
            try
            {
                 AppSettings _appsetting = _appbll.SelectAppSettingsByKey("UpdateFromTariffaccess2");
                 bool _useWS = false;
                 // The history row is inserted before the setting is parsed, so every run that
                 // gets this far leaves a row with ExecutionDate set, even when nothing is loaded.
                 WStariffHistoricId = _bll.InsertWSTariffaccessHistoric(new WSTariffaccessHistoric { ExecutionDate = DateTime.Now, EndDate = null, Updated = false });
                if(bool.TryParse(_appsetting.Value, out _useWS))
                {
                    if (_useWS)
                    {
                        WSConsultTariffaccess.WSConsultTariffaccess _ws = new WSConsultTariffaccess.WSConsultTariffaccess();
                        _ws.WebServiceCredentialsValue = new WSConsultTariffaccess.WebServiceCredentials();
                        // Credentials, URL and timeout are read from AppSettings rows by key.
                        // int.Parse throws when TimeoutTariffaccess2 is not a whole number.
                        _ws.WebServiceCredentialsValue.Username = _appbll.SelectAppSettingsByKey("UserWSConsultTariffaccess").Value;
                        _ws.WebServiceCredentialsValue.Password = _appbll.SelectAppSettingsByKey("PassWSConsultTariffaccess").Value;
                        
                        _ws.Url = _appbll.SelectAppSettingsByKey("URLWSConsultTariffaccess").Value;
                        _ws.Timeout = int.Parse(_appbll.SelectAppSettingsByKey("TimeoutTariffaccess2").Value);
                        // The date from SelectLastUpadatedDate and the text from
                        // SelectProyectOfAppInfo are the only inputs sent to ConsultTariffaccess.
                        DateTime LastUpdate = _bll.SelectLastUpadatedDate();

                        WSConsultTariffaccessResponse[] lstWSCT = _ws.ConsultTariffaccess(LastUpdate, SelectProyectOfAppInfo());

                        // The history row is re-read by the id returned from the insert above, so
                        // its fields can be changed and saved below.
                        _wstariff = _bll.SelectWSTariffaccessHistoricById(WStariffHistoricId);
                        // A response of exactly one item with a non-empty Log is treated as a
                        // message, not data: its text goes to the task log and to the history row,
                        // and Updated stays false. Any other response, including an empty array,
                        // goes to InsertTariffaccess2Info and marks the row as updated.
                        if (lstWSCT.Length == 1 && !string.IsNullOrEmpty(lstWSCT[0].Log))
                        {
                            Control.Log.AddMessage(lstWSCT[0].Log);
                            _wstariff.Message = lstWSCT[0].Log;
                        }
                        else
                        {
                            InsertTariffaccess2Info(ApplicationSettings.ConnectionString, lstWSCT);
                            _wstariff.Updated = true;
                        }
                        // EndDate is set and saved for both outcomes above, but only when
                        // InsertTariffaccess2Info did not throw.
                        _wstariff.EndDate = System.DateTime.Now;
                        _bll.UpdateWSTariffaccessHistoric(_wstariff);
                        
                    }
                    else
                    {
                        // The file path writes nothing further to the history row, so that row
                        // keeps the null EndDate and false Updated set at insertion.
                        InsertTariffInfo(ApplicationSettings.ConnectionString);
                    }
                   
                }
               
               
            }
            catch (SupplyTrackException Ex)
            {
                // The message is logged to the task, and the history row keeps whatever state it
                // had reached when the exception was thrown.
                Control.Log.AddMessage(Ex.Message);
            }
         
           
          

        }
        #region WSTariffAccess 1.38 al 2.20
        /// <summary>
        /// Inserts each web-service tariff not yet stored for its number and update date, then
        /// writes its treaty, restriction and sector rows. The parameter array is shared across
        /// iterations, but all 25 slots are assigned before each call, so no value carries over
        /// from the previous tariff.
        /// </summary>
        public void InsertTariffaccess2Info(string CNet, WSConsultTariffaccessResponse[] lstWSCT)
        {
            var param = new SqlParameter[25];
            try
            {
                foreach (var _tariff in lstWSCT)
                {
                    // Only spaces and line feeds are removed from Fraccion here; Nico is appended
                    // unchanged.
                    _tariff.Fraccion = _tariff.Fraccion.Replace(" ", ""); //esto es para nunca tener en la insercion fracciones con espacios ' '
                    _tariff.Fraccion = _tariff.Fraccion.Replace("\n", ""); //esto es para nunca tener en la insercion fracciones con espacios '\n'

                    string fraccionTemp = string.Empty;
                    // fraccionTemp is the stored key: the fraccion alone when Nico is empty,
                    // otherwise both joined, so "01012101" and "01" give "0101210101". The same
                    // text is used for the lookup, the insert and the re-query.
                    if (string.IsNullOrEmpty(_tariff.Nico))
                        fraccionTemp = (_tariff.Fraccion);
                    else
                        fraccionTemp = (_tariff.Fraccion + _tariff.Nico);
                    // The lookup matches both number and FechaActualizacion. A tariff already
                    // loaded with the same date is skipped entirely, child rows included, while
                    // the same number with a new date is inserted again.
                    int idFraccion = SelectIdFraccionByFraccionAndUpdateDate(new Fraccion { Fraccion_Number = fraccionTemp,UpdateDate=(DateTime)_tariff.FechaActualizacion});
                    if (idFraccion <= 0)
                    {
                        if (string.IsNullOrEmpty(_tariff.Nico))
                        {

                            param[0] = new SqlParameter("@Fraccion", (_tariff.Fraccion));
                        }
                        else
                            param[0] = new SqlParameter("@Fraccion", (_tariff.Fraccion + _tariff.Nico));
                        param[1] = new SqlParameter("@Seccion", _tariff.Seccion);
                        param[2] = new SqlParameter("@DSeccion", _tariff.DescSeccion);
                        param[3] = new SqlParameter("@Capitulo", _tariff.Capitulo);
                        param[4] = new SqlParameter("@DCapitulo", _tariff.DescCapitulo);
                        param[5] = new SqlParameter("@Partida", _tariff.Partida);
                        param[6] = new SqlParameter("@DPartida", _tariff.DescPartida);
                        param[7] = new SqlParameter("@SubPart", _tariff.Subpartida);
                        param[8] = new SqlParameter("@DSubPart", _tariff.DescSubpartida);
                        param[9] = new SqlParameter("@DFraccion", _tariff.DescFraccion);
                        // ClaveAnexo22 follows the same empty-or-convert rule as the file import,
                        // and Convert.ToInt32 throws on non-numeric text.
                        if (String.IsNullOrEmpty(_tariff.ClaveAnexo22))
                            param[10] = new SqlParameter("@Unidad", _tariff.ClaveAnexo22);
                        else
                            param[10] = new SqlParameter("@Unidad", Convert.ToInt32(_tariff.ClaveAnexo22));
                        // The tax values are bound directly from the response properties, without
                        // parsing.
                        param[11] = new SqlParameter("@Igi", _tariff.IGI);
                        param[12] = new SqlParameter("@Ivai", _tariff.IVAImpo);
                        param[13] = new SqlParameter("@Ivaiff", _tariff.IVAImpoFF);
                        param[14] = new SqlParameter("@Impff", _tariff.IGIFF);
                        param[15] = new SqlParameter("@Ige", _tariff.IGE);
                        param[16] = new SqlParameter("@Ivae", _tariff.IVAExpo);
                        param[17] = new SqlParameter("@Ivaeff", _tariff.IVAExpoFF);
                        param[18] = new SqlParameter("@Textimp", _tariff.ObsImpuestoImpo);
                        // The ObservacionesCC of every CuotasCompensatorias item are joined with a
                        // trailing space after each, so "A" and "B" give "A B "; an empty list
                        // gives an empty string.
                        string cuotas = "";
                        foreach (var cuota in _tariff.CuotasCompensatorias)
                            cuotas = cuotas + cuota.ObservacionesCC + " ";
                        param[19] = new SqlParameter("@CuotasComp", cuotas);
                        param[20] = new SqlParameter("@Fecha", _tariff.FechaActualizacion);
                        // The import and export observations are joined the same way, taken in
                        // parallel from each Observaciones item.
                        string obsimpo = "";
                        string obsexpo = "";
                        foreach (var obs in _tariff.Observaciones)
                        {
                            obsimpo = obsimpo + obs.ObservacionImportacion + " ";
                            obsexpo = obsexpo + obs.ObservacionExportacion + " ";
                        }
                        param[21] = new SqlParameter("@Observai", obsimpo);
                        param[22] = new SqlParameter("@Observae", obsexpo);
                        param[23] = new SqlParameter("@ObsTratados", _tariff.ObsTratados);
                        param[24] = new SqlParameter("@DesNico", _tariff.DesNico);
                        SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFraccionesTariffaccess2", param);
                        // The id is read back with the same number and date key, because the
                        // insert procedure returns nothing used here. Child rows are written only
                        // when this finds the new row.
                        idFraccion = SelectIdFraccionByFraccionAndUpdateDate(new Fraccion { Fraccion_Number = fraccionTemp, UpdateDate = (DateTime)_tariff.FechaActualizacion });
                        //lo que sigue en este foreach es la insercion de los tres tipos de datos que pertenecen a la tabla Fraccion en los catalogos de tarifa
                        if (idFraccion > 0)
                        {
                            // One treaty row is written per country listed in each treaty, each
                            // repeating that treaty's rate, validity dates and Activo flag. A
                            // treaty with no countries writes no rows.
                            foreach (var item in _tariff.Tratados)
                            {
                                foreach (var p in item.Paises)
                                {
                                    var paramTratado = new SqlParameter[7];
                                    paramTratado[0] = new SqlParameter("@IdFraccion", idFraccion);
                                    paramTratado[1] = new SqlParameter("@Tratado", item.tratado);
                                    paramTratado[2] = new SqlParameter("@PaisTratado", p.pais);
                                    paramTratado[3] = new SqlParameter("@TasaTratado", item.Tasa);
                                    paramTratado[4] = new SqlParameter("@VigenciaIni", item.VigenciaIni);
                                    paramTratado[5] = new SqlParameter("@VigenciaFin", item.VigenciaFin);
                                    paramTratado[6] = new SqlParameter("@Activo", item.Activo);
                                    SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFXTTariffaccess", paramTratado);
                                }

                            }
                            // Restriction rows are written with TipoRestriccion fixed at 5, one
                            // row per restriction item.
                            foreach (var item in _tariff.Restricciones)
                            {
                                var paramRestriccion = new SqlParameter[6];
                                paramRestriccion[0] = new SqlParameter("@IdFraccion", idFraccion);
                                paramRestriccion[1] = new SqlParameter("@Restriccion", item.restriccion);
                                paramRestriccion[2] = new SqlParameter("@TipoRestriccion", 5);
                                paramRestriccion[3] = new SqlParameter("@Justificacion", item.JustificacionLegal);
                                paramRestriccion[4] = new SqlParameter("@VigenciaFin", item.VigenciaFin);
                                paramRestriccion[5] = new SqlParameter("@Activo", item.Active);
                                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFXRTariffaccess", paramRestriccion);
                            }
                            // Sector rows carry each sector's rate, validity dates and Activo
                            // flag, one row per item.
                            foreach (var item in _tariff.Sectores)
                            {
                                var paramSector = new SqlParameter[6];
                                paramSector[0] = new SqlParameter("@IdFraccion", idFraccion);
                                paramSector[1] = new SqlParameter("@Sector", item.sector);
                                paramSector[2] = new SqlParameter("@TasaSector", item.Tasa);
                                paramSector[3] = new SqlParameter("@VigenciaIni", item.VigenciaIni);
                                paramSector[4] = new SqlParameter("@VigenciaFin", item.VigenciaFin);
                                paramSector[5] = new SqlParameter("@Activo", item.Activo);
                                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "InsertarFXSTariffaccess", paramSector);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including one inside a stored procedure, is wrapped with the login
                // and request URL. Tariffs inserted before the failure remain, and the caller's
                // history row is not marked Updated because the exception skips that step.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login,
                                                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        public string SelectProyectOfAppInfo()
        {
            var objdal = new FraccionDAL();

            return objdal.SelectProyectOfAppInfo();
        }
        /// <summary>
        /// InsertTariffaccess2Info treats a result of zero or below as "not stored" and treats a
        /// positive result as the row's id.
        /// </summary>
        public int SelectIdFraccionByFraccionAndUpdateDate(Fraccion objFraccion)
        {
            var objdal = new FraccionDAL();

            return objdal.SelectIdFraccionByFraccionAndUpdateDate(objFraccion);
        }
        public FraccionTasa SelectTasaIdSectorByComplemento1IdFraccion(FraccionTasa objFraccionTasa)
        {
            var objdal = new FraccionDAL();

            return objdal.SelectTasaIdSectorByComplemento1IdFraccion(objFraccionTasa);
        }
        #endregion
        #endregion
        public IList<ObjectWS> GetFraccionList(string value)
        {
            var _fracciondal = new FraccionDAL();

            return _fracciondal.GetFraccionList(value);
        }

    }
}
