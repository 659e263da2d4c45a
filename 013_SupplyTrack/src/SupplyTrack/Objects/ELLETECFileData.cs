/*
 * Holds one flat record of shipment and export values: an exporter block, a consignee block, then
 * transport, date, destination, port and filing fields. Every property is a plain get/set pair
 * over a private field with no checks, parsing or defaults of its own, so unset strings read null,
 * numbers read 0 and the date reads DateTime.MinValue. It has no base class and no key attribute.
 */
using System;
using IBatisNet.DataMapper;
namespace SupplyTrack.Objects
{
    public class ELLETECFileData
    {
        private string _CustomerReference;
        public string CustomerReference { get { return _CustomerReference; } set { _CustomerReference = value; } }
        /// <summary>
        /// A decimal that reads 0 until set, so a missing weight looks the same as a zero weight.
        /// </summary>
        private Decimal _GrossWeight;
        public Decimal GrossWeight { get { return _GrossWeight; } set { _GrossWeight = value; } }
        /// <summary>
        /// A string here, unlike the bool Hazmat in DetallesFacturaLite, and nothing converts
        /// between the two.
        /// </summary>
        private string _HazMat;
        public string HazMat { get { return _HazMat; } set { _HazMat = value; } }
        /// <summary>
        /// Exporter and ExporterName are separate strings, and setting one does not fill the other.
        /// </summary>
        private string _Exporter;
        public string Exporter { get { return _Exporter; } set { _Exporter = value; } }
        private string _ExporterName;
        public string ExporterName { get { return _ExporterName; } set { _ExporterName = value; } }
        private string _ExporterAddress;
        public string ExporterAddress { get { return _ExporterAddress; } set { _ExporterAddress = value; } }
        private string _ExporterZipCode;
        public string ExporterZipCode { get { return _ExporterZipCode; } set { _ExporterZipCode = value; } }
        private string _ExporterCity;
        public string ExporterCity { get { return _ExporterCity; } set { _ExporterCity = value; } }
        private string _ExporterState;
        public string ExporterState { get { return _ExporterState; } set { _ExporterState = value; } }
        private string _ExporterCountry;
        public string ExporterCountry { get { return _ExporterCountry; } set { _ExporterCountry = value; } }
        /// <summary>
        /// TAXID, phone and contact exist only in the exporter block, because the consignee block
        /// stops at country.
        /// </summary>
        private string _ExporterTAXID;
        public string ExporterTAXID { get { return _ExporterTAXID; } set { _ExporterTAXID = value; } }
        private string _ExporterPhone;
        public string ExporterPhone { get { return _ExporterPhone; } set { _ExporterPhone = value; } }
        private string _ExporterContact;
        public string ExporterContact { get { return _ExporterContact; } set { _ExporterContact = value; } }
        /// <summary>
        /// Mirrors the exporter fields from the name through the country, in the same order.
        /// </summary>
        private string _Consignee;
        public string Consignee { get { return _Consignee; } set { _Consignee = value; } }
        private string _ConsigneeName;
        public string ConsigneeName { get { return _ConsigneeName; } set { _ConsigneeName = value; } }
        private string _ConsigneeAddress;
        public string ConsigneeAddress { get { return _ConsigneeAddress; } set { _ConsigneeAddress = value; } }
        private string _ConsigneeZipCode;
        public string ConsigneeZipCode { get { return _ConsigneeZipCode; } set { _ConsigneeZipCode = value; } }
        private string _ConsigneeCity;
        public string ConsigneeCity { get { return _ConsigneeCity; } set { _ConsigneeCity = value; } }
        private string _ConsigneeState;
        public string ConsigneeState { get { return _ConsigneeState; } set { _ConsigneeState = value; } }
        private string _ConsigneeCountry;
        public string ConsigneeCountry { get { return _ConsigneeCountry; } set { _ConsigneeCountry = value; } }
        /// <summary>
        /// A plain int, so an unset value reads 0.
        /// </summary>
        private int _MOT;
        public int MOT { get { return _MOT; } set { _MOT = value; } }
        /// <summary>
        /// Not nullable, so an unset date reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _ExportDate;
        public DateTime ExportDate { get { return _ExportDate; } set { _ExportDate = value; } }
        private string _CountryDestination;
        public string CountryDestination { get { return _CountryDestination; } set { _CountryDestination = value; } }
        private string _StateDestination;
        public string StateDestination { get { return _StateDestination; } set { _StateDestination = value; } }
        /// <summary>
        /// ExportPort is text, but PortUnloading below is an int, so the two port values are held
        /// in different forms.
        /// </summary>
        private string _ExportPort;
        public string ExportPort { get { return _ExportPort; } set { _ExportPort = value; } }
        private string _ExportState;
        public string ExportState { get { return _ExportState; } set { _ExportState = value; } }
        private string _SCAC;
        public string SCAC { get { return _SCAC; } set { _SCAC = value; } }
        /// <summary>
        /// IdPartialShipment, PortUnloading and FilingOption are plain ints that read 0 until set.
        /// </summary>
        private int _IdPartialShipment;
        public int IdPartialShipment { get { return _IdPartialShipment; } set { _IdPartialShipment = value; } }
        private int _PortUnloading;
        public int PortUnloading { get { return _PortUnloading; } set { _PortUnloading = value; } }
        private int _FilingOption;
        public int FilingOption { get { return _FilingOption; } set { _FilingOption = value; } }
        /// <summary>
        /// Reads null until set.
        /// </summary>
        private string _SEDLabel;
        public string SEDLabel { get { return _SEDLabel; } set { _SEDLabel = value; } }
    }
}
