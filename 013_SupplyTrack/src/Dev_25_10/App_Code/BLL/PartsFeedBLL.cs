/*
 * Imports parts-classification feed files from each company's configured FTP, SFTP or FTPS server
 * and applies them to that company's parts. TaskPartsFeed goes through the companies that have a
 * feed configuration, lists the remote directory and passes each file whose name starts with the
 * configured client name to ProcessPartsFeedFile. That method records a PartsFeed header row and
 * stores one PartsFeedDetail row per pipe-delimited data line through ProcessPartsFeedLine and
 * SplitPartsFeed. It then calls ProcessPriorityLines, which reads back the priority detail rows
 * and writes Mexican and US tariffs, the unit of measure and USMCA certificate data to the
 * matching parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Data;
using System.IO;
using System.Threading;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Resources;
#region SupplyTrack_Class
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Holds no state besides its DAL instance. The header CRUD methods pass straight through to
    /// it, and the feed methods use them to open and close each file's header row.
    /// </summary>
    public class PartsFeedBLL
    {
        /// <summary>
        /// Used by the four header CRUD methods. The detail, configuration and part BLLs are
        /// created fresh inside the feed methods instead.
        /// </summary>
        private PartsFeedDAL dal = new PartsFeedDAL();

        public PartsFeed SelectPartsFeedByIdPartsFeed(int IdPartsFeed)
        {
            return (dal.SelectPartsFeedByIdPartsFeed(IdPartsFeed));
        }

        /// <summary>
        /// Returns the new header's id. ProcessPartsFeedFile stamps this id on each detail row of
        /// the file and later reads the priority rows back by it.
        /// </summary>
        public int InsertPartsFeed(PartsFeed obj)
        {
            return dal.InsertPartsFeed(obj);
        }

        /// <summary>
        /// Called once per file, after priority processing, to store the final record count and end
        /// time.
        /// </summary>
        public void UpdatePartsFeed(PartsFeed obj)
        {
            dal.UpdatePartsFeed(obj);
        }

        public void DeletePartsFeed(int IdPartsFeed)
        {
            dal.DeletePartsFeed(IdPartsFeed);
        }

        /// <summary>
        /// Runs the whole import for one task call and uses TaskControl only for its log. A single
        /// try wraps both loops, so an exception from any company or file is logged as its message
        /// and ends the run; later companies and files are not processed in this run.
        /// </summary>
        public void TaskPartsFeed(TaskControl control)
        {
            try
            {
                PartsFeedConfigFTPBLL objPartsFeedConfigFTPBLL = new PartsFeedConfigFTPBLL();
                // Each id returned is an entity id, which is used to load that company's FTP
                // configuration.
                IList<int> companiesWithPartsFeedConfigFTP = objPartsFeedConfigFTPBLL.SelectCompaniesWithPartsFeedConfigFTP();

                foreach (int item in companiesWithPartsFeedConfigFTP)
                {
                    PartsFeedConfigFTP PartsFeedConfigFTP = new PartsFeedConfigFTP();
                    PartsFeedConfigFTP = objPartsFeedConfigFTPBLL.SelectPartsFeedConfigFTPByIdEntidad(item);

                    ProtocoloToUse protocolo;
                    // Maps the stored protocol code to the client enum: 0 gives Unknow, 1 FTP, 2
                    // SFTP and 3 FTPS, and any other value falls back to FTP. ProcessPartsFeedFile
                    // also tests the raw value 2 to rewind SFTP downloads, so the two must stay in
                    // step.
                    switch (PartsFeedConfigFTP.Protocolo)
                    {
                        case 0:
                            protocolo = ProtocoloToUse.Unknow;
                            break;
                        case 1:
                            protocolo = ProtocoloToUse.FTP;
                            break;
                        case 2:
                            protocolo = ProtocoloToUse.SFTP;
                            break;
                        case 3:
                            protocolo = ProtocoloToUse.FTPS;
                            break;
                        default:
                            protocolo = ProtocoloToUse.FTP;
                            break;
                    }

                    // One client per company, reused to list, download and delete that company's
                    // files.
                    FTPClass ftp = new FTPClass(PartsFeedConfigFTP.URLServerFTP, PartsFeedConfigFTP.Puerto,
                                                 PartsFeedConfigFTP.UserFTP, PartsFeedConfigFTP.PasswordFTP, protocolo);

                    IList<string> files = new List<string>();
                    // The names returned are joined to Directory below, so they are handled as
                    // names relative to that directory and not as full paths.
                    files = ftp.ListDirectoryFiles(PartsFeedConfigFTP.Directory);

                    foreach (string file in files)
                    {
                        // Only non-empty names that begin with ClientName are imported, and other
                        // files in the directory are left alone. For example, with ClientName AB,
                        // AB_parts.txt is taken and CD_parts.txt is skipped.
                        if (!(string.IsNullOrEmpty(file)) && file.StartsWith(PartsFeedConfigFTP.ClientName))
                        {
                            string fileDirectory;
                            if (!(string.IsNullOrEmpty(PartsFeedConfigFTP.Directory)))
                            {
                                // A slash is added only when Directory lacks one. Directory in
                                // with file AB_1.txt gives in/AB_1.txt, and in/ gives the same
                                // path. An empty Directory uses the bare file name.
                                fileDirectory = PartsFeedConfigFTP.Directory + (!(PartsFeedConfigFTP.Directory.EndsWith("/"))?"/" + file:file);
                            }
                            else
                            {
                                fileDirectory = file;
                            }
                            // The full remote path is passed on and also becomes the FileName
                            // stored on the header row.
                            ProcessPartsFeedFile(fileDirectory, ftp, control, PartsFeedConfigFTP);

                            // Deletion happens only after ProcessPartsFeedFile returns. If that
                            // method throws, the file stays on the server. Lines that fail to
                            // parse are caught inside ProcessPartsFeedLine, so they do not prevent
                            // the deletion.
                            if (PartsFeedConfigFTP.Eliminar)
                            {
                                ftp.DeleteFile(fileDirectory);
                                control.Log.AddMessage(string.Format("File {0} successfully deleted", file));
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception is not rethrown, so the caller sees
                // the task return normally.
                control.Log.AddMessage(ex.Message);
            }
            
        }

        /// <summary>
        /// Handles one remote file in this order: header insert, download, line import, priority
        /// processing, header update. The header must exist first because each detail row needs its
        /// id. ProcessPriorityLines reads the detail rows back by that id, so it can only run once
        /// the whole file has been read.
        /// </summary>
        private void ProcessPartsFeedFile(string fileName, FTPClass ftp, TaskControl control, PartsFeedConfigFTP partsFeedConfigFTP)
        {
            // Counts the non-empty data lines handed to ProcessPartsFeedLine. This includes lines
            // that then fail there, because that method swallows its own errors.
            int recordProccesed = 0;

            DateTime currentTime = System.DateTime.Now;

            // The header starts with zero records and no end date. If a later step throws, the row
            // keeps those values. StartDateUTC is filled from DateTime.Now.
            PartsFeed partsFeed = new PartsFeed
            {
                FileName = fileName,
                FileRecords = recordProccesed,
                EndDateUTC = null,
                StartDateUTC = currentTime
            };

            int idPartsFeed = InsertPartsFeed(partsFeed);

            // The download sits outside the try. A failing download therefore escapes before the
            // finally block and leaves the header row without an end date.
            Stream stream = ftp.DownloadFile(fileName);
            try
            {
                // Protocolo 2 is the code mapped to SFTP in TaskPartsFeed. In that case the
                // returned stream is rewound to its start before reading, which requires a
                // seekable stream.
                if(partsFeedConfigFTP.Protocolo == 2)
                {
                    stream.Seek(0, SeekOrigin.Begin);
                }
                // Uses StreamReader's default UTF-8 decoding with byte-order-mark detection.
                StreamReader reader = new StreamReader(stream);

                // Discards the first line as a column header. A file holding only that line stores
                // no details but still goes through priority processing and the header update.
                reader.ReadLine();
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    // Blank lines are neither stored nor counted, so FileRecords can be lower than
                    // the physical line count.
                    if (!(string.IsNullOrEmpty(line)))
                    {
                        ProcessPartsFeedLine(idPartsFeed, line, control);
                        recordProccesed++;
                    }
                }
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }

            // Runs only after the stream is closed and the file's detail rows have been inserted.
            ProcessPriorityLines(idPartsFeed, control,partsFeedConfigFTP);

            control.Log.AddMessage(string.Format("File {0} successfully processed", fileName));

            // The final count and end time are written onto the same object that was inserted,
            // which is then saved.
            partsFeed.FileRecords = recordProccesed;
            partsFeed.EndDateUTC = System.DateTime.Now;

            UpdatePartsFeed(partsFeed);

        }

        /// <summary>
        /// Turns one data line into a PartsFeedDetail row for this header. Fields are positional,
        /// from index 0 for Status to index 46 for SupplierTaxId. A line must therefore split into
        /// at least 47 fields, and any extra fields are ignored.
        /// </summary>
        private void ProcessPartsFeedLine(int idPartsFeed, string line, TaskControl control)
        {
            PartsFeedDetailBLL partsFeedDetailBLL = new PartsFeedDetailBLL();
            PartsFeedDetail partsFeedDetail = new PartsFeedDetail();
            StringBuilder strLog = new StringBuilder();

            partsFeedDetail.IdPartsFeed = idPartsFeed;

            string[] partsFeedFields = SplitPartsFeed(line);

            // Any failure in this block drops the whole line: a short line
            // (IndexOutOfRangeException), an unparsable flag or date, or the insert itself.
            // Nothing is stored, and only the exception message reaches the task log.
            try
            {
                // Each text column maps an empty string to null, so blank columns are stored as
                // nulls rather than as empty text.
                partsFeedDetail.Status = !(string.IsNullOrEmpty(partsFeedFields[0])) ? partsFeedFields[0] : null;
                partsFeedDetail.ProductNumber = !(string.IsNullOrEmpty(partsFeedFields[1])) ? partsFeedFields[1] : null;
                partsFeedDetail.ProductDescription = !(string.IsNullOrEmpty(partsFeedFields[2])) ? partsFeedFields[2] : null;
                partsFeedDetail.USHTSClassification1 = !(string.IsNullOrEmpty(partsFeedFields[3])) ? partsFeedFields[3] : null;
                partsFeedDetail.USHTSClassification2 = !(string.IsNullOrEmpty(partsFeedFields[4])) ? partsFeedFields[4] : null;
                partsFeedDetail.USHTSClassification3 = !(string.IsNullOrEmpty(partsFeedFields[5])) ? partsFeedFields[5] : null;
                partsFeedDetail.CDNHSClassification1 = !(string.IsNullOrEmpty(partsFeedFields[6])) ? partsFeedFields[6] : null;
                partsFeedDetail.CDNHSClassification2 = !(string.IsNullOrEmpty(partsFeedFields[7])) ? partsFeedFields[7] : null;
                partsFeedDetail.CDNHSClassification3 = !(string.IsNullOrEmpty(partsFeedFields[8])) ? partsFeedFields[8] : null;
                partsFeedDetail.MXHSClassification1 = !(string.IsNullOrEmpty(partsFeedFields[9])) ? partsFeedFields[9] : null;
                partsFeedDetail.MXHSClassification2 = !(string.IsNullOrEmpty(partsFeedFields[10])) ? partsFeedFields[10] : null;
                partsFeedDetail.MXHSClassification3 = !(string.IsNullOrEmpty(partsFeedFields[11])) ? partsFeedFields[11] : null;
                partsFeedDetail.CountryOfOrigin = !(string.IsNullOrEmpty(partsFeedFields[12])) ? partsFeedFields[12] : null;
                // Flag columns go through bool.Parse only when they are non-empty. They accept
                // true or false in any letter case and throw on values such as 1 or Y. An empty
                // column leaves the property at its default.
                if (!(string.IsNullOrEmpty(partsFeedFields[13])))
                {
                    partsFeedDetail.ADD = bool.Parse(partsFeedFields[13]);
                }
                partsFeedDetail.ADDCase = !(string.IsNullOrEmpty(partsFeedFields[14])) ? partsFeedFields[14] : null;
                if (!(string.IsNullOrEmpty(partsFeedFields[15])))
                {
                    partsFeedDetail.CVD = bool.Parse(partsFeedFields[15]);
                }
                partsFeedDetail.CVDCase = !(string.IsNullOrEmpty(partsFeedFields[16])) ? partsFeedFields[16] : null;
                partsFeedDetail.Notes = !(string.IsNullOrEmpty(partsFeedFields[17])) ? partsFeedFields[17] : null;
                if (!(string.IsNullOrEmpty(partsFeedFields[18])))
                {
                    // Dates must match M/d/yyyy h:mm:ss tt under the invariant culture: a one- or
                    // two-digit month and day, a four-digit year and a 12-hour clock with AM or
                    // PM. A 24-hour time or a missing AM/PM marker throws and drops the line.
                    partsFeedDetail.UpdatedDate = DateTime.ParseExact(partsFeedFields[18], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                }
                partsFeedDetail.UpdatedBy = !(string.IsNullOrEmpty(partsFeedFields[19])) ? partsFeedFields[19] : null;
                partsFeedDetail.RequestNumber = !(string.IsNullOrEmpty(partsFeedFields[20])) ? partsFeedFields[20] : null;
                if (!(string.IsNullOrEmpty(partsFeedFields[21])))
                {
                    partsFeedDetail.OGADOT = bool.Parse(partsFeedFields[21]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[22])))
                {
                    partsFeedDetail.OGAEPA = bool.Parse(partsFeedFields[22]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[23])))
                {
                    partsFeedDetail.OGAFCC = bool.Parse(partsFeedFields[23]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[24])))
                {
                    partsFeedDetail.OGAFDA = bool.Parse(partsFeedFields[24]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[25])))
                {
                    partsFeedDetail.OGAFWS = bool.Parse(partsFeedFields[25]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[26])))
                {
                    partsFeedDetail.OGAPGA = bool.Parse(partsFeedFields[26]);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[27])))
                {
                    partsFeedDetail.OGAUSDA = bool.Parse(partsFeedFields[27]);
                }
                partsFeedDetail.OGANotes = !(string.IsNullOrEmpty(partsFeedFields[28])) ? partsFeedFields[28] : null; ;
                partsFeedDetail.FTACountry = !(string.IsNullOrEmpty(partsFeedFields[29])) ? partsFeedFields[29] : null;
                partsFeedDetail.FTA = !(string.IsNullOrEmpty(partsFeedFields[30])) ? partsFeedFields[30] : null;
                if (!(string.IsNullOrEmpty(partsFeedFields[31])))
                {
                    // FTA start and end dates use the same format. ProcessPriorityLines later
                    // reads them with .Value, so a USMCA row needs both.
                    partsFeedDetail.FTAStartDate = DateTime.ParseExact(partsFeedFields[31], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[32])))
                {
                    partsFeedDetail.FTAEndDate = DateTime.ParseExact(partsFeedFields[32], "M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                }
                if (!(string.IsNullOrEmpty(partsFeedFields[33])))
                {
                    partsFeedDetail.FTANotApplicable = bool.Parse(partsFeedFields[33]);
                }
                partsFeedDetail.FTAEligibility = !(string.IsNullOrEmpty(partsFeedFields[34])) ? partsFeedFields[34] : null;
                partsFeedDetail.ScheduleB = !(string.IsNullOrEmpty(partsFeedFields[35])) ? partsFeedFields[35] : null;
                partsFeedDetail.ECCN = !(string.IsNullOrEmpty(partsFeedFields[36])) ? partsFeedFields[36] : null;
                partsFeedDetail.SolvetroSupplierNumber = !(string.IsNullOrEmpty(partsFeedFields[37])) ? partsFeedFields[37] : null;
                partsFeedDetail.ExternalSupplierNumber = !(string.IsNullOrEmpty(partsFeedFields[38])) ? partsFeedFields[38] : null;
                partsFeedDetail.SupplierBusinessName = !(string.IsNullOrEmpty(partsFeedFields[39])) ? partsFeedFields[39] : null;
                partsFeedDetail.SupplierAddressLine1 = !(string.IsNullOrEmpty(partsFeedFields[40])) ? partsFeedFields[40] : null;
                partsFeedDetail.SupplierAddressLine2 = !(string.IsNullOrEmpty(partsFeedFields[41])) ? partsFeedFields[41] : null;
                partsFeedDetail.SupplierCity = !(string.IsNullOrEmpty(partsFeedFields[42])) ? partsFeedFields[42] : null;
                partsFeedDetail.SupplierStateProvince = !(string.IsNullOrEmpty(partsFeedFields[43])) ? partsFeedFields[43] : null;
                partsFeedDetail.SupplierZipPostalCode = !(string.IsNullOrEmpty(partsFeedFields[44])) ? partsFeedFields[44] : null;
                partsFeedDetail.SupplierCountry = !(string.IsNullOrEmpty(partsFeedFields[45])) ? partsFeedFields[45] : null;
                partsFeedDetail.SupplierTaxId = !(string.IsNullOrEmpty(partsFeedFields[46])) ? partsFeedFields[46] : null;
                // At this stage the stored log message is only a line break. ProcessPriorityLines
                // overwrites it on the rows it handles.
                strLog.AppendLine("");
                partsFeedDetail.LogMessage = strLog.ToString();
                // A row is stored as valid once all its columns have parsed. Whether it matches
                // any part is judged later, and only for priority rows.
                partsFeedDetail.IsValid = true;
                partsFeedDetailBLL.InsertPartsFeedDetail(partsFeedDetail);
            }
            catch (Exception ex)
            {
                control.Log.AddMessage(ex.Message);
            }


        }

        

        /// <summary>
        /// Applies the priority detail rows of one header to the company's parts and rewrites each
        /// row's log and validity. For each row it finds the parts that match the product number
        /// for the client. For each such part it updates the Mexican tariff, the US tariff, the
        /// unit of measure taken from the Mexican tariff and, for USMCA rows, the certificate data
        /// of the part's suppliers. Errors are caught per row, so one bad row does not stop the
        /// others.
        /// </summary>
        private void ProcessPriorityLines(int IdPartsFeed, TaskControl control,PartsFeedConfigFTP partsFeedConfigFTP)
        {
            PartsFeedDetailBLL partsFeedDetailBLL = new PartsFeedDetailBLL();

            // The DAL query decides which details count as priority. A null result skips the loop
            // entirely.
            IList<PartsFeedDetail> priorityPartsFeedDetail = partsFeedDetailBLL.SelectPartsFeedDetailPriorityByIdPartsFeed(IdPartsFeed);

            StringBuilder strLog;

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            // A negative IdCompany on the current login is replaced by the config's entity id, so
            // the BLLs built from loginInfo below work for the feed's company.
            loginInfo.IdCompany = loginInfo.IdCompany < 0 ? partsFeedConfigFTP.IdEntidad : loginInfo.IdCompany;

            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(loginInfo);
            PartHTSCode partHTSCodeObj;
            PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(loginInfo);
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginInfo);
            Catalogo catalogoObj;
            FraccionBLL fraccionBLL = new FraccionBLL(loginInfo);
            int idFraccion = 0, idPartHTSCode = 0;
            Fraccion fraccionObj;

            string culture;

            //Guard actual culture
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
            // Both cultures are saved so they can be restored after the loop. Each part switches
            // the thread culture, which changes resource lookups and date formatting in the log
            // texts.
            CultureInfo originalUICulture = Thread.CurrentThread.CurrentUICulture;
            //end of Guard

            string client;
            // The client key used in the part search is the config's Entidades text when it is
            // set. Otherwise it is resolved from IdEntidad through EntidadBLL.
            if (string.IsNullOrEmpty(partsFeedConfigFTP.Entidades))
            {
                client = new EntidadBLL(loginInfo).SelectObjEntidad(partsFeedConfigFTP.IdEntidad);
            }
            else
            {
                client = partsFeedConfigFTP.Entidades;
            }

            if (priorityPartsFeedDetail != null)
            {
                foreach (PartsFeedDetail item in priorityPartsFeedDetail)
                {

                    try
                    {
                        // A fresh log for each row, shared by all matching parts of that row, so
                        // the stored message lists the changes part after part.
                        strLog = new StringBuilder();
                        if (string.IsNullOrEmpty(item.ProductNumber))
                        {
                            // An empty product number marks the row invalid through the catch
                            // below.
                            throw new Exception(string.Format(LogMessages.InvalidLinePartNumber, item.ProductNumber));
                        }
                        ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(loginInfo);
                        IList<ParteModelo> objParteModeloLst = new List<ParteModelo>();
                        objParteModeloLst = objParteModeloBLL.BuscarParteModeloPorNumeroYNumeroEntidades(new ParteModelo
                        {
                            NumeroParteCompania = item.ProductNumber,
                            NumeroCompania = client
                        });
                        // A product number that matches no part for the client also marks the row
                        // invalid. A number may match several parts, and each is updated in turn.
                        if (objParteModeloLst.Count == 0)
                        {
                            throw new Exception(string.Format(LogMessages.PartNumberNotFound, item.ProductNumber));
                        }

                        foreach (ParteModelo parteModeloLst in objParteModeloLst)
                        {

                            ///CULTURE
                            culture = partsFeedConfigFTP.Cultura;
                            // Only es-MX is kept, and any other configured culture becomes en-US.
                            // Both cultures are set for each part, so the log resource strings are
                            // looked up in that culture. A null Cultura throws here and marks the
                            // row invalid.
                            if (!culture.Equals("es-MX")) culture = "en-US";
                            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                            ///END CULTURE
                            
                            //**********Mexico *******************
                            if (!string.IsNullOrEmpty(item.MXHSClassification1))
                            {
                                // isBlocked becomes true only when the part already holds a
                                // different, blocked code for Mexico. It gates the UpdateFraccion
                                // call and the update log line below.
                                bool isBlocked = false;
                                string tariffAlreadyStored = string.Empty;
                                string currentTariff = item.MXHSClassification1;
                                // Country rows are found by their StringVar3 code. The resulting
                                // IdCatalogo is the country id used both for the tariff and for
                                // the part link.
                                catalogoObj = catalogoBLL.selectCatalogoCountry(new Catalogo() { StringVar3 = "MX" });
                                fraccionObj = new Fraccion()
                                    {
                                        IdPais = catalogoObj.IdCatalogo,
                                        Fraccion_Number = currentTariff
                                    };
                                // Find-or-create: a tariff number not yet known for the country
                                // comes back as 0 or less. It is then inserted as active with an
                                // empty description, and Insert supplies the id used from here on.
                                idFraccion = fraccionBLL.ExistsFraccionByNumberAndCountry(fraccionObj);
                                if (idFraccion <= 0)
                                {
                                    fraccionObj.Descripcion = string.Empty;
                                    fraccionObj.Activo = true;
                                    idFraccion = fraccionBLL.Insert(fraccionObj);
                                }
                                // If the insert also gives no positive id, the whole Mexican step
                                // is skipped for this part and nothing is logged for it.
                                if (idFraccion > 0)
                                {
                                    partHTSCodeObj = new PartHTSCode
                                    {
                                        IdParte = parteModeloLst.IdParte,
                                        IdCountry = catalogoObj.IdCatalogo
                                    };

                                    partHTSCodeObj.IdHTSCode = idFraccion;

                                    // A positive result means the part already has an HTS link for
                                    // Mexico. The existing link is then fetched to check its
                                    // Blocked flag.
                                    idPartHTSCode = partHTSCodeBLL.ExistPartHTSCodeByCountry(partHTSCodeObj);
                                    if (idPartHTSCode > 0)
                                    {
                                        PartHTSCode partHTSActual = new PartHTSCode();
                                        PartHTSCodeBLL objPartHTSCodeBLL = new PartHTSCodeBLL(loginInfo);
                                        partHTSActual = objPartHTSCodeBLL.GetObjectHTSCodeByCountry(partHTSCodeObj.IdParte, partHTSCodeObj.IdCountry);
                                        // An unblocked or unreadable existing link is overwritten
                                        // with the new code. Before that, the Fraccion with id
                                        // idPartHTSCode is read, and its number is kept as the
                                        // previous tariff for the log.
                                        if (partHTSActual == null || (partHTSActual != null && partHTSActual.Blocked == false))
                                        {
                                            tariffAlreadyStored = fraccionBLL.Select(idPartHTSCode).Fraccion_Number;
                                            //Update the MH number to the parte. This is to know which HMTCode is used in the documentation
                                            parteModeloBLL.UpdateRelMaterialHTSCodeV2(partHTSCodeObj.IdParte, partHTSCodeObj.IdHTSCode, partHTSCodeObj.IdCountry);
                                            partHTSCodeBLL.UpdateHTSCodebyIdParteIdCountry(partHTSCodeObj);
                                        }
                                        else if (partHTSActual != null && partHTSActual.Blocked == true)
                                        {
                                            // A blocked link keeps its code. Only when the feed
                                            // brings a different code is the part flagged as
                                            // blocked and a blocked message logged, worded for a
                                            // part or a model according to TipoP. A blocked link
                                            // with the same code leaves isBlocked false, so
                                            // UpdateFraccion and the update log still run.
                                            if (partHTSActual.IdHTSCode != idFraccion)
                                            {
                                                isBlocked = true;
                                                if (parteModeloLst.TipoP == true)
                                                {
                                                    strLog.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, partHTSActual.HTS, partHTSActual.Country, parteModeloLst.NumeroParteCompania));
                                                }
                                                else
                                                {
                                                    strLog.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, partHTSActual.HTS, partHTSActual.Country, parteModeloLst.NumeroParteCompania));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When there is no link yet, the relation is updated and a
                                        // new link is inserted. tariffAlreadyStored stays empty,
                                        // so the log shows no previous tariff.
                                        parteModeloBLL.UpdateRelMaterialHTSCodeV2(partHTSCodeObj.IdParte, partHTSCodeObj.IdHTSCode, partHTSCodeObj.IdCountry);
                                        partHTSCodeBLL.Insert(partHTSCodeObj);
                                    }


                                    if (!isBlocked)
                                    {
                                        parteModeloLst.IdFraccion = idFraccion; //Para el campo en tabla de parte. Mientras seguimos con el campo legacy de numero de fraccion
                                        objParteModeloBLL.UpdateFraccion(parteModeloLst.IdParte, currentTariff, partHTSCodeObj.IdCountry);
                                        // The import or export wording is chosen by Tipo being
                                        // 'P', while the blocked messages above choose by TipoP.
                                        if (parteModeloLst.Tipo == 'P')
                                        {
                                            strLog.AppendLine(string.Format(LogMessages.MexicanTariffUpdatedImp, item.ProductNumber, tariffAlreadyStored, currentTariff));
                                        }
                                        else
                                        {
                                            strLog.AppendLine(string.Format(LogMessages.MexicanTariffUpdatedExp, item.ProductNumber, tariffAlreadyStored, currentTariff));
                                        }
                                    }
                                }
                            }
                            //*****************************************************
                            //**********USA *******************
                            if (!string.IsNullOrEmpty(item.USHTSClassification1))
                            {
                                string fraccionAnterior = string.Empty;
                                bool isBlocked = false;
                                // Follows the same find-or-create and blocked-link rules as the
                                // Mexican step, using the US country row. There are two
                                // differences: the tariff id is not checked for being positive,
                                // and UpdateFraccion is not called on the part.
                                catalogoObj = catalogoBLL.selectCatalogoCountry(new Catalogo() { StringVar3 = "US" });
                                fraccionObj = new Fraccion()
                                {
                                    IdPais = catalogoObj.IdCatalogo,
                                    Fraccion_Number = item.USHTSClassification1
                                };
                                idFraccion = fraccionBLL.ExistsFraccionByNumberAndCountry(fraccionObj);
                                if (idFraccion <= 0)
                                {
                                    fraccionObj.Descripcion = string.Empty;
                                    fraccionObj.Activo = true;
                                    idFraccion = fraccionBLL.Insert(fraccionObj);
                                }
                                partHTSCodeObj = new PartHTSCode
                                {
                                    IdParte = parteModeloLst.IdParte,
                                    IdCountry = catalogoObj.IdCatalogo
                                };
                                partHTSCodeObj.IdHTSCode = idFraccion;
                                idPartHTSCode = partHTSCodeBLL.ExistPartHTSCodeByCountry(partHTSCodeObj);
                                if (idPartHTSCode > 0)
                                {
                                    PartHTSCode partHTSActual = new PartHTSCode();
                                    PartHTSCodeBLL objPartHTSCodeBLL = new PartHTSCodeBLL(loginInfo);
                                    partHTSActual = objPartHTSCodeBLL.GetObjectHTSCodeByCountry(partHTSCodeObj.IdParte, partHTSCodeObj.IdCountry);
                                    if (partHTSActual == null || (partHTSActual != null && partHTSActual.Blocked == false))
                                    {
                                        // fraccionAnterior plays the role of tariffAlreadyStored
                                        // in the Mexican step. It stays empty when the link is new
                                        // or blocked.
                                        fraccionAnterior = fraccionBLL.Select(idPartHTSCode).Fraccion_Number;
                                        parteModeloBLL.UpdateRelMaterialHTSCodeV2(partHTSCodeObj.IdParte, partHTSCodeObj.IdHTSCode, partHTSCodeObj.IdCountry);
                                        partHTSCodeBLL.UpdateHTSCodebyIdParteIdCountry(partHTSCodeObj);
                                    }
                                    else if (partHTSActual != null && partHTSActual.Blocked == true)
                                    {
                                        if (partHTSActual.IdHTSCode != idFraccion)
                                        {
                                            isBlocked = true;
                                            if (parteModeloLst.TipoP == true)
                                            {
                                                strLog.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart, partHTSActual.HTS, partHTSActual.Country, parteModeloLst.NumeroParteCompania));
                                            }
                                            else
                                            {
                                                strLog.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel, partHTSActual.HTS, partHTSActual.Country, parteModeloLst.NumeroParteCompania));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    parteModeloBLL.UpdateRelMaterialHTSCodeV2(partHTSCodeObj.IdParte, partHTSCodeObj.IdHTSCode, partHTSCodeObj.IdCountry);
                                    partHTSCodeBLL.Insert(partHTSCodeObj);
                                }

                                if (!isBlocked)
                                {
                                    // Here the part wording is used when either Tipo is 'P' or
                                    // TipoP is true.
                                    if (parteModeloLst.Tipo == 'P' || parteModeloLst.TipoP == true)
                                        strLog.AppendLine(string.Format(LogMessages.USATariffUpdateExp, item.ProductNumber, fraccionAnterior, item.USHTSClassification1));
                                    else
                                        strLog.AppendLine(string.Format(LogMessages.USATariffUpdateExpModelo, item.ProductNumber, fraccionAnterior, item.USHTSClassification1));
                                }
                            }
                            //**********************
                            //************ UM ***********************

                            //variable para guardar el IdUnidadMedida del producto
                            Fraccion objFraccion = new Fraccion();
                            // The unit of measure comes from the row's Mexican tariff number,
                            // looked up with the fixed argument 193. This runs even when
                            // MXHSClassification1 is empty. When no tariff, or no positive
                            // IdUnidadMedida, comes back, only the UMNotFound line is logged.
                            objFraccion = fraccionBLL.GetFraccionByFraccionNumber(item.MXHSClassification1, 193);
                            int idUMT = -1;
                            if ((objFraccion != null) && (objFraccion.IdUnidadMedida > 0))
                            {
                                idUMT = objFraccion.IdUnidadMedida;
                            }
                            //validamos si existe un IdUM que traer de la fracción
                            if (idUMT > 0)
                            {

                                ParteUMTBLL objParteUmtBll = new ParteUMTBLL(loginInfo);//Creates instance of the ParteUMTBLL.
                                //Search if exists an UM for a certain Parte
                                ParteUMT objParteUmt = objParteUmtBll.Select(parteModeloLst.IdParte);

                                string strLogUM = null;

                                // When the part has no unit yet, one is inserted, and the previous
                                // unit shown in the log is null.
                                if (objParteUmt == null)
                                {
                                    objParteUmt = new ParteUMT()
                                    {
                                        IdParte = parteModeloLst.IdParte,
                                        IdUMT = idUMT
                                    };
                                    objParteUmtBll.insertUMT(objParteUmt);
                                }
                                else
                                {
                                    // The name of the unit being replaced is read for the log
                                    // before the update. The update then writes a new ParteUMT
                                    // with the same part id and the tariff's unit.
                                    Catalogo strLogUMObj = catalogoBLL.Select(objParteUmt.IdUMT);
                                    if (strLogUMObj != null)
                                        strLogUM = strLogUMObj.Name;

                                    objParteUmt = new ParteUMT()
                                    {
                                        IdParte = parteModeloLst.IdParte,
                                        IdUMT = idUMT
                                    };

                                    objParteUmtBll.Update(objParteUmt);
                                }

                                // If the catalog has no row for idUMT, the next line throws and
                                // the whole row is marked invalid through the catch.
                                Catalogo catalogoUm = catalogoBLL.Select(idUMT);

                                strLog.AppendLine(string.Format(LogMessages.UMUpdate, item.ProductNumber, strLogUM, catalogoUm.Name));
                            }
                            else
                            {
                                strLog.AppendLine(string.Format(LogMessages.UMNotFound, string.Empty));
                            }
                            //*****************************************


                            //********** SP y FDI ***********************
                            if (item.FTA == "USMCA")
                            {
                                //Params para PartsXSupplier
                                PartsXSupplier partXSupplier = new PartsXSupplier();
                                PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL(loginInfo);

                                //Params para especial program
                                SpecialProgramBLL specProg = new SpecialProgramBLL(loginInfo);

                                //Certification status
                                CertificationStatus objC = new CertificationStatus();
                                CertificationStatusBLL objCertificationStatusBLL = new CertificationStatusBLL(loginInfo);

                                partXSupplier.IdParte = parteModeloLst.IdParte;

                                // The USMCA step runs only when FTA equals USMCA exactly, with
                                // case counting. The part's supplier links come from
                                // SelectPartsXSupplierCO. When there are none, only the no-clients
                                // message is logged.
                                IList<PartsXSupplier> xcl = objPartsXSupplierBLL.SelectPartsXSupplierCO(partXSupplier);
                                if (xcl.Count == 0)
                                {
                                    strLog.AppendLine(string.Format(LogMessages.ModelWithoutClients, item.ProductNumber)).ToString();
                                }
                                else
                                {
                                    foreach (PartsXSupplier val in xcl)
                                    {
                                        string CertificationCode = null;

                                        // Both dates are read with .Value, so a USMCA row lacking
                                        // either one throws InvalidOperationException and is
                                        // marked invalid.
                                        val.CertificateStartDate = item.FTAStartDate.Value;
                                        val.CertificateEndDate = item.FTAEndDate.Value;

                                        // FTANotApplicable false assigns the NAFTA special program
                                        // with certification code 01. True sets the program to -1
                                        // with code 50. If neither branch runs, CertificationCode
                                        // stays null, the program id keeps its loaded value and
                                        // the status becomes -1 further down.
                                        if (item.FTANotApplicable == false)
                                        {
                                            SpecialProgram objSP = specProg.SelectSpecialProgramNAFTA();
                                            val.IdSpecialProgram = objSP.IdSpecialProgram;
                                            CertificationCode = "01";
                                        }
                                        else if (item.FTANotApplicable == true)
                                        {
                                            val.IdSpecialProgram = -1;
                                            CertificationCode = "50";
                                        }

                                        string spOrig = "";
                                        // Reads the description of the program now held in
                                        // val.IdSpecialProgram, in the login's culture. That is
                                        // the value after the assignment above.
                                        SpecialProgram SPOrigObj = specProg.SelectSpecialPrograMByIdSpecialProgram(new SpecialProgram { IdSpecialProgram = val.IdSpecialProgram, Culture = loginInfo.Culture });
                                        if (SPOrigObj != null)
                                            spOrig = SPOrigObj.Description;

                                        objC = CertificationCode != null ? objCertificationStatusBLL.GetCertificationStatusByCode(CertificationCode) : null;

                                        string certOrig = "";
                                        // The current status description is read before
                                        // IdCertificationStatus is overwritten below, so certOrig
                                        // holds the value being replaced.
                                        CertificationStatus CSOrigObj = objCertificationStatusBLL.GetCertificationStatusById(new CertificationStatus { IdCertificationStatus = val.IdCertificationStatus, Culture = loginInfo.Culture });
                                        if (CSOrigObj != null)
                                            certOrig = CSOrigObj.Description;

                                        // If the status lookup returned null, the status id stored
                                        // is -1.
                                        val.IdCertificationStatus = objC == null ? -1 : objC.IdCertificationStatus;
                                        // Both updates run for each supplier link before that
                                        // link's log lines are added.
                                        objPartsXSupplierBLL.UpdateCertificateRSES(val);
                                        objPartsXSupplierBLL.UpdateIdSpecialProgram(val);

                                        // Model rows log NumeroParteCompania and part rows log
                                        // ModelNumber. Both calls pass an empty first argument.
                                        if (parteModeloLst.Tipo == 'M')
                                        {
                                            strLog.AppendLine(string.Format(LogMessages.ModelSPUpdated, "", spOrig, parteModeloLst.NumeroParteCompania)).ToString();
                                        }
                                        else
                                        {
                                            strLog.AppendLine(string.Format(LogMessages.PartSPUpdated, "", spOrig, parteModeloLst.ModelNumber)).ToString();
                                        }


                                        // The dates are formatted by ToString under the thread
                                        // culture set for this part, so the text follows es-MX or
                                        // en-US.
                                        strLog.AppendLine(string.Format(LogMessages.PartCertDatesUpdated, item.ProductNumber, item.FTAStartDate.ToString(), item.FTAEndDate.ToString())).ToString();
                                        strLog.AppendLine(string.Format(LogMessages.PartCertStatusUpdated, certOrig, CertificationCode, item.ProductNumber)).ToString();
                                    }
                                }
                            }
                            //*****************
                        }

                        // The combined log goes both to the task log and onto the detail row. The
                        // row is saved as valid even when some parts were blocked or had no unit.
                        control.Log.AddMessage(strLog.ToString());
                        item.LogMessage = strLog.ToString();
                        item.IsValid = true;
                        partsFeedDetailBLL.UpdatePartsFeedDetailLog(item);

                    }
                    catch (Exception ex)
                    {
                        // A failure stores only the message on the row. Changes already written
                        // for earlier parts of the row are not reversed here.
                        item.LogMessage = ex.Message;
                        item.IsValid = false;
                        partsFeedDetailBLL.UpdatePartsFeedDetailLog(item);
                        control.Log.AddMessage(ex.Message);
                    }
                }
            }
            //Restore culture
            Thread.CurrentThread.CurrentCulture = originalCulture;
            // Restores the cultures saved before the loop once all rows are done.
            Thread.CurrentThread.CurrentUICulture = originalUICulture;
        }

        /// <summary>
        /// Splits a line on pipe characters, with double quotes acting as a toggle that keeps pipes
        /// inside quoted text. The quote characters themselves are dropped, so A|"B|C"|D gives A,
        /// B|C and D. A doubled quote toggles twice and vanishes.
        /// </summary>
        public string[] SplitPartsFeed(string line)
        {
            List<string> lst = new List<string>();
            StringBuilder strb = new StringBuilder("");
            bool enQC = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '\"') enQC = !enQC;
                else if (line[i] == '|')
                {
                    if (!enQC)
                    {
                        lst.Add(strb.ToString());
                        strb.Clear();
                    }
                    else strb.Append(line[i]);
                }
                else strb.Append(line[i]);
            }
            // The last field is added after the loop, so n unquoted pipes give n+1 fields. An
            // empty line gives one empty field, and a trailing pipe gives a trailing empty field.
            // An unclosed quote turns the rest of the line into one field.
            lst.Add(strb.ToString());
            return lst.ToArray();
        }


    }
}
#endregion
