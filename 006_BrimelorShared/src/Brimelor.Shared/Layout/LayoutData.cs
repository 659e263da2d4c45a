using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using Brimelor.Shared.Tools;
using System.Collections;
using Microsoft.ApplicationBlocks.Data;

namespace Brimelor.Shared.Layout
{
    public class LayoutData
    {
        /// <summary>
        /// Contains a read-only definition of the layout with information about tables, columns and SQL statements. 
        /// </summary>
        public readonly LayoutDefinition Definition;
        /// <summary>
        /// Contains a list of loaded tables from an Excel source.
        /// </summary>
        public readonly List<LayoutDataTable> Tables;
        /// <summary>
        /// Contains global values that are used while querying and applying values to the database.
        /// Values can also point to arrays of values.
        /// </summary>
        public readonly Dictionary<string, object> GlobalValues;
        public IStringResourceGenerator _iResourceGenerator;
        private string connectionString; // the database Apply's actions run on, through SqlHelper (execute_command)

        /// <summary>
        /// Loads the definition from an xml file.
        /// </summary>
        /// <param name="xmlDiskFile"></param>
        public LayoutData(string xmlDiskFile, IStringResourceGenerator p_iResourceGenerator)
            : this(LayoutDefinition.LoadFromXmlFile(xmlDiskFile), p_iResourceGenerator)
        {
        }


        public LayoutData(LayoutDefinition definition, IStringResourceGenerator p_iResourceGenerator)
        {
            this.Definition = definition;
            this.Tables = new List<LayoutDataTable>();
            this.GlobalValues = new Dictionary<string, object>();
            this._iResourceGenerator = p_iResourceGenerator;
        }

        /// <summary>
        /// Clears the parsed Excel data.
        /// </summary>
        public void Clear()
        {
            this.Tables.Clear();
            this.GlobalValues.Clear();
        }

        private void load_data(DataSet dataSet, LayoutResult result)
        {
            foreach (LayoutDefinitionTable definitionTable in this.Definition.Tables)
            {
                bool isFound = false;
                foreach (DataTable dataTable in dataSet.Tables)
                {
                    if (definitionTable.IsMatchName(dataTable.TableName))
                    {
                        this.Tables.Add(new LayoutDataTable(this, definitionTable, dataTable, result));
                        isFound = true;
                    }
                }

                if (!isFound) result.Add(LayoutResultType.TableMissing, new LayoutPosition { TableName = definitionTable.Name });
            }
        }

        /// <summary>
        /// Applies the Excel information to the given database.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="book"></param>
        public bool Apply(string connectionString, ExcelBook book, LayoutResult result)
        {
            try
            {
                this.connectionString = connectionString;
                this.load_data(book.GenerateDataSet(), result);

                foreach (LayoutDataTable dataTable in Tables)
                {
                    dataTable.Apply(connectionString, result);
                }

                return true;
            }
            catch (LayoutException ex)
            {
                result.Add(ex);
                return false;
            }
            catch (Exception ex)
            {
                result.Add(LayoutResultType.UnexpectedError, new LayoutPosition(), ex);
                return false;
            }
        }

        /// <summary>
        /// Brings the data from the given database into memory by applying the definitions on the database.
        /// Row and column find modifiers will be ignored. 
        /// </summary>
        /// <param name="connectionString"></param>
        public bool Bring(string connectionString, LayoutResult result)
        {
            try
            {
                DataSet dataSet = new DataSet(Definition.Name);

                foreach (LayoutDefinitionTable definitionTable in Definition.Tables)
                {
                    if (definitionTable.BringData != null)
                    {
                        LayoutDefinitionAction action = definitionTable.BringData;

                        DataTable dataTable = dataSet.Tables.Add(definitionTable.Name);

                        using (SqlConnection connection = new SqlConnection()) // never opened: the command runs on MariaDB through SqlHelper
                        {
                            using (SqlCommand command = new SqlCommand(action.CommandText, connection))
                            {
                                command.CommandTimeout = connection.ConnectionTimeout;

                                foreach (LayoutDefinitionParameter parameter in action.Parameters)
                                {
                                    if (GlobalValues.ContainsKey(parameter.Name))
                                    {
                                        string dataName = parameter.Name;
                                        if (!dataName.StartsWith("@")) dataName = "@" + dataName;
                                        command.Parameters.AddWithValue(dataName, GlobalValues[parameter.Name] ?? DBNull.Value);
                                    }
                                    else throw new LayoutException(LayoutResultType.ValueMissing, new LayoutPosition { TableName = definitionTable.Name, ValueName = parameter.Name });
                                }

                                dataTable.Load(SqlHelper.ExecuteDataset(connectionString, CommandType.Text, command.CommandText, command.Parameters.Cast<SqlParameter>().ToArray()).CreateDataReader());
                            }
                        }
                    }
                }

                this.load_data(dataSet, result);

                foreach (LayoutDataTable dataTable in Tables)
                {
                    foreach (LayoutDataRow dataRow in dataTable.Rows)
                    {
                        using (SqlConnection connection = new SqlConnection()) // never opened: the values come from BringData's columns
                        {
                            using (SqlTransaction transaction = null) // no SQL Server transaction (a value's own Bring action, execute_command, still needs one)
                            {
                                bool isCommitted = false;

                                foreach (LayoutDataValue value in dataRow.Values)
                                {
                                    try
                                    {
                                        value.Bring(transaction);
                                        isCommitted = true;
                                    }
                                    catch (LayoutException ex)
                                    {
                                        result.Add(ex);
                                    }
                                    catch (Exception ex)
                                    {
                                        result.Add(LayoutResultType.UnexpectedError, new LayoutPosition(dataRow), ex);
                                    }
                                }

                                // nothing to commit or roll back: the values were only read
                            }
                        }
                    }
                }

                return true;
            }
            catch (LayoutException ex)
            {
                result.Add(ex);
                return false;
            }
            catch (Exception ex)
            {
                result.Add(LayoutResultType.UnexpectedError, new LayoutPosition(), ex);
                return false;
            }
        }

        /// <summary>
        /// Generates a XLS Excel book with tables that represents the layout that was being processed. 
        /// </summary>
        /// <returns></returns>
        public ExcelBook GenerateExcelBook(LayoutResult result)
        {
            // Create a new Excel book
            ExcelBook book = new ExcelBook(ExcelBookFormat.XLS);

            if (Tables.Count == 0)
            {
                throw new LayoutException(LayoutResultType.ValueMissing, (LayoutPosition)null);
            }

            foreach (LayoutDataTable layoutTable in Tables)
            {
                // Create a new sheet based on the Excel table name
                ExcelSheet sheet = book.CreateSheet(layoutTable.TableName);

                // Styleset for neutral cells
                ExcelStyle neutralStyle = book.CreateStyle();
                neutralStyle.SetBackgroundColor(ExcelColor.Grey25Percent);
                neutralStyle.SetFontColor(ExcelColor.Black);
                neutralStyle.SetFontBold(true);
                neutralStyle.SetWrapText(true);

                // Styleset for mandatory cells
                ExcelStyle mandatoryStyle = book.CreateStyle();
                mandatoryStyle.SetBackgroundColor(ExcelColor.Lime);
                mandatoryStyle.SetFontColor(ExcelColor.Black);
                mandatoryStyle.SetFontBold(true);
                mandatoryStyle.SetWrapText(true);

                // Styleset for optional cells
                ExcelStyle optionalStyle = book.CreateStyle();
                optionalStyle.SetBackgroundColor(ExcelColor.Yellow);
                optionalStyle.SetFontColor(ExcelColor.Black);
                optionalStyle.SetFontBold(true);
                optionalStyle.SetWrapText(true);

                // Styleset for date values
                ExcelStyle dateStyle = book.CreateDateStyle();

                // Styleset for numeric values
                ExcelStyle numericDecimalStyle = book.CreateNumericDecimalStyle();

                // Styleset for integer values
                ExcelStyle numericIntStyle = book.CreateNumericIntStyle();

                // Styleset for String values
                ExcelStyle stringStyle = book.CreateTextStyle();

                //---------------------------------------------
                // HEADERS

                // Add header of the table as header within the column values
                int currentRowIndex = 0;
                int currentColumnIndex = 0;

                foreach (LayoutDefinitionValue dataValueLayout in layoutTable.Definition.Values)
                {
                    if (dataValueLayout.Hidden == false)
                    {
                        currentColumnIndex = 0;
                        if (dataValueLayout.ReadOnly)
                        {
                            neutralStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                        }
                        else if (dataValueLayout.Mandatory)
                        {
                            mandatoryStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                        }
                        else
                        {
                            optionalStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                        }

                        sheet.SetString(currentColumnIndex, currentRowIndex, dataValueLayout.DisplayName ?? dataValueLayout.Name);
                        if (!string.IsNullOrEmpty(dataValueLayout.Description))
                        {
                            sheet.SetComment(currentColumnIndex, currentRowIndex, dataValueLayout.Description.Trim());
                        }

                        currentRowIndex++;
                    }
                }

                int columnCount = currentRowIndex;

                //---------------------------------------------
                // ROWS

                // Iterate through each row of the table and extract the column values
                currentColumnIndex = 1;

                foreach (LayoutDataRow layoutLine in layoutTable.Rows)
                {
                    currentRowIndex = 0;
                    // Iterate through the columns of the row
                    foreach (LayoutDataValue dataValue in layoutLine.Values)
                    {
                        if (dataValue.Definition.Hidden == false)
                        {
                            try
                            {
                                object content = dataValue.Content;

                                if (dataValue.Definition.DataType == LayoutDataType.Array && content is IList)
                                {
                                    content = LayoutData.format_array(content as IList, dataValue.Definition.ArraySeparator);
                                }

                                if (content is double || content is float || content is decimal)
                                {
                                    numericDecimalStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                                }
                                else if (content is bool || content is int || content is long || content is short || content is byte)
                                {
                                    numericIntStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                                }
                                else if (content is DateTime)
                                {
                                    dateStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                                }
                                else
                                {
                                    stringStyle.ApplyToCell(sheet, currentColumnIndex, currentRowIndex);
                                }

                                sheet.SetValue(currentColumnIndex, currentRowIndex, content);
                            }
                            catch (LayoutException ex)
                            {
                                result.Add(ex);
                            }

                            currentRowIndex++;
                        }
                    }

                    // increase row counter
                    currentColumnIndex++;
                }

                // Set optimal width of columns
                for (int ci = 0; ci < columnCount; ci++) sheet.AutoSizeColumn(ci);
            }

            return book;
        }

        internal static LayoutDataValue search_datavalue_byname(LayoutDataRow row, string name)
        {
            foreach (LayoutDataValue value in row.Values)
                if (value.Definition.Name != null && value.Definition.Name.Equals(name))
                {
                    return value;
                }

            return null;
        }

        internal void execute_apply(LayoutDataRow row, SqlTransaction transaction, LayoutDefinitionAction action, LayoutDataValue dataValue)
        {
            LayoutDefinitionValue definition = dataValue.Definition;

            if (definition.DataType != LayoutDataType.Array)
            {
                this.execute_action(row, transaction, definition.Apply, null, null);
            }
            else
            {
                // Depending on the data type, the content is a IList containing objects
                object content = dataValue.Bring(transaction);

                if (content is IList)
                {
                    IList list = content as IList;

                    // Store the value item by item
                    int index = 0;
                    foreach (object value in list)
                    {
                        this.execute_action(row, transaction, definition.Apply, value, index);
                        index++;
                    }
                }
                else
                {
                    throw new LayoutException(LayoutResultType.ValueInvalid, new LayoutPosition(dataValue), definition.DataType, content);
                }
            }
        }

        internal IList execute_action(LayoutDataRow row, SqlTransaction transaction, LayoutDefinitionAction action, object item, int? index)
        {
            var parameters = new Dictionary<string, object>();
            try
            {
                if (action.Parameters != null)
                {
                    foreach (LayoutDefinitionParameter parameter in action.Parameters)
                    {
                        if (parameter.IsArrayItem)
                        {
                            if (item == null) throw new LayoutException(LayoutResultType.ValueMissing, new LayoutPosition(row) { ValueName = parameter.Name });
                            parameters.Add(parameter.Name, item);
                        }
                        else if (parameter.IsArrayIndex)
                        {
                            if (!index.HasValue) throw new LayoutException(LayoutResultType.ValueMissing, new LayoutPosition(row) { ValueName = parameter.Name });
                            parameters.Add(parameter.Name, index);
                        }
                        else
                        {
                            LayoutDataValue value = search_datavalue_byname(row, parameter.Name);
                            if (value == null)
                            {
                                throw new LayoutException(LayoutResultType.ValueMissing, new LayoutPosition(row) { ValueName = parameter.Name });
                            }
                            parameters.Add(parameter.Name, value.Bring(transaction));
                        }
                    }
                }

                IList result = execute_command(transaction, action.CommandText, parameters);

                return result;
            }
            catch (SqlException sqlEx)
            {
                if (!String.IsNullOrEmpty(sqlEx.Message) && sqlEx.Message.StartsWith("LAYOUT_ERROR"))
                {
                    string[] parts = new string[] { };
                    string[] parameterParts = new string[] { };
                    string resourceId = string.Empty;
                    parts = sqlEx.Message.Split(CSV_PIPE_CHAR);
                    if (parts != null && parts.Count() > 1)
                    {
                        resourceId = parts[0];
                        parameterParts = parts.Skip(1).ToArray();
                    }
                    throw new LayoutException(LayoutResultType.CustomError, new LayoutPosition(row), new Exception(_iResourceGenerator.GenerateResource(resourceId, parameterParts)));
                }
                else
                {
                    throw sqlEx;
                }
            }
        }

        private const char CSV_PIPE_CHAR = '|';

        internal IList execute_command(SqlTransaction transaction, string commandText, Dictionary<string, object> parameters)
        {
            using (SqlCommand command = new SqlCommand(commandText)) // no connection: the command runs on MariaDB through SqlHelper
            {
                foreach (string key in parameters.Keys)
                {
                    string paramName = '@' + key;
                    object paramContent = parameters[key];

                    if (paramContent != null)
                        command.Parameters.AddWithValue(paramName, paramContent);
                    else
                        command.Parameters.AddWithValue(paramName, DBNull.Value);
                }

                DataSet dataSet = SqlHelper.ExecuteDataset(connectionString, CommandType.Text, command.CommandText, command.Parameters.Cast<SqlParameter>().ToArray());
                using (DataTableReader reader = (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : new DataTable()).CreateDataReader()) // a call that gives no rows gives no table
                {
                    List<object> values = new List<object>();

                    while (reader.Read())
                    {
                        object value = reader.GetValue(0);

                        if (value == DBNull.Value) value = null;

                        values.Add(value);
                    }

                    return values;
                }
            }
        }

        internal static string format_array(IList array, string separator)
        {
            StringBuilder builder = new StringBuilder();

            if (array != null)
            {
                foreach(object value in array)
                {
                    if (builder.Length != 0) builder.Append(separator);
                    if (value != null) builder.Append(value.ToString());
                }
            }

            return builder.ToString();
        }

        internal static object convert(object value, LayoutDataType dataType, string arraySeparator, LayoutDataType? arrayDataType)
        {
            if (dataType == LayoutDataType.Array)
            {
                // Check if the value already has a IList
                if (value is IList)
                {
                    return (value as IList);
                }
                else
                {
                    // Check if the value contains an array
                    List<object> items = new List<object>();

                    if (value != null)
                    {
                        // Check that there is a separator and array data type available
                        if (arraySeparator == null || arrayDataType == null)
                        {
                            throw new Exception("is missing the array separator or array data type");
                        }

                        // Convert the content to a string value
                        string content = value.ToString();

                        foreach (string part in content.Split(new string[] { arraySeparator }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            // Each part of the csv has to be converted to the given data type
                            items.Add(LayoutData.convert(part.Trim(), arrayDataType.Value, null, null));
                        }
                    }

                    return items;
                }
            }
            else if (dataType == LayoutDataType.Boolean)
            {
                if (value == null) return null;
                else if (value is bool) return (bool)value;
                else if (value is int) return (int)value != 0;
                else
                {
                    string content = value.ToString().Trim();

                    if (string.IsNullOrEmpty(content)) return null;

                    int intValue;
                    if (Int32.TryParse(content, out intValue)) return intValue != 0;
                    else return Boolean.Parse(content);
                }
            }
            else if (dataType == LayoutDataType.Decimal)
            {
                if (value == null) return null;
                else if (value is decimal) return (decimal)value;
                else if (value is double) return (decimal)(double)value;
                else if (value is float) return (decimal)(float)value;
                else if (value is long) return (decimal)(long)value;
                else if (value is int) return (decimal)(int)value;
                else if (value is short) return (decimal)(short)value;
                else
                {
                    string content = value.ToString().Trim();

                    if (String.IsNullOrEmpty(content)) return null;

                    return Decimal.Parse(content);
                }
            }
            else if (dataType == LayoutDataType.Integer)
            {
                if (value == null) return null;
                else if (value is int) return (int)value;
                else
                {
                    string content = value.ToString().Trim();

                    if (String.IsNullOrEmpty(content)) return null;

                    return Int32.Parse(content);
                }
            }
            else if (dataType == LayoutDataType.Date)
            {
                if (value == null) return null;
                else if (value is DateTime) return (DateTime)value;
                else
                {
                    string content = value.ToString().Trim();
                    DateTime result;

                    if (String.IsNullOrEmpty(content)) return null;

                    if (DateTime.TryParse(content, out result)) return result;

                    string[] formats = { "yyyy-MM-dd", "yyyy/MM/dd", Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern, Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern };

                    return DateTime.ParseExact(content, formats, Thread.CurrentThread.CurrentCulture, System.Globalization.DateTimeStyles.None);
                }
            }
            else if (dataType == LayoutDataType.DateTime)
            {
                if (value == null) return null;
                else if (value is DateTime) return (DateTime)value;
                else
                {
                    string content = value.ToString().Trim();
                    DateTime result;

                    if (String.IsNullOrEmpty(content)) return null;

                    if (DateTime.TryParse(content, out result)) return result;

                    string[] formats = { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy/MM/dd HH:mm", Thread.CurrentThread.CurrentCulture.DateTimeFormat.FullDateTimePattern, Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern, Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern };

                    return DateTime.ParseExact(content, formats, Thread.CurrentThread.CurrentCulture, System.Globalization.DateTimeStyles.None);
                }
            }
            else if (dataType == LayoutDataType.String)
            {
                if (value == null) return null;
                else if (value is string) return (value as string);
                else return value.ToString();
            }
            else
            {
                throw new Exception("the value could not be converted to '" + dataType + "'");
            }
        }
    }

    public class LayoutDataTable
    {
        /// <summary>
        /// Contains the parent data root of this Excel worksheet.
        /// </summary>
        public readonly LayoutData Root;
        /// <summary>
        /// Contains the read-only definition of this Excel worksheet where this table is pointing to.
        /// </summary>
        public readonly LayoutDefinitionTable Definition;
        /// <summary>
        /// The table name of the worksheet.
        /// </summary>
        public readonly string TableName;
        /// <summary>
        /// Contains a list of rows that have data from the Excel worksheet.
        /// </summary>
        public readonly List<LayoutDataRow> Rows = new List<LayoutDataRow>();

        public LayoutDataTable(LayoutData parent, LayoutDefinitionTable layoutTable, DataTable dataTable, LayoutResult result)
        {
            this.Root = parent;
            this.Definition = layoutTable;
            this.TableName = dataTable.TableName;

            Dictionary<LayoutDefinitionValue, int> columnIndices = new Dictionary<LayoutDefinitionValue, int>();

            // Find valid definition columns
            for (int valueIndex = 0; valueIndex < Definition.Values.Count; valueIndex++)
            {
                for (int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
                {
                    string columnName = dataTable.Columns[columnIndex].ColumnName;
                    if (Definition.Values[valueIndex].IsMatchName(columnName))
                    {
                        if (!columnIndices.ContainsKey(Definition.Values[valueIndex]))
                        {
                            columnIndices.Add(Definition.Values[valueIndex], columnIndex);
                        }
                        else
                        {
                            result.Add(LayoutResultType.ColumnDuplicated,
                                new LayoutPosition
                                {
                                    ValueName = columnName,
                                    ColumnIndex = columnIndex,
                                    TableName = this.TableName
                                }
                            );
                        }
                    }
                }

                // Add info if the column was not found within a datatable - except if the column is a hidden one
                if (!Definition.Values[valueIndex].Hidden && !columnIndices.ContainsKey(Definition.Values[valueIndex]))
                {
                    result.Add(LayoutResultType.ColumnNotFound,
                      new LayoutPosition
                      {
                          ValueName = Definition.Values[valueIndex].DisplayName ?? Definition.Values[valueIndex].Name,
                          TableName = this.TableName
                      }
                    );
                }
            }

            // Look up for all rows within the datatable
            for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                this.Rows.Add(new LayoutDataRow(this, columnIndices, dataTable, rowIndex));
            }
        }

        public void Apply(string connectionString, LayoutResult result)
        {
            if (!Definition.ReadOnly)
            {
                foreach (LayoutDataRow dataRow in Rows)
                {
                    using (SqlConnection connection = new SqlConnection()) // never opened: the row's actions run on MariaDB through SqlHelper
                    {
                        using (SqlTransaction transaction = null) // no SQL Server transaction: each action runs by itself (execute_command)
                        {
                            bool _isCommited = false;

                            try
                            {
                                dataRow.Apply(transaction, result);
                                _isCommited = true;
                            }
                            catch (LayoutException ex)
                            {
                                result.Add(ex);
                            }
                            catch (Exception ex)
                            {
                                result.Add(LayoutResultType.UnexpectedError, new LayoutPosition(dataRow), ex);
                            }

                            // nothing to commit or roll back: each action was run by itself
                        }
                    }
                }
            }
        }
    }

    public class LayoutDataRow
    {
        /// <summary>
        /// Contains the parent Excel worksheets which this row belongs to.
        /// </summary>
        public readonly LayoutDataTable Table;
        /// <summary>
        /// Contains the index of the row of the Excel worksheet.
        /// </summary>
        public readonly int RowIndex;
        /// <summary>
        /// Contains the values that has a definition described within the layout.
        /// </summary>
        public readonly List<LayoutDataValue> Values = new List<LayoutDataValue>();

        public LayoutDataRow(LayoutDataTable parent, Dictionary<LayoutDefinitionValue, int> columnIndices, DataTable dataTable, int rowIndex)
        {
            this.Table = parent;
            this.RowIndex = rowIndex;

            foreach (LayoutDefinitionValue definitionValue in parent.Definition.Values)
            {
                LayoutDataValue value = new LayoutDataValue(this, definitionValue);

                if (columnIndices.ContainsKey(definitionValue))
                {
                    int columnIndex = columnIndices[definitionValue];
                    value.Content = dataTable.Rows[rowIndex][columnIndex];
                    value.ColumnIndex = columnIndex;
                    value.ColumnName = dataTable.Columns[columnIndex].ColumnName;
                }

                this.Values.Add(value);
            }
        }

        public void Apply(SqlTransaction transaction, LayoutResult result)
        {
            // Run all preliminary actions for this row before applying actions on the values of the row (for example reset values if a procedure is called)
            if (this.Table.Definition.BeforeApplyActions != null)
            {
                foreach (var action in this.Table.Definition.BeforeApplyActions)
                {
                    try
                    {
                        this.Table.Root.execute_action(this, transaction, action, null, null);
                    }
                    catch (LayoutException ex)
                    {
                        throw ex; // reraise this exception since the processing of the row should be aborted
                    }
                    catch (Exception ex)
                    {
                        // Wrap the unexpected error as layout exception
                        throw new LayoutException(LayoutResultType.RowError, new LayoutPosition(this), ex); // reraise this exception since the processing of the row should be aborted
                    }
                }
            }

            // Run all defined applications on all user-defined data values
            foreach (LayoutDataValue dataValue in Values)
            {
                if (dataValue.IsUserDefined && dataValue.Definition.Apply != null)
                {
                    try
                    {
                        this.Table.Root.execute_apply(this, transaction, dataValue.Definition.Apply, dataValue);
                    }
                    catch (LayoutException ex)
                    {
                        result.Add(ex);
                    }
                    catch (Exception ex)
                    {
                        result.Add(LayoutResultType.ValueError, new LayoutPosition(dataValue), ex);
                    }
                }
            }

            // Run all the actions after the row is completed (for example normalize everything - apply some aggregation or some final calculations)
            if (this.Table.Definition.AfterApplyActions != null)
            {
                foreach (var action in this.Table.Definition.AfterApplyActions)
                {
                    try
                    {
                        this.Table.Root.execute_action(this, transaction, action, null, null);
                    }
                    catch (LayoutException ex)
                    {
                        throw ex; // reraise this exception since the processing of the row should be aborted
                    }
                    catch (Exception ex)
                    {
                        // Wrap the unexpected error as layout exception
                        throw new LayoutException(LayoutResultType.RowError, new LayoutPosition(this), ex); // reraise this exception since the processing of the row should be aborted
                    }
                }
            }
        }
    }

    public class LayoutDataValue
    {
        /// <summary>
        /// Contains the parent row which this value belongs to.
        /// </summary>
        public readonly LayoutDataRow Row;
        /// <summary>
        /// Contains the definition which this content is based upon.
        /// </summary>
        public readonly LayoutDefinitionValue Definition;
        /// <summary>
        /// Contains the index of the column where the value is located within the Excel worksheet.
        /// </summary>
        public int? ColumnIndex;
        /// <summary>
        /// Contains the name of the column of the worksheet where the content is located.
        /// </summary>
        public string ColumnName;
        private object data;
        private bool isDefined;
        private bool isBlocked;
        private bool isUserDefined;

        public LayoutDataValue(LayoutDataRow row, LayoutDefinitionValue definition)
        {
            this.Row = row;
            this.Definition = definition;
        }

        /// <summary>
        /// Contains true if the value has been defined by the content of the Excel file.
        /// </summary>
        public bool IsUserDefined
        {
            get { return isUserDefined; }
        }

        /// <summary>
        /// Contains the content of this data value. If it is not set, a layout exception is thrown.
        /// </summary> 
        public object Content
        {
            get
            {
                if (!isDefined)
                {
                    throw new LayoutException(LayoutResultType.ValueMissing, new LayoutPosition(this));
                }
                return data;
            }
            set
            {
                // Write the data
                if (value is DBNull) data = null;
                else if (value is string && Definition.DataType != LayoutDataType.String && string.IsNullOrEmpty(value as string)) data = null;
                else data = value;
                isDefined = true;
                isUserDefined = true;
            }
        }

        public object Bring(SqlTransaction transaction)
        {
            if (isBlocked) throw new LayoutException(LayoutResultType.UnexpectedError, new LayoutPosition(this));

            isBlocked = true;

            object result;

            // Check if the user defined a value
            if (isDefined)
            {
                // Okay - take the user defined value
                result = data;
            }
            // Check if a global value is available
            else if (Row.Table.Root.GlobalValues.ContainsKey(Definition.Name))
            {
                result = Row.Table.Root.GlobalValues[Definition.Name];
            }
            // Check if the definition is pointing to a bring definition
            else if (Definition.Bring != null)
            {
                IList list;
                try
                {
                    // Bring the value from the server
                    list = Row.Table.Root.execute_action(Row, transaction, Definition.Bring, null, null);
                }
                catch (LayoutException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw new LayoutException(LayoutResultType.UnexpectedError, new LayoutPosition(this), ex);
                }

                if (Definition.DataType == LayoutDataType.Array)
                {
                    result = list;
                }
                else if (list.Count == 1)
                {
                    result = list[0];
                }
                else if (list.Count == 0)
                {
                    result = null;
                }
                else
                {
                    throw new LayoutException(LayoutResultType.ValueAmbiguous, new LayoutPosition(this), Definition.DataType, list);
                }
            }
            else result = null;

            // if no value is given apply the default value if there is one
            if (result == null && Definition.DefaultValue != null)
            {
                result = Definition.DefaultValue;
            }

            // Try to convert the value with the danger of failing
            try
            {
                result = LayoutData.convert(result, Definition.DataType, Definition.ArraySeparator, Definition.ArrayDataType);
            }
            catch (Exception ex)
            {
                throw new LayoutException(LayoutResultType.ValueInvalid, new Brimelor.Shared.Layout.LayoutPosition(this), Definition.DataType, result, ex);
            }

            // and save the result
            if (Definition.Mandatory && result == null)
            {
                throw new LayoutException(Brimelor.Shared.Layout.LayoutResultType.ValueMissing, new Brimelor.Shared.Layout.LayoutPosition(this), Definition.DataType, null);
            }

            data = result;
            isDefined = true;
            isBlocked = false;

            return data;
        }
    }
}
