// Written for the build: no first-commit file holds MAINX30BLL; its members are the ones Pop_PartialShipments calls:
// the MAINX30 file of a partial shipment and its exchange with the customs broker over FTP (FTPClass, the broker's
// CustomBrokerConfigFTP of the shipment), kept in ITNProcess and in the ITNStatus of the shipment. Records come from MAINX30DAL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MAINX30BLL : GenericBLL<MAINX30, MAINX30DAL, int, MAINX30>
    {
        // ITNStatus of a partial shipment (Pop_PartialShipments.actualizarEstatus)
        private const int ITNAcquired = 1;
        private const int Searching = 2;
        private const int ShipmentSent = 3;
        private const int ShipmentNotSent = 4;

        public MAINX30BLL(LoginInfo loginInfo) : base(loginInfo) { }

        // record types of the MAINX30 file (the ones DataSeparatedStructureBLL.GenerateMAINX30 writes for an invoice, in its order),
        // by the level they describe: the shipment, each invoice of it, each invoice detail of it; MF80 closes the file
        private static readonly string[] ShipmentRecords = { "MF01", "MF03", "MF20", "MF22" };
        private static readonly string[] InvoiceRecords = { "IV01", "IV02", "IV10", "IV12", "IV13", "IV14", "IV15" };
        private static readonly string[] DetailRecords = { "IV20", "IV21", "IV22", "IV24", "IV26", "IV27" };
        private static readonly string[] InvoiceEndRecords = { "IV90" };
        private static readonly string[] EndRecords = { "MF80" };

        /// <summary>
        /// Generates the MAINX30 records of the partial shipment (MAINX30DAL.SelectRecord of each record type for the shipment,
        /// its invoices and their details; IV41 through SelectIV41) and keeps the file text in a new ITNProcess (sent by
        /// SendMAINX30File, dropped when the user cancels the sending). Records that lack fields carry them in MissingFields.
        /// </summary>
        public List<MAINX30> GenerateMainX30(MAINX30 objX30)
        {
            MAINX30DAL dal = new MAINX30DAL();
            dal.Map = this.mapper;
            List<MAINX30> records = new List<MAINX30>();

            AddRecords(dal, records, objX30, -1, -1, ShipmentRecords);
            foreach (int idFactura in dal.GetRelatedInvoicesToShipment(objX30.IdPartialShipment))
            {
                AddRecords(dal, records, objX30, idFactura, -1, InvoiceRecords);
                MAINX30 invoice = Criteria(objX30, idFactura, -1, null);
                foreach (int idDetalleFactura in dal.GetRelatedInvoiceDetailsToShipment(invoice))
                {
                    AddRecords(dal, records, objX30, idFactura, idDetalleFactura, DetailRecords);
                    records.AddRange(dal.SelectIV41(Criteria(objX30, idFactura, idDetalleFactura, "IV41")));
                }
                AddRecords(dal, records, objX30, idFactura, -1, InvoiceEndRecords);
            }
            AddRecords(dal, records, objX30, -1, -1, EndRecords);

            StringBuilder text = new StringBuilder();
            foreach (MAINX30 record in records)
                if (record != null && !string.IsNullOrEmpty(record.Result))
                    text.Append(record.Result).Append("\r\n");

            ITNProcess process = new ITNProcess();
            process.IdPartialShipment = objX30.IdPartialShipment;
            process.Mainx30Text = text.ToString();
            new ITNProcessBLL(li).Insert(process);
            return records;
        }

        private static void AddRecords(MAINX30DAL dal, List<MAINX30> records, MAINX30 objX30, int idFactura, int idDetalleFactura, string[] recordTypes)
        {
            foreach (string recordType in recordTypes)
                records.Add(dal.SelectRecord(Criteria(objX30, idFactura, idDetalleFactura, recordType)));
        }

        private static MAINX30 Criteria(MAINX30 objX30, int idFactura, int idDetalleFactura, string recordType)
        {
            MAINX30 criteria = new MAINX30();
            criteria.IdCompany = objX30.IdCompany;
            criteria.TipoOperacion = objX30.TipoOperacion;
            criteria.IdPartialShipment = objX30.IdPartialShipment;
            criteria.IdFactura = idFactura;
            criteria.IdDetalleFactura = idDetalleFactura;
            criteria.RecordIdType = recordType;
            return criteria;
        }

        /// <summary>The missing fields of a record, as a readable list.</summary>
        public string GetMissingFields(MAINX30 record)
        {
            if (record == null || string.IsNullOrEmpty(record.MissingFields))
                return string.Empty;
            return string.Join(", ", record.MissingFields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToArray());
        }

        /// <summary>Uploads the MAINX30 file of the shipment to its customs broker and marks the shipment as sent.</summary>
        public void SendMAINX30File(int idPartialShipment, bool esCompra)
        {
            ITNProcessBLL itnBll = new ITNProcessBLL(li);
            ITNProcess process = LastProcess(itnBll, idPartialShipment);
            if (process == null || string.IsNullOrEmpty(process.Mainx30Text))
                throw new SupplyTrackValidationException("Not found MAINX30 structure");

            string uploadDirectory, responseDirectory;
            FTPClass ftp = OpenFTP(idPartialShipment, esCompra, out uploadDirectory, out responseDirectory);
            using (MemoryStream file = new MemoryStream(Encoding.UTF8.GetBytes(process.Mainx30Text)))
                ftp.UploadFile(file, Combine(uploadDirectory, FileName(idPartialShipment)));

            SetStatus(idPartialShipment, ShipmentSent, null);
        }

        /// <summary>
        /// Looks for the broker's response to the MAINX30 file of the shipment; when it holds the ITN, the shipment takes it.
        /// </summary>
        public void SearchForResponse(int idPartialShipment, bool esCompra)
        {
            ITNProcessBLL itnBll = new ITNProcessBLL(li);
            ITNProcess process = LastProcess(itnBll, idPartialShipment);
            string uploadDirectory, responseDirectory;
            FTPClass ftp = OpenFTP(idPartialShipment, esCompra, out uploadDirectory, out responseDirectory);

            string name = ResponseFiles(ftp, responseDirectory, idPartialShipment).FirstOrDefault(f => !IsLog(f));
            if (name == null)
            {
                SetStatus(idPartialShipment, Searching, null);
                return;
            }
            string text = Read(ftp, Combine(responseDirectory, name));
            if (process != null)
            {
                process.ITNResponseFileName = name;
                process.ITNResponseFileText = text;
                itnBll.Update(process);
            }
            Match itn = Regex.Match(text ?? string.Empty, @"X\d{14}");
            SetStatus(idPartialShipment, itn.Success ? ITNAcquired : Searching, itn.Success ? itn.Value : null);
        }

        /// <summary>Reads the broker's log of the MAINX30 file of the shipment into the ITNResponseLog of its ITNProcess.</summary>
        public void CheckForLogFile(int idPartialShipment, bool esCompra)
        {
            ITNProcessBLL itnBll = new ITNProcessBLL(li);
            ITNProcess process = LastProcess(itnBll, idPartialShipment);
            if (process == null)
                return;
            string uploadDirectory, responseDirectory;
            FTPClass ftp = OpenFTP(idPartialShipment, esCompra, out uploadDirectory, out responseDirectory);

            string name = ResponseFiles(ftp, responseDirectory, idPartialShipment).FirstOrDefault(IsLog);
            if (name != null)
            {
                process.ITNResponseLog = Read(ftp, Combine(responseDirectory, name));
                itnBll.Update(process);
            }
        }

        /// <summary>Opens the shipment again: its ITN processes are dropped and it goes back to not sent, so it can be edited and sent again.</summary>
        public void OpenShipment(int idPartialShipment)
        {
            new ITNProcessBLL(li).DeleteITNByIdPartialShipment(idPartialShipment);
            SetStatus(idPartialShipment, ShipmentNotSent, null);
        }

        private ITNProcess LastProcess(ITNProcessBLL itnBll, int idPartialShipment)
        {
            return itnBll.Select(new ITNProcess() { IdPartialShipment = idPartialShipment }).LastOrDefault();
        }

        private void SetStatus(int idPartialShipment, int status, string itn)
        {
            PartialShipmentDAL dal = new PartialShipmentDAL();
            dal.Map = this.mapper;
            PartialShipment shipment = dal.Select(idPartialShipment);
            if (shipment == null)
                return;
            shipment.ITNStatus = status;
            if (itn != null)
                shipment.ITN = itn;
            dal.UpdateITNStatus(shipment);
        }

        // name of the MAINX30 file of a shipment on the broker's server: the configured name with the shipment id and the X30 consecutive
        private string FileName(int idPartialShipment)
        {
            string configured = ApplicationSettings.NameFileMainx30;
            PartialShipment shipment = new PartialShipmentBLL(li).Select(idPartialShipment);
            int consecutive = new MAINX30ConsecutiveBLL(li).GetConsecutiveNumberMAINX30File(shipment == null ? null : shipment.ShipmentNumber);
            return Path.GetFileNameWithoutExtension(configured) + "_" + idPartialShipment + "_" + consecutive.ToString("000") + Path.GetExtension(configured);
        }

        // the broker's files about a shipment (named after its MAINX30 file)
        private IList<string> ResponseFiles(FTPClass ftp, string directory, int idPartialShipment)
        {
            string key = Path.GetFileNameWithoutExtension(ApplicationSettings.NameFileMainx30) + "_" + idPartialShipment + "_";
            return ftp.ListDirectoryFilesDetailed(directory ?? string.Empty)
                      .Where(f => f.Name.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                      .OrderByDescending(f => f.LastModified)
                      .Select(f => f.Name).ToList();
        }

        private static bool IsLog(string fileName)
        {
            return string.Equals(Path.GetExtension(fileName), ".log", StringComparison.OrdinalIgnoreCase);
        }

        private static string Read(FTPClass ftp, string fileName)
        {
            using (StreamReader reader = new StreamReader(ftp.DownloadFile(fileName), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static string Combine(string directory, string fileName)
        {
            return string.IsNullOrEmpty(directory) ? fileName : directory.TrimEnd('/') + "/" + fileName;
        }

        // the FTP of the shipment's customs broker; without one, the application's broker FTP of purchases or sales
        private FTPClass OpenFTP(int idPartialShipment, bool esCompra, out string uploadDirectory, out string responseDirectory)
        {
            CustomBrokerConfigFTP config = new CustomBrokerConfigFTPBLL(li).SelectFTPSettings(idPartialShipment);
            if (config != null && !string.IsNullOrEmpty(config.URLServerFTP))
            {
                uploadDirectory = config.UploadDirectory;
                responseDirectory = config.ResponseDirectory;
                return new FTPClass(config.URLServerFTP, config.UserFTP, config.PasswordFTP, Protocol(config.Protocolo));
            }
            int protocol;
            int.TryParse(esCompra ? ApplicationSettings.ProtocoloToUsePurchase : ApplicationSettings.ProtocoloToUseSales, out protocol);
            string host = esCompra ? ApplicationSettings.FTPHostCustomBrokerUSAPurchase : ApplicationSettings.FTPHostCustomBrokerUSASales;
            if (string.IsNullOrEmpty(host))
                throw new SupplyTrackValidationException("The customs broker of the shipment has no FTP settings");
            uploadDirectory = string.Empty;
            responseDirectory = string.Empty;
            return new FTPClass(host,
                                esCompra ? ApplicationSettings.FTPUserCustomBrokerUSAPurchase : ApplicationSettings.FTPUserCustomBrokerUSASales,
                                esCompra ? ApplicationSettings.FTPPasswordCustomBrokerUSAPurchase : ApplicationSettings.FTPPasswordCustomBrokerUSASales,
                                Protocol(protocol));
        }

        // Protocolo of CustomBrokerConfigFTP / ProtocoloToUse* settings: 1 FTP, 2 SFTP, 3 FTPS (as InfoLayoutSAAIM3FTPBLL reads it)
        private static ProtocoloToUse Protocol(int protocolo)
        {
            switch (protocolo)
            {
                case 1: return ProtocoloToUse.FTP;
                case 2: return ProtocoloToUse.SFTP;
                case 3: return ProtocoloToUse.FTPS;
                default: return ProtocoloToUse.Unknow;
            }
        }
    }
}
