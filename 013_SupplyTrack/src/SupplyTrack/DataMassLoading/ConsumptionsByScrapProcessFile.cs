/*
 * Loads an uploaded consumptions-by-scrap file one staging row at a time. Run fetches the next
 * staging row for the current process id and checks its field formats. It then resolves company,
 * sales invoice and item, model, material, reference number, sales order and unit of measure
 * through BLL and DAL lookups, adding every problem to the row's LogMessage. A row whose log stays
 * empty becomes one ConsumptionsByScrap record per matching invoice detail, and each record is
 * inserted or, if it already exists, updated. After each row the processing-file counters and the
 * staging row are saved. The file is marked Finished only when no staging row is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.SqlServer.Dts.Runtime;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections;
using SupplyTrack.Tools;
using SupplyTrack.Enums;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// IdProcess, Hits and ProcessedRecords are used here without being declared in this class, so
    /// they come from AbstractProcessFile.
    /// </summary>
    public class ConsumptionsByScrapProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Read when the instance is created, so every BLL built in Run and every error-log entry
        /// uses the login captured at construction.
        /// </summary>
        private LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// Returns nothing. Results show only through the saved staging rows, the ProcessingFiles
        /// counters and the final status.
        /// </summary>
        public override void Run()
        {
            Exception ex;
            int idError;

            DataMassLoading_ConsumptionsByScrap DataMassLoading_ConsumptionsByScrap = new DataMassLoading_ConsumptionsByScrap();
            ConsumptionsByScrapBLL ConsumptionsByScrapBLL = new ConsumptionsByScrapBLL(li);

            ProcessingFiles ProcessingFiles = new ProcessingFiles();

            // Fetches the next staging row of this process. Null means nothing is left, which is
            // both the loop's entry test and its exit test.
            DataMassLoading_ConsumptionsByScrap = ConsumptionsByScrapBLL.SelectDataMassLoading_ConsumptionsByScrap(new DataMassLoading_ConsumptionsByScrap { IdProcessingFile = IdProcess });
            ProcessingFilesDAL ProcessingFilesDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL ProcessingFilesBLL = new ProcessingFilesBLL(li);

            // Receives the sales order id found for a row. It is declared outside the row loop, so
            // it starts at -1 and then keeps its value from one row to the next.
            int IdFactura = -1;

            IList<FacturaDetalle> lstIFacturaDetalle;
            FacturaDetalleBLL FacturaDetalleBLL = new FacturaDetalleBLL( li );            
            IList<FacturaDetalle> result = new List<FacturaDetalle>();
            IList<ConsumptionsByScrap> lp = new List<ConsumptionsByScrap>();
            ConsumptionsByScrap objConsumptionsByScrap, encon;
            
            // The loop ends only when the select returns null. The query must therefore stop
            // returning a row once that row has been saved at the end of an iteration, or the same
            // row would be handled again.
            while (DataMassLoading_ConsumptionsByScrap != null)
            {
                ProcessingFiles.IdProcessingFile = IdProcess;
                ProcessingFiles.ProcessType = "ConsumptionsByScrap";
                // The processing-file record is reloaded before every row. This way a suspend or
                // cancel set elsewhere while the file is running is seen between rows.
                ProcessingFiles = ProcessingFilesBLL.SelectProcessingFilesDetail(ProcessingFiles);

                // A suspended or canceled file leaves the loop before the current row is touched.
                // No counter moves, the row is not saved, and because a row remains, the Finished
                // status is not set after the loop.
                if (ProcessStatusTool.GetEnum(ProcessingFiles.ProcessStatusType) == Enums.ProcessStatusType.Suspended || ProcessStatusTool.GetEnum(ProcessingFiles.ProcessStatusType) == Enums.ProcessStatusType.Canceled)
                    break;
                // An exception from the checks or lookups goes to the outer catch, which logs it.
                // The counter update and row save after the try still run, so the loop goes on to
                // the next row.
                try
                {
                    // Lookup objects are created fresh for each row, so a result found for one row
                    // is not seen by the next.
                    FacturaDetalleVenta ObjfacturasDetalleVenta= new FacturaDetalleVenta();
                    FacturaDetalle ObjfacturasDetalle = new FacturaDetalle();
                    IList<OrdenVenta> salesOrders = new List<OrdenVenta>();
                    EntidadFinder EntidadFinder = new EntidadFinder();
                    IList<Entidad> listaEntity = new List<Entidad>();
                    EntidadDAL EntityDAL = new EntidadDAL();
                    EntidadBLL EntityBLL = new EntidadBLL(li);
                    Entidad objEntidad = new Entidad();
                    FacturaVentaDAL FacturaVentaDAL = new FacturaVentaDAL();
                    FacturaVenta FacturaVenta = new FacturaVenta();
                    FacturaDetalleVentaBLL FacturaVentaDetBLL = new FacturaDetalleVentaBLL(li);
                    ParteModeloBLL ParteModeloBLL = new ParteModeloBLL(li);
                    ParteModelo ObjParteModelo = new ParteModelo();
                    FacturaDetalleBLL FacturaDetBLL= new FacturaDetalleBLL(li);
                    OrdenVentaBLL SalesOrderBLL = new OrdenVentaBLL(li);
                    OrdenFinder SalesOrderFinder = new OrdenFinder();
                    OrdenDetalleDAL SalesOrderDetDAL = new OrdenDetalleDAL();
                    OrdenDetalleFinder SOFinderItem = new OrdenDetalleFinder();
                    OrdenDetalle SODetalle = new OrdenDetalle();
                    CatalogoDAL CatalogoDAL = new CatalogoDAL();
                    Catalogo cat = new Catalogo();
                    ParteModelo ObjMat = new ParteModelo();

                    #region mandatory fields

                    // MaterialType must be M or P, in either case: for example, m passes and X
                    // adds an InvalidValue message. The value is later turned into the part Tipo
                    // with char.Parse, which needs exactly one character.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.MaterialType))
                    {
                        if (DataMassLoading_ConsumptionsByScrap.MaterialType.ToString().ToUpper() != "M" && DataMassLoading_ConsumptionsByScrap.MaterialType.ToString().ToUpper() != "P")
                        {

                            // This branch only adds to the log and leaves IsValid as it is. The
                            // row is still kept from loading, because the load step tests for an
                            // empty LogMessage, not for IsValid.
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.MaterialType + "<br>";
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.RequiredQty + "<br>";
                    }
                    #endregion

                    #region Data type
                    // Quantities must parse as decimal and dates as DateTime under the current
                    // culture. Optional fields are checked only when present, while RequiredQty
                    // and ScrapQty are also mandatory.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.SalesOrderItem))
                    {
                        if (!isNumerico(DataMassLoading_ConsumptionsByScrap.SalesOrderItem))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.SalesOrderItem + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    // RequiredQty and ScrapQty are later parsed with decimal.Parse, so only values
                    // that passed these checks reach that step.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.RequiredQty))
                    {
                        if (!isNumerico(DataMassLoading_ConsumptionsByScrap.RequiredQty))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.RequiredQty + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    else{
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.RequiredQty + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.ScrapQty))
                    {
                        if (!isNumerico(DataMassLoading_ConsumptionsByScrap.ScrapQty))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.ScrapQty + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.ScrapQty + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }
                    // RevisionDate, StartDate and EndDate are optional and only checked for format
                    // here; this method does not use them again.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.RevisionDate))
                    {
                        if (!isDate(DataMassLoading_ConsumptionsByScrap.RevisionDate))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.RevisionDate + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }

                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.StartDate))
                    {
                        if (!isDate(DataMassLoading_ConsumptionsByScrap.StartDate))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.StartDate + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }

                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.EndDate))
                    {
                        if (!isDate(DataMassLoading_ConsumptionsByScrap.EndDate))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.EndDate + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                                        

                    #endregion

                    #region capa de DataMassLoading_ConsumptionsByScrap
                    // Company is resolved by unique key. objEntidad then supplies IdEntidad to
                    // every later lookup that filters by company.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.Company))
                    {
                        objEntidad = EntityBLL.SelectEntityByUniqueKey(DataMassLoading_ConsumptionsByScrap.Company, -1 );
                        if (objEntidad == null )
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.Errors.ErrorEntity + " " + DataMassLoading_ConsumptionsByScrap.Company + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                        else
                        {
                            // On success the uploaded text is replaced by the entity's
                            // NumeroEntidad, and that value is what the staging row stores when it
                            // is saved.
                            DataMassLoading_ConsumptionsByScrap.Company =  objEntidad.NumeroEntidad;
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.Company + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }

                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.SalesInvoiceNumber))
                    {
                        FacturaVenta.IdCompania = objEntidad.IdEntidad;
                        FacturaVenta.NumeroFactura = DataMassLoading_ConsumptionsByScrap.SalesInvoiceNumber;
                        // The invoice is looked up by company id and number before the item is
                        // checked.
                        FacturaVenta = FacturaVentaDAL.SelectInvoiceByNumber(FacturaVenta);

                        // Because of the else-if, a non-numeric item is reported in place of a
                        // missing invoice, and only one of the two messages is added.
                        if (!isNumerico(DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem))
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.InvalidValue + " " + DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                        else if (FacturaVenta == null || FacturaVenta.IdFactura < -1)
                        {
                            // The message template gets the invoice number in place of {0}. The
                            // item check below fills both {0} and {1} the same way.
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.InvoiceNumberNotFound.Replace("{0}", DataMassLoading_ConsumptionsByScrap.SalesInvoiceNumber) + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                        
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.SalesInvoiceNumber + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }

                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem))
                    {
                        // Uses the invoice found above. The item is read with int.Parse, so a
                        // value such as 2.5 that passed the decimal check throws FormatException
                        // here and ends in the outer catch.
                        ObjfacturasDetalleVenta.IdFactura = FacturaVenta.IdFactura;
                        ObjfacturasDetalleVenta.Item = int.Parse(DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem);
                        ObjfacturasDetalleVenta = FacturaVentaDetBLL.SelectObjectFacturaDetalleVentaByItemData(ObjfacturasDetalleVenta);

                        // A missing detail shows up as IdFactura -1 on the returned object, not as
                        // null.
                        if (ObjfacturasDetalleVenta.IdFactura == -1)
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.SaleInvoiceItemNotFound.Replace("{0}", DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem).Replace("{1}", DataMassLoading_ConsumptionsByScrap.SalesInvoiceNumber) + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.SalesInvoiceItem + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }

                    // Model and material are both looked up as parts of the same company, typed by
                    // the row's MaterialType. Only the material's IdParte is stored in the
                    // consumption records.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.ModelNumber))
                    {
                        ObjParteModelo.IdCompania = objEntidad.IdEntidad;
                        ObjParteModelo.Tipo = char.Parse(DataMassLoading_ConsumptionsByScrap.MaterialType);
                        ObjParteModelo.NumeroParteCompania = DataMassLoading_ConsumptionsByScrap.ModelNumber;
                        ObjParteModelo = ParteModeloBLL.SelectParteByIdCompany(ObjParteModelo); 
                        
                        // A missing part may come back as null or as IdParte -1; both count as not
                        // found.
                        if (ObjParteModelo == null || ObjParteModelo.IdParte == -1 )
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.ModelNotExist.Replace("{0}", DataMassLoading_ConsumptionsByScrap.ModelNumber) + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.ModelNumber + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }
                   
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.Material))
                    {
                        ObjMat.IdCompania = objEntidad.IdEntidad;
                        ObjMat.Tipo = char.Parse(DataMassLoading_ConsumptionsByScrap.MaterialType);
                        ObjMat.NumeroParteCompania = DataMassLoading_ConsumptionsByScrap.Material;
                        ObjMat = ParteModeloBLL.SelectParteByIdCompany(ObjMat); 
                        
                        if (ObjMat == null || ObjMat.IdParte == -1 )
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.PartNotExist.Replace("{0}", DataMassLoading_ConsumptionsByScrap.Material) + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.ModelNumber + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }
                    
                    // Optional field: it only has to match at least one invoice detail, and the
                    // details it returns are not used again.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.ReferenceNumber))
                    {
                        ObjfacturasDetalle.ReferenceNumber = DataMassLoading_ConsumptionsByScrap.ReferenceNumber;
                        result = FacturaDetBLL.SelectInvoiceDetailByReferenceNumberDataMassLoading(ObjfacturasDetalle);
                        if (result.Count <= 0)
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.ReferenceNumberNotFound + " " + DataMassLoading_ConsumptionsByScrap.ReferenceNumber + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }


                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.SalesOrderNumber))
                    {
                        SalesOrderFinder.IdCompania = objEntidad.IdEntidad;
                        SalesOrderFinder.NumeroOrden = DataMassLoading_ConsumptionsByScrap.SalesOrderNumber;
                        // Orders are matched by company and number. With several matches, the loop
                        // leaves the id of the last one in IdFactura.
                        salesOrders = SalesOrderBLL.SelectByNumberAndIdCompany(SalesOrderFinder);
                        if (salesOrders.Count <= 0)
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.SalesOrderNotExists + " " + DataMassLoading_ConsumptionsByScrap.SalesOrderNumber + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                        else
                        {
                            foreach (var order in salesOrders)
                            {
                                IdFactura = order.IdOrden;
                            }
                        }
                    }

                    // Uses IdFactura from the order lookup. If this row has no SalesOrderNumber,
                    // the value left by an earlier row, or -1, is used.
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.SalesOrderItem))
                    {
                        SOFinderItem.IdOrden = IdFactura;
                        SOFinderItem.Item = int.Parse(DataMassLoading_ConsumptionsByScrap.SalesOrderItem);
                        SODetalle = SalesOrderDetDAL.SelectOrdenCompraByItemAndIdOrdenDataMassLoading(SOFinderItem);
                        // Only a null result counts as a missing order item here.
                        if (SODetalle == null)
                        {
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.LogMessages.SalesOrderNotExists + " " + DataMassLoading_ConsumptionsByScrap.SalesOrderItem + "<br>";
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                        }
                    }
                    
                    if (!string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.UOM))
                    {
                        // The uploaded unit text goes into both Name and Nombre and must match an
                        // active measurement unit. Its IdCatalogo becomes IdMeasureUnit.
                        cat.Name = DataMassLoading_ConsumptionsByScrap.UOM;
                        cat.Nombre = DataMassLoading_ConsumptionsByScrap.UOM;
                        cat = CatalogoDAL.SelectMeasurementUnitActive(cat);


                        if (cat == null)
                        {
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.Errors.ErrorMeasureUnit + " " + DataMassLoading_ConsumptionsByScrap.UOM + "<br>";
                        }
                    }
                    else
                    {
                        DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.SupplyTrack.RequiredField + " " + DataMassLoading_ConsumptionsByScrap.UOM + "<br>";
                        DataMassLoading_ConsumptionsByScrap.IsValid = false;
                    }


                    
                    
                    // Hits counts the rows that got through all the checks without an exception,
                    // valid or not. ProcessedRecords below counts every row taken from the staging
                    // table.
                    ProcessingFiles.Hits = ++Hits;
                    // Only a row with an empty log is loaded. IsValid is set to true because the
                    // checks above can only ever clear it.
                    if (string.IsNullOrEmpty(DataMassLoading_ConsumptionsByScrap.LogMessage))
                    {
                        try
                        {
                            DataMassLoading_ConsumptionsByScrap.IsValid = true;
                            FacturaDetalleBLL = new FacturaDetalleBLL(li);
                            lstIFacturaDetalle = new List<FacturaDetalle>();

                            // The whole staging row selects the invoice details to load. Each
                            // detail returned gives one consumption record.
                            lstIFacturaDetalle = FacturaDetalleBLL.SelectDetalleFactura( DataMassLoading_ConsumptionsByScrap );

                            lp = new List<ConsumptionsByScrap>();

                            // If no details are found, the row is marked invalid and the loops
                            // below do nothing.
                            if (lstIFacturaDetalle.Count <= 0)
                            {
                                DataMassLoading_ConsumptionsByScrap.IsValid = false;
                                DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.Errors.InvoiceDetailNotFound + "<br>";
                            }

                        foreach (var item in lstIFacturaDetalle)
                        {
                            // Records built for one row share company, material, quantities and
                            // unit, and differ only in IdInvoiceDetail. For example, three
                            // matching details with RequiredQty 10.5 give three records, each with
                            // RequiredQty 10.5.
                            objConsumptionsByScrap = new ConsumptionsByScrap();
                            objConsumptionsByScrap.IdCompany = objEntidad.IdEntidad;
                            objConsumptionsByScrap.IdInvoiceDetail = item.IdDetalleFactura;
                            objConsumptionsByScrap.IdMaterial = ObjMat.IdParte;
                            objConsumptionsByScrap.RequiredQty = decimal.Parse(DataMassLoading_ConsumptionsByScrap.RequiredQty);
                            objConsumptionsByScrap.ScrapQty = decimal.Parse(DataMassLoading_ConsumptionsByScrap.ScrapQty);
                            objConsumptionsByScrap.IdMeasureUnit = cat.IdCatalogo;
                            // New records always start not discharged.
                            objConsumptionsByScrap.Discharged = false;                            
                            objConsumptionsByScrap.IdProcessingFile = DataMassLoading_ConsumptionsByScrap.IdProcessingFile;
                            lp.Add(objConsumptionsByScrap);
                        }

                        
                            // Insert or update: ExistConsumptionsByScrap returns the stored record
                            // or null. A new record is inserted as built above.
                            foreach (var item in lp)
                            {
                                encon = new ConsumptionsByScrap();
                                encon = ConsumptionsByScrapBLL.ExistConsumptionsByScrap(item);

                                if (encon == null)
                                {
                                    ConsumptionsByScrapBLL.InsertConsumptionsByScrap(item);
                                }
                                else
                                {
                                    // An existing record keeps its other fields, including
                                    // Discharged, and only its quantities and unit are replaced by
                                    // the row's values.
                                    encon.RequiredQty = decimal.Parse(DataMassLoading_ConsumptionsByScrap.RequiredQty);
                                    encon.ScrapQty = decimal.Parse(DataMassLoading_ConsumptionsByScrap.ScrapQty);
                                    encon.IdMeasureUnit = cat.IdCatalogo;
                                    ConsumptionsByScrapBLL.UpdateConsumptionsByScrap(encon);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            ex = exception;
                            // InsertErrorLog returns the id of the logged error. That id is added
                            // to the row's message so the upload log can be traced to the
                            // error-log entry.
                            idError = SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(ex, li);
                            DataMassLoading_ConsumptionsByScrap.IsValid = false;
                            DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.Errors.AnErrorOccurredWithTheId + idError.ToString() + "<br>";
                        }
                    }

                }
                catch (Exception exception)
                {
                    // The outer catch logs the exception and saves the staging row right away. The
                    // row is saved again after the try, with the same content, together with the
                    // counters.
                    ex = exception;
                    idError = SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(ex, li);
                    DataMassLoading_ConsumptionsByScrap.LogMessage = DataMassLoading_ConsumptionsByScrap.LogMessage + Resources.Errors.AnErrorOccurredWithTheId + idError.ToString() + "<br>";
                    ConsumptionsByScrapBLL.UpdateDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap);
                }
                
                    #endregion

                // ProcessedRecords goes up for every row that gets here, including rows that
                // failed the checks or threw.
                ProcessingFiles.ProcessedRecords = ++ProcessedRecords;
                ProcessingFilesDAL.Update(ProcessingFiles);
                ConsumptionsByScrapBLL.UpdateDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap);
                // The next row is fetched only after this row's counters and log have been saved.
                DataMassLoading_ConsumptionsByScrap = ConsumptionsByScrapBLL.SelectDataMassLoading_ConsumptionsByScrap(new DataMassLoading_ConsumptionsByScrap { IdProcessingFile = IdProcess });                               
            }

            // Checked again after the loop because a break for suspend or cancel leaves a row
            // unprocessed. Only when no row remains is the file set to Finished.
            DataMassLoading_ConsumptionsByScrap = ConsumptionsByScrapBLL.SelectDataMassLoading_ConsumptionsByScrap(new DataMassLoading_ConsumptionsByScrap { IdProcessingFile = IdProcess });

            if (DataMassLoading_ConsumptionsByScrap == null)
            {
                // GetCode turns the Finished enum back into the stored status code, the reverse of
                // the GetEnum check at the top of the loop. Both UTC timestamps are set to now.
                ProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(Enums.ProcessStatusType.Finished);
                ProcessingFiles.LastModificationDateUTC = DateTime.UtcNow;
                ProcessingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                ProcessingFilesDAL.UpdateStatusProcess(ProcessingFiles);
            }
        }

        /// <summary>
        /// Returns true when the text parses as a decimal under the current culture, for example
        /// 12.5 or -3. Null, empty or text such as 12a give false.
        /// </summary>
        private Boolean isNumerico(string val)
        {
            decimal Numero;
            if (decimal.TryParse(val, out Numero))
            {                
                return true;
            }
            else
            {                
                return false;
            }
        }


        /// <summary>
        /// Returns true when DateTime.TryParse accepts the text under the current culture. The
        /// parsed value is thrown away.
        /// </summary>
        private Boolean isDate(string val)
        {
            DateTime date = new DateTime();
            if (DateTime.TryParse(val, out date))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
