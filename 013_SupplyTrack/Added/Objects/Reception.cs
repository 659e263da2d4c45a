// Written for the build: no first-commit file holds Reception; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds a reception header as settable properties: ids, dates, status text and the lists of
    /// its detail lines, packages, transport documents and packing-list details. It derives from
    /// Generic and adds no methods, so every rule about these values lives in the code that fills
    /// and reads them.
    /// </summary>
    [Serializable]
    public class Reception : Generic
    {
        public string CompanyNumber { get; set; }
        /// <summary>The company (entity) whose location received it (Pop_SearchReception's column).</summary>
        public string Entity { get; set; }
        public DateTime? CurrentTime { get; set; }
        public string CustomsBroker { get; set; }
        public DateTime? Date { get; set; }
        public string ERPControl { get; set; }
        /// <summary>
        /// The ids from IdCompany through IdReception start at -1, so a fresh object reads -1 until
        /// assigned, while IdForum and IdReceptionReverse below default to 0.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public string ImportExportFormNumber { get; set; }
        public string Login { get; set; }
        /// <summary>
        /// LstBLPackage and LstReceptionDetails start as empty lists, but LstDocumentoTransporte
        /// and LstPackingListDetail start null, so code reading those two on a new object has to
        /// check for null first.
        /// </summary>
        public IList<SupplyTrack.Objects.BLPackage> LstBLPackage { get; set; } = new List<SupplyTrack.Objects.BLPackage>();
        public IList<SupplyTrack.Objects.DocumentoTransporte> LstDocumentoTransporte { get; set; }
        public List<SupplyTrack.Objects.PackingListDetail> LstPackingListDetail { get; set; }
        public IList<SupplyTrack.Objects.ReceptionDetail> LstReceptionDetails { get; set; } = new List<SupplyTrack.Objects.ReceptionDetail>();
        public string Number { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// ReOpen is nullable, so it has three states and null is distinct from false.
        /// </summary>
        public bool? ReOpen { get; set; }
        public string StatusValue { get; set; }
        public decimal ExchangeRate { get; set; }
        public int IdForum { get; set; }
        public int IdReceptionReverse { get; set; }
        public string LocationNumber { get; set; }
        public string Status { get; set; }
        public System.DateTime SystemDate { get; set; }
        /// <summary>
        /// TipoOperacion is a char, so an unassigned value reads as '\0'.
        /// </summary>
        public char TipoOperacion { get; set; }
    }
}
