/*
 * Business-layer operations for movement notice location records: reading them through
 * MovementNoticeLocationDAL, building a pipe-delimited file, naming it, attaching files to the
 * record's file set, moving files over FTP or SFTP and applying the response file.
 * GenetateFileMovementNoticeLoction builds the file by calling the GetDataForRegister methods in a
 * fixed order for each id, and the 2298 step signs the text built so far through
 * CreateFirmaElectronica and stores that signature. RunThread starts a background thread running
 * CheckResponse, which polls ConsultarRespuesta until a response file is found, an attempt fails
 * or time runs out. Once a response is downloaded, ConsultarRespuesta attaches it to each id and
 * then passes it to ActualizaAcuseDeValidacion, which stores acknowledgements from its "2200"
 * lines. All BLL helpers are built with the login info li inherited from GenericBLL, so they share
 * its company and culture.
 */
#region Using Directive

#region System
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.IO;
#endregion

#region Within .NET
#endregion

#region Third Party
#endregion

#region Application Specific

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Shared;
using Brimelor.Shared.Enums;
#endregion

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    ///     Business Layer Class for MovementNoticeLocation
    /// </summary>
    /// <remarks>
    ///     This class is used for all business layer activities on MovementNoticeLocation
    /// </remarks>	
    public class MovementNoticeLocationBLL : GenericBLL<MovementNoticeLocation, MovementNoticeLocationDAL, int, MovementNoticeLocation>
    {
        #region Constructors
        /// <summary>
        /// Constructor used to initialize MovementNoticeLocation
        /// </summary>
        public MovementNoticeLocationBLL(Objects.LoginInfo li)
            : base(li)
        {

        }
        #endregion

        #region SelectMethods
        /// <summary>
        /// Metodo para obtener los datos de un MovementNoticeLocation en base a su llave primaria
        /// </summary>
        /// <param name="obj">Objeto con la llave primaria cargada</param>
        /// <returns>Objeto MovementNoticeLocation encontrado con su id buscado</returns>
        public MovementNoticeLocation SelectMovementNoticeLocation(MovementNoticeLocation obj)
        {
            // Each method in this class creates its own DAL instance per call, so no data-access
            // state is kept between calls.
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            return ofd.SelectMovementNoticeLocation(obj);
        }

        /// <summary>
        /// metodo para saber si existe un MovementNoticeLocation
        /// </summary>
        /// <param name="obj">campos necesarios para sea encontrtado el MovementNoticeLocation</param>
        /// <returns>booleano para sber si existe o no el MovementNoticeLocation</returns>
        public bool ExistsMovementNoticeLocation(MovementNoticeLocation obj)
        {
            // Passes the object straight to the DAL, so the fields it must carry are decided by
            // the DAL query.
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            return ofd.ExistsMovementNoticeLocation(obj);
        }

        /// <summary>
        /// Used only by ActualizaAcuseDeValidacion to match a response line's RFC to stored
        /// records.
        /// </summary>
        private IList<MovementNoticeLocation> SelectMovementNoticeLocationByRFC(string RFC)
        {
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            return ofd.SelectMovementNoticeLocationByRFC(RFC);
        }

        private void UpdateFirmaElectronicaSerieMNL(int idMovementNoticeLocation, string firmaElectro, string numSerie)
        {
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            // The update is skipped unless the id is positive and both the signature and the
            // serial number are non-empty after trimming.
            if (idMovementNoticeLocation > 0 && !string.IsNullOrEmpty(firmaElectro.Trim()) && !string.IsNullOrEmpty(numSerie.Trim()))
            {
                // Only the id and the two signature fields are set here, so the DAL update is
                // expected to touch just those columns.
                MovementNoticeLocation MNL = new MovementNoticeLocation()
                {
                    IdMovementNoticeLocation = idMovementNoticeLocation,
                    FirmaElectronica = firmaElectro,
                    NumeroSerie = numSerie
                };
                ofd.UpdateFirmaElectronicaSerieMNL(MNL);
            }
        }

        private void UpdateAcknowledgement(int idMovementNoticeLocation, string Acuse) 
        {
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            // Skipped when the acknowledgement text is null or empty or the id is not positive, so
            // a blank response field never overwrites a stored value.
            if (!string.IsNullOrEmpty(Acuse) && idMovementNoticeLocation > 0)
            {
                // A partial object carrying only the id and the acknowledgement text is enough for
                // the DAL update.
                MovementNoticeLocation MNL = new MovementNoticeLocation()
                {
                    IdMovementNoticeLocation = idMovementNoticeLocation,
                    Acknowledgement = Acuse
                };
                ofd.UpdateAcknowledgement(MNL);
            }
        }
        #endregion
        
        #region Metodos para generar archivo

        #region Metodo para generar archivo(Se encarga de llamar los otros metodos)
       
        /// <summary>
        /// Metodo para generar el archivo de Movement Notice Location
        /// </summary>
        /// <param name="LstIdMovementNoticeLocation">lista con los ids a los que se les generara el archivo</param>
        /// <returns>cadena con el archivo</returns>
        public string GenetateFileMovementNoticeLoction(IList<int> LstIdMovementNoticeLocation)
        {
            // A single builder holds the whole file; it is also handed to GetDataForRegister2298,
            // so each signature covers everything appended before it.
            StringBuilder CadenaOriginal = new StringBuilder();
            // cantRegistros counts processed ids and numRegistros counts the lines written for
            // them; both feed the 2299 trailer.
            int cantRegistros = 0, numRegistros = 0;
            // An empty list gives an empty string, with no trailer.
            if (LstIdMovementNoticeLocation.Count > 0)
            {
                foreach (int idMovementNoticeLocation in LstIdMovementNoticeLocation)
                {
                    // Ids of zero or below are skipped and do not add to either count.
                    if (idMovementNoticeLocation > 0)
                    {
                        // Each id yields three lines in this order: 2201, 2202, then 2298. The
                        // 2298 line must come last because its signature is computed over the 2201
                        // and 2202 lines just appended.
                        CadenaOriginal.Append(GetDataForRegister2201(idMovementNoticeLocation));
                        CadenaOriginal.AppendLine();
                        ++numRegistros;
                        CadenaOriginal.Append(GetDataForRegister2202(idMovementNoticeLocation));
                        CadenaOriginal.AppendLine();
                        ++numRegistros;
                        // The builder is passed in before the 2298 line is appended. For the
                        // second id, for example, the signature covers the first id's three lines
                        // plus the second id's 2201 and 2202 lines.
                        CadenaOriginal.AppendLine(GetDataForRegister2298(idMovementNoticeLocation, CadenaOriginal));
                        ++numRegistros;
                        ++cantRegistros;
                    }
                }
                // The trailer is written only when at least one id was processed. For example, ids
                // {5, 0, 9} give cantRegistros 2 and numRegistros 6, so the trailer is
                // "2299|2|6|", with no line break after it.
                if (cantRegistros >= 1)
                {
                    CadenaOriginal.Append(GetDataForRegister2299(cantRegistros, numRegistros));
                }
            }
            return CadenaOriginal.ToString();
        }

        /// <summary>
        /// Metodo para obtener linea de registro 2201
        /// </summary>
        /// <param name="idMovementNoticeLocation">id para obtener el registro 2201</param>
        /// <returns>registro en cadena</returns>
        protected string GetDataForRegister2201(int idMovementNoticeLocation)
        {
            // A 2201 line is the record code and the RFC, each followed by "|", e.g.
            // "2201|<RFC>|". Unlike 2202, errors here are not wrapped.
            StringBuilder sb = new StringBuilder();
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            Register2201 r2201 = ofd.SelectRegister2201(idMovementNoticeLocation);
            sb.Append("2201").Append("|");
            // An RFC longer than 13 characters is cut to its first 13; shorter values are written
            // as they are, without padding.
            if (r2201.RFC.Length > 13) r2201.RFC = r2201.RFC.Substring(0, 13);
            sb.Append(r2201.RFC).Append("|");
            return sb.ToString();
        }

        /// <summary>
        /// Metodo para obtener linea de registro 2202
        /// </summary>
        /// <param name="idMovementNoticeLocation">id para obtener el registro 2202</param>
        /// <returns>registro en cadena</returns>
        protected string GetDataForRegister2202(int idMovementNoticeLocation)
        {
            StringBuilder sb = new StringBuilder();
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            Register2202 r2202 = ofd.SelectRegister2202(idMovementNoticeLocation);
            // Any failure while formatting, such as a null text field whose Length is read, is
            // replaced by an exception carrying the InformationIncompleteLocation resource
            // message.
            try
            {
                sb.Append("2202").Append("|");
                // Each text field is cut to a fixed maximum: RFC 13, ClavePlanta 4, Calle 40,
                // NumExt 10, NumInt 10, Colonia 40, CP 5 and Movimiento 1. A 45-character Calle
                // keeps its first 40 characters. TipoDomicilio, Municipio and EntidadFederativa
                // are written without a limit.
                if (r2202.RFC.Length > 13) r2202.RFC = r2202.RFC.Substring(0, 13);
                if (r2202.ClavePlanta.Length > 4) r2202.ClavePlanta = r2202.ClavePlanta.Substring(0, 4);
                if (r2202.Calle.Length > 40) r2202.Calle = r2202.Calle.Substring(0, 40);
                if (r2202.NumExt.Length > 10) r2202.NumExt = r2202.NumExt.Substring(0, 10);
                if (r2202.NumInt.Length > 10) r2202.NumInt = r2202.NumInt.Substring(0, 10);
                if (r2202.Colonia.Length > 40) r2202.Colonia = r2202.Colonia.Substring(0, 40);
                if (r2202.CP.Length > 5) r2202.CP = r2202.CP.Substring(0, 5);
                if (r2202.Movimiento.Length > 1) r2202.Movimiento = r2202.Movimiento.Substring(0, 1);

                // Fields are written in a fixed order, each ending with "|", so the line ends with
                // a trailing separator.
                sb.Append(r2202.RFC).Append("|");
                sb.Append(r2202.ClavePlanta).Append("|");
                sb.Append(r2202.TipoDomicilio).Append("|");
                sb.Append(r2202.Calle).Append("|");
                sb.Append(r2202.NumExt).Append("|");
                sb.Append(r2202.NumInt).Append("|");
                sb.Append(r2202.Colonia).Append("|");
                sb.Append(r2202.CP).Append("|");
                sb.Append(r2202.Municipio).Append("|");
                sb.Append(r2202.EntidadFederativa).Append("|");
                sb.Append(r2202.Movimiento).Append("|");
                // Both dates are written as two-digit day, two-digit month and four-digit year
                // with no separators, giving eight characters each.
                sb.Append(r2202.FechaInicio.ToString("ddMMyyyy")).Append("|");
                sb.Append(r2202.FechaFinal.ToString("ddMMyyyy")).Append("|");
            }
            catch (Exception)
            { throw new Exception(Resources.SupplyTrack.InformationIncompleteLocation); }
            return sb.ToString();
        }

        /// <summary>
        /// Metodo para obtener linea de registro 2298
        /// </summary>
        /// <param name="idMovementNoticeLocation">id para obtener el registro 2298</param>
        /// <param name="CadenaOriginal">cadena con los registros anteriores para generar firma</param>
        /// <returns>registro en cadena</returns>
        protected string GetDataForRegister2298(int idMovementNoticeLocation, StringBuilder CadenaOriginal)
        {            
            StringBuilder sb = new StringBuilder();
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            // The same register data is read again in GenerateNameForMovementNoticeLocationFile to
            // get the Patente for the file name.
            Register2298 r2298 = ofd.SelectRegister2298(idMovementNoticeLocation);

            string firmaElectro = string.Empty;
            string numSerie = string.Empty;

            // RFC is cut to 13 characters, Patente to 4 and CURP to 18 before they are written.
            if (r2298.RFC.Length>13) r2298.RFC = r2298.RFC.Substring(0, 13);
            if (r2298.Patente.Length>4) r2298.Patente = r2298.Patente.Substring(0, 4);
            if (r2298.CURP.Length>18) r2298.CURP = r2298.CURP.Substring(0, 18);
       
             sb.Append("2298").Append("|");
             sb.Append(r2298.RFC).Append("|");
             sb.Append(r2298.Patente).Append("|");
             sb.Append(r2298.CURP).Append("|");
             try
             { 
                 // The already-truncated Patente is used to find the signing credentials, so the
                 // lookup uses at most its first 4 characters.
                 CreateFirmaElectronica(r2298.Patente, out firmaElectro, out numSerie, CadenaOriginal);
                 // The signature and serial number are saved to the record before they are
                 // appended, so the database holds the values written into the file.
                 UpdateFirmaElectronicaSerieMNL(idMovementNoticeLocation, firmaElectro, numSerie);                                  
                 sb.Append(firmaElectro).Append("|");
                 sb.Append(numSerie).Append("|");                
             }
             catch(Exception ex)
             { throw ex; }            
             return sb.ToString();
        }

        /// <summary>
        /// Metodo para obtener linea de registro 2299
        /// </summary>
        /// <param name="CantidadUbicacion">cantidad de ubicaciones reportadas</param>
        /// <param name="numRegistros">cantidad de registros enretodos sin contar 2200, 2299</param>
        /// <returns>registro en cadena</returns>
        protected string GetDataForRegister2299(int CantidadUbicacion, int numRegistros)
        {
            // The trailer holds the count of locations and the count of lines, e.g. 3 ids give
            // "2299|3|9|".
            StringBuilder sb = new StringBuilder();
            sb.Append("2299").Append("|");
            sb.Append(CantidadUbicacion.ToString()).Append("|");
            sb.Append(numRegistros.ToString()).Append("|");
            return sb.ToString();
        }
        #endregion

        #region Metodo para generar firma electronica
        /// <summary>
        /// Metodo que se encarga de generar la firma electronica
        /// </summary>
        /// <param name="NumeroPatente">numero de patente con el que se busca la FIEL para generar la FE</param>
        /// <param name="firmaElectronica">se obtenie la firma que se obtubo</param>
        /// <param name="CadenaOriginal">cadena con la informacion con la que se creara la firma</param>
        /// <param name="numeroSerie">se obtiene el numero de la serie</param>
        public void CreateFirmaElectronica(string NumeroPatente, out string firmaElectronica, out string numeroSerie, StringBuilder CadenaOriginal)
        {
            // Both outputs start as null because out parameters must be assigned on every path.
            // When NumeroPatente is null or empty, no lookup is done and the method returns with
            // both still null.
            firmaElectronica = null;
            numeroSerie = null;
            try
            {
                // The Key helper performs the actual signing with the selected credentials.
                Key keys = new Key();
                if (!string.IsNullOrEmpty(NumeroPatente))
                {
                    // Credentials are looked up by patent number, limited to active records of the
                    // logged-in company.
                    FielBLL FBLL = new FielBLL(li);
                    FIELFinder finderFIEL = new FIELFinder();
                    finderFIEL.Active = true;
                    finderFIEL.NumeroPatente = NumeroPatente;
                    finderFIEL.IdCompany = li.IdCompany;
                    IList<FIEL> lstFIEL = FBLL.SelectFielByNumPatente(finderFIEL);
                    if (lstFIEL.Count > 0 && lstFIEL != null)
                    {
                        // When several records match, only the first one in the returned list is
                        // used.
                        FIEL dtFIEL = lstFIEL[0];
                        // The signature is computed over the whole current text of CadenaOriginal,
                        // and the certificate serial number comes back through the out parameter.
                        firmaElectronica = keys.GenerarDigitalSingnatureNumeroSerie(CadenaOriginal.ToString(), dtFIEL.KeyFile, dtFIEL.KeyFileName, dtFIEL.Password, dtFIEL.CertificateFile, out numeroSerie);
                    }
                    // No matching credentials, or an empty signature, is turned into an exception
                    // here so it reaches the catch below.
                    if (string.IsNullOrEmpty(firmaElectronica))
                    { throw new Exception(); }
                }
            }
            catch (Exception)
            { throw new Exception(Resources.SupplyTrack.CannotCreateESignature); }
        }
        #endregion

        #region Metodo para ir guardando el archivo generado
        /// <summary>
        /// generador de nombre para el archivo de acuerdo a lo establecido por el SAT
        /// </summary>
        /// <param name="IdMovementNoticeLocation">id de un MovementNoticeLocation para generar el campo Patente</param>
        /// <returns>regresa el nombre del archivo en cadena</returns>
        public string GenerateNameForMovementNoticeLocationFile(int IdMovementNoticeLocation)
        {
            // The name is "E", "A", the Patente, a three-digit consecutive number and a
            // three-digit day of year. For example, Patente "1234", consecutive 7 and day 45 give
            // "EA1234007045".
            StringBuilder aux = new StringBuilder();
            MovementNoticeLocationDAL ofd = new MovementNoticeLocationDAL();
            // Patente is read untruncated here, unlike in GetDataForRegister2298.
            Register2298 r2298 = ofd.SelectRegister2298(IdMovementNoticeLocation);
            aux.Append("E");
            aux.Append("A");// Alzado
            string numPatente = r2298.Patente;
            aux.Append(numPatente);
            int numPatenteAux = -1;
            // int.TryParse sets numPatenteAux to 0 when the Patente is not numeric, replacing the
            // -1 set above, so 0 is passed to GetConsecutiveNumber.
            int.TryParse(numPatente, out numPatenteAux);
            ConsecutiveNumberXMovementNoticeBLL xmovementNotice = new ConsecutiveNumberXMovementNoticeBLL(li);
            // The "000" format pads to at least three digits and does not cut longer numbers, so
            // 1000 is written as "1000".
            aux.Append(xmovementNotice.GetConsecutiveNumber(numPatenteAux).ToString("000"));
            // The day of year is taken from the current local time through JulianCalendarTool.
            int dayofyear = JulianCalendarTool.GetDayOfYear(DateTime.Now);
            aux.Append(dayofyear.ToString("000"));
            return aux.ToString();
        }

        /// <summary>
        /// Metodo que se encarga de eliminar lo anterior aviso de traslado
        /// </summary>
        /// <param name="id">id de la ubicacion para eliminar el aviso en el expediente</param>
        public void eliminaAnteriorAvisoTrasladoUbicacion(int id, bool aviso = true)
        {
            // Attachments are found by the "ATL" document type in the user's culture and the given
            // document id.
            AttachedFileFinder atachedFileF = new AttachedFileFinder();
            AttachedFileBLL _atachedBLL = new AttachedFileBLL(li);
            IList<AttachedFile> _listAtacheds = new List<AttachedFile>();
            DocumentTypeBLL _documentTypeBLL = new DocumentTypeBLL(li);
            MLDDocumentType _documentType = new MLDDocumentType();
            _documentType.Code = "ATL";
            _documentType.Culture = li.Culture;
            MLDDocumentType aux = _documentTypeBLL.SelectDocumentType(_documentType);
            BinaryFileBLL _binaryBLL = new BinaryFileBLL(li);
            // When no document type with code "ATL" exists, IdDocumentType keeps its default and
            // only the other finder fields filter the search.
            if (aux != null)
                atachedFileF.IdDocumentType = aux.IdDocumentType;
            atachedFileF.DocumentID = id;
            atachedFileF.Culture = li.Culture;
            DocumentGeneralType enu = Document.GetEnum("ATL");
            atachedFileF.DocumentType = enu;
            atachedFileF.documentType_String = "ATL";
            _listAtacheds = _atachedBLL.SelectAttachedFilesDocument(atachedFileF);
            // One BinaryFile object is reused for every deletion, with only FileGUID changed on
            // each loop pass.
            BinaryFile _binary = new BinaryFile();
            try
            {                
                foreach (AttachedFile _atach in _listAtacheds)
                {
                    _binary.FileGUID = _atach.FileGUID;
                    // With aviso true, everything except acknowledgement files is deleted. With
                    // aviso false, only acknowledgement files are deleted. A file counts as an
                    // acknowledgement when its lower-cased description contains "acuse" or
                    // "acknowledgment".
                    if (aviso)
                    {
                        if(!_atach.Description.ToLower().Contains("acuse") && !_atach.Description.ToLower().Contains("acknowledgment"))
                        _binaryBLL.DeleteBinaryFile(_binary);
                    }
                    else
                    {
                        if (_atach.Description.ToLower().Contains("acuse") || _atach.Description.ToLower().Contains("acknowledgment"))
                        _binaryBLL.DeleteBinaryFile(_binary);
                    }
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Metodo que se encarga de adjuntar archivo al expediente
        /// </summary>
        /// <param name="IdMovementNoticeLocation">id Movement Notice Location del id</param>
        /// <param name="inputMemoryStream">stream de la archivo a adjuntar</param>
        /// <param name="fileName">nombre del archivo</param>
        /// <param name="ContentType">contentype del archivo</param>
        /// <param name="_Key">llave del attachmenttype na esta por default</param>
        public void AttachedFileToMovementNotice(int IdMovementNoticeLocation, MemoryStream inputMemoryStream, string fileName, string ContentType, string _Key = "Movement Notice Location")
        {
            try
            {
                // The attachment type is looked up by _Key. ConsultarRespuesta passes "Movement
                // Notice Location Acknowledgment" in place of the default.
                AttachedFileBLL _attachBLL = new AttachedFileBLL(li);
                SupplyTrack.DAL.AttachmentTypeDAL _attachDAL = new SupplyTrack.DAL.AttachmentTypeDAL();
                AttachmentType _attachmentType = _attachDAL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = _Key });
                BinaryFileBLL _BinaryFileBLL = new BinaryFileBLL(li);
                // The stream is uploaded first so its returned Guid can be stored on the
                // attachment that links it to the record.
                Guid id = _BinaryFileBLL.UploadFile(inputMemoryStream, fileName, ContentType);

                AttachedFile _attach = new AttachedFile();
                _attach.gFileGuid = id;
                _attach.DocumentID = IdMovementNoticeLocation;// ID MovementNoticeLocation
                // The attachment is filed under DocumentGeneralType.MovementNotice, with
                // DocumentID set to the movement notice location id.
                _attachBLL.AttachFile(DocumentGeneralType.MovementNotice, _attachmentType, _attach);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Metodos para validar archivo de Movement Notice Location

        #region Subida y descarga de archivo de/hacia FTP
        /// <summary>
        /// Metodo para subir stream al FTP, por defecto subira con el directorio ya configurado
        /// </summary>
        /// <param name="inputMemoryStream">stream que se desa subir</param>
        /// <param name="nameOfFile">nombre del archivo a subir</param>
        public void UploadStreamToFTP(MemoryStream inputMemoryStream, string nameOfFile)
        {
            // The boolean setting chooses the protocol: true selects SFTP and false leaves FTP.
            SettingsBLL _SettingsBLL = new SettingsBLL(li);
            Settings _settingsSFTP = new Settings();
            _settingsSFTP = _SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorUpload_UseFTP");
            ProtocoloToUse Protocoluse = ProtocoloToUse.FTP;
            if (_settingsSFTP.BoolResult)
            {
                Protocoluse = ProtocoloToUse.SFTP;
            }
            // The upload URL, user and password are each read from settings through a new
            // SettingsBLL.
            FTPClass SFTPClient = new FTPClass(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Upload").StringResult, new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult, new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult, Protocoluse);
            SFTPClient.UploadFile(inputMemoryStream, nameOfFile);
        }

        /// <summary>
        /// Metodo para descargar archivo del FTP
        /// </summary>
        /// <param name="fileNameToDownload">nombre del archivo a descargar</param>
        /// <returns>regresa el stream del archivo a descargar</returns>
        public Stream DownloadFileFromFTP(string fileNameToDownload)
        {
            SettingsBLL _SettingsBLL = new SettingsBLL(li);
            Settings _settingsSFTP = new Settings();
            // The download side has its own protocol setting and URL but shares the user and
            // password settings with the upload.
            _settingsSFTP = _SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorDownload_UseFTP");
            ProtocoloToUse Protocoluse = ProtocoloToUse.FTP;
            if (_settingsSFTP.BoolResult)
            {
                Protocoluse = ProtocoloToUse.SFTP;
            }
            FTPClass SFTPClient = new FTPClass(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Download").StringResult, new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator").StringResult, new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator").StringResult, Protocoluse);
            // The caller owns the returned stream; ConsultarRespuesta disposes it with a using
            // block.
            return SFTPClient.DownloadFile(fileNameToDownload);
        }
        #endregion

        #region Insercion de registro para Audit Trail

        /// <summary>
        /// Metodo para insertar en el audit trail
        /// </summary>
        /// <param name="idMovementNotice">id de Movement Notice</param>
        public void InsertLogAction_RequestValidationMovementNotice(int idMovementNotice)
        {
            LogActionBLL logBLL = new LogActionBLL(li);
            // Records a fixed action text against the movement notice id.
            logBLL.InsertLogAction(0, "Request validate MovementNotice file", idMovementNotice);
        }
        #endregion

        /// <summary>
        /// Este es el que se encarga de levantar el thread
        /// </summary>
        /// <param name="fileName">Nombre del archivo</param>
        /// <param name="context">Contexto que se recupera de la pagina</param>
        public void RunThread(string fileName, List<int> ids, System.Web.HttpContext context)
        {
            // The array order must match what CheckResponse reads: index 0 is the file name and
            // index 1 is the id list.
            Object[] parameters = { fileName, ids};
            // The new thread sets HttpContext.Current to the page's context before polling, so
            // code on that thread that reads HttpContext.Current gets the request's context. The
            // thread is started and not awaited, so RunThread returns at once.
            new Thread(() => { System.Web.HttpContext.Current = context; this.CheckResponse(parameters); }).Start();
        }

        /// <summary>
        /// metodo que se encarga de consultar periodicamente la respuesta de validacion
        /// </summary>
        /// <param name="parameters">nombre del archivo y lista de ids</param>
        public void CheckResponse(Object[] parameters)
        {
            System.Diagnostics.Stopwatch stopwatch = new Stopwatch();
            // The polling budget is the interval in milliseconds times the number of attempts. For
            // example, 30 seconds and 10 attempts give 300000 ms in total with 30000 ms sleeps.
            int totalTimeToResponse = ApplicationSettings.ResponseTimeOfValidation * 1000 * ApplicationSettings.NumberOfTimesOfResponse;
            int timePerCicle = ApplicationSettings.ResponseTimeOfValidation * 1000;
            string nameFile = parameters[0] as string;
            // An id list of another type becomes null through the as cast.
            List<int> ids = parameters[1] as List<int>;
            bool isFind = false;
            stopwatch.Start();
            // The elapsed time is checked only before each attempt, so one last attempt can start
            // just before the budget runs out.
            while (!isFind && (stopwatch.ElapsedMilliseconds < totalTimeToResponse))
            {
                try
                {
                    isFind = ConsultarRespuesta(nameFile, ids);
                }
                catch (Exception)
                {
                    // A thrown exception ends polling the same way a successful download does, and
                    // the error is not reported further.
                    isFind = true;
                }

                if (!isFind)
                {
                    Thread.Sleep(timePerCicle);
                }
            }
            stopwatch.Stop();
        }

        /// <summary>
        /// Returns true only after a response file was downloaded, attached and applied. A missing
        /// file gives false, so CheckResponse keeps polling.
        /// </summary>
        private bool ConsultarRespuesta(string nameFile, List<int> ids)
        {
            bool isCompleted = false;
            try
            {
                RelatedFileMovementNoticeLocationBLL BLLRelated = new RelatedFileMovementNoticeLocationBLL(li);
                string fileNameToDownload;
                // The response name is the sent name with its first character replaced by "R",
                // e.g. "EA1234007045" becomes "RA1234007045".
                fileNameToDownload = "R" + nameFile.Substring(1, nameFile.Length - 1);
                Stream stream = null;
                try
                {
                    // Download errors are swallowed and leave stream null, so a response that is
                    // not ready yet counts as "not found" and is not treated as a failure.
                    stream = DownloadFileFromFTP(fileNameToDownload);
                }
                catch (Exception)
                { }
                if (stream != null)
                {
                    using (stream)
                    using (MemoryStream inputMemoryStream = new MemoryStream())
                    {
                        // The download is copied into memory because the same bytes are read once
                        // for each id and again for the acknowledgement update.
                        stream.CopyTo(inputMemoryStream);
                        foreach (int Id in ids)
                        {
                            // Position must be reset before each reuse; otherwise later uploads
                            // would read from the end of the stream and get no data.
                            inputMemoryStream.Position = 0;
                            this.AttachedFileToMovementNotice(Id, inputMemoryStream, fileNameToDownload, "text/plain", "Movement Notice Location Acknowledgment");
                        }
                        inputMemoryStream.Position = 0;
                        // The reader is created after all attachments are stored, so
                        // acknowledgements are applied only once every id has its copy of the
                        // response.
                        ActualizaAcuseDeValidacion(new StreamReader(inputMemoryStream));
                        isCompleted = true;
                    }
                }
            }
            catch (Exception ex)
            { throw ex; }
            return isCompleted;
        }

        /// <summary>
        /// Metodo para actualizar validacion de los Movement Notice Location
        /// </summary>
        /// <param name="reader">stram de el archivo de respuesta</param>
        public void ActualizaAcuseDeValidacion(StreamReader reader)
        {
            string line;
            string[] campos;
            StringBuilder textoErroresToFile = new StringBuilder();
            StringBuilder sbError = new StringBuilder();
            string RFC = string.Empty;
            string AcuseValidacion = string.Empty;
            StringBuilder logError = new System.Text.StringBuilder();
            ErrorCatalogMovementNotice ErrorCatMov = new ErrorCatalogMovementNotice();
            ErrorCatalogMovementNoticeBLL BLLErrorCatMov = new ErrorCatalogMovementNoticeBLL(li);
            try
            {              
                // Each line is split on "|", and its first field selects how it is handled.
                while ((line = reader.ReadLine()) != null)
                {
                    campos = line.Split('|');
                        switch (campos[0])
                        {
                            case "2200":
                                // On a "2200" line, field 1 is the RFC and field 2 the
                                // acknowledgement. A line with fewer than three fields makes the
                                // index throw, and the exception goes to the caller.
                                RFC = campos[1];
                                AcuseValidacion = campos[2];
                                IList<MovementNoticeLocation> mnl = SelectMovementNoticeLocationByRFC(RFC);
                                // The acknowledgement is stored only when exactly one record
                                // matches the RFC; no match or several matches leave all records
                                // unchanged.
                                if (mnl.Count == 1)
                                {
                                    this.UpdateAcknowledgement(mnl[0].IdMovementNoticeLocation, AcuseValidacion);
                                }
                                // The continue keeps "2200" lines out of the error handling below.
                                continue;
                        }
                        // Lines with fewer than 8 fields are ignored. For longer lines, field 5
                        // must be an integer, since Int32.Parse throws on anything else and stops
                        // reading the file.
                        if (campos.Length >= 8)
                        {
                            ErrorCatMov.ErrorType = Int32.Parse(campos[5]);
                            ErrorCatMov.ErrorCode = campos[7];

                            // The error type and code are looked up in the error catalog; the
                            // result replaces the query object.
                            ErrorCatMov = BLLErrorCatMov.SelectErrorCatalogMovementNotice(ErrorCatMov);
                            if (ErrorCatMov != null)
                            {
                                // The first eight fields and the catalog description are appended
                                // to logError, separated by "|".
                                logError.Append(campos[0]).Append("|");
                                logError.Append(campos[1]).Append("|");
                                logError.Append(campos[2]).Append("|");
                                logError.Append(campos[3]).Append("|");
                                logError.Append(campos[4]).Append("|");
                                logError.Append(campos[5]).Append("|");
                                logError.Append(campos[6]).Append("|");
                                logError.Append(campos[7]).Append("|");
                                logError.Append(ErrorCatMov.ErrorDescription).Append("|");
                                textoErroresToFile.AppendLine(textoErroresToFile.ToString());
                            }
                            else
                            {
                                // A null lookup result is replaced with a fresh object, so the
                                // next line has an object to fill in.
                                ErrorCatMov = new ErrorCatalogMovementNotice();
                            }
                        }
                    }
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion

        #endregion

    }
}
