/*
 * Manages GL batch journal report rows and their saved configurations, with each public data
 * method running one DAL call inside its own transaction on the shared mapper. Search puts the
 * report source, date range and current login into a finder, loads rows through
 * SelectGLBatchJournal and turns them into a VGrid via transformvgrid, whose column keys are the
 * KEY_ constants. After the user edits the grid, ValidateReportGrid rejects any empty editable
 * cell and PersistModifiedRows reads each dirty row back by those same keys and inserts it as a
 * new record. Configurations are read, saved (insert or update chosen by IdRow) and deleted
 * through separate methods.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class GLBatchJournalBLL : GenericBLL<GLBatchJournal, GLBatchJournalDAL, int, GLBatchJournalFinder>
    {
        #region Constants

        //Campos para el reporte Batch Journal
        private const string KEY_PaymentDate = "PaymentDate";
        /// <summary>
        /// Each constant is both a column key set in transformvgrid and the key PersistModifiedRows
        /// uses to locate that column, so a key changed in one place must match in the other.
        /// </summary>
        private const string KEY_Patente = "Patente";
        private const string KEY_Pedimento = "Pedimento";
        private const string KEY_Aduana = "Aduana";
        private const string KEY_Seccion = "Seccion";
        private const string KEY_TipoOperacion = "TipoOperacion";
        private const string KEY_DTA = "DTA";
        private const string KEY_PRV = "PRV";
        private const string KEY_IGI = "IGI";
        private const string KEY_IVA = "IVA";
        private const string KEY_Total = "Total";
        private const string KEY_PostingDate = "PostingDate";
        private const string KEY_Company = "Company";
        private const string KEY_PayingCompany = "PayingCompany";
        private const string KEY_CurrencyCode = "CurrencyCode";
        private const string KEY_Vendor = "Vendor";
        private const string KEY_DocumentType = "DocumentType";
        private const string KEY_GLAccount1 = "GLAccount1";
        private const string KEY_DebitCredit1 = "DebitCredit1";
        private const string KEY_ItemText = "ItemText";
        private const string KEY_GLAccount2 = "GLAccount2";
        private const string KEY_DebitCredit2 = "DebitCredit2";
        private const string KEY_TaxCode = "TaxCode";
        private const string KEY_CostCenter = "CostCenter";
        private const string KEY_VatTaxCode = "VatTaxCode";
        private const string KEY_DebitCredit3 = "DebitCredit3";
        private const string KEY_SalesTaxCode = "SalesTaxCode";
        #endregion

        /// <summary>
        /// The login passed here is kept by the base class as li; its Login value goes into search
        /// finders and inserted rows and is attached to wrapped errors.
        /// </summary>
        public GLBatchJournalBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Selecciona los registros de la tabla GLBatchJournal, con el valor de los campos del objeto que recibe como parámetro
        /// </summary>
        /// <param name="param">objeto que contiene los valores de búsqueda</param>
        /// <returns>Retorna una lista de objetos con los valores encontrados</returns>
        public IList<GLBatchJournal> SelectGLBatchJournal(GLBatchJournalFinder param)
        {
            IList<GLBatchJournal> result;
            // Assigning the BLL mapper to the DAL makes its query run on the same session, so the
            // BeginTransaction and CommitTransaction below wrap it.
            GLBatchJournalDAL dal = new GLBatchJournalDAL { Map = mapper };
            try
            {
                mapper.BeginTransaction();//Se comienza una transacción
                result = dal.SelectGLBatchJournal(param);
                mapper.CommitTransaction();//Se realiza commit de la transacción
            }
            catch (SupplyTrackException ex)
            {
                // Rollback runs only when the mapper reports a started session, so a failure
                // raised before the session opens does not attempt one.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Errors other than SupplyTrackException are wrapped with the connection, the user
                // login and the current request URL, which requires HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Inserta un registro GLBatchJournal dentro de la tabla GLBatchJournal
        /// </summary>
        /// <param name="param">Objeto con los valores a insertar</param>                
        public void InsertGLBatchJournal(GLBatchJournal param)
        {
            // Each insert commits on its own; PersistModifiedRows calls this once per row, so a
            // failure part way through leaves the earlier rows stored.
            GLBatchJournalDAL dal = new GLBatchJournalDAL { Map = mapper };
            try
            {
                mapper.BeginTransaction();//Se comienza una transacción
                dal.InsertGLBatchJournal(param);
                mapper.CommitTransaction();//Se realiza commit de la transacción
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Busca la configuración de batch journal a partir de los valores del objeto
        /// </summary>
        /// <param name="finder">Objeto que define los valores para la búsqueda</param>
        /// <returns>Lista de configuraciones de batch journal que cumplen con la finder.</returns>
        public IList<GLBatchJournal> SearchConfigurations(GLBatchJournalFinder finder)
        {
            IList<GLBatchJournal> result;
            GLBatchJournalDAL dal = new GLBatchJournalDAL { Map = mapper };

            try
            {
                mapper.BeginTransaction();//Se comienza una transacción
                // Configurations come from SelectConfiguration, separate from the report rows
                // SelectGLBatchJournal returns, although both take the same finder type.
                result = dal.SelectConfiguration(finder);
                mapper.CommitTransaction();//Se realiza commit de la transacción
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Busca la configuración a partir de su identificador
        /// </summary>
        /// <param name="idRow">Identificador a utilizar como criterio de búsqueda</param>
        /// <returns>Configuración encontrada</returns>
        public GLBatchJournal SearchConfiguration(int idRow)
        {
            // Only IdRow is set on the finder, so the search narrows to that id. Example: idRow 7
            // with one match returns that configuration; no match or a null list returns null; if
            // several came back, only the first would be used.
            IList<GLBatchJournal> list = SearchConfigurations(new GLBatchJournalFinder { IdRow = idRow });
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Guarda la configuración en la BD
        /// </summary>
        /// <param name="objGLBatchJournal">Objeto que contiene la configuración a guardar</param>
        public void SetConfiguration(GLBatchJournal objGLBatchJournal)
        {
            GLBatchJournalDAL dal = new GLBatchJournalDAL { Map = mapper };
            try
            {
                mapper.BeginTransaction();//Se comienza una transacción
                // IdRow above zero means an existing record to update; zero or negative means a
                // new one.
                if (objGLBatchJournal.IdRow > 0)
                {
                    dal.UpdateConfiguration(objGLBatchJournal);
                }
                else
                {
                    // The id returned by the insert is written back into the object, so saving the
                    // same object again, say after IdRow became 12, goes through the update
                    // branch.
                    objGLBatchJournal.IdRow = dal.InsertConfiguration(objGLBatchJournal);
                }
                mapper.CommitTransaction();//Se realiza commit de la transacción
            }
            catch (SqlException ex)
            {
                // The SqlException catch sits ahead of the general Exception catch because C#
                // rejects a base-type catch placed before a derived one; it rolls back the same
                // way before translating the error.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // SQL Server error 2627 is a primary key or unique constraint violation, so saving
                // a duplicate configuration becomes a readable validation message instead of an
                // unhandled error.
                if (ex.Number == 2627)
                {
                    throw new SupplyTrackValidationException(Resources.SupplyTrack.ItemAlreadyRegistered);
                }
                else
                {
                    // Other SQL errors are wrapped with only the message and inner exception,
                    // without the connection, login or URL the general handler adds.
                    throw new SupplyTrackUnhandledException(ex.Message, ex);
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Borra de la tabla de configuraciones de batch journal 
        /// Borra configuración de batch journal
        /// </summary>
        /// <param name="idRow">Identificador de la configuración a borrar</param>
        public Boolean DeleteConfiguration(int idRow)
        {
            bool result = false;
            GLBatchJournalDAL dal = new GLBatchJournalDAL { Map = mapper };

            try
            {
                mapper.BeginTransaction();//Se comienza una transacción

                // The result is true only when the DAL reports at least one affected row; deleting
                // an id that no longer exists returns false and still commits.
                if (dal.DeleteConfiguration(idRow) > 0)
                {
                    result = true;
                }

                mapper.CommitTransaction();//Se realiza commit de la transacción
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Selecciona los registros de la tabla GLBatchJournal
        /// </summary>
        /// <param name="source">origen del reporte</param>
        /// <param name="dateStart">fecha de inicio</param>
        /// <param name="dateEnd">fecha fin</param>
        /// <returns>Retorna un objeto VGrid</returns>
        public VGrid Search(string source, DateTime dateStart, DateTime dateEnd)
        {
            GLBatchJournalFinder param = new GLBatchJournalFinder();
            param.ReportSource = source;
            param.ReportDateStart = dateStart;
            param.ReportDateEnd = dateEnd;
            // The finder carries the current login as ReportUser, the same field
            // PersistModifiedRows stamps on each inserted row; how it filters is set in the DAL.
            param.ReportUser = li.Login;
            IList<GLBatchJournal> result = SelectGLBatchJournal(param);
            // Rows are shaped into the column layout defined in transformvgrid.
            return transformvgrid(result);
        }

        public void PersistModifiedRows(VGrid objvgrid, string source, DateTime? startDate, DateTime? endDate)
        {
            // A null grid or one with no rows is ignored without error.
            if (objvgrid != null && objvgrid.RowsCount >0)
            {
                // Only rows the grid marks as dirty are written; untouched rows produce no insert.
                IList<VGridRow> lstModifyedRows = objvgrid.GetDirtyRows();
                // Column positions are resolved once by key before the loop, so the reads below do
                // not depend on where each column sits in the grid.
                int columnPatente = objvgrid.FirstColumnIndexByKey(KEY_Patente);
                int columnPedimento = objvgrid.FirstColumnIndexByKey(KEY_Pedimento);
                int columnAduana = objvgrid.FirstColumnIndexByKey(KEY_Aduana);
                int columnSeccion = objvgrid.FirstColumnIndexByKey(KEY_Seccion);
                int columnPostingDate = objvgrid.FirstColumnIndexByKey(KEY_PostingDate);
                int columnCompany =  objvgrid.FirstColumnIndexByKey(KEY_Company);
                int columnPayingCompany = objvgrid.FirstColumnIndexByKey(KEY_PayingCompany);
                int columnCurrencyCode =  objvgrid.FirstColumnIndexByKey(KEY_CurrencyCode);
                int columnVendor = objvgrid.FirstColumnIndexByKey(KEY_Vendor);
                int columnDocumentType = objvgrid.FirstColumnIndexByKey(KEY_DocumentType);
                int columnGLAccount1 = objvgrid.FirstColumnIndexByKey(KEY_GLAccount1);
                int columnDebitCredit1 = objvgrid.FirstColumnIndexByKey(KEY_DebitCredit1);
                int columnItemText = objvgrid.FirstColumnIndexByKey(KEY_ItemText);
                int columnGLAccount2 = objvgrid.FirstColumnIndexByKey(KEY_GLAccount2);
                int columnDebitCredit2 = objvgrid.FirstColumnIndexByKey(KEY_DebitCredit2);
                int columnTaxCode =  objvgrid.FirstColumnIndexByKey(KEY_TaxCode);
                int columnCostCenter = objvgrid.FirstColumnIndexByKey(KEY_CostCenter);
                int columnVatTaxCode = objvgrid.FirstColumnIndexByKey(KEY_VatTaxCode);
                int columnDebitCredit3 = objvgrid.FirstColumnIndexByKey(KEY_DebitCredit3);
                int columnSalesTaxCode = objvgrid.FirstColumnIndexByKey(KEY_SalesTaxCode);

                GLBatchJournal objGLBatchJournal;
                foreach (VGridRow row in lstModifyedRows)
                {
                   // A new object per row keeps values from one row out of the next.
                   objGLBatchJournal = new GLBatchJournal();

                   // Only the four identifying columns and the sixteen editable ones are read
                   // back; payment date, operation type and the amount columns are not copied into
                   // the record.
                   objGLBatchJournal.Patente = row.GetString(columnPatente);
                   objGLBatchJournal.Pedimento = row.GetString(columnPedimento);
                   objGLBatchJournal.Aduana = row.GetString(columnAduana);
                   objGLBatchJournal.Seccion = row.GetString(columnSeccion);
                   // PostingDate is the only field read as a date; every other field is read as a
                   // string.
                   objGLBatchJournal.PostingDate = row.GetDateTime(columnPostingDate);
                   objGLBatchJournal.Company = row.GetString(columnCompany);
                   objGLBatchJournal.PayingCompany = row.GetString(columnPayingCompany);
                   objGLBatchJournal.CurrencyCode = row.GetString(columnCurrencyCode);
                   objGLBatchJournal.Vendor = row.GetString(columnVendor);
                   objGLBatchJournal.DocumentType = row.GetString(columnDocumentType);
                   objGLBatchJournal.GLAccount1 = row.GetString(columnGLAccount1);
                   objGLBatchJournal.DebitCredit1 = row.GetString(columnDebitCredit1);
                   objGLBatchJournal.ItemText = row.GetString(columnItemText);
                   objGLBatchJournal.GLAccount2 = row.GetString(columnGLAccount2);
                   objGLBatchJournal.DebitCredit2 = row.GetString(columnDebitCredit2);
                   objGLBatchJournal.TaxCode = row.GetString(columnTaxCode);
                   objGLBatchJournal.CostCenter = row.GetString(columnCostCenter);
                   objGLBatchJournal.VatTaxCode = row.GetString(columnVatTaxCode);
                   objGLBatchJournal.DebitCredit3 = row.GetString(columnDebitCredit3);
                   objGLBatchJournal.SalesTaxCode = row.GetString(columnSalesTaxCode);
                   // The report user, source and date range stamped here are the same values
                   // Search puts in its finder; the dates may be null.
                   objGLBatchJournal.ReportUser = li.Login;
                   objGLBatchJournal.ReportSource = source;
                   objGLBatchJournal.ReportDateStart = startDate;
                   objGLBatchJournal.ReportDateEnd = endDate;

                   // One insert per dirty row, each committed on its own: three edited rows mean
                   // three inserts and three commits.
                   this.InsertGLBatchJournal(objGLBatchJournal);
                }
            }
        }

        public void ValidateReportGrid(VGrid vgrid)
        {
            // Columns form the outer loop and only editable ones are checked, which per
            // transformvgrid are PostingDate through SalesTaxCode, the hidden PostingDate
            // included.
            for (int i = 0; i < vgrid.ColumnsCount; i++)
            {
                if (vgrid.Columns[i].Editable)
                {
                    for (int j = 0; j < vgrid.RowsCount; j++)
                    {
                        // The call takes the column index first, then the row index. The first
                        // empty cell found stops the check with a validation error; a grid with no
                        // rows passes.
                        if (vgrid.IsCellEmpty(i, j))
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.FillEmptyTableFields);
                        }
                    }
                }
            }
        }

        #region Private Metods

        private static VGrid transformvgrid (IList<GLBatchJournal> lst)
        {
            try
            {
                // Each row of this table defines one grid column: display name, key, alignment,
                // format, character length, editable flag and hidden flag. The first eleven
                // columns are read-only and the remaining sixteen editable; PostingDate is the
                // only hidden one.
                object[,] Columns =    {{Resources.SupplyTrack.PaymentDate, KEY_PaymentDate, AlignStyle.Center, FormatStyle.DateUsa,10,false,false},								                                                
                                        {Resources.SupplyTrack.Patent, KEY_Patente, AlignStyle.Right, FormatStyle.Text,4,false,false},							  
                                        {Resources.SupplyTrack.Pediment, KEY_Pedimento, AlignStyle.Right, FormatStyle.Text,7,false,false},
                                        {Resources.SupplyTrack.Customs, KEY_Aduana, AlignStyle.Right, FormatStyle.Text,2,false,false},
                                        {Resources.SupplyTrack.Section, KEY_Seccion, AlignStyle.Right, FormatStyle.Text,1,false,false},							  
                                        {Resources.SupplyTrack.OperationType, KEY_TipoOperacion, AlignStyle.Right, FormatStyle.Text,1,false,false},							  
                                        {Resources.SupplyTrack.DTA, KEY_DTA, AlignStyle.Center, FormatStyle.DecimalUsa,0,false,false},							  
                                        {Resources.SupplyTrack.PRV, KEY_PRV, AlignStyle.Center, FormatStyle.DecimalUsa,0,false,false},
                                        {Resources.SupplyTrack.IGI, KEY_IGI, AlignStyle.Center, FormatStyle.DecimalUsa,0,false,false},								                                                
                                        {Resources.SupplyTrack.IVA, KEY_IVA, AlignStyle.Center, FormatStyle.DecimalUsa,0,false,false},
                                        {Resources.SupplyTrack.Total, KEY_Total, AlignStyle.Center, FormatStyle.DecimalUsa,0,false,false},
                                        {Resources.SupplyTrack.PostingDate, KEY_PostingDate, AlignStyle.Center, FormatStyle.DateUsa, 10, true, true},
                                        {Resources.SupplyTrack.Company, KEY_Company, AlignStyle.Left, FormatStyle.Text, 4, true, false},
                                        {Resources.SupplyTrack.PayingCompany, KEY_PayingCompany, AlignStyle.Left, FormatStyle.Text, 4, true, false},
                                        {Resources.SupplyTrack.CurrencyCode, KEY_CurrencyCode, AlignStyle.Left, FormatStyle.Text, 3, true, false},
                                        {Resources.SupplyTrack.Vendor, KEY_Vendor, AlignStyle.Left, FormatStyle.Text, 7, true, false},
                                        {Resources.SupplyTrack.DocumentType, KEY_DocumentType, AlignStyle.Left, FormatStyle.Text, 2, true, false},
                                        {Resources.SupplyTrack.GLAccount1, KEY_GLAccount1, AlignStyle.Left, FormatStyle.Text, 6, true, false},
                                        {Resources.SupplyTrack.DebitCredit1, KEY_DebitCredit1, AlignStyle.Left, FormatStyle.Text, 1, true, false},
                                        {Resources.SupplyTrack.ItemText, KEY_ItemText, AlignStyle.Left, FormatStyle.Text, 0, true, false},
                                        {Resources.SupplyTrack.GLAccount2, KEY_GLAccount2, AlignStyle.Left, FormatStyle.Text, 6, true, false},
                                        {Resources.SupplyTrack.DebitCredit2, KEY_DebitCredit2, AlignStyle.Left, FormatStyle.Text, 1, true, false},
                                        {Resources.SupplyTrack.TaxCode, KEY_TaxCode, AlignStyle.Left, FormatStyle.Text, 2, true, false},
                                        {Resources.SupplyTrack.CostCenter, KEY_CostCenter, AlignStyle.Left, FormatStyle.Text, 8, true, false},
                                        {Resources.SupplyTrack.VATTaxCode, KEY_VatTaxCode, AlignStyle.Left, FormatStyle.Text, 6, true, false},
                                        {Resources.SupplyTrack.DebitCredit3, KEY_DebitCredit3, AlignStyle.Left, FormatStyle.Text, 1, true, false},
                                        {Resources.SupplyTrack.SalesTaxCode, KEY_SalesTaxCode, AlignStyle.Left, FormatStyle.Text, 2, true, false}};
                
                var result = new VGrid();
                // GetLength(0) counts the table rows, twenty-seven here, giving one grid column
                // per row.
                for (int i = 0; i < Columns.GetLength(0); i++)
                {
                    result.AddColumn(new VGridColumn
                    {
                        Name = (String)Columns[i, 0],
                        Key = (String)Columns[i, 1],
                        TextAlign = (AlignStyle)Columns[i, 2],
                        Format = (FormatStyle)Columns[i, 3],
                        CharLength = (int)Columns[i, 4],
                        Editable = (bool)Columns[i, 5],
                        Hidden = (bool)Columns[i, 6]
                    });
                }
                foreach (GLBatchJournal emEntry in lst)
                {
                    // Values are placed by position, so this array must list fields in the same
                    // order as the column table above; FechaPago fills the PaymentDate column.
                    result.AddRow(new Object[]{emEntry.FechaPago,                                 
                                              emEntry.Patente,
                                              emEntry.Pedimento,
                                              emEntry.Aduana,
                                              emEntry.Seccion,
                                              emEntry.TipoOperacion,
                                              emEntry.DTA,
                                              emEntry.PRV,
                                              emEntry.IGI,
                                              emEntry.IVA,
                                              emEntry.Total,
                                              emEntry.PostingDate,
                                              emEntry.Company,
                                              emEntry.PayingCompany,
                                              emEntry.CurrencyCode,
                                              emEntry.Vendor,
                                              emEntry.DocumentType,
                                              emEntry.GLAccount1,
                                              emEntry.DebitCredit1,
                                              emEntry.ItemText,
                                              emEntry.GLAccount2,
                                              emEntry.DebitCredit2,
                                              emEntry.TaxCode,
                                              emEntry.CostCenter,
                                              emEntry.VatTaxCode,
                                              emEntry.DebitCredit3,
                                              emEntry.SalesTaxCode});                                               
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, a null list included, is rethrown as a plain Exception holding only
                // the original message, so the original exception type and inner exception are not
                // kept.
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
