/*
 * Imports spreadsheet data according to a stored layout. LoadValues records a load and walks each
 * sheet. It splits the layout's cell definitions by target table and serie, reads cells into
 * LayoutDetailValue objects, resolves foreign keys and validates rows, then hands passing rows to
 * the DAL in batches for insert or update while failing cells are gathered into error logs. Along
 * the way it builds a GenericLayout XML document echoing every value read, and at the end it mails
 * a success or per-sheet error report. The validity flags on LayoutDetailValue are the shared
 * state: ReadCellByLayoutDetail sets mandatory and type flags, GetForeignKeys sets FK flags, and
 * ValidateRows sets rule and unique-key flags, so these steps must run in that order before
 * LoadValues filters on them.
 */
namespace SupplyTrack.BLL
{
    #region Namespaces

    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml;
    using SupplyTrack;
    using SupplyTrack.BLL;
    using SupplyTrack.Tools;
    using SupplyTrack.Data;
    using SupplyTrack.Objects;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using Brimelor.Shared;
    using XmlV2Class;
    using GenericLayout = XmlV2Class.GenericLayout;
    using System.Net.Mail;
    using Brimelor.Shared.Tools;
    using System.Configuration;

    #endregion Namespaces

    /// <summary>
    /// Extends GenericBLL typed on Layout, LayoutDAL, int and LayoutFinder; the spreadsheet import
    /// pipeline lives in the METHODS region and the remaining members wrap LayoutDAL and
    /// LayoutDetailDAL queries.
    /// </summary>
    public class LayoutBLL : GenericBLL<Layout, LayoutDAL, int, LayoutFinder>
    {
        #region constructor

        /// <summary>
        /// Only forwards the login object to the base class; this class declares no fields, so each
        /// method builds its own DAL and helper BLL objects.
        /// </summary>
        public LayoutBLL(LoginInfo li) : base(li)
        {
        }

        #endregion

        #region SELECT
        /// <summary>
        /// Queries through a fresh LayoutDAL with the finder exactly as given; no filtering or
        /// post-processing is added here.
        /// </summary>
        public override IList<Layout> Select(LayoutFinder param)
        {
            LayoutDAL dal = new LayoutDAL();
            return dal.SelectValues(param);
        }
        #endregion SELECT

        #region METHODS
        //Load Validations
        public System.Xml.XmlDocument LoadValues(ExcelBook objWorkbook, Layout layout, string NameFile, ref int? IdLayoutLoad, out List<string> messages)
        {
            // Returns the echo XML of everything read, or null in two cases: the Import-Export
            // Form pre-check fails (messages then holds its reasons), or SendResultsEmail returns
            // false. IdLayoutLoad is set before any sheet is read, so the caller holds the load id
            // even when the result is null.
            try
            {
                messages = new List<string>();
                LayoutBLL layoutbll = new LayoutBLL(LoginInfo.CurrentLoginInfo);
                // The load record is written first so the trigger and update SQL of every serie in
                // this run can be built with its IdLayoutLoad.
                LayoutLoad lLoad = layoutbll.InsertLayoutLoad(layout.IdLayout, login, NameFile);
                IdLayoutLoad = lLoad.IdLayoutLoad;
                XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // The XML tree is GenericLayout3, then Layout, Sheet, Serie, SerieValues and
                // Values; each level is appended as the loops below reach it.
                GenericLayout.GenericLayout2 doc = GenericLayout.GenericLayout2.CreateDocument();
                GenericLayout.GenericLayoutType Layout = doc.GenericLayout3.Append();
                GenericLayout.LayoutType vLayout = Layout.Layout.Append();
                vLayout.Name.Value = layout.Description;
                // Stays true unless the mail step reports errors; it decides whether the XML is
                // returned.
                bool sendEmailNotificationSuccessful = true;
                if (layout != null)
                {

                    // Gets one entry per sheet, table and serie that has failing cells;
                    // SendResultsEmail sends one message per entry.
                    IList<LayoutErrorLog> ListErrorLog = new List<LayoutErrorLog>();
                    string SheetName = string.Empty;
                    string tableName = string.Empty;
                    int serie = -1;


                    // Only this layout gets the PedimentoBLL check on the whole workbook before
                    // any sheet is read; on failure the method stops with a null result even
                    // though the load record already exists.
                    if (layout.Description == "Import-Export Form")
                    {
                        PedimentoBLL pedimentoBll = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
                        if (!pedimentoBll.ValidarRectificacion(objWorkbook, out messages))
                        {
                            return null;
                        }
                    }

                    foreach (ExcelSheet objWorksheet in objWorkbook.Sheets)
                    {
                        SheetName = objWorksheet.SheetName();
                        // Takes the layout details whose SheetName matches this sheet after
                        // trimming both sides and groups them by target Table; ordering by IdSerie
                        // first makes each table group list its series in ascending order. A sheet
                        // with no matching details still gets an empty Sheet element.
                        var sheetsGroup = from details in layout.LayoutDetails
                                          where details.SheetName.Trim() == SheetName.Trim()
                                          orderby details.IdSerie
                                          group details by details.Table;

                        GenericLayout.SheetType vSheet = vLayout.Sheet.Append();
                        vSheet.Name.Value = SheetName;
                        foreach (var SheetTableConfig in sheetsGroup)
                        {
                            tableName = SheetTableConfig.Key;

                            var ConfigurationList = SheetTableConfig.ToList();

                            // Splits one table's details into series; each serie is read,
                            // validated and saved on its own, so a table spread over several
                            // series gets a separate insert and update run per serie.
                            var tableConfigurationGroup = from details in ConfigurationList
                                                          group details by details.IdSerie;


                            foreach (var tableConfiguration in tableConfigurationGroup)
                            {
                                serie = tableConfiguration.Key;

                                GenericLayout.SerieType vSerie = vSheet.Serie.Append();
                                vSerie.Number.Value = serie;

                                // Reads, resolves and validates in this order because each step
                                // reads flags or values the previous one wrote; for example
                                // ValidateRowUniqueKey compares FK-resolved values and checks
                                // IsValidFK.
                                var ListValues = LoadValuesSheet(objWorksheet, tableConfiguration.ToList(), vSerie);
                                GetForeignKeys(ListValues);
                                ValidateRows(ListValues, layout.IdLayout, SheetName, tableName);                                
                                
                                //Insert
                                var ValidRows = (from details in ListValues 
                                                 where details.IsValidRule 
                                                    && details.IsValidTypeRow 
                                                    && details.IsValidFKRow 
                                                    && details.IsValidMandatoryRow                                                     
                                                    && details.IsValidUniqueKeyRow
                                                    && details.IsValidTableRuleRow
                                                 select details);
                                // Rows that pass every check, business rules included, go to the
                                // insert path. Row-level flags are used, so a row is inserted only
                                // as a whole.
                                SaveValues(ValidRows.ToList(), tableConfiguration.ToList(), layout.IdLayout, SheetName, tableName, serie, lLoad.IdLayoutLoad);

                                //Update
                                var ValidateWithoutBrUpdate = from details in ListValues 
                                                              where details.IsValidRule == false 
                                                                 && details.IsValidTypeRow
                                                                 && details.IsValidFKRow 
                                                                 && details.IsValidMandatoryRow                                                                  
                                                                 && details.IsValidUniqueKeyRow
                                                                 && details.IsValidTableRuleRow
                                                              select details;
                                // Rows that failed only the non-table business rules (IsValidRule
                                // false) but passed everything else are sent to the update path
                                // instead of being logged.
                                UpdateValues(ValidateWithoutBrUpdate.ToList(), tableConfiguration.ToList(), layout.IdLayout, SheetName, tableName, serie, lLoad.IdLayoutLoad);

                                //Log Error
                                var NoValidRows = from details in ListValues 
                                                  where (!details.IsValidTypeRow || !details.IsValidFKRow || !details.IsValidMandatoryRow || (details.IsValidUniqueKey == false && details.ValidateUniqueSerieValue)) || !details.IsValidTableRule
                                                  select details;
                                // The log takes individual cells: a cell is listed when its row
                                // failed type, FK or mandatory checks, when its own table rule
                                // failed, or when its own unique-key flag is false on a field with
                                // ValidateUniqueSerieValue. For the Detalle Facturas sheet the
                                // unique-key condition is dropped, so duplicate keys there are not
                                // reported.
                                if (SheetName == "Detalle Facturas")
                                {
                                    NoValidRows = from details in ListValues
                                                  where (!details.IsValidTypeRow || !details.IsValidFKRow || !details.IsValidMandatoryRow || !details.IsValidTableRule)                                                  
                                                  select details;
                                }
                                List<LayoutDetailValue> ListNoValid = NoValidRows.ToList();
                               
                                // All failing cells of this serie go into one LayoutErrorLog; only
                                // IdLayout and SheetName are set on it here.
                                if (ListNoValid.Count > 0)
                                {
                                    LayoutErrorLog ErrorSheet = new LayoutErrorLog();
                                    ErrorSheet.IdLayout = layout.IdLayout;
                                    ErrorSheet.SheetName = SheetName;
                                    foreach (LayoutDetailValue Row in NoValidRows.ToList())
                                    {
                                        ErrorSheet.ListError.Add(Row);
                                    }
                                    ListErrorLog.Add(ErrorSheet);
                                }
                            }
                        }
                    }
                    // Runs once after all sheets, whether or not anything failed; its return
                    // value, not the error list itself, drives the null result below.
                    sendEmailNotificationSuccessful = SendResultsEmail(ListErrorLog, layout.Description, NameFile);
                }
                // The generated document is serialized and reparsed into a System.Xml.XmlDocument
                // for the caller.
                string strDoc = doc.SaveToString(true);
                xmlDoc.LoadXml(strDoc);
                if (sendEmailNotificationSuccessful == false)
                {
                    xmlDoc = null;
                }
                return xmlDoc;
            }
            catch (Exception ex)
            {
                // Any failure, including the validation exception from LoadValuesSheet, is logged
                // through ErrorLogBLL and then rethrown to the caller.
                ErrorLogBLL.InsertErrorLog(ex, li);
                throw ex;
            }
        }
        /// <summary>
        /// Mails the outcome to the user whose login matches li.Login, plus the first notification
        /// actor configured for module MU and action Error or Generar. Nothing is sent when no user
        /// matches or the first match has no e-mail. Returns false only when ErrorLog is non-empty
        /// and that user has an e-mail, so with no e-mail on file the result stays true even if
        /// errors were logged.
        /// </summary>
        public bool SendResultsEmail(IList<LayoutErrorLog> ErrorLog, string NameLayout, string NameFile)
        {
            bool ok = true;            
            UserBLL userbll = new UserBLL(li);
            UserFinder userfinder = new UserFinder();
            userfinder.Login = li.Login;
            // Only the first user returned is used.
            var usersList = userbll.SelectByLogin(userfinder);
            
            if(usersList.Count > 0)
            {
                if (!string.IsNullOrEmpty(usersList[0].Email))
                {
                    string email = usersList[0].Email; 
                    string subject = String.Empty;
                    string mailContent = String.Empty;
                    NotificationActorDAL dal = new  NotificationActorDAL();
                    NotificationParam param = new NotificationParam();
                    // Actors are looked up per company and module; the action is filled in by each
                    // branch below.
                    param.IdCompany = li.IdCompany;
                    param.Module="MU";

                    IList<NotificationActor> resultActors;
                    if (ErrorLog.Count > 0)
                    {
                        ok = false;
                        param.Action = "Error";
                        resultActors=dal.SelectActorsByModuleAndAction(param);
                        // Addresses are joined with a comma into one recipient string, which
                        // MailMessage accepts as a list; only the first actor returned is added.
                        if(resultActors.Count > 0) email = email + "," + resultActors[0].Email;

                        LayoutErrorLogBLL layoutErrorLogbll = new LayoutErrorLogBLL(li);
                        // Sends one message per error log entry, each subject naming file, layout
                        // and sheet; an entry whose rendered body is empty is skipped.
                        foreach (LayoutErrorLog SerieError in ErrorLog)
                        {
                            if (SerieError.ListError.Count > 0)
                            {
                                subject = string.Format(Resources.LogMessages.ErrorLogLayout, NameFile, NameLayout, SerieError.SheetName);
                                mailContent = layoutErrorLogbll.getMessageErrorLog(SerieError);
                                if (!String.IsNullOrEmpty(mailContent)) SendLogbyEmail(email, subject, mailContent);
                            }
                        }
                    }
                    else
                    {
                        // Success sends a single message built from the SuccessfulLayout and
                        // FileLoaded resource templates.
                        param.Action = "Generar";
                        resultActors = dal.SelectActorsByModuleAndAction(param);
                        if (resultActors.Count > 0) email = email + "," + resultActors[0].Email;
                        subject = string.Format(Resources.LogMessages.SuccessfulLayout, NameFile,NameLayout);
                        mailContent = string.Format(Resources.LogMessages.FileLoaded, NameFile);
                        SendLogbyEmail(email, subject, mailContent);
                    }
                }
            }
            return ok;
        }
        /// <summary>
        /// Builds an HTML message from the MailFrom setting to the given comma-separated recipients
        /// and hands it to NotificationsEngine.SendEmail with the arguments 'M' and GenericLayout.
        /// int.Parse throws if MailPort or MailAuthentication is absent or not numeric.
        /// </summary>
        public void SendLogbyEmail(string email, string subject, string mailContent)
        {
            MailMessage mail = new MailMessage(System.Configuration.ConfigurationSettings.AppSettings["MailFrom"], email, subject, mailContent);  
            mail.IsBodyHtml = true;
            System.Net.Mail.SmtpClient server = new System.Net.Mail.SmtpClient(ConfigurationSettings.AppSettings["SMTPServer"], int.Parse(ConfigurationSettings.AppSettings["MailPort"]));
            // Credentials from MailUser and MailPassword are attached only when MailAuthentication
            // parses to 1.
            if (int.Parse(ConfigurationSettings.AppSettings["MailAuthentication"]) == 1)//validar Autenticacin
            {
                server.Credentials = new System.Net.NetworkCredential(ConfigurationSettings.AppSettings["MailUser"], ConfigurationSettings.AppSettings["MailPassword"]);
            }
            try
            {
                NotificationsEngine.SendEmail(mail, 'M', "GenericLayout");
            }
            catch (Exception exception)
            {
                // Send failures are rethrown as SupplyTrackUnhandledException naming the
                // recipients, with the caught exception's InnerException as the inner exception.
                throw new SupplyTrackUnhandledException("Error while sending mail of log to:" + email, exception.InnerException);
            }
            finally
            {
                // The message is disposed whether sending succeeded or threw.
                mail.Dispose();
            }
        }
        /// <summary>
        /// Replaces each foreign-key cell's text with the key returned by
        /// LayoutForeignKeyBLL.GetIdForeignKey, row by row, and marks whole rows as failed when a
        /// required lookup comes back empty. Cells with IdLayoutForeignKey of 0 or less, or with an
        /// empty value, are left as read.
        /// </summary>
        public void GetForeignKeys(IList<LayoutDetailValue> ListValues)
        {
            LayoutForeignKeyBLL layoutForeignKeyBLL = new LayoutForeignKeyBLL(li);
            string resultFK = string.Empty;

            // Grouping by IdRow gathers the cells of one spreadsheet row, so each lookup can see
            // the row's other fields.
            var RowsList = from values in ListValues
                           group values by values.IdRow;

            bool GlobalIsValid = true;
            IList<LayoutDetailValue> currentRow = null;
            foreach (var Row in RowsList)
            {
                GlobalIsValid = true;
                currentRow = Row.ToList();
                foreach (LayoutDetailValue itemValue in currentRow)
                {
                    if (itemValue.IdLayoutForeignKey > 0 && !String.IsNullOrEmpty(itemValue.Value))
                    {
                        // The whole row is passed, so a key may be resolved from several cells
                        // together.
                        resultFK = layoutForeignKeyBLL.GetIdForeignKey(itemValue.IdLayoutForeignKey, currentRow);
                        if (string.IsNullOrEmpty(resultFK) && !itemValue.IsOptional)
                        {
                            // If it is empty then the FK is not valid;
                            itemValue.IsValidFK = false;
                            if (GlobalIsValid && !itemValue.IsValidFK)
                                GlobalIsValid = false;
                        }
                        else
                        {
                            // Reached on success and also when an optional field's lookup is
                            // empty: Value becomes the lookup result and SQLType switches to
                            // SQLTypeFK, so an optional cell with no match ends up empty.
                            itemValue.Value = resultFK;
                            itemValue.SQLType = itemValue.SQLTypeFK;
                        }
                    }
                }

                // One failing FK cell flags every cell of the row, which keeps the whole row out
                // of both insert and update in LoadValues.
                if (!GlobalIsValid)
                {
                    foreach (LayoutDetailValue itemValue in currentRow)
                    {
                        itemValue.IsValidFKRow = false;
                    }
                }
            }
        }
        /// <summary>
        /// Combines the per-cell flags from ReadCellByLayoutDetail with the layout's business rules
        /// and the table's unique-key fields, then stamps row-level flags onto every cell of a
        /// failing row. Flags are only ever set to false here, never back to true.
        /// </summary>
        public void ValidateRows(IList<LayoutDetailValue> ListValues, int IdLayout, string SheetName, string TableName) 
        {
            DataTypeDAL typeDal = new DataTypeDAL();
            DataType typeDataObj = new DataType();

            BusinessRuleBLL brBLL = new BusinessRuleBLL(li);
            BusinessRuleFinder brfinder = new BusinessRuleFinder();
            brfinder.IdLayout = IdLayout;
            brfinder.SheetName = SheetName;
            brfinder.Table = TableName;

            // The same finder is queried twice: first for table rules, whose failures are tied to
            // specific fields, then for the other rules, whose failures mark the row through
            // IsValidRule.
            brfinder.IsTableRule = true;
            IList<BusinessRule> tableBusinessRuleList = brBLL.SelectBusinessRulesXLayout(brfinder);

            brfinder.IsTableRule = false;
            IList<BusinessRule> businessRuleList = brBLL.SelectBusinessRulesXLayout(brfinder);
            
            // Unique-key fields are looked up by table name alone, regardless of layout or sheet.
            IList<string> UniqueKeyFields = brBLL.GetUniqueKeyFields(TableName);
            // Working copy of all cells; rows are removed from it one by one as they are checked.
            IList<LayoutDetailValue> AllRows = new List<LayoutDetailValue>(ListValues);

            var RowsList = from values in ListValues
                           group values by values.IdRow;

            bool GlobalIsValid = true;
            bool IsValidRow = true;
            bool IsValidMandatoryRow = true;
            bool IsValidTypeRow = true;
            bool IsValidUniqueKeyRow = true;
            bool IsValidTableRuleRow = true;

            IList<LayoutDetailValue> currentRow = null;
            foreach (var Row in RowsList)
            {
                
                GlobalIsValid = true;
                IsValidMandatoryRow = true;
                IsValidTypeRow = true;

                
               
                currentRow = Row.ToList();

                //Validate Mandatory
                foreach (LayoutDetailValue itemValue in currentRow)
                {
                    // One cell failing its mandatory check fails the row, so the scan stops at the
                    // first.
                    if (!itemValue.IsValidMandatory)
                    {
                        IsValidMandatoryRow = false;
                        break;
                    }
                }

                //Validate Type
                foreach (LayoutDetailValue itemValue in currentRow)
                {
                    if (!itemValue.IsValidType)
                    {
                        IsValidTypeRow = false;
                        break;
                    }
                }

                //Validate Table Rules
                foreach (BusinessRule tableRule in tableBusinessRuleList)
                {
                    // On failure, every cell whose Field is a variable of the rule and appears in
                    // the rule's error message gets that message with its {Field} placeholder
                    // turned into {0}, and is marked IsValidTableRule false. Example: message
                    // "{Qty} must exceed 0" on cell Qty becomes "{0} must exceed 0".
                    IsValidTableRuleRow = brBLL.IsValidBusinessRule(tableRule, currentRow);
                    if (!IsValidTableRuleRow)
                    {
                        foreach (LayoutDetailValue itemValue in currentRow)
                        {
                            foreach (BusinessRuleVariables var in tableRule.BusinessRuleVariables)
                            {
                                if (itemValue.Field == var.Field && tableRule.RuleErrorMessage.Contains(itemValue.Field))
                                {
                                    itemValue.ValidationMessage = tableRule.RuleErrorMessage.Replace("{" + itemValue.Field + "}", "{0}");
                                    itemValue.IsValidTableRule = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                //Validate Others Rules
                foreach (BusinessRule otherRule in businessRuleList)
                {
                    // Any failing non-table rule sets GlobalIsValid false; the loop still
                    // evaluates the remaining rules.
                    IsValidRow = brBLL.IsValidBusinessRule(otherRule, currentRow);
                    if (GlobalIsValid && !IsValidRow)
                        GlobalIsValid = false;
                }

                //Validate Unique Key Row
                if (UniqueKeyFields.Count > 0)
                {
                    // AllRows is rebuilt without the current row before comparing, so each row is
                    // compared only with rows not yet checked. With rows 1, 2 and 3 sharing a key,
                    // row 1 matches row 2 and is flagged, row 2 matches row 3 and is flagged, and
                    // row 3, compared with nothing left, passes; the last occurrence of a
                    // duplicated key is the one kept.
                    var OtherRows = from values in AllRows
                                    where values.IdRow != currentRow[0].IdRow
                                    group values by values.IdRow;

                    AllRows = new List<LayoutDetailValue>();
                    foreach (var rows in OtherRows)
                    {
                        foreach (LayoutDetailValue item in rows.ToList())
                        {
                            AllRows.Add(item);
                        }
                    }

                    IsValidUniqueKeyRow = ValidateRowUniqueKey(AllRows, currentRow, UniqueKeyFields);
                    
                }

                // Each failed check sets its own flag on every cell of the row; these are the
                // row-level flags the filters in LoadValues read.
                if (!GlobalIsValid || !IsValidMandatoryRow || !IsValidTypeRow || !IsValidUniqueKeyRow || !IsValidTableRuleRow)
                {
                    foreach (LayoutDetailValue itemValue in currentRow)
                    {
                        if(!GlobalIsValid) itemValue.IsValidRule = false;
                        if (!IsValidTypeRow) itemValue.IsValidTypeRow = false;
                        if (!IsValidMandatoryRow) itemValue.IsValidMandatoryRow = false;
                        if (!IsValidUniqueKeyRow) itemValue.IsValidUniqueKeyRow = false;
                        if (!IsValidTableRuleRow) itemValue.IsValidTableRuleRow = false;
                    }
                }
                
            }

        }
        
        /// <summary>
        /// Sends the rows that passed every check to LayoutDAL.InsertValues in lots holding a whole
        /// number of rows, together with pivot columns, an insert statement, a cast select and
        /// trigger SQL built from the layout metadata. Nothing happens when validRows is empty.
        /// </summary>
        public void SaveValues(IList<LayoutDetailValue> validRows, IList<LayoutDetail> sheetTableConfiguration,int IdLayout, string SheetName, string TableName, int IdSerie, int idLayoutLoad)
        {
              int MaxNumberofParameters = 686;
              ParamSQLDynamic obj = new ParamSQLDynamic();
              LayoutDAL layoutDAL = new LayoutDAL();
                                
              if (validRows.Count > 0)
              {
                  // Each row contributes one value per configured field, so counts divide by
                  // fields. Example: 10 fields give RowsPerLot = 686 / 10 = 68 and lots of 680
                  // values.
                  int fields = sheetTableConfiguration.Count;
                  int TotalRows = validRows.Count / fields;
                  int RowsPerLot = MaxNumberofParameters / fields;

                  int Lots = TotalRows / RowsPerLot;
                  int Residuo = TotalRows - (RowsPerLot * Lots);
                  if (Residuo > 0)
                      Lots++;                  

                  // All these SQL parts are looked up by layout, sheet, table and serie, so each
                  // serie gets its own set.
                  obj.PivotTableColumns = GetPivotTableColumns(IdLayout, SheetName, TableName, IdSerie);

                  //Insert                             
                  obj.InsertQuery = GetInsertQuery(IdLayout, SheetName, TableName, IdSerie);
                  obj.CastValues = GetCastValues(IdLayout, SheetName, TableName, IdSerie);


                  // With no cast columns the insert statement is blanked, leaving the pivot and
                  // triggers; otherwise Select picks the cast columns from #MyTempPivote.
                  if (string.IsNullOrEmpty(obj.CastValues))
                      obj.InsertQuery = string.Empty;
                  else
                      obj.Select = "select " + obj.CastValues + " from #MyTempPivote";

                  //Triggers
                  obj.Triggers = GetTriggers(sheetTableConfiguration, IdLayout, SheetName, TableName, IdSerie, idLayoutLoad);




                  int lotSize = RowsPerLot * fields;
                  IList<LayoutDetailValue> tmpList = new List<LayoutDetailValue>();
                  // Sorting by IdRow keeps each row's cells adjacent, so a lot boundary falls
                  // between rows: with 680-value lots and 10 fields, the first 68 rows go in the
                  // first call.
                  foreach (LayoutDetailValue obValue in validRows.OrderBy(details => details.IdRow).ToList())
                  {
                      if (tmpList.Count < lotSize)
                          tmpList.Add(obValue);

                      // A full lot is sent at once and the buffer cleared; the same obj is reused,
                      // so every call carries the same SQL parts.
                      if (tmpList.Count == lotSize)
                      {
                          obj.ListValues = tmpList;
                          layoutDAL.InsertValues(obj);
                          tmpList.Clear();
                      }
                  }


                  // The remainder, smaller than a full lot, is sent last; 150 rows of 10 fields
                  // leave 14 rows after two lots of 68.
                  if (tmpList.Count > 0)
                  {
                      obj.ListValues = tmpList;
                      layoutDAL.InsertValues(obj);
                      tmpList.Clear();
                  }  
              }
        }
        /// <summary>
        /// Uses the same batching as SaveValues for rows that failed only business rules, but with
        /// empty insert, cast and select parts, so each InsertValues call carries the pivot columns
        /// plus the update SQL from GetUpdateTable in the Triggers slot.
        /// </summary>
        public void UpdateValues(IList<LayoutDetailValue> validRows, IList<LayoutDetail> sheetTableConfiguration, int IdLayout, string SheetName, string TableName, int IdSerie, int idLayoutLoad)
        {
            int MaxNumberofParameters = 686;
            ParamSQLDynamic obj = new ParamSQLDynamic();
            LayoutDAL layoutDAL = new LayoutDAL();

            if (validRows.Count > 0)
            {


                int fields = sheetTableConfiguration.Count;
                int TotalRows = validRows.Count / fields;
                int RowsPerLot = MaxNumberofParameters / fields;

                int Lots = TotalRows / RowsPerLot;
                int Residuo = TotalRows - (RowsPerLot * Lots);
                if (Residuo > 0)
                    Lots++;

                //Insert                                    
                obj.InsertQuery = string.Empty;
                obj.CastValues = string.Empty;
                obj.Select = string.Empty;


                obj.PivotTableColumns = GetPivotTableColumns(IdLayout, SheetName, TableName, IdSerie);

                //Update
                obj.Triggers = GetUpdateTable(sheetTableConfiguration, IdLayout, SheetName, TableName, IdSerie, idLayoutLoad);


                int lotSize = RowsPerLot * fields;
                IList<LayoutDetailValue> tmpList = new List<LayoutDetailValue>();
                foreach (LayoutDetailValue obValue in validRows.OrderBy(details => details.IdRow).ToList())
                {
                    if (tmpList.Count < lotSize)
                    {
                        // A blank CantidadUMC is sent as 0 on this path; the change is made on the
                        // LayoutDetailValue object itself, which is the same object held in
                        // ListValues.
                        if (obValue.Field.Equals("CantidadUMC")) {
                            if (obValue.Value.Equals(String.Empty))
                                obValue.Value = "0";
                        }
                        tmpList.Add(obValue);
                    }
                    if (tmpList.Count == lotSize)
                    {
                        obj.ListValues = tmpList;
                        layoutDAL.InsertValues(obj);
                        tmpList.Clear();
                    }
                }

                if (tmpList.Count > 0)
                {
                    obj.ListValues = tmpList;
                    layoutDAL.InsertValues(obj);
                    tmpList.Clear();
                }
            }  
        }
        /// <summary>
        /// Fetches the update rules for this layout, sheet, table and serie and renders them with
        /// GetTriggerOrUpdateTables, the same renderer GetTriggers uses.
        /// </summary>
        public string GetUpdateTable(IList<LayoutDetail> sheetTableConfiguration, int IdLayout, string SheetName, string TableName, int IdSerie, int idLayoutLoad)
        {
            BusinessRuleBLL triggerBLL = new BusinessRuleBLL(li);
            BusinessRuleFinder triggerFinder = new BusinessRuleFinder();
            triggerFinder.IdLayout = IdLayout;
            triggerFinder.SheetName = SheetName;
            triggerFinder.Table = TableName;
            triggerFinder.IdSerie = IdSerie;

            IList<BusinessRule> triggers = triggerBLL.SelectUpdateXLayout(triggerFinder);
            return triggerBLL.GetTriggerOrUpdateTables(triggers, sheetTableConfiguration, IdSerie, idLayoutLoad);
        }
        /// <summary>
        /// Differs from GetUpdateTable only in selecting rules through SelectTriggerXLayout; the
        /// load id is passed through to the renderer.
        /// </summary>
        public string GetTriggers(IList<SupplyTrack.Objects.LayoutDetail> sheetTableConfiguration, int IdLayout, string SheetName, string TableName, int IdSerie, int idLayoutLoad)
        {
            BusinessRuleBLL triggerBLL = new BusinessRuleBLL(li);
            BusinessRuleFinder triggerFinder = new BusinessRuleFinder();
            triggerFinder.IdLayout = IdLayout;
            triggerFinder.SheetName = SheetName;
            triggerFinder.Table = TableName;
            triggerFinder.IdSerie = IdSerie;


            IList<BusinessRule> triggers = triggerBLL.SelectTriggerXLayout(triggerFinder);
            return triggerBLL.GetTriggerOrUpdateTables(triggers, sheetTableConfiguration, IdSerie, idLayoutLoad);

        }
        /// <summary>
        /// Reads one serie's cells into LayoutDetailValue objects and mirrors each into the XML
        /// serie node. The first configuration entry's IsDataSerie sets the mode for the whole
        /// serie: either a single record at row 1, or a block of rows read field by field. Any
        /// exception, including one from an empty configuration list, is rethrown as
        /// SupplyTrackValidationException with the original message.
        /// </summary>
        public IList<LayoutDetailValue> LoadValuesSheet(ExcelSheet objWorksheet, IList<LayoutDetail> sheetTableConfiguration, GenericLayout.SerieType v2Serie)
        {
            IList<LayoutDetailValue> resultList = new List<LayoutDetailValue>();
            bool IsDataSerie = sheetTableConfiguration[0].IsDataSerie;
            int column = 0;

            try
            {

                if (!IsDataSerie)
                {
                    foreach (LayoutDetail field in sheetTableConfiguration)
                    {
                        // Single-record mode: a field with a DefaultValue skips the sheet and gets
                        // column -1, which ReadCellByLayoutDetail treats as default-only.
                        if (String.IsNullOrEmpty(field.DefaultValue))
                            column = LetraExcelToNumber(field.Cell.Trim()) - 1;
                        else
                            column = -1;
                        
                        resultList.Add(ReadCellByLayoutDetail(objWorksheet, field, 1, column));

                        GenericLayout.SerieValuesType v2SerieValues = v2Serie.SerieValues.Append();
                        
                        // Item is fixed at 1 here, and each field gets its own SerieValues
                        // element.
                        v2SerieValues.Item.Value = 1;
                        GenericLayout.ValuesType v2Values = v2SerieValues.Values.Append();
                        v2Values.Name.Value = resultList[resultList.Count - 1].Field;
                        v2Values.Value2.Value = resultList[resultList.Count - 1].Value;
                        
                    }
                }
                else
                {
                    int endOfRows = -1;
                    int iRow;

                    // The field with OrderField 1 decides how many rows the serie has; without one
                    // nothing is read and the list comes back empty.
                    var fieldItem = from details in sheetTableConfiguration
                                    where details.OrderField == 1
                                    select details;
                    List<LayoutDetail> orderField = fieldItem.ToList();
                    if (orderField.Count > 0)
                    {
                        column = LetraExcelToNumber(orderField[0].Cell.Trim()) - 1;
                        // Scans down that column from row 1 to the first empty cell; the row
                        // before it is the last data row. Example: cells filled in rows 1 to 3 and
                        // empty at row 4 give endOfRows = 3.
                        for (iRow = 1; iRow < 10000000 && (endOfRows == -1 || iRow <= endOfRows); iRow++)
                        {
                            if (objWorksheet.IsCellEmpty(iRow, column))
                            {
                                endOfRows = iRow - 1;
                                break;
                            }
                        }

                        foreach (LayoutDetail field in sheetTableConfiguration)
                        {

                            // Unlike single-record mode, a field with both a Cell and a
                            // DefaultValue is still read from the sheet, and the default applies
                            // only when the cell is blank; an empty Cell converts to 0 and yields
                            // column -1.
                            if (String.IsNullOrEmpty(field.DefaultValue) || !String.IsNullOrEmpty(field.Cell))
                                column = LetraExcelToNumber(field.Cell.Trim()) -1;
                            else
                                column = -1;

                            // Fields are the outer loop, so the list holds all rows of the first
                            // field, then all rows of the next; each field and row pair appends
                            // its own SerieValues element with Item set to the row number.
                            for (iRow = 1; iRow < 10000000 && (endOfRows == -1 || iRow <= endOfRows); iRow++)
                            {
                                GenericLayout.SerieValuesType v2SerieValues = v2Serie.SerieValues.Append();
                                v2SerieValues.Item.Value = iRow;
                                if (column > -1)
                                {
                                    if (objWorksheet.IsCellEmpty(iRow, column))
                                    {
                                        resultList.Add(ReadCellByLayoutDetail(objWorksheet, field, iRow, column));

                                        GenericLayout.ValuesType v2Values = v2SerieValues.Values.Append();
                                        v2Values.Name.Value = resultList[resultList.Count - 1].Field;
                                        v2Values.Value2.Value = resultList[resultList.Count - 1].Value;
                                    }
                                    else
                                    {
                                        resultList.Add(ReadCellByLayoutDetail(objWorksheet, field, iRow, column));
                                        GenericLayout.ValuesType v2Values = v2SerieValues.Values.Append();
                                        v2Values.Name.Value = resultList[resultList.Count - 1].Field;
                                        v2Values.Value2.Value = resultList[resultList.Count - 1].Value;
                                    }
                                    
                                }
                                else
                                {
                                    resultList.Add(ReadCellByLayoutDetail(objWorksheet, field, iRow, column));
                                    GenericLayout.ValuesType v2Values = v2SerieValues.Values.Append();
                                    v2Values.Name.Value = resultList[resultList.Count - 1].Field;
                                    v2Values.Value2.Value = resultList[resultList.Count - 1].Value;
                                    
                                }
                                
                            }
                        }						
                        
                    }
                    
                }

                return resultList;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Builds a finder from layout, sheet, table and serie and returns the pivot-column SQL
        /// fragment from LayoutDetailDAL.
        /// </summary>
        public string GetPivotTableColumns(int idLayout, string SheetName, string Table, int IdSerie)
        {
            LayoutDetailDAL layoutDAL = new LayoutDetailDAL();
            LayoutDetailFinder finder = new LayoutDetailFinder();
            finder.IdLayout = idLayout;
            finder.SheetName = SheetName;
            finder.Table = Table;
            finder.IdSerie = IdSerie;
            return layoutDAL.GetPivotTableColumns(finder);
        }
        /// <summary>
        /// Same finder as GetPivotTableColumns, returning the insert statement instead.
        /// </summary>
        public string GetInsertQuery(int idLayout, string SheetName, string Table, int IdSerie)
        {
            LayoutDetailDAL layoutDAL = new LayoutDetailDAL();
            LayoutDetailFinder finder = new LayoutDetailFinder();
            finder.IdLayout = idLayout;
            finder.SheetName = SheetName;
            finder.Table = Table;
            finder.IdSerie = IdSerie;
            return layoutDAL.GetInsertQuery(finder);
        }
        /// <summary>
        /// Same finder again, returning the cast list that SaveValues wraps in a select.
        /// </summary>
        public string GetCastValues(int idLayout, string SheetName, string Table, int IdSerie)
        {
            LayoutDetailDAL layoutDAL = new LayoutDetailDAL();
            LayoutDetailFinder finder = new LayoutDetailFinder();
            finder.IdLayout = idLayout;
            finder.SheetName = SheetName;
            finder.Table = Table;
            finder.IdSerie = IdSerie;
            return layoutDAL.GetCastValues(finder);
        }
        /// <summary>
        /// Builds the value for one field at one row: it copies identity, FK and optional settings
        /// from the layout detail, reads the cell when columna is 0 or more, applies defaults, and
        /// sets IsValidMandatory and IsValidType. SQLType and SQLTypeFK are copied in both branches
        /// because GetForeignKeys later swaps one for the other.
        /// </summary>
        public LayoutDetailValue ReadCellByLayoutDetail(ExcelSheet objWorksheet, LayoutDetail field, int renglon, int columna)
        {
            LayoutDetailValue value = new LayoutDetailValue();
            DataTypeDAL typeDal = new DataTypeDAL();
            DataType typeDataObj = new DataType();

            value.IdRow = renglon;
            value.IdLayoutDetail = field.IdLayoutDetail;
            value.ValidateUniqueSerieValue = field.ValidateUniqueSerieValue;
            value.IsOptional = field.Optional;
            if (columna > -1)
            {
                value.Field = field.Field;
                value.SQLType = field.SQLType;
                value.SQLTypeFK = field.SQLTypeFK;
                value.IdLayoutForeignKey = field.IdLayoutForeignKey;

                // Any SQL type whose name contains DateTime, smalldatetime or date is read as a
                // date and written as yyyy-MM-ddTHH:mm:ss; a missing date gives an empty string,
                // since a Nullable with no value prints as empty.
                if (field.SQLType.Contains("DateTime") || field.SQLType.Contains("smalldatetime") || field.SQLType.Contains("date"))
                {
                    object temp;
                    DateTime? d = objWorksheet.GetDateTime(renglon, columna);
                    temp = d.ToString().Trim();
                    value.Value = temp.ToString() == "" ? "" : Convert.ToDateTime(temp).ToString("yyyy-MM-ddTHH:mm:ss");
                }
                else
                {
                    value.Value = objWorksheet.GetValueLikeString(renglon, columna).Trim();
                }

                // Marks that a varchar default was used; such a value skips both the mandatory and
                // the type check below.
                bool DefaultValue = false;
                if (string.IsNullOrEmpty(value.Value) && field.DefaultValue != null && field.SQLType.Contains("varchar"))
                {
                    value.Value = field.DefaultValue;
                    DefaultValue = true;
                }
                else
                    if (string.IsNullOrEmpty(value.Value) && !String.IsNullOrEmpty(field.DefaultValue))
                    {
                        // For other types a blank cell takes a non-empty default, which is then
                        // type-checked like a read value.
                        value.Value = field.DefaultValue;
                    }

                //Validate if is mandatory
                if (string.IsNullOrEmpty(value.Value) && !DefaultValue)
                {
                    // A value that is still blank fails the mandatory check when the field is
                    // required; when optional it becomes null and no type check runs.
                    if (!field.Optional)
                        value.IsValidMandatory = false;
                    else
                        value.Value = null;
                }
                else
                {
                    //Validate Type
                    typeDataObj.ParameterType = field.SQLType;
                    // Type validity comes from DataTypeDAL.IsValidateDateType against
                    // field.SQLType for every non-blank value, not only dates.
                    typeDataObj.Value = value.Value;
                    value.IsValidType = typeDal.IsValidateDateType(typeDataObj);
                }

            }
            else
            {
                // Column -1: nothing is read. The default is used, with @Company replaced by
                // li.IdCompany, and it is treated as type-valid without checking; with no default,
                // Value is left unset and no flag changes.
                value.Field = field.Field;
                value.SQLType = field.SQLType;
                value.SQLTypeFK = field.SQLTypeFK;
                value.IdLayoutForeignKey = field.IdLayoutForeignKey;
                if (!String.IsNullOrEmpty(field.DefaultValue))
                {
                    if (field.DefaultValue == "@Company")
                        value.Value = li.IdCompany.ToString();
                    else
                        value.Value = field.DefaultValue;
                    value.IsValidType = true;
                }

            }

            // ReadValue keeps the value as read and defaulted, before GetForeignKeys may overwrite
            // Value with a resolved key.
            value.ReadValue = value.Value;
            return value;
        }
        /// <summary>
        /// Converts an uppercase column name of one to three letters to its 1-based index in base
        /// 26: A is 1, Z is 26, AA is 27, AB is 1*26+2 = 28. Callers subtract 1 for a 0-based
        /// column; any other length returns 0.
        /// </summary>
        public int LetraExcelToNumber(string columnLetter)
        {
            int sum = 0;
            switch (columnLetter.Length)
            {
                case 1:
                    sum = LetraToNumber(columnLetter[0].ToString());
                    break;
                case 2:
                    sum = LetraToNumber(columnLetter[0].ToString()) * 26 +
                        LetraToNumber(columnLetter[1].ToString());
                    break;
                case 3:
                    sum = (LetraToNumber(columnLetter[0].ToString()) * 26 +
                        LetraToNumber(columnLetter[1].ToString())) * 26 +
                        LetraToNumber(columnLetter[2].ToString());
                    break;
            }
            return sum;
        }
        public int LetraToNumber(string letter)
        {
            // Takes the ASCII code of the first character and subtracts 64, so A (65) maps to 1
            // and Z (90) to 26.
            int num = System.Text.Encoding.ASCII.GetBytes(letter)[0];
            num -= 64;
            return num;
        }
        /// <summary>
        /// Returns false when some other row in lstValues matches lstCurrentRow on every key
        /// column, and marks the current row's key cells IsValidUniqueKey false. Values are
        /// compared as strings with ==, and a column counts only if the other row's cell has
        /// IsValidFK set. The scan stops at the first full match.
        /// </summary>
        public bool ValidateRowUniqueKey(IList<LayoutDetailValue> lstValues, IList<LayoutDetailValue> lstCurrentRow, IList<string> ColumnNames)
        {
            bool IsValid = true;
            var RowsList = from values in lstValues
                           where values.IdRow != lstCurrentRow[0].IdRow
                           group values by values.IdRow;
         
            IList<LayoutDetailValue> currentItemRow = null;
            foreach (var itemRow in RowsList)
            {
                IEnumerable<LayoutDetailValue> OutPutItemsRows = null;
                IEnumerable<LayoutDetailValue> OutPutCurrentsItemsRows = null;
                int totalEqual=0;
                
                currentItemRow = itemRow.ToList();
                foreach (string Column in ColumnNames)
                {
                    OutPutItemsRows = from getRow in currentItemRow
                                     where getRow.Field == Column
                                     select getRow;
                    OutPutCurrentsItemsRows=from getRow in lstCurrentRow
                                     where getRow.Field == Column
                                     select getRow;
	 
                    IList<LayoutDetailValue> temp1 = OutPutItemsRows.ToList();
                    IList<LayoutDetailValue> temp2 = OutPutCurrentsItemsRows.ToList();
                    // A key column missing from either row does not count as equal, so that pair
                    // of rows cannot be a duplicate.
                    if (temp1.Count > 0 && temp2.Count > 0)
                    {
                        if (temp1[0].Value == temp2[0].Value && temp1[0].IsValidFK) {
                            totalEqual++;
                        }
                    }
                }

                if (totalEqual == ColumnNames.Count)
                {
                    IsValid = false;
                    // Only the first cell per key field in the current row is flagged.
                    foreach (string Column in ColumnNames)
                    {
                        foreach (LayoutDetailValue item in lstCurrentRow)
                        {
                            if (item.Field == Column)
                            {
                                item.IsValidUniqueKey = false;
                                break;
                            }
                        }                        
                    }
                    break;

                }
            }
	 
            return IsValid;
        }
        /// <summary>
        /// Records which user loaded which file into which layout, stamped with local DateTime.Now,
        /// and returns the object carrying the id the DAL assigned.
        /// </summary>
        public LayoutLoad InsertLayoutLoad(int idLayout, string user, string fileName) {
            LayoutDAL layoutDAL = new LayoutDAL();
            LayoutLoad layoutLoad = new LayoutLoad();
            layoutLoad.IdLayout = idLayout;
            layoutLoad.LoadedBy = user;
            layoutLoad.LoadedDate = DateTime.Now;
            layoutLoad.FileName = fileName;
            layoutLoad.IdLayoutLoad = layoutDAL.InsertLayoutLoad(layoutLoad);
            return layoutLoad;
        }
        /// <summary>
        /// Passes start and end as DateStart and DateEnd to LayoutDAL.SelectLayoutLoads.
        /// </summary>
        public IList<LayoutLoadView> SelectLayoutLoads(DateTime start, DateTime end)
        {
            LayoutDAL layoutDAL = new LayoutDAL();
            LayoutFinder layoutFinder = new LayoutFinder();
            layoutFinder.DateStart = start;
            layoutFinder.DateEnd = end;
            return layoutDAL.SelectLayoutLoads(layoutFinder);
        }
        /// <summary>
        /// Fetches a single load record by its id.
        /// </summary>
        public LayoutLoad SelectLayoutLoad(int idLayoutLoad)
        {
            LayoutFinder layoutFinder = new LayoutFinder();
            LayoutDAL layoutDAL = new LayoutDAL();
            layoutFinder.IdLayoutLoad = idLayoutLoad;            
            return layoutDAL.SelectLayoutLoad(layoutFinder);
        }
        /// <summary>
        /// Fetches the detail records of one load by its id through LayoutDAL.SelectLayoutDetail.
        /// </summary>
        public IList<LayoutLoadDetail> SelectLayoutLoadDetails(int idLayoutLoad)
        {
            LayoutFinder layoutFinder = new LayoutFinder();
            LayoutDAL layoutDAL = new LayoutDAL();
            layoutFinder.IdLayoutLoad = idLayoutLoad;
            return layoutDAL.SelectLayoutDetail(layoutFinder);
        }
        #endregion METHODS

        
    }
}
