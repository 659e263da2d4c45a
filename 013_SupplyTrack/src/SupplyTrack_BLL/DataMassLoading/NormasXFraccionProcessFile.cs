/*
 * Runs a mass-load job that takes the staged rows of one processing file one at a time, resolves
 * their codes to ids, and inserts or updates the matching NormasXFraccion record. Run drives the
 * loop: it fetches the next staged row for IdProcess and re-reads the processing-file status so a
 * cancel or pause takes effect between rows. It builds a NormasXFraccion from the row and passes
 * it to InsertUpdateNormasXFraccion only when no validation message was collected. After each row
 * it saves the staged row's log and validity and writes the processed count, and it marks the file
 * finished when no staged row is left.
 */
using System;
using System.Web;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class NormasXFraccionProcessFile : AbstractProcessFile
    {

        #region Propiedades

        #endregion
        #region Metodos Publicos

        /// <summary>
        /// Processes staged rows until none is returned or the process is cancelled or paused.
        /// Validation problems do not stop the loop; they are written to the staged row's
        /// LogMessage and IsValid.
        /// </summary>
        public override void Run()
        {
            #region Seteo del LoginInfo

            //Se inicializa el proceso de cargue masivo.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;

            //Se verifica si el loginfo del hilo que ejecuta el proceso de cargue masvio existe.
            if (string.IsNullOrEmpty(loginfo.Login) && !string.IsNullOrEmpty(liLogin))
            {
                loginfo.Login = liLogin;
                loginfo.IdCompany = liIdCompany;
                loginfo.Culture = liCulture;
                loginfo.Rights = liRights;
            }

            #endregion

            #region Iniciamos los BLL y DAL a utilizar

            DataMassLoading_NormasXFraccionBLL normasXFraccionBLL = new DataMassLoading_NormasXFraccionBLL(loginfo);

            #endregion

            //Obtenemos los registros a procesar
            DataMassLoading_NormasXFraccion objInBase = normasXFraccionBLL.SelectDML_NormasXFraccion(new DataMassLoading_NormasXFraccion() { IdProcessingFile = this.IdProcess });

            #region Variables para ProcessingFiles

            ProcessingFiles obj = new ProcessingFiles();

            ProcessingFilesDAL objProcesingFilesDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL objProcessingFilesBLL = new ProcessingFilesBLL(loginfo);

            string string_LogMessage = null;

            #endregion

            NormasXFraccionBLL objNormasXFraccionBLL = new NormasXFraccionBLL(loginfo);

            // Each pass re-queries with the same IdProcessingFile filter, so moving to a new row
            // depends on what UpdateDataMassLoading_NormasXFraccion stores for the current one.
            while (objInBase != null)
            {
                // Reset so that messages from the previous row do not carry over into this row's
                // validity check.
                string_LogMessage = null;

                #region ProcessingFiles

                obj.IdProcessingFile = IdProcess;
                obj.ProcessType = "NormasXFraccion";

                // Re-read on every row so that a status change made elsewhere is seen before the
                // next row is touched.
                obj = objProcessingFilesBLL.SelectProcessingFilesDetail(obj);

                //Paramos el procesamiento
                ProcessStatusType pst = Enums.ProcessStatusTool.GetEnum(obj.ProcessStatusType);
                if (pst == ProcessStatusType.Cancelled || pst == ProcessStatusType.Paused)
                    break;

                #endregion ProcessingFiles

                try
                {

                    #region Se Inserta o Actualiza (Si ya existe) el registro Normas por Fraccion

                    NormasXFraccion cli = new NormasXFraccion();

                    cli.IdProcessingFile = IdProcess;
                    // An id of 0 or less means the permit key was not found. The row is then
                    // flagged, and IdPermiso is left at its default.
                    int _IdPermiso = objNormasXFraccionBLL.GetIdClavePermisoByClave(objInBase.ClavePermiso);
                    if (_IdPermiso > 0)
                    {
                        cli.IdPermiso = _IdPermiso;
                    }
                    else
                    {
                        // The #NumIdentifier# placeholder is replaced with the code that failed.
                        // For example, ClavePermiso "X1" appends the InvalidIdentifier text with
                        // "X1" in place, followed by "<br>".
                        string_LogMessage += Resources.LogMessages.InvalidIdentifier.Replace("#NumIdentifier#",objInBase.ClavePermiso) + "<br>";
                    }
                    // Empty strings are stored as null here and in the Complemento fields below,
                    // so blank cells and missing values are saved alike.
                    if (!String.IsNullOrEmpty(objInBase.NumeroPermiso))
                    {
                        cli.NumeroPermiso = objInBase.NumeroPermiso;
                    }
                    else
                    {
                        cli.NumeroPermiso = null;
                    }
                    int _IdClaveIdentificador = objNormasXFraccionBLL.GetIdClaveIdentificadorByClave(objInBase.ClaveIdentificador);
                    if (_IdClaveIdentificador > 0)
                    {
                        cli.IdIdentificador = _IdClaveIdentificador;
                    }
                    else
                    {
                        string_LogMessage += Resources.LogMessages.InvalidIdentifier.Replace("#NumIdentifier#", objInBase.ClaveIdentificador) + "<br>";
                    }
                    if (!String.IsNullOrEmpty(objInBase.Complemento1))
                    {
                        cli.Complemento1 = objInBase.Complemento1;
                    }
                    else
                    {
                        cli.Complemento1 = null;
                    }
                    if (!String.IsNullOrEmpty(objInBase.Complemento2))
                    {
                        cli.Complemento2 = objInBase.Complemento2;
                    }
                    else
                    {
                        cli.Complemento2 = null;
                    }
                    if (!String.IsNullOrEmpty(objInBase.Complemento3))
                    {
                        cli.Complemento3 = objInBase.Complemento3;
                    }
                    else
                    {
                        cli.Complemento3 = null;
                    }
                    FraccionBLL objFraccionBLL = new FraccionBLL(loginfo);
                    int? _idFraccion = 0;
                    _idFraccion = objFraccionBLL.GetIdFraccionByFraccion(objInBase.Fraccion);
                    // The lookup returns a nullable id. Null and 0 are both treated as an unknown
                    // fraction, and HTSNotValid is formatted with the raw Fraccion value.
                    if (_idFraccion != null && _idFraccion > 0)
                    {
                        cli.IdFraccion = (int)_idFraccion;
                    }
                    else
                    {
                        string_LogMessage += string.Format(Resources.LogMessages.HTSNotValid, objInBase.Fraccion) + "<br>";
                    }
                    // An empty ClavePedimento adds no message and leaves IdClavePedimento at its
                    // default, as "ALL" does. Any other code must resolve to an id greater than 0.
                    if (!String.IsNullOrEmpty(objInBase.ClavePedimento))
                    {
                        if (objInBase.ClavePedimento == "ALL")
                        {
                            cli.IdClavePedimento = null;
                        }
                        else
                        {
                            PedimentoBLL objPedimentoBLL = new PedimentoBLL(loginfo);
                            int _IdClavePedimento = 0;
                            _IdClavePedimento = objPedimentoBLL.SelectClavePedimentobyCode(objInBase.ClavePedimento);
                            if (_IdClavePedimento > 0)
                            {
                                cli.IdClavePedimento = _IdClavePedimento;
                            }
                            else
                            {
                                string_LogMessage += Resources.LogMessages.CodeNotExist + "<br>";
                            }
                        }
                    }
                    // Only "A", "1" and "2" are accepted. "A" stores a null TipoOperacion, "1" and
                    // "2" are stored as given, and an empty value is skipped without a message.
                    if (!String.IsNullOrEmpty(objInBase.TipoOperacion))
                    {
                        if (objInBase.TipoOperacion == "A")
                        {
                            cli.TipoOperacion = null;
                        }
                        else if(objInBase.TipoOperacion == "1" || objInBase.TipoOperacion == "2")
                        {
                            cli.TipoOperacion = objInBase.TipoOperacion;
                        }
                        else
                        {
                            string_LogMessage += Resources.LogMessages.Unknownoperationtype + "<br>";
                        }
                    }

                    // A null message counts as blank, so the row is saved only when every lookup
                    // above succeeded.
                    if (string.IsNullOrWhiteSpace(string_LogMessage))
                    {
                        objInBase.IsValid = true;

                        cli.Origin = 'D';

                        // Saving can throw. The catch below then logs the error and marks the row
                        // invalid.
                        InsertUpdateNormasXFraccion(cli);
                    }
                    else
                        objInBase.IsValid = false;

                    #endregion

                }
                catch (Exception exc)
                {
                    // The error is stored through ErrorLogBLL, and its returned id is put into the
                    // row's log so the stored exception can be found later. The row is saved at
                    // once as invalid.
                    int logId = ErrorLogBLL.InsertErrorLog(exc, loginfo);

                    objInBase.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + logId.ToString() + "<br>";
                    objInBase.IsValid = false;
                    normasXFraccionBLL.UpdateDataMassLoading_NormasXFraccion(objInBase);

                }
                // Runs after the catch as well, so validation messages collected before an
                // exception are still appended after the error id.
                objInBase.LogMessage += string_LogMessage;

                // Counts every row handled, whether valid, invalid or failed. It uses the
                // ProcessedRecords member shared with the base class.
                obj.ProcessedRecords = ++ProcessedRecords;
                objProcesingFilesDAL.Update(obj);

                normasXFraccionBLL.UpdateDataMassLoading_NormasXFraccion(objInBase);
                //Obtenemos el siguiente registro a procesar
                objInBase = normasXFraccionBLL.SelectDML_NormasXFraccion(new DataMassLoading_NormasXFraccion() { IdProcessingFile = this.IdProcess });
            }

            // A null result here means the loop ended because no staged row remained, not because
            // of a cancel or pause. The status and both UTC timestamps are then updated together.
            objInBase = normasXFraccionBLL.SelectDML_NormasXFraccion(new DataMassLoading_NormasXFraccion() { IdProcessingFile = this.IdProcess });
            if (objInBase == null) //Se proceso el ultimo registro en la BD
            {
                //Actualizamos el estatus del proceso en este caso se pone en TERMINADA
                obj.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                obj.LastModificationDateUTC = DateTime.UtcNow;
                obj.LastStatusChangedUTC = DateTime.UtcNow;
                objProcesingFilesDAL.UpdateStatusProcess(obj);
            }

        }

        /// <summary>
        /// Upserts one NormasXFraccion. Its LoginInfo comes from the current context and is
        /// restored from the stored li* values as in Run.
        /// </summary>
        private void InsertUpdateNormasXFraccion(NormasXFraccion obj)
        {
            #region Seteo del LoginInfo

            //Se inicializa el proceso de cargue masivo.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;

            //Se verifica si el loginfo del hilo que ejecuta el proceso de cargue masvio existe.
            if (string.IsNullOrEmpty(loginfo.Login) && !string.IsNullOrEmpty(liLogin))
            {
                loginfo.Login = liLogin;
                loginfo.IdCompany = liIdCompany;
                loginfo.Culture = liCulture;
                loginfo.Rights = liRights;
            }

            #endregion

            #region Iniciamos los BLL y DAL a utilizar

            NormasXFraccionBLL normasXFraccionBLL = new NormasXFraccionBLL(loginfo);
            #endregion

            //Obtenemos el IdNormaXFraccion de un registro ya existente
            int? _ID = normasXFraccionBLL.SelectIdNormaXFraccionByIdPermisoAndIdFraccionAndIdClavePedimento(obj);

            if (_ID != null && _ID > 0)
            {
                //Reasignamos el IdNormaXFraccion y actualizamos el registro
                obj.IdNormaXFraccion = (int)_ID;
                normasXFraccionBLL.UpdateNormasXFraccion(obj);
            }
            else 
            {
                //Insertamos un nuevo registro
                normasXFraccionBLL.InsertNormasXFraccion(obj);
            }

        }

        #endregion

        #region NotImplemented

        /// <summary>
        /// No se esta implementando, ya que no estamos trabajando con objetos genericos
        /// </summary>
        /// <returns>Se lanza una excepcion</returns>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
