// Written for the build: the document of an ITN (AES electronic export information) filing that
// PartialShipmentBLL.GenerateXMLELLETEC (src/App_Code/BLL/PartialShipmentBLL.cs) fills for a partial shipment and
// serializes with XmlSerializer: the filing application's information, the header of the export (exporter, consignee,
// port, carrier, containers and seals) and the invoices with their HTS lines. They are classes of the global namespace,
// as the HTS line and its parts (DataInvoiceHTSDDTC, DataInvoiceHTSVehicleDetail) that 007 holds from the same schema
// (007_Logic/src/MivoNex/Logic/Order/TariffInformation.cs). No first-commit file holds these four.
using System;
using System.Xml.Serialization;

[Serializable]
[XmlRoot("Data", IsNullable = false)]
public class Data
{
    public DataApplicationInformation ApplicationInformation { get; set; }

    public DataHeader Header { get; set; }

    [XmlArrayItem("Invoice", IsNullable = false)]
    public DataInvoice[] Detail { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true)]
public class DataApplicationInformation
{
    public string SoftwareProvider { get; set; }
    public string Module { get; set; }
    public decimal Version { get; set; }
    public string Action { get; set; }
    public string ExporterName { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true)]
public class DataHeader
{
    public string CustomerReference { get; set; }
    public decimal GrossWeight { get; set; }
    public string HazMat { get; set; }
    public string Exporter { get; set; }
    public string ExporterName { get; set; }
    public string ExporterAddress { get; set; }
    public int? ExporterZipCode { get; set; }
    public string ExporterCity { get; set; }
    public string ExporterState { get; set; }
    public string ExporterCountry { get; set; }
    public string ExporterTAXID { get; set; }
    public string ExporterPhone { get; set; }
    public string ExporterContact { get; set; }
    public string Consignee { get; set; }
    public string ConsigneeName { get; set; }
    public string ConsigneeAddress { get; set; }
    public int? ConsigneeZipCode { get; set; }
    public string ConsigneeCity { get; set; }
    public string ConsigneeState { get; set; }
    public string ConsigneeCountry { get; set; }
    public int MOT { get; set; }
    public string ExportDate { get; set; }
    public string CountryDestination { get; set; }
    public string StateDestination { get; set; }
    public int ExportPort { get; set; }
    public string ExportState { get; set; }
    public string SCAC { get; set; }
    public int? PortUnloading { get; set; }
    public int? FilingOption { get; set; }
    public string SEDLabel { get; set; }

    [XmlElement("Container")]
    public string[] Container { get; set; }

    [XmlElement("Seal")]
    public string[] Seal { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true)]
public class DataInvoice
{
    public string InvoiceNumber { get; set; }

    [XmlElement("HTS")]
    public HTS[] HTS { get; set; }
}
