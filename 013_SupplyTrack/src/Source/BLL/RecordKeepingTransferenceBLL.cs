/*
 * Sends the attached files of a pedimento to the FTP or SFTP servers configured for its customs
 * broker and records that the transfer happened. TaskSendFilesToCustomsBroker finds pedimentos due
 * for sending per configuration and calls SendToCustomsBrokerFTP, which checks that the pedimento
 * is unsent (unless forced) and paid, names the archive with GenerateNameZipFile, builds it with
 * getZipFile, uploads it and marks the pedimento sent. TaskUpdateSendToCustomsBroker instead lists
 * each company's FTP folder and marks pedimentos sent whose archive name appears there. The
 * status, memory and fpt fields are overwritten on each pass, so they describe only the last one.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using Ionic.Zip;

namespace SupplyTrack.BLL
{
    public class RecordKeepingTransferenceBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region Variables

        /// <summary>
        /// Every BLL and DAL object here is built from this login data, except the settings lookup
        /// in TaskUpdateSendToCustomsBroker and the database name lookup in getZipFile, which use
        /// li.
        /// </summary>
        private LoginInfo info;
        private MemoryStream memory;        
        FTPClass fpt;
        #endregion

        /// <summary>
        /// Outcome of the last configuration handled by SendToCustomsBrokerFTP: 10 uploaded, 1 no
        /// file ids, 2 zip or upload failed, 20 already sent and not forced, 30 payment check
        /// failed; 0 before any call.
        /// </summary>
        public int Status { get { return status; } }
        protected int status = 0;
       
       


        #region Constructor
        public RecordKeepingTransferenceBLL(LoginInfo info)
            : base(info)
        {
            this.info = info;
        }
	#endregion

        /// <summary>
        /// Metodo para Enviar  los archivos del FTP a los servidores FTP Corporativos de los Buhoneros
        /// </summary>
        /// <param name="IdPrepedimento">Prepedimento</param>
        /// <param name="lstGUID">lista de identificadores globales de archivo</param>
        /// <param name="flag">true enviar sin validación, in enviar validando</param>
        public void SendToCustomsBrokerFTP(int IdPrepedimento,IList<string> lstGUID,bool flag)
        {
            #region Variables
            PedimentoBLL l_PedimentoBLL= new PedimentoBLL(info);
            LogActionBLL l_logBLL = new LogActionBLL(info);
            RecordKeepingConfigFTPBLL l_objBLL = new RecordKeepingConfigFTPBLL(info);
            Pedimento l_obj = new Pedimento();
            IList<RecordKeepingConfigFTP> l_lst = new List<RecordKeepingConfigFTP>();
            RecordKeepingConfigFTP l_RecordKeepingConfigFTP = new RecordKeepingConfigFTP();
            // The pedimento's dispatch entity selects the FTP configurations, and each matching
            // configuration gets its own checks and upload.
            l_obj = l_PedimentoBLL.Select(IdPrepedimento);
            l_RecordKeepingConfigFTP.IdEntidadDespacho = l_obj.IdEntidadDespacho;
            l_lst = l_objBLL.Select(l_RecordKeepingConfigFTP);
            #endregion
            foreach (var item in l_lst)
            {

                #region validaciones
                PedimentoFinder l_finder = new PedimentoFinder();
                l_finder.FechaPago = DateTime.Now;
                l_finder.EntidadDespacho = item.EntidadDespacho;
                l_finder.IdCompania = item.IdCompany;
                l_finder.IdPrepedimento = IdPrepedimento;
                ProtocoloToUse protocolo = new ProtocoloToUse();
                protocolo = ProtocoloToUse.Unknow;
                // Protocol value 1 selects plain FTP; any other value selects SFTP.
                if (item.Protocolo == 1)
                {                    
                    protocolo = ProtocoloToUse.FTP;
                }
                else
                {
                    protocolo = ProtocoloToUse.SFTP;
                }
                #endregion
                #region Send File Corporate
                // Passing flag as true skips the already-sent check but not the payment check, so
                // a forced resend still needs a paid pedimento.
                if (!l_PedimentoBLL.SelectEnviadoAA(IdPrepedimento) || flag)
                {
                    if (l_PedimentoBLL.SelectValidacionPedimentoPagado(l_finder))
                    {
                        // With no file ids nothing is zipped or uploaded, and status 1 records
                        // that.
                        if (lstGUID.Count() > 0)
                        {
                            try
                            {
                                // getZipFile computes the name again from the same pedimento for
                                // its temp folder and archive folder, so both calls give the same
                                // name.
                                string l_strZipName = GenerateNameZipFile(IdPrepedimento).Trim();
                                memory = getZipFile(IdPrepedimento,lstGUID);        //llama a metodo que genera el archivo zip
                                //Realizar la transferencia                            
                                fpt = new FTPClass(item.URLServerFTP, item.UserFTP, item.PasswordFTP,protocolo);
                                // Saving the zip leaves the stream positioned at its end, so it is
                                // rewound to let the upload read from the first byte.
                                memory.Seek(0, SeekOrigin.Begin);                                 
                                fpt.UploadFile(memory, l_strZipName + ".zip");                                                             
                                status = 10;                                
                                string l_strMensaje = l_strZipName + " envío de archivos del pedimento";
                                // The pedimento is marked sent only after UploadFile returns
                                // without throwing; the action log entry also needs a current
                                // request URL.
                                l_PedimentoBLL.UpdateSendToCustomsBroker(IdPrepedimento);
                                if (System.Web.HttpContext.Current.Request.Url != null) { l_logBLL.InsertLogAction(0, l_strMensaje, l_obj.IdPrepedimento); }
                            }
                            catch (Exception exc)
                            {
                                // A failure while zipping or uploading sets status 2, is recorded
                                // in the error log and is rethrown, ending the loop over the
                                // remaining configurations.
                                status = 2;
                                SupplyTrack.Objects.ErrorLog.Insert(exc);
                                throw exc;
                            }
                        }
                        else
                        {
                            status = 1;
                        }
                    }
                    else
                    {
                        status = 30;        //El pedimento aún no esta pagado
                    }
                }
                else
                {
                    status = 20;            //El envío ya se realizo
                }
                #endregion
            }          
        }

        /// <summary>
        /// Método para generar el nombre del archivo comprimido
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns>Regresa el nombre del archivo comprimido</returns>
        public string GenerateNameZipFile(int IdPrepedimento)
        {
            #region Generar el nombre el archivo de salida (.zip)
            PedimentoBLL l_BLL = new PedimentoBLL(info);
            Pedimento l_pedimento = new Pedimento();
            l_pedimento = l_BLL.Select(IdPrepedimento);
            string l_strAnio,
                l_strAduana,
                l_strPatente,
                AA_STFile1,
                l_strFechaPago,
                l_strNumeroPedimento,
                l_NumerEntity,
                l_strClavePedimento,
                l_strTipoOperacion,
                l_strNameFile;

            // Name example: payment year ending in 24, customs office 240, patent 3001, pedimento
            // number 4000123, entity number 7 and operation type 1 give
            // 24-240-3001-4000123_yyyyMMdd_7_1, the middle part being the payment date.
            l_strAnio = l_pedimento.FechaPago.Year.ToString().Substring(2, 2);
            l_strAduana = l_pedimento.AduanaDespacho.ToString();
            l_strPatente = l_pedimento.Patente.ToString();
            AA_STFile1 = l_strAnio + "-" + l_strAduana + "-" + l_pedimento.Patente.ToString() + "-" + l_pedimento.NumeroPedimento.ToString();
            l_strFechaPago = l_pedimento.FechaPago.Date.ToString("yyyyMMdd");
            l_strNumeroPedimento = l_pedimento.NumeroPedimento.ToString();
            l_NumerEntity = l_BLL.SelectNumeroEntidad(IdPrepedimento).ToString();
            l_strClavePedimento = l_pedimento.ClavePedimento.ToString();
            l_strTipoOperacion = l_pedimento.TipoOperacion.ToString();
            l_strNameFile = AA_STFile1 + "_" + l_strFechaPago + "_" + l_NumerEntity + "_" + l_strTipoOperacion;

            #endregion
            return l_strNameFile;
        }

        /// <summary>
        /// Este método se encarga de obtener los archivos y cargarlos a un objeto que puede ser utilizado por un mail o por SOAP
        /// </summary>
        /// <param name="IdPrepedimento">Identificador del Prepedimento</param>
        /// <param name="lstGUID">lista de identificadores de archivo</param>        
        public MemoryStream getZipFile(int IdPrepedimento, IList<string> lstGUID)
        {   
            // The temp folder is resolved through HttpContext.Current, so this method needs a
            // current HTTP request; each pedimento gets a subfolder named after its archive name.
            string l_strTempPath = HttpContext.Current.Server.MapPath("~//TempRecordKeeping//");
            string l_strNameFile = GenerateNameZipFile(IdPrepedimento); ;
            string l_strTempPathComplete = l_strTempPath + l_strNameFile.Trim();
            if (!Directory.Exists(l_strTempPathComplete))
            {
                Directory.CreateDirectory(l_strTempPathComplete);
            }
            BinaryFile l_BinaryFile;
            BinaryFileDAL l_BinaryFileDAL = new BinaryFileDAL();
            foreach (string item in lstGUID)
            {
                l_BinaryFile = new BinaryFile();
                l_BinaryFile.FileGUID = item;                
                // The download data for each id is updated before the file row is read, with the
                // database name setting attached to the lookup; ids with no stored file are
                // skipped.
                l_BinaryFileDAL.UpdateDownloadDataByGUID(l_BinaryFile);
                AppSettingsBLL l_DatabaseNameBLL = new AppSettingsBLL(li);
                l_BinaryFile.DatabaseName = l_DatabaseNameBLL.GetDatabaseName();
                l_BinaryFile = l_BinaryFileDAL.SelectBinaryFileByGUID(l_BinaryFile);
                if (l_BinaryFile != null)
                {
                    
                    string CompressedFileName = l_BinaryFile.FileName;
                    // Each stored file's data is itself a zip: every entry is renamed to the
                    // stored file name and extracted into one output stream, so an archive with
                    // several entries yields their contents joined in one file.
                    MemoryStream compressedFileStream = new MemoryStream(l_BinaryFile.FileData);
                    MemoryStream outputStream = new MemoryStream();

                    using (ZipFile zip = ZipFile.Read(compressedFileStream))
                    {
                        foreach (ZipEntry entry in zip.Entries.ToList())
                        {
                            entry.FileName = CompressedFileName;
                            entry.Extract(outputStream);
                        }
                    }

                    Byte[] bArreglo = outputStream.ToArray();
                    // The file is written under the stored name without its path, so a later id
                    // with the same file name overwrites the earlier one.
                    FileStream l_fsFile1 = File.Create(l_strTempPathComplete + "/" + Path.GetFileName(l_BinaryFile.FileName));
                    foreach (Byte b in bArreglo)
                    {
                        l_fsFile1.WriteByte(b);
                    }
                    l_fsFile1.Flush();
                    l_fsFile1.Close();                  
                }
            }
            
            MemoryStream l_memory = new MemoryStream();
            // Every file in the temp folder goes into a new archive under a folder named after the
            // archive name, and the archive is saved to memory before the temp folder is deleted.
            using (ZipFile zip = new ZipFile())
            {
                string[] ficheros = Directory.GetFiles(l_strTempPathComplete);
                foreach (string f in ficheros)
                {
                    zip.AddFile(f, l_strNameFile);
                   
                }                
                zip.Save(l_memory);
            }
            if (Directory.Exists(l_strTempPathComplete))
            {
                Directory.Delete(l_strTempPathComplete, true);
            }
            return l_memory;
        }

        /// <summary>
        /// Metodo ejecutado por tarea para enviar prepedimento a customs broker
        /// </summary>
        public void TaskSendFilesToCustomsBroker(TaskControl control)
        {
            try
            {
                PedimentoBLL l_objBLL = new PedimentoBLL(info);
                IList<PedimentoFinder> l_lstRes = new List<PedimentoFinder>();
                IList<string> l_lstGUID = new List<string>();
                PedimentoFinder l_objfinder = new PedimentoFinder();
                AttachedFileBLL l_objAttachedFileBLL = new AttachedFileBLL(info);

                RecordKeepingConfigFTPBLL l_objConfigBLL = new RecordKeepingConfigFTPBLL(info);
                IList<RecordKeepingConfigFTP> l_lstConfigFTP = new List<RecordKeepingConfigFTP>();
                RecordKeepingConfigFTP l_objconfigfilter = new RecordKeepingConfigFTP();
                l_lstConfigFTP = l_objConfigBLL.Select(l_objconfigfilter);

                // One finder is reused for every configuration, with the payment date set to now
                // and the dispatch entity and company taken from the configuration.
                foreach (var item in l_lstConfigFTP)
                {
                    l_objfinder.FechaPago = DateTime.Now;
                    l_objfinder.EntidadDespacho = item.EntidadDespacho;
                    l_objfinder.IdCompania = item.IdCompany;
                    l_lstRes = l_objBLL.SelectPedimentosToSendFiles(l_objfinder);
                    foreach (var objPedimento in l_lstRes)
                    {
                        l_lstGUID = l_objAttachedFileBLL.GetFileGUIDByIdPedimento(objPedimento.IdPrepedimento);
                        // Each pedimento is sent without forcing, so ones already marked sent are
                        // skipped by SendToCustomsBrokerFTP.
                        SendToCustomsBrokerFTP(objPedimento.IdPrepedimento, l_lstGUID,false);
                        l_lstGUID.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, including a rethrown upload failure, ends the whole task, and
                // only its message is added to the task log.
                control.Log.AddMessage(string.Format("Transfer error: {0}", exc.Message));
            }
        }

        /// <summary>
        /// Metodo ejecutado por tarea para aactualizar el estatus de si se enviaron los archivos al customs broker, esto lo valida 
        /// y actualiza buscando los archivos en el FTP de los customs brokers, validando si en el nombre del archivo se encuentra
        /// el nombre de los archivos del pedimento emviados al ftp de los customs brokers
        /// </summary>
        public void TaskUpdateSendToCustomsBroker(TaskControl control)
        {
            // Unlike the sending task this method catches no exceptions, so a failure for one
            // company stops the companies after it.
            EntidadBLL l_ObjEntidadBLL = new EntidadBLL(info);
            PedimentoBLL l_objBLL = new PedimentoBLL(info);
            IList<Entidad> l_lst = new List<Entidad>();
            IList<PedimentoFinder> l_lstRes = new List<PedimentoFinder>();
            IList<string> l_lstNameFiles = new List<string>();
            ProtocoloToUse protocol = ProtocoloToUse.Unknow;
            SettingsBLL l_SettingsBll = new SettingsBLL(this.li);
            Settings l_Settings = new Settings();
            // Runs for every company; the company's record-keeping settings supply the FTP
            // address, credentials and protocol, with 1 meaning FTP and any other value SFTP.
            l_lst = l_ObjEntidadBLL.SelectAllCompanies();
            foreach (var item in l_lst)
            {
                l_Settings = l_SettingsBll.SelectRecordKeepingSettings(item.IdEntidad);
                if (l_Settings.FTPUserRecordKeepingProtocol == 1)
                {                    
                    protocol = ProtocoloToUse.FTP;
                }
                else
                {
                    protocol = ProtocoloToUse.SFTP;
                }
                FTPClass l_objFTP = new FTPClass(l_Settings.FTP_URL_UploadRecordKeeping, l_Settings.FTPUserRecordKeeping, l_Settings.FTPPasswordRecordKeeping, protocol);
                // The root of the upload folder is listed once per company and compared with the
                // pedimentos due for sending, found with the WSAgenciaAduanal setting as dispatch
                // entity.
                l_lstNameFiles = l_objFTP.ListDirectoryFiles("");
                PedimentoFinder l_objFinder = new PedimentoFinder();
                l_objFinder.FechaPago = DateTime.Now;
                l_objFinder.EntidadDespacho = l_Settings.WSAgenciaAduanal;
                l_objFinder.IdCompania = item.IdEntidad;
                l_lstRes = l_objBLL.SelectPedimentosToSendFiles(l_objFinder);
                if (l_lstNameFiles.Count > 0)
                {
                    foreach (var objPedimento in l_lstRes)
                    {
                        String strFilename = GenerateNameZipFile(objPedimento.IdPrepedimento);
                        if (strFilename != null)
                        {
                            // A pedimento is marked sent only when the listing holds its trimmed
                            // generated name plus .zip, the same name SendToCustomsBrokerFTP
                            // uploads; an empty listing skips the company.
                            if (l_lstNameFiles.Contains(strFilename.Trim() + ".zip")) l_objBLL.UpdateSendToCustomsBroker(objPedimento.IdPrepedimento);
                        }
                    }
                }
            }         
        }
    }
}
