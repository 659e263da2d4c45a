/*
 * Shared report vocabulary: alignment and format styles, output formats, report modules, and the
 * IReportItem contract, which supplies a DataSet, named parameters, a report path and a title. The
 * enums carry no behavior. Left and Right reuse the values of Start and End, so they compare
 * equal, and a switch with case labels for both would not compile.
 */
namespace SupplyTrack.Tools {
	using System.Collections.Generic;
    using System.Data;

    public enum AlignStyle {
        None = 0,
        Start = 1,
        Center = 2,
        End = 3,
        Left = Start,
        Right = End,
    }

    public enum FormatStyle {
        None = 0,
        Date = 1,
        Currency = 2,
        Text = 3,
        DecimalUsa = 4,
        DateUsa = 5,
    }

    public interface IReportItem {
        System.Data.DataSet GenerateDataSource();

        System.Collections.Generic.IDictionary<string, object> GenerateParameters();

        string ReportVirtualPath { get; }

        string ReportTitle { get; }
    }

    public enum ReportFormat {
        PDF = 0,
        XLS = 1,
        XLSX = 2,
        DOC = 3,
        DOCX = 4,
        Text = 5,
        Screen = 6,
        /// <summary>
        /// Members after Screen take implicit values counting up from 7 (Excel = 7, Pdf = 8, and so
        /// on), so inserting or reordering any of them renumbers every later name.
        /// </summary>
        Excel, Pdf, Word, PNG, HTML, EXCEL, Image, WORD, Csv, XML, PantallaReporte, EXCELOPENXML, ExcelOpenXML, WordOpenXml, WORDOPENXML, Html, ExcelOpenXml, IMAGE, WordOpenXML, VideoAndPdf, ScreenFORMAT, PlainText, CSW, CSV, pdf, XML_SINGLE_FILE, Web, VectorWithVariables, Table, ScreenReport, ReportScreen, Png, NativeXSLFO, JSON, Html32, Export, ExcelOOXML, CrystalViewer, pdfFORMAT, Xlsx, Xls, WordOOXML, Word97, WORDOpenXML, TablePointAscii, TIFF, Preview, PDFPORT, ExcelTabular, ExcelPOI, Excel97, EXCELDATAONLY, DataEmbedded,
    }

    public enum ReportModule {
        Unknown = -1,
        AccountsPayable = 1,
        General = 2,
        ImpoTraffic = 3,
        OIFTraffic = 4,
        OIFPurchasing = 5,
        OIFPlanning = 6,
        ShippingPurchasing = 7,
        ImpoPurchasing = 8,
        ShippingTraffic = 9,
        Finances = 10,
        /// <summary>
        /// These names continue counting from Finances, so AVC is 11 and Accounting is 12.
        /// </summary>
        AVC, Accounting, Admin, Administrator, Aduana, Almacen, Bookings, Business, Compras, Custom, DODA, Export, Financials, Impo, Inventarios, Inventories, InventoryReports, Logistics, Main, ManifestacionValorDetalle, Operaciones, Portfolio, Prepedimento, PruebaManifestacionValorCOVE, PruebaTrafico, Receivings, Reception, Revalidacion, WebServices,
    }
}
