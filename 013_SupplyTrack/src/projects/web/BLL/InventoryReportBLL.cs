/*
 * Loads, validates, rebuilds and reports monthly inventory records for companies. Incoming batches
 * enter through ProcessInventoryReport, which turns company, part, material type, unit and
 * location codes into ids with one of the evaluate methods, then passes the resulting rows to an
 * insert method that first deletes the matching stored rows. ExplodeInventory reads a month's
 * stored inventory, expands each part recursively through its material structure into leaf
 * components, inserts the expanded rows in one transaction and emails a summary. The remaining
 * methods wrap DAL queries, stored procedures and DataSet builders for reports and mass-loading
 * records. The instance fields Item_IdPart and IdProcessingFileValue carry state from
 * ExplodeInventory into FillRawMaterial, so they must be set before that method runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.WSNotificationsEngine;
using System.Linq;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// The write paths hand the inherited mapper to their DAL and run their transactions on it,
    /// while the simple read and delete wrappers create a fresh DAL without assigning Map.
    /// </summary>
    public class InventoryReportBLL : GenericBLL<InventoryReport, InventoryReportDAL, int, InventoryReport>
    {
        /// <summary>
        /// Part id of the top-level inventory row being exploded. ExplodeInventory sets it before
        /// each FillRawMaterial call, and every row produced for that call records it as
        /// IdPartModelParent, including rows from deeper recursion levels, because the recursion
        /// never changes it.
        /// </summary>
        public int? Item_IdPart = null;
        /// <summary>
        /// Processing file id that FillRawMaterial stamps on exploded rows when origin is "D".
        /// ExplodeInventory overwrites it with its own argument before each row, so the initial 0
        /// only matters if FillRawMaterial is called on its own.
        /// </summary>
        public int? IdProcessingFileValue = 0;

        public InventoryReportBLL(LoginInfo li)
            : base(li)
        {
        }


        public IList<InventoryReport> selectInventoryReport(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            return objDal.selectInventoryReport(obj);
        }

        public void updateInventoryReport(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            objDal.updateInventoryReport(obj);
        }

        public void deleteInventoryReport(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            objDal.deleteInventoryReport(obj);
        }

        /// <summary>
        /// Replaces a batch of inventory rows. The first record alone decides which stored rows are
        /// deleted, so the batch is expected to share company, month and year, plus storage
        /// location on the second delete path. The delete runs before and outside the per-row
        /// transactions. Each row is then inserted in its own transaction, and the first failure
        /// rolls that row back, logs it, adds the message and rethrows, leaving earlier rows
        /// committed and later ones unprocessed. An empty list only adds a not-found message.
        /// </summary>
        public void InsertInventoryReport(IList<InventoryReport> lstInventoryReportMD, List<string> lstLogMessages)
        {
            if (lstInventoryReportMD.Count > 0)
            {
                InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
                // The DAL gets the inherited mapper, the same object whose transactions are begun
                // and committed in the loop below.
                objInventoryReportDAL.Map = mapper;

                // Se requiere validar de alguna forma, si se borra o no el inventario, 
                // mediante la fuente del valor del IdProcessingFile; digase archivo crudo para la secuencia de envio de datos;
                // o digase el xml de tipo available_inventory, se elimina el inventario con la tienda, mes y año...
                // En caso de que la fuente del inventario no sea el xml de tipo available_inventory, se eliminará
                // Conforme a la lógica aplicada en el procesamiento del valor correspondiente....
                var IdProcessingFile = lstInventoryReportMD.FirstOrDefault().IdProcessingFile;
                // A non-negative IdProcessingFile, such as 0 or 57, takes the mass-loading delete
                // by company, month and year. A negative one takes the plain delete, which also
                // filters on storage location. A null id makes the lifted comparison false, so it
                // also goes to the else branch. This is the case for batches from
                // ProcessInventoryReport, whose "W" origin leaves the id null.
                if (IdProcessingFile > -1)
                {
                    objInventoryReportDAL.DeleteInventoryReportForDataMassLoading(new InventoryReport
                        {
                            IdCompany = lstInventoryReportMD.FirstOrDefault().IdCompany,
                            Month = lstInventoryReportMD.FirstOrDefault().Month,
                            Year = lstInventoryReportMD.FirstOrDefault().Year
                        });
                }

                else
                {
                    objInventoryReportDAL.deleteInventoryReport(new InventoryReport
                    {
                        IdCompany = lstInventoryReportMD.FirstOrDefault().IdCompany,
                        Month = lstInventoryReportMD.FirstOrDefault().Month,
                        Year = lstInventoryReportMD.FirstOrDefault().Year,
                        StorageLocation = lstInventoryReportMD.FirstOrDefault().StorageLocation
                    });
                }

                // One transaction per row, so each successful insert is committed before the next
                // row is tried.
                foreach (InventoryReport IR in lstInventoryReportMD)
                {
                    try
                    {
                        mapper.BeginTransaction();
                        objInventoryReportDAL.insertInventoryReport(IR);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // Roll back only when the mapper still reports an open session, since
                        // BeginTransaction itself may be the call that failed.
                        if (mapper.IsSessionStarted)
                            mapper.RollBackTransaction();

                        // The underlying error text is joined to a resource message. The same text
                        // goes to the error log, into the caller's message list and into the
                        // wrapper exception.
                        string strErrorMessage = ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading;
                        SupplyTrackUnhandledException objSTUE = new SupplyTrackUnhandledException(strErrorMessage, ex);
                        ErrorLogBLL.InsertErrorLog(objSTUE, li);
                        lstLogMessages.Add(strErrorMessage);
                        // Rethrowing ends the loop, so rows after the failing one are never
                        // inserted. InsertTargetInventoryReport instead logs and moves on.
                        throw objSTUE;
                    }
                }
            }
            else
            {
                lstLogMessages.Add(Resources.Errors.NotFoundInventoryReport);
            }
        }

        /// <summary>
        /// Groups the rows by storage location, location id and company. For each group it deletes
        /// the stored rows for that key, then inserts or updates every row of the group inside one
        /// transaction on the mapper. A failure in one group is logged and added to the messages,
        /// and the loop continues, so the other groups can still commit. An empty list only adds a
        /// not-found message.
        /// </summary>
        public void InsertTargetInventoryReport(IList<InventoryReport> lstInventoryReportMD, List<string> lstLogMessages)
        {
            if (lstInventoryReportMD.Count() > 0)
            {

                // Builds one key per distinct combination. For example, rows (SL1, 5, 2), (SL1, 5,
                // 2) and (SL2, 5, 2) give two groups. Each projected InventoryReport carries only
                // the three key fields, and that object is what the delete receives. The query is
                // deferred and runs when the foreach enumerates it.
                var InventoryWithoutRepeat = lstInventoryReportMD.GroupBy(IR => new {IR.StorageLocation,IR.IdUbicacion,IR.IdCompany})
                                                                 .Select(IRAux => new InventoryReport
                                                                 { 
                                                                   IdCompany = IRAux.Key.IdCompany,
                                                                   IdUbicacion = IRAux.Key.IdUbicacion,
                                                                   StorageLocation = IRAux.Key.StorageLocation
                                                                 });

                InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
                objInventoryReportDAL.Map = mapper;

                foreach (var item in InventoryWithoutRepeat)
                {
                    try
                    {
                        mapper.BeginTransaction();

                        //Eliminar los records por Ubicacion y compañia.
                        deleteInventoryReportByCompanyStorageLocationUbicacion(item);

                        // Filters the full batch back to the current group's rows, using the same
                        // three fields as the grouping key.
                        foreach (InventoryReport IR in lstInventoryReportMD.Where(x => x.StorageLocation == item.StorageLocation 
                                                                                 && x.IdCompany == item.IdCompany
                                                                                 && x.IdUbicacion == item.IdUbicacion))
                        {
                            // A null lookup result means no stored target row matches, so the row
                            // is inserted. Otherwise the existing row is updated with the incoming
                            // values.
                            if (objInventoryReportDAL.selectTargetInventoryReport(IR) == null)
                            {
                                objInventoryReportDAL.insertInventoryReport(IR);
                            }
                            else
                            {
                                objInventoryReportDAL.updateTargetInventoryReport(IR);
                            }
                        }
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // The error is recorded in the error log and in the message list but not
                        // rethrown, so processing continues with the next group.
                        if (mapper.IsSessionStarted)
                            mapper.RollBackTransaction();

                        string strErrorMessage = ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading;
                        SupplyTrackUnhandledException objSTUE = new SupplyTrackUnhandledException(strErrorMessage, ex);
                        ErrorLogBLL.InsertErrorLog(objSTUE, li);
                        lstLogMessages.Add(strErrorMessage);
                    }
                }
            }
            else
            {
                lstLogMessages.Add(Resources.Errors.NotFoundInventoryReport);
            }
        }

        /// <summary>
        /// Picks the path from the first record's IsTargetInventoryRecord flag, so a whole batch is
        /// handled either as target inventory or as regular inventory, and at least one record is
        /// expected. The regular path evaluates with origin "W" and no processing file. That leaves
        /// every IdProcessingFile null and sends InsertInventoryReport to its
        /// delete-by-storage-location branch.
        /// </summary>
        public void ProcessInventoryReport(InventoryReports lstInventoryReport, List<string> lstLogMessages)
        {
            if (lstInventoryReport.InventoryReport.FirstOrDefault().IsTargetInventoryRecord)
            {
                IList<InventoryReport> lstInventoryReportMD = EvaluateTargetInventoryReport(lstInventoryReport, lstLogMessages);

                // Evaluation returns an empty list when a company cannot be resolved, and the
                // target path also stops adding rows once any message exists. In those cases
                // nothing is inserted and only the messages remain.
                if (lstInventoryReportMD.Count > 0)
                {
                    InsertTargetInventoryReport(lstInventoryReportMD, lstLogMessages);
                }
            }
            else
            {
                IList<InventoryReport> lstInventoryReportMD = EvaluateInventoryReport(lstInventoryReport, lstLogMessages,"W",null);

                if (lstInventoryReportMD.Count > 0)
                {
                    InsertInventoryReport(lstInventoryReportMD, lstLogMessages);
                }           
            }
        }

        /// <summary>
        /// Builds a one-table DataSet for display. obj.IsExploded chooses between the
        /// exploded-report query and the plain query. Either way, each returned record becomes one
        /// row with the same ten columns, and an empty result gives a table with columns but no
        /// rows.
        /// </summary>
        public DataSet generateInventoryReports(InventoryReport obj)
        {
            DataSet result = new DataSet();            
            DataTable dtInventoryReport = new DataTable("TableInventoryReport");
            dtInventoryReport.Columns.Add("StorageLocation", Type.GetType("System.String"));
            dtInventoryReport.Columns.Add("NumeroParteCompania", Type.GetType("System.String"));
            dtInventoryReport.Columns.Add("Description", Type.GetType("System.String"));
            dtInventoryReport.Columns.Add("MaterialType", Type.GetType("System.String"));
            dtInventoryReport.Columns.Add("Quantity", Type.GetType("System.Decimal"));
            dtInventoryReport.Columns.Add("Consignment", Type.GetType("System.Decimal"));
            dtInventoryReport.Columns.Add("UnitOfMeasurement", Type.GetType("System.String"));
            dtInventoryReport.Columns.Add("Amount", Type.GetType("System.Decimal"));
            dtInventoryReport.Columns.Add("IsExplode", Type.GetType("System.Boolean"));
            dtInventoryReport.Columns.Add("ExistsInML", Type.GetType("System.String"));

            IList<InventoryReport> ListInventoryReport = new List<InventoryReport>();
            if (obj.IsExploded)
                ListInventoryReport = selectExplodeReport(obj);
            else
                ListInventoryReport = selectInventoryReport(obj);
            
            foreach(InventoryReport item in ListInventoryReport)
            {
                DataRow row = dtInventoryReport.NewRow();
                row["StorageLocation"] = item.StorageLocation;
                row["NumeroParteCompania"] = item.NumeroParteCompania;
                row["Description"] = item.Description;
                row["MaterialType"] = item.MaterialType;
                row["Quantity"] = item.Quantity;
                row["Consignment"] = item.Consignment;
                row["UnitOfMeasurement"] = item.UnitOfMeasurement;
                row["Amount"] = item.Amount;
                row["IsExplode"] = item.IsExploded;
                row["ExistsInML"] = item.ExistsInML;
                dtInventoryReport.Rows.Add(row);
            }
            result.Tables.Add(dtInventoryReport);
            return result;
        }

        /// <summary>
        /// Runs the ST_TargetInventoryReport stored procedure with parameters built by the caller,
        /// using the application connection string rather than the mapper. The argument already has
        /// the type it is cast to.
        /// </summary>
        public DataSet generateTargetInventoryReport(SqlParameter[] arrParameters)
        {
            return SqlHelper.ExecuteDataset(
                            ApplicationSettings.ConnectionString
                            , CommandType.StoredProcedure,
                            "ST_TargetInventoryReport",
                            (SqlParameter[])arrParameters);
        }

        /// <summary>
        /// Rebuilds the exploded inventory for one company and month. It reads the stored rows for
        /// that period, expands each one through FillRawMaterial into a shared list, then inserts
        /// all expanded rows in one transaction. The outcome is reported by email either way. On
        /// failure, the success text is replaced by an error text that contains the id returned by
        /// ErrorLog.Insert, and the exception is not rethrown.
        /// </summary>
        public void ExplodeInventory(int Year,int Month,int IdCompany,string origin, int? IdProcessigFile)
        {
          
            EntidadBLL objBLL = new EntidadBLL(li);            
            string msg = Resources.SupplyTrack.PhisycalInventory;
            // The month name comes from the current culture and is upper-cased before
            // substitution, so Month 3 gives that culture's name for the third month.
            string month = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Month);
            string year = Convert.ToString(Year);
            // The company number for the email is looked up before the try block. If the entity
            // lookup yields nothing, the failure reaches the caller directly and no email is sent.
            string cia = objBLL.SelectentityById(new EntidadFinder {IdEntidad=IdCompany }).FirstOrDefault().NumeroEntidad;
            try
            {
                
                InventoryReportDAL objDAL = new InventoryReportDAL();
                IList<InventoryReport> inventory= objDAL.selectInventoryReportExplode(new InventoryReport() {Year=Year, Month=Month,IdCompany=IdCompany });
                IList<InventoryReport> inventoryExplode = new List<InventoryReport>();

                foreach (InventoryReport ir in inventory)
                {
                        // Both fields are set before every call because FillRawMaterial and its
                        // recursion read them from the instance instead of taking them as
                        // parameters.
                        this.Item_IdPart = ir.IdPart;
                        this.IdProcessingFileValue = IdProcessigFile;
                        FillRawMaterial(ir, inventoryExplode, origin);
                }

                // Inserts once, after the whole month has been expanded, so an exception during
                // expansion means no exploded row is inserted.
                InsertInventoryReportExploded(inventoryExplode);
            }
            catch (Exception ex)
            {
                // This also catches the wrapper rethrown by InsertInventoryReportExploded, which
                // has already been logged there through ErrorLogBLL.
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                msg = Resources.Errors.PhisycalInventory + "<br/> ID Error: " + errorID.ToString();
            }
            
            
            // Fills the #MMMM#, #YYYY# and #CCCC# tokens in whichever message was chosen, so the
            // error text gets the same substitution as the success text. Upper-casing the digit
            // string leaves it unchanged.
            msg = msg.Replace("#MMMM#",month.ToUpper()).Replace("#YYYY#",year.ToUpper()).Replace("#CCCC#", cia);
            SendEmail(msg);
           
           
        }

        /// <summary>
        /// Resolves a company id from a location number through EntidadBLL. The evaluate methods
        /// check this same lookup for null, but here the result is used directly, so callers need a
        /// number that exists.
        /// </summary>
        public int getIdCompany (string numeroCompania)
        {
            EntidadBLL _entityBLL = new EntidadBLL(li);
            Entidad entityvalue = _entityBLL.SelectEntidadByNumeroUbicacion(numeroCompania);

            return entityvalue.IdEntidad;
        }

        /// <summary>
        /// Expands one inventory row through its material structure for the row's year and month,
        /// appending leaf rows to inventoryExplode. A part with no structure is copied as a single
        /// exploded row with its own quantity. Otherwise each component's quantity is the parent
        /// quantity times RequiredQty, and any component with a structure of its own is expanded
        /// again, so quantities multiply along the path. For example, 10 units of A needing 2 of B,
        /// where B needs 3 of leaf C, give one C row of 60.
        /// </summary>
        public void FillRawMaterial(InventoryReport RawMaterial, IList<InventoryReport> inventoryExplode, string origin)
        {
            IList<MaterialStructure> _raw = listRawMaterial(RawMaterial.IdPart, RawMaterial.Year, RawMaterial.Month);

            // The processing file id is stamped only for origin "D", and any other origin leaves
            // it null. origin must not be null, because Equals is called on it.
            int? _vIdProcessingFile = null;

            if (origin.Equals("D"))
            {
                _vIdProcessingFile = IdProcessingFileValue;
            }

            // No tiene estructura
            if (_raw.Count == 0)
            {
                // The part has no structure, so the source row is copied almost unchanged, keeping
                // its descriptive fields and consignment. Amount is set to 0, as on every exploded
                // row.
                inventoryExplode.Add(new InventoryReport
                {
                    StorageLocation = RawMaterial.StorageLocation,
                    Quantity = RawMaterial.Quantity,
                    Year = RawMaterial.Year,
                    Month = RawMaterial.Month,
                    Amount = 0,
                    IdPart = RawMaterial.IdPart,
                    IsFromSAP = false,
                    IsExploded = true,
                    Description = RawMaterial.Description,
                    IdMaterialType = RawMaterial.IdMaterialType,
                    MaterialType = RawMaterial.MaterialType,
                    IdCompany = RawMaterial.IdCompany,
                    IdUnitOfMeasurement = RawMaterial.IdUnitOfMeasurement,
                    NumeroParteCompania = RawMaterial.NumeroParteCompania,
                    UnitOfMeasurement = RawMaterial.UnitOfMeasurement,
                    MaterialNumber = RawMaterial.MaterialNumber,
                    Consignment = RawMaterial.Consignment,
                    IdPartModelParent = Item_IdPart,
                    IdProcessingFile = _vIdProcessingFile
                });
            }

            // Esta procesando componentes.....
            foreach (MaterialStructure ms in _raw)
            {
                // Each component id is resolved to its part record to get the description,
                // material type and company part number for the new row.
                ParteBLL _parteBLL = new ParteBLL(li);
                Parte _item = _parteBLL.SelectPartById(new Parte { IdParte = ms.IdPartModel }).FirstOrDefault();

                // A component with no structure of its own is a leaf and is added directly. For a
                // non-leaf, listRawMaterial is queried again inside the recursive call.
                if (listRawMaterial((int?)_item.IdParte, RawMaterial.Year, RawMaterial.Month).Count == 0)
                {
                    // Quantity is scaled by the structure line's RequiredQty, and the unit comes
                    // from the structure line rather than from the part. Amount, Consignment and
                    // the unit and material type names keep their defaults.
                    inventoryExplode.Add(new InventoryReport
                    {
                        IdCompany = RawMaterial.IdCompany,
                        IdPart = _item.IdParte,
                        IdUnitOfMeasurement = Convert.ToInt32(ms.IdUM),
                        StorageLocation = RawMaterial.StorageLocation,
                        Description = _item.DescParte,
                        Quantity = RawMaterial.Quantity * ms.RequiredQty,
                        Year = RawMaterial.Year,
                        Month = RawMaterial.Month,
                        IdMaterialType = _item.IdTipoMaterial,
                        IsFromSAP = false,
                        IsExploded = true,
                        MaterialNumber = _item.NumeroParteCompania,
                        IdPartModelParent = Item_IdPart,
                        IdProcessingFile = _vIdProcessingFile
                    });
                }
                // Sigue expandiendo.....
                else
                {
                    // This intermediate row only carries values into the recursion and is never
                    // added itself, so only its leaves reach the list. Its structure was just
                    // found non-empty, so the recursive call goes through the component loop
                    // rather than copying the row.
                    InventoryReport subInv = new InventoryReport()
                    {
                        IdCompany = RawMaterial.IdCompany,
                        IdPart = _item.IdParte,
                        IdUnitOfMeasurement = Convert.ToInt32(ms.IdUM),
                        StorageLocation = RawMaterial.StorageLocation,
                        Description = _item.DescParte,
                        Quantity = RawMaterial.Quantity * ms.RequiredQty,
                        Year = RawMaterial.Year,
                        Month = RawMaterial.Month,
                        IdMaterialType = _item.IdTipoMaterial,
                        MaterialNumber = _item.NumeroParteCompania                       
                    };
                    FillRawMaterial(subInv, inventoryExplode, origin);
                }
            }

        }

        /// <summary>
        /// Queries the structure lines whose parent is IdPart, using the last day of the given
        /// month as both start and maximum date. February of a leap year gives day 29, and an
        /// invalid month throws in DaysInMonth. A null IdPart is passed through to the finder
        /// unchanged.
        /// </summary>
        private IList<MaterialStructure> listRawMaterial(int? IdPart, int Year, int Month)
        {
            MaterialStructureFinder MSF = new MaterialStructureFinder();
            MSF.IdPartModelParent = IdPart;
            MSF.StartDate = new DateTime(Year, Month, DateTime.DaysInMonth(Year, Month));
            MSF.DateMax = MSF.StartDate;
            MaterialStructureBLL objBll = new MaterialStructureBLL(li);

            return objBll.selectMaterialStructurePhysicalInventory(MSF);
        }


        /// <summary>
        /// Inserts every exploded row in a single transaction, so one failure rolls back the whole
        /// run. The wrapped exception is logged and rethrown to ExplodeInventory, which turns it
        /// into the error email. An empty list does nothing.
        /// </summary>
        private void InsertInventoryReportExploded(IList<InventoryReport> lstInventoryReportMD)
        {
            if (lstInventoryReportMD.Count > 0)
            {
                InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
                objInventoryReportDAL.Map = mapper;


                try
                {
                    mapper.BeginTransaction();
                    foreach (InventoryReport IR in lstInventoryReportMD)
                    {
                        objInventoryReportDAL.insertInventoryReport(IR);
                    }
                    mapper.CommitTransaction();

                }
                catch (Exception ex)
                {
                    if (mapper.IsSessionStarted)
                        mapper.RollBackTransaction();

                    string strErrorMessage = ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading;
                    SupplyTrackUnhandledException objSTUE = new SupplyTrackUnhandledException(strErrorMessage, ex);
                    ErrorLogBLL.InsertErrorLog(objSTUE, li);
                    throw objSTUE;
                }
            }

        }

        /// <summary>
        /// Reads the stored rows for a company, year and month that ExplodeInventory expands.
        /// </summary>
        public IList<InventoryReport> selectInventoryReportExplode(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            return objDal.selectInventoryReportExplode(obj);
        }

        /// <summary>
        /// Supplies the rows for the exploded view in generateInventoryReports.
        /// </summary>
        public IList<InventoryReport> selectExplodeReport(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            return objDal.selectExplodeReport(obj);
        }

        /// <summary>
        /// Runs ST_GetPhysicalInventory with location id, year and month as int input parameters on
        /// the application connection string, outside the mapper.
        /// </summary>
        public DataSet GetPhysicalInventory(int IdUbicacionOBRILIO, int Year,int Month)
        {
            try{
                SqlParameter[] arrParam = new SqlParameter[3];
                arrParam[0] = new SqlParameter("@IdUbicacionOBRILIO", SqlDbType.Int);
                arrParam[0].Direction = ParameterDirection.Input;
                arrParam[0].Value = IdUbicacionOBRILIO;
                arrParam[1] = new SqlParameter("@Year", SqlDbType.Int);
                arrParam[1].Direction = ParameterDirection.Input;
                arrParam[1].Value = Year;
                arrParam[2] = new SqlParameter("@Month", SqlDbType.Int);
                arrParam[2].Direction = ParameterDirection.Input;
                arrParam[2].Value = Month;

                return SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                   CommandType.StoredProcedure,
                                   "ST_GetPhysicalInventory",
                                   arrParam);
            }
            catch(Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Splits on commas, semicolons and line breaks and drops empty pieces, but does not trim.
        /// For example, "a; b\r\n,c" gives "a", " b" and "c".
        /// </summary>
        private static ArrayOfString parse_address_list(string text)
        {
            ArrayOfString list_addr = new ArrayOfString();
            list_addr.AddRange(text.Split(new char[] { ',', ';', '\r', '\n' },
                                                   StringSplitOptions.RemoveEmptyEntries));

            return list_addr;
        }

        /// <summary>
        /// Sends only when the ExplodedPhysicalInventoryNotification setting is not blank. That
        /// setting value, read a second time, supplies the recipient list. The body is the
        /// PhisycalInventory.htm template with #Body# replaced by msg. Any failure, including
        /// reading the template or running without a current HttpContext, is logged and swallowed,
        /// so it never reaches ExplodeInventory.
        /// </summary>
        private void SendEmail(string msg)
        {
            try
            {
                // Si el CC tiene valor, mando notificación
                if (!(string.IsNullOrWhiteSpace(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("ExplodedPhysicalInventoryNotification").StringResult)))
                {                   
                    NotificationsEngine.SendEmail(new EmailTemplate
                    {                       
                        To = parse_address_list(new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("ExplodedPhysicalInventoryNotification").StringResult),
                        Subject = Resources.SupplyTrack.PhisycalInventorySubject,
                        IsHtml = true,
                        Priority = PriorityEnum.medium,
                        NotificationType = "PhisycalInventoryMessage",
                        Importance = ImportanceEnum.normal,
                        Body = new StringBuilder(File.ReadAllText(HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/PhisycalInventory.htm"))).Replace("#Body#", msg).ToString()
                    });
                }
            }
            catch (Exception ex)
            {                
                ErrorLog.Insert(ex);
            }
        }

        /// <summary>
        /// Maps incoming target records to InventoryReport rows by resolving company, location,
        /// material type, part and unit. An unknown company clears what has been gathered and
        /// stops, returning an empty list. Other lookup misses only add messages. A row is kept
        /// only while lstLogMessages is empty, so from the first message on, including any message
        /// the caller passed in, no further rows are added, while rows added earlier stay.
        /// </summary>
        public IList<InventoryReport> EvaluateTargetInventoryReport(InventoryReports lstInventoryReport, List<string> lstLogMessages)
        {
            IList<InventoryReport> lstInventoryReportMD = new List<InventoryReport>();

            if (lstInventoryReport.InventoryReport.Count() > 0)
            {
                EntidadBLL objEntidadBLL = new EntidadBLL(li);
                foreach (var inventoryReport in lstInventoryReport.InventoryReport)
                {
                    bool itemOk = false;
                    InventoryReport ir = new InventoryReport();
                    Entidad oEntidad = objEntidadBLL.SelectEntidadByNumeroUbicacion(inventoryReport.Company);
                    if (oEntidad != null)
                    {
                        ir.IdCompany = oEntidad.IdEntidad;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.ErrorEntity + " ");
                        lstInventoryReportMD.Clear();
                        break;
                    }
                    UbicacionBLL objUbicacionBLL = new UbicacionBLL(li);
                    ParteBLL objParteBLL = new ParteBLL(li);
                    CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                    CatMaterialTypeBLL objCatMaterialTypeBLL = new CatMaterialTypeBLL(li);
                    ParteModeloFinder objParteModelFinder = new ParteModeloFinder();

                    // The location is resolved from the company number alone, with the other
                    // lookup arguments passed as empty or zero.
                    ir.IdUbicacion = (int)objUbicacionBLL.SelectLocationByUniqueKey(0, inventoryReport.Company, string.Empty, 0);

                    objParteModelFinder.NumeroParteCompania = inventoryReport.MaterialNumber;
                    objParteModelFinder.IdCompania = ir.IdCompany;

                    CatMaterialType oCatMaterialType = new CatMaterialType();
                    oCatMaterialType = objCatMaterialTypeBLL.SelectMaterialType(new CatalogFinder() { Name = inventoryReport.MaterialType, IdCatalog = 0 });


                    if (oCatMaterialType != null)
                    {
                        ir.IdMaterialType = (int)oCatMaterialType.IdCatalog;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.NotFoundMaterialType + " ");
                    }
                    // A part found for this company number sets itemOk, which also enables the
                    // unit fallback below. If no part is found, IdPart stays unset and a message
                    // is logged.
                    if (objParteBLL.existAsParte(objParteModelFinder))
                    {                        
                        ir.IdPart = objParteBLL.SelectPartXNumber(objParteModelFinder).FirstOrDefault().IdParte;                        
                        ir.IsExploded = false; 
                        itemOk = true;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + Resources.Errors.ErrorPart);
                    }

                    // The unit name is looked up in catalogue domain 15. If it is absent and the
                    // part was found, the part's own unit is used instead. Otherwise a message is
                    // logged.
                    Catalogo objCatalogo = objCatalogoBLL.SelectCatalogoByNameAndDominio(new Catalogo() { Name = inventoryReport.UnitOfMeasurement, IdDominio = 15 });
                    if (objCatalogo != null)
                    {
                        ir.IdUnitOfMeasurement = objCatalogo.IdCatalogo;
                    }
                    else
                    {
                        if (itemOk)
                        {
                            // itemOk is set only right after IdPart is assigned from the part
                            // lookup, so this branch always has a part id to look up.
                            var item = objParteBLL.SelectPartById(new Parte() {IdParte=ir.IdPart.Value }).FirstOrDefault();
                            if (item != null)
                            {
                                ir.IdUnitOfMeasurement = item.IdUMP;
                            }
                            else
                            {
                                lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.NotFoundUnitOfMeasurament + " ");
                            }
                        }
                        else
                        {
                            lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.NotFoundUnitOfMeasurament + " ");
                        }
                    }

                    ir.Year = inventoryReport.Year;
                    ir.Month = inventoryReport.Month;
                    ir.Amount = inventoryReport.Amount;
                    ir.StorageLocation = inventoryReport.StorageLocation;
                    ir.Description = inventoryReport.Description;
                    ir.Quantity = inventoryReport.Quantity;
                    ir.IsFromSAP = true;
                    ir.IsExploded = false;
                    ir.MaterialNumber = inventoryReport.MaterialNumber;
                    ir.IsTargetInventoryRecord = true;
                    ir.Currency = inventoryReport.Currency;
                    // Any message in the shared list, from this record or an earlier one, keeps
                    // this row out of the result.
                    if (lstLogMessages.Count == 0)
                    {

                        lstInventoryReportMD.Add(ir);
                    }
                }

                return lstInventoryReportMD;
            }
            else return lstInventoryReportMD;
        }


        public IList<InventoryReport> SelectStorageLocation()
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            return objDal.SelectStorageLocation();
        }

        /// <summary>
        /// Deletes the stored rows for the company, storage location and location id in obj through
        /// a fresh DAL with no mapper. Errors are written to the error log and not rethrown, so
        /// callers carry on after a failed delete.
        /// </summary>
        public void deleteInventoryReportByCompanyStorageLocationUbicacion(InventoryReport obj)
        {
            InventoryReportDAL objDal = new InventoryReportDAL();
            try{
                objDal.deleteInventoryReportByCompanyStorageLocationUbicacion(obj);
            }
            catch(Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex,li);
            }
            
        }

        public DataMassLoading_InventarioFisico SelectDataMassLoading_InventarioFisico(DataMassLoading_InventarioFisico Obj_DataMassLoading_InventarioFisico)
        {
            InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
            return objInventoryReportDAL.SelectDataMassLoading_InventarioFisico(Obj_DataMassLoading_InventarioFisico);
        }
        public void UpdateDataMassLoading_InventarioFisico(DataMassLoading_InventarioFisico objDataMassLoading_InventarioFisico)
        {
            InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
            objInventoryReportDAL.UpdateDataMassLoading_InventarioFisico(objDataMassLoading_InventarioFisico);
        }

        /// <summary>
        /// Returns the mass-loading inventory records linked to one processing file id.
        /// </summary>
        public IList<DataMassLoading_InventarioFisico> SelectDMLInventarioByIdProcessingFile(int IdProcessingFile)
        {
            InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
            return objInventoryReportDAL.SelectDMLInventarioByIdProcessingFile(IdProcessingFile);
        }

        public void DeleteDataMassLoading_InventarioFisico(int IdDataMassLoadingInventarioFisico)
        {
            InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
            objInventoryReportDAL.DeleteDataMassLoading_InventarioFisico(IdDataMassLoadingInventarioFisico);
        }
        /// <summary>
        /// Maps incoming regular records to InventoryReport rows. An unknown company clears the
        /// list and stops. Every other miss only adds a message, and the row is still added with
        /// that field left unset. Material types matched by suffix in the InventoryReportModelTypes
        /// setting are resolved as models, and all others as parts. Origin "D" marks rows as not
        /// from SAP and stamps the given processing file id, while any other origin marks them as
        /// from SAP with a null id.
        /// </summary>
        public IList<InventoryReport> EvaluateInventoryReport(InventoryReports lstInventoryReport, List<string> lstLogMessages, string origin, int? IdProcessingFile)
        {
            IList<InventoryReport> lstInventoryReportMD = new List<InventoryReport>();

            if (lstInventoryReport.InventoryReport.Count() > 0)
            {
                EntidadBLL objEntidadBLL = new EntidadBLL(li);
                foreach (var inventoryReport in lstInventoryReport.InventoryReport)
                {
                    InventoryReport ir = new InventoryReport();
                    Entidad oEntidad = objEntidadBLL.SelectEntidadByNumeroUbicacion(inventoryReport.Company);
                    if (oEntidad != null)
                    {
                        ir.IdCompany = oEntidad.IdEntidad;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.ErrorEntity + " ");
                        lstInventoryReportMD.Clear();
                        break;
                    }
                    ParteBLL objParteBLL = new ParteBLL(li);
                    CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
                    CatMaterialTypeBLL objCatMaterialTypeBLL = new CatMaterialTypeBLL(li);
                    ParteModeloFinder objParteModelFinder = new ParteModeloFinder();

                    objParteModelFinder.NumeroParteCompania = inventoryReport.MaterialNumber;
                    objParteModelFinder.IdCompania = ir.IdCompany;

                    CatMaterialType oCatMaterialType = new CatMaterialType();
                    oCatMaterialType = objCatMaterialTypeBLL.SelectMaterialType(new CatalogFinder() { Name = inventoryReport.MaterialType, IdCatalog = 0 });

                    if (oCatMaterialType != null)
                    {
                        ir.IdMaterialType = (int)oCatMaterialType.IdCatalog;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.NotFoundMaterialType + " ");
                    }

                    // The setting is read and split once per record. An entry matches when it ends
                    // with the incoming type, so "A,BC" matches the types "C", "BC" and "A". An
                    // empty type matches any entry.
                    List<string> InvenroryMaterialTypes = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("InventoryReportModelTypes").StringResult.Split(',').ToList();

                    if (InvenroryMaterialTypes.Exists(a => a.EndsWith(inventoryReport.MaterialType)))
                    {
                        // If neither a model nor a part is found, IdPart stays unset and no
                        // message is logged for it.
                        if (objParteBLL.existAsModelo(objParteModelFinder))
                        {
                            ir.IdPart = objParteBLL.SelectModelXNumber(objParteModelFinder).FirstOrDefault().IdParte;
                        }
                    }
                    else
                    {
                        if (objParteBLL.existAsParte(objParteModelFinder))
                        {
                            Parte parte = objParteBLL.SelectPartXNumber(objParteModelFinder).FirstOrDefault();
                            if (parte != null)
                            {
                                ir.IdPart = parte.IdParte;
                                ir.IsExploded = true;
                            }
                        }
                    }

                    // The unit name is looked up in catalogue domain 15. Unlike the target path,
                    // there is no fallback to the part's unit here.
                    Catalogo objCatalogo = objCatalogoBLL.SelectCatalogoByNameAndDominio(new Catalogo() { Name = inventoryReport.UnitOfMeasurement, IdDominio = 15 });
                    if (objCatalogo != null)
                    {
                        ir.IdUnitOfMeasurement = objCatalogo.IdCatalogo;
                    }
                    else
                    {
                        lstLogMessages.Add(inventoryReport.MaterialNumber + " " + inventoryReport.MaterialType + " " + Resources.Errors.NotFoundUnitOfMeasurament + " ");
                    }

                    UbicacionBLL objUbicacionBLL = new UbicacionBLL(li);
                    UbicacionFinder objUbicacionFinder = new UbicacionFinder();
                    objUbicacionFinder.IdEntidad = oEntidad != null ? oEntidad.IdEntidad : -1;
                    objUbicacionFinder.NumeroUbicacion = inventoryReport.StorageLocation;

                    // The storage location is matched by number among the company's locations, and
                    // the first match supplies IdUbicacion. If none match, IdUbicacion stays unset
                    // and no message is logged.
                    IList<Ubicacion> lstUbicaciones = objUbicacionBLL.SelectUbicacionCompania(objUbicacionFinder);
                    if (lstUbicaciones.Count > 0)
                    {
                        ir.IdUbicacion = lstUbicaciones.FirstOrDefault().IdUbicacion;
                    }
                    ir.Year = inventoryReport.Year;
                    ir.Month = inventoryReport.Month;
                    ir.Amount = inventoryReport.Amount;
                    ir.StorageLocation = inventoryReport.StorageLocation;
                    ir.Description = inventoryReport.Description;
                    ir.Quantity = inventoryReport.Quantity;

                    if (origin.Equals("D"))
                    {
                        ir.IsFromSAP = false;
                        ir.IdProcessingFile = IdProcessingFile;
                    }
                    else
                    {
                        ir.IsFromSAP = true;
                        ir.IdProcessingFile = null;
                    }


                    ir.IsExploded = false;
                    ir.MaterialNumber = inventoryReport.MaterialNumber;
                    ir.Consignment = inventoryReport.Consignment;

                        // Rows are added even when earlier lookups logged messages, unlike the
                        // target path, which stops adding rows once the message list is non-empty.
                        lstInventoryReportMD.Add(ir);
                }

                return lstInventoryReportMD;
            }
            else return lstInventoryReportMD;
        }

        /// <summary>
        /// Returns the mass-loading inventory records that the DAL's validity query selects for the
        /// given filter.
        /// </summary>
        public IList<DataMassLoading_InventarioFisico> SelectDataMassLoading_InventarioFisico_IsValid(DataMassLoading_InventarioFisico obj)
        {
            InventoryReportDAL objInventoryReportDAL = new InventoryReportDAL();
            return objInventoryReportDAL.SelectDataMassLoading_InventarioFisico_IsValid(obj);
        }


    }   
}
