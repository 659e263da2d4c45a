/*
 * Manages user-written report queries and CSV-driven bulk updates against tables described by the
 * data dictionary. A stored query is parsed by GrammarSQL, and the token tree is walked to swap
 * public table and column codes for private codes. The rewritten text is run by a stored
 * procedure, and database errors are mapped back to public codes. For bulk updates,
 * ValidateModificationsCSV checks the CSV header against the dictionary, then
 * ExecuteModificationsCSV builds an UPDATE per data row and key, logs the changed tables and
 * emails subscribed actors. Instance fields carry parse results from ValidateQuery to
 * QueryResults, so validation must run first on the same instance.
 */
using System;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Grammar;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Web;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The mapper, li and Connection members used throughout are inherited from GenericBLL and
    /// supply the transaction session, the login details and the connection text for error
    /// wrapping.
    /// </summary>
    public class CustomQueryBLL : GenericBLL<CustomQuery, CustomQueryDAL, Int32, CustomQueryFinder>
    {
        #region Fields

        /// <summary>
        /// Message naming the first unknown table or column. ReplaceTokenValue sets it before
        /// returning null, and ValidateQuery throws it as the validation error.
        /// </summary>
        private string status;
        /// <summary>
        /// Query text after every recorded token has been spliced with its private code.
        /// ValidateQuery sets it and both QueryResults overloads send it to the database, so it is
        /// only meaningful after a successful ValidateQuery on this instance.
        /// </summary>
        private string queryReplaced;
        private string tableAlias;
        /// <summary>
        /// Last alias name found by getALias. Because it is a field, a search that finds nothing
        /// returns whatever an earlier search left here.
        /// </summary>
        private string alias;
        /// <summary>
        /// Tokens whose text must be replaced by their ReplaceValue. Nothing in this class removes
        /// entries, so they persist for the lifetime of the instance.
        /// </summary>
        List<Token> lstTokenText = new List<Token>();
        /// <summary>
        /// Table name and alias pairs gathered by AliasList, using CustomQuery only as a holder for
        /// tableName and tableAlias. Alias lookups in ReplaceTokenValue read this list.
        /// </summary>
        List<CustomQuery> lstAlias = new List<CustomQuery>();
        /// <summary>
        /// Columns matched while rewriting the query, possibly repeated. The three-argument
        /// QueryResults deduplicates them by IdDDColumn before handing them to the caller.
        /// </summary>
        List<DDColumn> lstCol = new List<DDColumn>();

        public CustomQueryBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Delegates straight to the DAL without opening a transaction. A rollback happens only if
        /// some other call left a session open on the shared mapper.
        /// </summary>
        public override IList<CustomQuery> Select(CustomQueryFinder finder)
        {
            CustomQueryDAL dal = new CustomQueryDAL();
            try
            {
                IList<CustomQuery> result = dal.Select(finder);

                return result;
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Domain exceptions pass through unchanged so their messages reach the caller;
                // only other exceptions are wrapped below.
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The wrapper reads HttpContext.Current, so this path expects to run inside a web
                // request.
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Removes the stored query by physical delete inside a mapper transaction. Commit happens
        /// only after the delete returns, so any failure leaves the transaction to be rolled back
        /// below.
        /// </summary>
        public void DeleteCustomQuery(int idCustomQuery)
        {
            CustomQueryDAL dal = new CustomQueryDAL();
            // The DAL must share this mapper so its delete runs inside the transaction begun on
            // the next step.
            dal.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                // Physical Delete first
                try
                {
                    dal.PhysicalDelete(idCustomQuery);
                }
                catch (Exception exDel)
                {
                    // Any DAL failure, including a SupplyTrackException, is re-thrown here as a
                    // plain Exception. It therefore reaches the general catch and is wrapped as
                    // unhandled, so the domain catch only sees errors from BeginTransaction or
                    // CommitTransaction.
                    throw new Exception("Error - Tier:DAL; Location:CustomQueryBLL.cs; " +
                        "Class:CustomQueryDAL; Method:DeleteCustomQuery;\n" + exDel.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Rewrites a database error so that it shows public codes instead of private ones,
        /// matching only codes wrapped in single quotes. For example, with a table whose
        /// PrivateCode is T_X and PublicCode is Orders, the text "Invalid object name 'T_X'."
        /// becomes "Invalid object name 'Orders'.".
        /// </summary>
        public string convertErrorMessage(string error)
        {
            string response = error;
            CustomQueryTableBLL bll = new CustomQueryTableBLL(li);
            IList<CustomQueryTable> lstTables = new List<CustomQueryTable>();
            IList<CustomQueryTable> lstCols = new List<CustomQueryTable>();
            lstTables = bll.SelectTableCode();
            lstCols = bll.SelectColumnCode();

            // Table codes are replaced before column codes, and each pass works on the already
            // changed text.
            foreach (CustomQueryTable item in lstTables)
            {
                if (response.Contains(("\'" + item.PrivateCode + "\'")))
                {
                    response = response.Replace(("\'" + item.PrivateCode + "\'"), ("\'" + item.PublicCode + "\'"));
                }

            }

            foreach (CustomQueryTable item in lstCols)
            {
                if (response.Contains(("\'" + item.PrivateCode + "\'")))
                {
                    response = response.Replace(("\'" + item.PrivateCode + "\'"), ("\'" + item.PublicCode + "\'"));
                }
            }

            return response;
        }

        /// <summary>
        /// Parses the query, collects aliases, maps every public name to its private code and
        /// splices the replacements into queryReplaced. It returns true when it returns at all;
        /// every failure is reported by throwing SupplyTrackValidationException.
        /// </summary>
        public bool ValidateQuery(string query)
        {
            GrammarSQL gSQL = new GrammarSQL();
            CharReader cr = new CharReader(query);
            Token res;
            bool response = false;

            // The check runs on the raw text, so an asterisk anywhere is rejected, including
            // inside a literal or a multiplication.
            if (query.Contains("*"))
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.AsteriskIsNotAllow);
            }

            try
            {
                int errors = 0;
                // Grammar errors arrive either as a SupplyTrackValidationException, which is
                // re-thrown with the incorrect-syntax prefix, or as a null token tree, which is
                // handled at the final else.
                res = gSQL.Validate(cr, 0, 0, ref errors);
            }
            catch (SupplyTrackValidationException e)
            {
                throw new SupplyTrackValidationException(Resources.Errors.IncorrectSyntax + e.Message);
            }

            if (res != null)
            {
                CustomQueryTableBLL bll = new CustomQueryTableBLL(li);
                IList<CustomQueryTable> lstTables = new List<CustomQueryTable>();
                IList<CustomQueryTable> lstCols = new List<CustomQueryTable>();
                lstTables = bll.SelectTableCode();
                lstCols = bll.SelectColumnCode();

                // preguntar por tokens de alias
                AliasList(res);

                // Returns "OK" when names resolve, or null after setting status. Qualified column
                // references that fail throw directly from inside the walk.
                string responseRpl = ReplaceTokenValue(res, lstTables, lstCols);
                if (responseRpl != null)
                {
                    //Reemplazo de Query en Token
                    StringBuilder bufQueryC = new StringBuilder(res.text);
                    // Sorting by start descending splices the rightmost tokens first, so earlier
                    // offsets stay valid even when a private code has a different length. For
                    // tokens at 7..12 and 19..22, replacing 19..22 first leaves positions 7..12
                    // untouched.
                    lstTokenText.Sort((Token p1, Token p2) => p2.start.CompareTo(p1.start));


                    foreach (var item in lstTokenText)
                    {
                        int lengthToReplace = item.end - item.start + 1;
                        // The replace is confined to exactly the token's range, so only that
                        // occurrence changes. The old text is read from res.text, which is
                        // refreshed after each splice; the right-to-left order keeps that text
                        // aligned at the current offset.
                        bufQueryC.Replace(res.text.Substring(item.start, lengthToReplace), item.ReplaceValue, item.start, lengthToReplace);

                        res.text = bufQueryC.ToString();
                    }

                    response = true;
                    queryReplaced = res.text;

                }
                else
                {
                    throw new SupplyTrackValidationException(this.status);
                }
            }
            else
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.IncorrectSintax);
            }

            return response;
        }

        /// <summary>
        /// Walks the children of tk depth-first, matching name tokens against the dictionary codes
        /// case-insensitively and recording each match in lstTokenText. Any "OK" return taken
        /// inside a branch stops the loop, so siblings later than that child at the same level are
        /// not visited.
        /// </summary>
        private string ReplaceTokenValue(Token tk, IList<CustomQueryTable> lstTables, IList<CustomQueryTable> lstColumns)
        {

            string response = "OK";
            foreach (Token tkChild in tk.lstTokensChildrens)
            {
                // r_TableSelect is matched by neither branch below, so it falls through to the
                // final else and its children are searched recursively.
                if (tkChild.rName == "r_TableSelect")
                {
                    foreach (Token tkChild2 in tkChild.lstTokensChildrens)
                    {
                        tk = tkChild2;
                    }
                }

                // Only the first child of a table reference is examined, because of the break
                // after this block.
                if (tkChild.rName == "r_TableRef")
                {
                    foreach (Token tkChild2 in tkChild.lstTokensChildrens)
                    {
                        tk = tkChild2;

                        if ((tk.rName != null || tk.rName != string.Empty) && tk.rName == "r_Name")
                        {
                            int index = 0, index2 = 0;
                            
                            foreach (var item in lstTables)
                            {
                                // A public table code match records the private code and returns
                                // at once, ending the walk of this level.
                                if (tk.text.ToUpper() == item.PublicCode.ToUpper())
                                {
                                    tk.ReplaceValue = item.PrivateCode;
                                    lstTokenText.Add(tk);
                                    return response;
                                }
                                index++;
                            }

                            // With no direct match, alias entries naming this text are checked,
                            // and index2 counts tables scanned for them. The index and index2
                            // counters then decide whether the name is reported as invalid.
                            foreach (var item in lstAlias)
                            {
                                if (item.tableAlias == tk.text)
                                {
                                    foreach (var table in lstTables)
                                    {
                                        if (item.tableName.ToUpper() == table.PublicCode.ToUpper())
                                        {
                                            break;
                                        }
                                        index2++;
                                    }
                                }                              
                            }

                            if (index == lstTables.Count && index2 != lstTables.Count)
                            {
                                status = (Resources.SupplyTrack.TableName + " '" + tk.text + "' " + Resources.SupplyTrack.IsNotValid);
                                return null;
                            }                           
                        }

                        break;
                    }

                }
                else if (tkChild.rName == "r_ColumnRef")
                {
                    foreach (Token tkChild2 in tkChild.lstTokensChildrens)
                    {
                        if ((tkChild2.rName != null || tkChild2.rName != string.Empty) && tkChild2.rName == "r_Name")
                        {
                            int index = 0;
                            foreach (var item in lstColumns)
                            {
                                // A bare column matches case-insensitively and is also copied into
                                // lstCol with its id, so that QueryResults can report the columns
                                // the query touched.
                                if (tkChild2.text.ToUpper() == item.PublicCode.ToUpper())
                                {
                                    tkChild2.ReplaceValue = item.PrivateCode;
                                    lstTokenText.Add(tkChild2);
                                    
                                    DDColumn column = new DDColumn();
                                    column.PublicCode = item.PublicCode;
                                    column.PrivateCode = item.PrivateCode;
                                    column.IdDDColumn = item.IdDDColumn;
                                    lstCol.Add(column);
                                    return response;
                                }
                                index++;
                            }
                            // index equals the count only when every column was scanned without a
                            // match; that case sets status and returns null.
                            if (index == lstColumns.Count)
                            {
                                status = (Resources.SupplyTrack.ColumnName + " '" + tkChild2.text + "' " + Resources.SupplyTrack.IsNotValid);
                                return null;
                            }

                            break;
                        }
                        else
                        {
                            // A qualified reference is handled here. Unlike the bare-name branch,
                            // its failures throw straight away instead of returning null.
                            foreach (Token tkChild3 in tkChild2.lstTokensChildrens)
                            {
                                if (tkChild3.rName == "r_TableRef")
                                {
                                    int index = 0, index2 = 0, index3 = 0;
                                    bool condition = true;

                                    foreach (var item in lstTables)
                                    {
                                        if (tkChild3.text.ToUpper() == item.PublicCode.ToUpper())
                                        {
                                            tkChild3.ReplaceValue = item.PrivateCode;
                                            lstTokenText.Add(tkChild3);
                                            condition = false;
                                            break;
                                        }
                                        index++;
                                    }

                                    // When the qualifier is not a table code, it is treated as an
                                    // alias. A matching alias is never added to lstTokenText, so
                                    // the alias text stays in the query unchanged. Alias
                                    // comparison is case-sensitive, while table codes are compared
                                    // case-insensitively.
                                    if (condition)
                                    {
                                        bool alias = false;
                                        foreach (var item in lstAlias)
                                        {
                                            if (item.tableAlias == tkChild3.text)
                                            {
                                                foreach (var table in lstTables)
                                                {
                                                    if (item.tableName.ToUpper() == table.PublicCode.ToUpper())
                                                    {                                                        
                                                        alias = true;
                                                        break;
                                                    }
                                                    index2++;
                                                }    
                                            }
                                            if (alias)
                                            {
                                                break;
                                            }                                                
                                            index3++;    
                                        }
                                    }
                                    // index3 reaches lstAlias.Count only when no alias entry led
                                    // to a known table. For a qualifier o with the alias entry
                                    // (Orders, o) and Orders a known public table code, alias
                                    // becomes true and index3 stays below the count, so no error
                                    // is raised.
                                    if ((index == lstTables.Count && index2 == lstTables.Count) || (condition && index3 == lstAlias.Count))
                                    {
                                        status = (Resources.SupplyTrack.TableName + " '" + tkChild3.text + "' " + Resources.SupplyTrack.IsNotValid);
                                        throw new SupplyTrackValidationException(status);
                                    }
                                }
                                else if (tkChild3.rName == "r_Name")
                                {
                                    int index = 0;
                                    foreach (var item in lstColumns)
                                    {
                                        if (tkChild3.text.ToUpper() == item.PublicCode.ToUpper())
                                        {
                                            tkChild3.ReplaceValue = item.PrivateCode;
                                            lstTokenText.Add(tkChild3);

                                            DDColumn column = new DDColumn();
                                            column.PublicCode = item.PublicCode;
                                            column.PrivateCode = item.PrivateCode;
                                            column.IdDDColumn = item.IdDDColumn;
                                            lstCol.Add(column);
                                            break;
                                        }
                                        index++;
                                    }
                                    if (index == lstColumns.Count)
                                    {   
                                        status = (Resources.SupplyTrack.ColumnName + " '" + tkChild3.text + "' " + Resources.SupplyTrack.IsNotValid);
                                        throw new SupplyTrackValidationException(status);
                                    }
                                }
                            }
                            // Only the first non-name child of the column reference is processed
                            // before returning "OK".
                            return response;
                        }
                    }
                }
                else
                {
                    // Any other token with children is searched recursively, and its result
                    // replaces response.
                    if (tkChild.lstTokensChildrens != null && tkChild.lstTokensChildrens.Count > 0)
                        response = ReplaceTokenValue(tkChild, lstTables, lstColumns);
                }

                // A null from the recursive call stops this level and propagates null to the
                // caller.
                if (response != "OK")
                {
                    return null;
                }
            }
            return response;
        }

        /// <summary>
        /// Collects table and alias pairs into lstAlias by searching the tree for table references.
        /// The search recurses through every token that is not itself a table reference.
        /// </summary>
        private void AliasList(Token tk)
        {
            foreach (Token tkChild in tk.lstTokensChildrens)
            {
                if (tkChild.rName == "r_TableRef")
                {
                    foreach (Token tkChild2 in tkChild.lstTokensChildrens)
                    {
                        if ((tkChild2.rName != null || tkChild2.rName != string.Empty) && tkChild2.rName == "r_Name")
                        {

                            //Valida si existe el token de alias
                            Token tknAlias = tk.lstTokensChildrens[1];
                            // The alias slot is the second child of the parent, not of the table
                            // reference, so the grammar is expected to place an alias node there.
                            // An empty slot means the table has no alias.
                            if (tknAlias.lstTokensChildrens.Count > 0)
                            {
                                //Obtiene el Alias
                                string strName = getALias(tknAlias);
                                CustomQuery customObj = new CustomQuery();
                                customObj.tableName = tkChild2.text;
                                customObj.tableAlias = strName;

                                lstAlias.Add(customObj);
                            }
                            break;
                        }
                    }
                }
                else
                {
                    if (tkChild.lstTokensChildrens != null && tkChild.lstTokensChildrens.Count > 0)
                        AliasList(tkChild);
                }
            }

        }

        /// <summary>
        /// Depth-first search for the first r_Alias token's name. The recursive call's result is
        /// discarded; a name found deeper reaches the caller through the alias field returned at
        /// the end.
        /// </summary>
        private string getALias(Token token)
        {
            foreach (Token tkChild in token.lstTokensChildrens)
            {
                if (tkChild.rName != null && tkChild.rName == "r_Alias")
                {
                    foreach (Token tkChild2 in tkChild.lstTokensChildrens)
                    {
                        if ((tkChild2.rName != null || tkChild2.rName != string.Empty) && tkChild2.rName == "r_Name")
                        {
                            alias = tkChild2.text;
                            return alias;
                        }
                    }
                }
                else
                {
                    if (tkChild.lstTokensChildrens != null && tkChild.lstTokensChildrens.Count > 0)
                        getALias(tkChild);
                }
            }
            return alias;
        }

        /// <summary>
        /// Loads the stored query by id, validates and rewrites it, then passes the rewritten text
        /// to ST_CustomQueryResults on the connection string CNet. Any failure, from loading
        /// through execution, is replaced by the generic QueryError message.
        /// </summary>
        public DataSet QueryResults(string CNet, int IdQuery)
        {
            try
            {
                CustomQueryDAL dal = new CustomQueryDAL();
                CustomQuery itemCQ = new CustomQuery();
                itemCQ = dal.Select(IdQuery);

                ValidateQuery(itemCQ.Content);

                SqlParameter[] param ={
				new SqlParameter("@ContentQuery", SqlDbType.VarChar)};
                // queryReplaced was set by the ValidateQuery call just above; without that call it
                // would hold nothing or stale text.
                param[0].Value = this.queryReplaced;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CustomQueryResults", param);
            }
            catch
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.QueryError);
            }
        }

        /// <summary>
        /// Same flow as the other overload, and it also appends the deduplicated matched columns to
        /// the caller's list. On failure, convertErrorMessage turns private codes in the error text
        /// back into public codes.
        /// </summary>
        public DataSet QueryResults(string CNet, int IdQuery, IList<DDColumn> lstColumns)
        {
            try
            {
                CustomQueryDAL dal = new CustomQueryDAL();
                CustomQuery itemCQ = new CustomQuery();
                itemCQ = dal.Select(IdQuery);

                ValidateQuery(itemCQ.Content);
                // Deduplicates the lstCol field, not the lstColumns argument, which only receives
                // the result.
                IList<DDColumn> newLParam = removeGRADuplicates(lstCol);
                foreach (DDColumn newList in newLParam)
                {
                    lstColumns.Add(newList);
                }

                SqlParameter[] param ={
				new SqlParameter("@ContentQuery", SqlDbType.VarChar)};
                param[0].Value = this.queryReplaced;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CustomQueryResults", param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackValidationException(this.convertErrorMessage(ex.Message));
            }
        }
        /// <summary>
        /// Keeps the first column for each IdDDColumn and preserves order, using the dictionary as
        /// a set. Ids 5, 7, 5 yield the columns for 5 and 7.
        /// </summary>
        private List<DDColumn> removeGRADuplicates(List<DDColumn> inputList)
        {
            Dictionary<int, int> lstGRA = new Dictionary<int, int>();
            List<DDColumn> newLst = new List<DDColumn>();
            foreach (DDColumn item in inputList)
            {
                if (!lstGRA.ContainsKey(item.IdDDColumn))
                {
                    lstGRA.Add(item.IdDDColumn, 0);
                    newLst.Add(item);
                }

            }
            return newLst;
        }

        /// <summary>
        /// Checks the CSV's row limit and then its header row only. Each header cell becomes a
        /// result row: unknown columns are flagged, primary keys are marked not selectable, and the
        /// rest are decided in a second pass by updatability and the presence of a key column from
        /// the same table. Warnings are appended to the caller's list.
        /// </summary>
        public DataTable ValidateModificationsCSV(CsvTable table, IList<string> warnings)
        {
            int maxRows = ApplicationSettings.MaxRows;
            int maxTables = ApplicationSettings.MaxTables;

            // Validar que el número de filas no exceda al establecido
            if (table.RowCount > maxRows)
            {
                // ReplaceParams swaps the #maxRows# placeholder in the resource text for the
                // limit.
                string[,] Params = new string[,] { { "#maxRows#", maxRows.ToString() } };
                string output = ReplaceParams(Resources.SupplyTrack.ErrorTooMuchRowsToModify, Params);
                throw new SupplyTrackValidationException(output);
            }

            // Columnas de la tabla resultado
            DataTable result = new DataTable();
            result.Columns.Add("TableRef", typeof(DDTable));
            result.Columns.Add("ColumnRef", typeof(DDColumn));
            result.Columns.Add("TableName", typeof(string));
            result.Columns.Add("ColumnName", typeof(string));
            result.Columns.Add("CanSelect", typeof(bool));
            result.Columns.Add("Message", typeof(string));

            IList<DDColumn> columns = new List<DDColumn>();
            IList<DDTable> tables = new List<DDTable>();
            bool? hasWarnings = null;
            bool? hasWarnings2 = null;
            DataDictionaryBLL ddbll = new DataDictionaryBLL(li);

            // The loop bound of 1 limits the scan to row 0, the header holding public column
            // codes.
            for (int r = 0; r < 1; r++)
            {
                for (int c = 0; c < table.ColumnCount; c++)
                {
                    DataDictionaryFinder ddf = new DataDictionaryFinder();
                    DataRow newRow = result.NewRow();

                    // Si no encuentra la columna con el nombre público indicado, se salta
                    // esta columna y continúa con la siguiente.
                    ddf.ColumnPublicCode = table.Data[r, c];
                    DDColumn column = ddbll.GetColumnByPublicCode(ddf);

                    // An unknown code yields a row with no references and skips the table lookup
                    // through continue.
                    if (column == null)
                    {
                        hasWarnings = true;

                        newRow["TableRef"] = null;
                        newRow["ColumnRef"] = null;
                        newRow["TableName"] = Resources.SupplyTrack.UnknownTable;
                        newRow["ColumnName"] = table.Data[r, c];
                        newRow["CanSelect"] = false;
                        newRow["Message"] = Resources.SupplyTrack.UnknownColumn;

                        result.Rows.Add(newRow);
                        continue;
                    }
                    else
                    {
                        columns.Add(column);
                    }

                    // Si no encuentra la tabla, se salta esta columna y continúa la siguiente.
                    DataDictionaryFinder ddf2 = new DataDictionaryFinder();
                    DataRow newRow2 = result.NewRow();

                    ddf2.IdDDTable = column.IdDDTable;
                    DDTable findTable = ddbll.GetTableByID(ddf2);

                    // Distinct tables are tracked by IdDDTable. With maxTables 2, adding a third
                    // distinct table makes the count 3 and throws.
                    if (tables.Count > 0)
                    {
                        bool addTable = true;

                        foreach (DDTable item in tables)
                        {
                            if (item.IdDDTable == findTable.IdDDTable)
                            {
                                addTable = false;
                                break;
                            }
                        }

                        if (addTable)
                        {
                            tables.Add(findTable);
                        }

                        if (tables.Count > maxTables)
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorTooMuchTablesToModify);
                    }
                    else
                    {
                        tables.Add(findTable);
                    }

                    newRow["TableRef"] = findTable;
                    newRow["ColumnRef"] = column;
                    newRow["TableName"] = findTable.DisplayName;
                    newRow["ColumnName"] = column.DisplayName;
                    // DBNull marks the row as undecided so the second pass below evaluates it;
                    // primary key rows are decided here instead.
                    newRow["CanSelect"] = DBNull.Value;
                    newRow["Message"] = null;

                    if (column.IsPrimaryKey)
                    {
                        newRow["CanSelect"] = false;
                        newRow["Message"] = Resources.SupplyTrack.PrimaryKey;
                    }

                    result.Rows.Add(newRow);
                }
            }

            foreach (DataRow itemRow in result.Rows)
            {
                if ((itemRow["CanSelect"] is System.DBNull) &&
                    itemRow["TableRef"] != null &&
                    itemRow["ColumnRef"] != null)
                {
                    bool hasWarningBLL = false;
                    string warningText = Resources.SupplyTrack.UnknownColumn;
                    bool? hasPK = null;

                    // hasPK is only ever set to true, so it is either true or null, and true means
                    // some header column of the same table is a primary key.
                    foreach (DDColumn item in columns)
                    {
                        if (item.IsPrimaryKey && item.IdDDTable == ((DDTable)itemRow["TableRef"]).IdDDTable)
                        {
                            hasPK = true;
                            break;
                        }
                    }

                    // When no key column exists, the row gets the missing-PK message and sets the
                    // table warning. Otherwise the column itself is not updatable.
                    if (!((DDColumn)itemRow["ColumnRef"]).CanUpdate || hasPK != true)
                    {
                        if (!hasPK.HasValue)
                        {
                            hasWarnings2 = true;

                            itemRow["CanSelect"] = false;
                            itemRow["Message"] = Resources.SupplyTrack.NotUpdatableColumnMissingPK;
                        }
                        else
                        {
                            itemRow["CanSelect"] = false;
                            itemRow["Message"] = Resources.SupplyTrack.NotUpdatable;
                        }
                    }
                    else
                    {
                        itemRow["CanSelect"] = true;
                        itemRow["Message"] = Resources.SupplyTrack.UpdatableColumn;
                    }
                }
            }

            // Each warning is added at most once, however many rows triggered it.
            if (hasWarnings == true)
                warnings.Add(Resources.SupplyTrack.WarningColumnsMustMatchWithSystem);

            if (hasWarnings2 == true)
                warnings.Add(Resources.SupplyTrack.WarningDetectedTablesWithoutPK);

            return result;
        }

        /// <summary>
        /// For each chosen table and each CSV data row, pairs header columns with the table's
        /// dictionary columns, converts the values by data type and calls UpdateValues. Each row's
        /// outcome goes into the returned table. A failure inside UpdateValues marks only that row
        /// false, but the validation throws abort the whole run before the log is written.
        /// </summary>
        public DataTable ExecuteModificationsCSV(CsvTable data, IList<int> tables, IList<int> columns)
        {
            try
            {
                DataDictionaryBLL ddbll = new DataDictionaryBLL(li);
                IList<string> tablesUpdated = new List<string>();
                IList<string> publicTables = new List<string>();

                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("Table", typeof(string));
                dtResult.Columns.Add("Message", typeof(string));
                dtResult.Columns.Add("Status", typeof(string));

                foreach (int column in columns)
                {
                    DDColumn td = new DDColumn();
                    DataDictionaryFinder ddf = new DataDictionaryFinder();
                    ddf.IdDDColumn = column;
                    td = ddbll.GetColumnByID(ddf);

                    // The result table gets one extra column per selected column, named by its
                    // public code, which the row loop fills with the new values.
                    dtResult.Columns.Add(td.PublicCode, typeof(string));
                }

                foreach (int table in tables)
                {
                    DDTable td = new DDTable();
                    DataDictionaryFinder ddf = new DataDictionaryFinder();
                    ddf.IdDDTable = table;
                    td = ddbll.GetTableByID(ddf);

                    IList<DDColumn> lDD = ddbll.GetColumnsByTableID(ddf);

                    // Starts at 1 because row 0 holds the header codes.
                    for (int a = 1; a < data.RowCount; a++)
                    {
                        Dictionary<DDColumn, object> mapKey = new Dictionary<DDColumn, object>();
                        Dictionary<DDColumn, object> map = new Dictionary<DDColumn, object>();

                        foreach (DDColumn db in lDD)
                        {
                            for (int i = 0; i < data.ColumnCount; i++)
                            {
                                string col = data.GetString(a, i);
                                string colX = data.GetString(0, i);
                                // A dictionary column is paired with a CSV column when the header
                                // cell equals its PublicCode; columns absent from the header are
                                // ignored.
                                if (colX == db.PublicCode)
                                {
                                    DDColumnType type = (DDColumnType)db.DataType;
                                    object datum = new object();

                                    // The switch uses the enum member's name. An unlisted type
                                    // leaves datum as a plain object, whose type name UpdateValues
                                    // does not handle, so that column is left out of the
                                    // statement.
                                    switch (type.ToString())
                                    {
                                        case "INT":
                                        case "TINYINT":
                                            datum = data.GetInt32(a, i);
                                            break;
                                        case "VARCHAR":
                                        case "NVARCHAR":
                                        case "CHAR":
                                        case "TEXT":
                                            datum = data.GetString(a, i);
                                            break;
                                        case "DATETIME":
                                            datum = data.GetDateTime(a, i);
                                            break;
                                        case "BIT":
                                            datum = data.GetBoolean(a, i);
                                            break;
                                        case "DECIMAL":
                                        case "MONEY":
                                        case "SMALLDATETIME":
                                        case "FLOAT":
                                            datum = data.GetDecimal(a, i);
                                            break;
                                        default:
                                            break;
                                    }

                                    // Only columns the user selected go into map. Selecting a key
                                    // or a read-only column throws for the whole run.
                                    foreach (int item in columns)
                                    {
                                        if (item == db.IdDDColumn)
                                        {
                                            if (db.IsPrimaryKey)
                                                throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorCannotModifyPrimaryKey);

                                            if (db.CanUpdate)
                                            {
                                                if (datum != null)
                                                    map.Add(db, datum);
                                                else
                                                    map.Add(db, col);
                                            }
                                            else
                                            {
                                                throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorCannotModifyReadonlyColumns);
                                            }

                                            break;
                                        }
                                    }

                                    // Key columns feed mapKey whether or not they were selected,
                                    // so the header must contain the table's key to build the
                                    // WHERE clause.
                                    if (db.IsPrimaryKey == true)
                                    {
                                        if (datum != null)
                                            mapKey.Add(db, datum);
                                        else
                                            mapKey.Add(db, col);
                                    }

                                    break;
                                }
                            }
                        }

                        if (map.Count == 0)
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorMissingColumnSelection);
                        if (mapKey.Count == 0 || mapKey.Values == null)
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.ErrorMissingPrimaryKeyData);

                        DataRow dr = dtResult.NewRow();
                        dr["Table"] = td.DisplayName;

                        string baseName = string.Empty;
                        string resultValues = string.Empty;
                        string types = string.Empty;

                        // Builds three parallel comma-terminated strings of target column names,
                        // values and .NET type names. ManipulationCode is preferred over
                        // PrivateCode when present.
                        foreach (var item in map)
                        {
                            DDColumn dd = item.Key;

                            object obj = item.Value;

                            foreach (DataColumn dc in dtResult.Columns)
                            {
                                if (dc.ColumnName == dd.PublicCode)
                                {
                                    dr[dc.ColumnName] = obj.ToString();

                                    if (dd.ManipulationCode != string.Empty && dd.ManipulationCode != null)
                                        baseName += dd.ManipulationCode + ",";
                                    else
                                        baseName += dd.PrivateCode + ",";

                                    resultValues += obj.ToString() + ",";
                                    types += obj.GetType().ToString() + ",";

                                    break;
                                }
                            }
                        }

                        // Splitting recovers the parts by position. The trailing comma leaves an
                        // empty last element: "A,B," gives three parts, and UpdateValues stops one
                        // short of the length.
                        string[] arrBN = baseName.Split(new char[] { ',' });
                        string[] arrVl = resultValues.Split(new char[] { ',' });
                        string[] arrType = types.Split(new char[] { ',' });

                        try
                        {
                            // A failure here is caught just below, so only this row is marked
                            // false. The finally adds the row in both cases.
                            UpdateValues(arrBN, arrVl, arrType, mapKey, td);

                            dr["Message"] = Resources.SupplyTrack.Updated;
                            dr["Status"] = "true";

                            // The log records the physical name, ManipulationCode when present,
                            // and the notification uses the public code.
                            if (td.ManipulationCode != null && td.ManipulationCode != string.Empty)
                                tablesUpdated.Add(td.ManipulationCode);
                            else
                                tablesUpdated.Add(td.PrivateCode);

                            publicTables.Add(td.PublicCode);
                        }
                        catch (Exception e)
                        {
                            dr["Message"] = e.Message;
                            dr["Status"] = "false";
                        }
                        finally
                        {
                            dtResult.Rows.Add(dr);
                        }
                    }
                }

                // Runs once after all rows, even when no row succeeded.
                InsertUpdateLog(tablesUpdated, publicTables);

                return dtResult;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region Cambios por Base de datos
        
        /// <summary>
        /// Builds and runs one UPDATE for each key column in keyMap, each filtered only on that
        /// key. The key value is parsed as an int, so a non-numeric key throws and the calling row
        /// is marked failed.
        /// </summary>
        private void UpdateValues(string[] arrBaseName, string[] arrValues, string[] arrTypes, Dictionary<DDColumn, object> keyMap, DDTable objTable)
        {
            foreach (var item in keyMap)
            {
                DDColumn dd = item.Key;
                object key = item.Value;
                int valuePK = int.Parse(key.ToString());

                #region Update
                string baseTableName = string.Empty;

                if (objTable.ManipulationCode != null && objTable.ManipulationCode != string.Empty)
                    baseTableName = objTable.ManipulationCode;
                else
                    baseTableName = objTable.PrivateCode;

                string basePKey = string.Empty;

                if (dd.ManipulationCode != null && dd.ManipulationCode != string.Empty)
                    basePKey = dd.ManipulationCode;
                else
                    basePKey = dd.PrivateCode;

                // Loops over all parts but the empty last one. For names [Qty, Note], values [5,
                // O'K] and types Int32 and String, with key Id 12 on table T, the result is
                // "UPDATE T Set Qty = 5, Note = 'O''K' Where Id = 12".
                string strQuery = "UPDATE " + baseTableName + " Set";
                int index = arrBaseName.Length - 1;
                for (int i = 0; i < index; i++)
                {
                    string typeVar = arrTypes[i];
                    switch (typeVar)
                    {
                        case "System.String":
                        case "System.DateTime":
                            // Strings and dates are quoted with embedded single quotes doubled;
                            // the comma is left off only for the last real part.
                            if (i == index - 1)
                                strQuery += " " + arrBaseName[i] + " = '" + arrValues[i].Replace("'", "''") + "'";
                            else
                                strQuery += " " + arrBaseName[i] + " = '" + arrValues[i].Replace("'", "''") + "',";
                            break;
                        case "System.Int32":
                        case "System.Decimal":
                            if (i == index - 1)
                                strQuery += " " + arrBaseName[i] + " = " + arrValues[i] + "";
                            else
                                strQuery += " " + arrBaseName[i] + " = " + arrValues[i] + ",";
                            break;
                        case "System.Boolean":
                            // Booleans become 1 when their text contains "True", otherwise 0.
                            string flag = arrValues[i].Contains("True") ? "1" : "0";
                            if (i == index - 1)
                                strQuery += " " + arrBaseName[i] + " = " + flag + "";
                            else
                                strQuery += " " + arrBaseName[i] + " = " + flag + ",";
                            break;
                        default:
                            break;
                    }
                }

                strQuery += " Where " + basePKey + " = " + valuePK.ToString();

                UpdateInfo(strQuery);

                #endregion
            }
        }

        /// <summary>
        /// Sends the finished command text to ST_UpdateTableInfo on the application connection
        /// string, not a caller-supplied one. The returned DataSet is discarded.
        /// </summary>
        public void UpdateInfo(string updateCommand)
        {
            string CNet = ApplicationSettings.ConnectionString;

            SqlParameter[] param ={
				new SqlParameter("@updateCommand", SqlDbType.VarChar)
								 };

            param[0].Value = updateCommand;

            SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_UpdateTableInfo", param);
        }
        #endregion

        #region Inserción de la tabla log
        /// <summary>
        /// Writes a log entry with the current login and the distinct physical table names, then
        /// notifies subscribers using the public table names.
        /// </summary>
        private void InsertUpdateLog(IList<string> tables, IList<string> publicTables)
        {
            CustomQueryDAL dal = new CustomQueryDAL();

            CustomQuery objCustomQuery = new CustomQuery();

            string resTables = GetTableNamesConcatenate(tables);
            string resPublicTables = GetTableNamesConcatenate(publicTables);

            objCustomQuery.LoginUpdateData = li.Login;
            objCustomQuery.UpdatedData = resTables;

            dal.InsertLogUpdate(objCustomQuery);

            MassiveUpdateNotification(resPublicTables);
        }

        /// <summary>
        /// Joins the distinct names with ", ", with no separator after the last one. For A, B, A
        /// the result is "A, B", and an empty list gives an empty string.
        /// </summary>
        private string GetTableNamesConcatenate(IList<string> lstTables)
        {
            string tablesNewList = string.Empty;
            IEnumerable<string> enuList = lstTables.Distinct();
            string lastString = enuList.LastOrDefault();

            foreach (var item in enuList)
            {
                if (item.Equals(lastString))
                    tablesNewList += item;
                else
                    tablesNewList += item + ", ";
            }

            return tablesNewList;
        }
        #endregion


        /// <summary>
        /// Loads the notification actors configured for module code MU and the user's company, and
        /// sends each one the update email.
        /// </summary>
        private void MassiveUpdateNotification(string tables)
        {
            NotificationActorDAL da = new NotificationActorDAL();
            IList<NotificationActor> ann = new List<NotificationActor>();
            NotificationParam param = new NotificationParam();

            param.Module = "MU";
            param.IdCompany = li.IdCompany;

            ann = da.SelectCustomizedNotification(param);

            foreach (NotificationActor item in ann)
            {
                SendMail(item.Email, item.NotificationLanguage, XSL, Resources.SupplyTrack.MassiveUpdateNotification, tables);
            }
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Expands the bare language codes es and en into es-MX and en-US, builds the notification
        /// XML and hands it to GeneralContentBLL for sending. The sender and the SMTP server come
        /// from appSettings.
        /// </summary>
        private void SendMail(string recipientEmail, string language, string XSL, string strSubject, string tablesUpdated)
        {
            if (language.Equals("es"))
                language += "-MX";
            if (language.Equals("en"))
                language += "-US";

            //          Se arma el XML con los datos de la notificación
            System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();
            System.Xml.XmlElement dsElement = xmlDoc.CreateElement("NewDataSet");
            System.Xml.XmlElement elTable = xmlDoc.CreateElement("Table");
            System.Xml.XmlElement elURL = xmlDoc.CreateElement("URLSitio");
            elURL.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            System.Xml.XmlElement elURLEstilo = xmlDoc.CreateElement("URLSitioEstilo");
            elURLEstilo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            System.Xml.XmlElement elUpdates = xmlDoc.CreateElement("TablesUpdated");
            elUpdates.InnerText = tablesUpdated;

            elTable.AppendChild(elUpdates);
            elTable.AppendChild(elURL);
            elTable.AppendChild(elURLEstilo);

            dsElement.AppendChild(elTable);
            xmlDoc.AppendChild(dsElement);
            //          Se llama al método el cual enviará el mensaje al correo especificado
            GeneralContentBLL scGeneralContentBLL = new GeneralContentBLL(li);
            string strResult = scGeneralContentBLL.EnviarNotificacion(System.Configuration.ConfigurationSettings.AppSettings["NotificationsEMail"], recipientEmail, strSubject, xmlDoc, XSL, language, System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], false, language, li.Login, li.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Physical path of the XSLT template for the email. MapPath needs the current HTTP
        /// context.
        /// </summary>
        protected string XSL
        {
            get
            {
                return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MassiveUpdateNotification.xslt");
            }
        }

        #endregion

        #region CanExecute

        /// <summary>
        /// True only when the user holds role 1331.
        /// </summary>
        public bool CanCreateQueries()
        {
            bool response = true;

            SecurityBLL bll = new SecurityBLL(this.li);
            if (!bll.IsInRole("1331"))
                response = false;

            return response;
        }
        /// <summary>
        /// True when the user holds role 1331 or role 1330.
        /// </summary>
        public bool CanViewQueries()
        {
            bool response = false;

            SecurityBLL bll = new SecurityBLL(this.li);
            if (bll.IsInRole("1331") || bll.IsInRole("1330"))
                response = true;

            return response;
        }
        /// <summary>
        /// Same test as CanCreateQueries: role 1331 is required.
        /// </summary>
        public bool CanEditQueries()
        {
            bool response = true;

            SecurityBLL bll = new SecurityBLL(this.li);
            if (!bll.IsInRole("1331"))
                response = false;

            return response;
        }

        #endregion

        #region Statics

        /// <summary>
        /// Replaces each placeholder in column 0 of Params with the text in column 1, then trims
        /// trailing spaces. Params.Length counts every element, so halving it gives the number of
        /// pairs for an n-by-2 array; a single pair gives Length 2 and one pass.
        /// </summary>
        private static string ReplaceParams(string Output, string[,] Params)
        {
            int i;

            if (Params.Length > 0)
            {

                for (i = 0; i < Params.Length / 2; i++)
                {
                    Output = Output.Replace(Params[i, 0].ToString(), Params[i, 1].ToString() == null ? string.Empty : Params[i, 1].ToString());

                }
            }
            char[] toTrim = { (char)32 };
            Output = Output.TrimEnd(toTrim);

            return Output;
        }

        #endregion
    }
}
