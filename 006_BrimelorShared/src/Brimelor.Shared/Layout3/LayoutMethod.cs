/*
 * Binds one reflected method to tabular data, with each parameter of the method standing for a
 * column. Process pairs the columns of a DataTable with parameters by name, then for each row
 * validates the values and invokes the method on the layout class's instance, reporting problems
 * and non-null results to the LayoutControl. GenerateEmptyTable works the other way, producing an
 * empty table whose name and columns follow the method and its parameters.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

namespace Brimelor.Shared.Layout3
{
    public class LayoutMethod
    {
        public readonly LayoutClass Class;
        public readonly MethodInfo Method;
        public readonly string Name;
        public readonly LayoutMethodParameter[] Parameters;

        public LayoutMethod(LayoutClass layoutClass, MethodInfo methodInfo)
        {
            List<LayoutMethodParameter> parameters = new List<LayoutMethodParameter>();
            foreach (ParameterInfo param in methodInfo.GetParameters())
            {
                parameters.Add(new LayoutMethodParameter(param));
            }

            this.Class = layoutClass;
            this.Method = methodInfo;
            this.Name = methodInfo.Name;
            this.Parameters = parameters.ToArray();
        }

        public bool Process(LayoutControl control, DataTable table)
        {
            try
            {
                int tableColumnCount = table.Columns.Count;
                int tableRowCount = table.Rows.Count;
                int paramCount = this.Parameters.Length;

                // Holds the column index bound to each parameter, or null while no column has
                // matched it. Unbound parameters are given null for every row.
                int?[] paramToTableColumnIndex = new int?[paramCount];

                for (int tableColumnIndex = 0; tableColumnIndex < tableColumnCount; tableColumnIndex++)
                {
                    DataColumn tableColumn = table.Columns[tableColumnIndex];
                    bool ignore = true;

                    for (int paramIndex = 0; paramIndex < paramCount; paramIndex++)
                    {
                        // Only the first parameter that matches the column is considered. If that
                        // parameter already holds an earlier column, the earlier binding is kept
                        // and the new column is reported ambiguous. Because ignore stays true, the
                        // new column is also reported as ignored.
                        if (Parameters[paramIndex].MatchName(tableColumn.ColumnName))
                        {
                            if (paramToTableColumnIndex[paramIndex].HasValue)
                            {
                                control.LogColumnAmbiguous(this, tableColumn);
                            }
                            else
                            {
                                paramToTableColumnIndex[paramIndex] = tableColumnIndex;
                                ignore = false;
                            }

                            break;
                        }
                    }

                    if (ignore)
                    {
                        control.LogColumnIgnored(this, tableColumn);
                    }
                }

                for (int tableRowIndex = 0; tableRowIndex < tableRowCount; tableRowIndex++)
                {
                    DataRow tableRow = table.Rows[tableRowIndex];
                    object[] values = new object[paramCount];

                    for (int paramIndex = 0; paramIndex < paramCount; paramIndex++)
                    {
                        DataColumn tableColumn;
                        object value;

                        if (paramToTableColumnIndex[paramIndex].HasValue)
                        {
                            tableColumn = table.Columns[(int)paramToTableColumnIndex[paramIndex]];
                            // A cell with no data yields DBNull.Value here, so Validate receives
                            // DBNull.Value for empty cells and null only for unbound parameters.
                            value = tableRow[tableColumn];
                        }
                        else
                        {
                            tableColumn = null;
                            value = null;
                        }

                        try
                        {
                            value = Parameters[paramIndex].Validate(value);
                        }
                        catch (Exception ex)
                        {
                            // When Validate throws, value keeps the raw cell value. Unless
                            // AbortOnFirstError is set, the row is still invoked with that value.
                            control.LogRowValueError(this, tableRowIndex, (tableColumn != null) ? tableColumn.ColumnName : null, ex);
                            if (control.AbortOnFirstError)
                            {
                                // This is thrown from inside a catch block, so it skips the
                                // remaining parameters and rows. The outer catch turns it into
                                // LogInterruption and a false return.
                                throw new LayoutInterruption();
                            }
                        }

                        values[paramIndex] = value;
                    }

                    try
                    {
                        // Invoke wraps anything the method throws in TargetInvocationException. It
                        // throws ArgumentException when a value cannot be converted to the
                        // parameter type. Other exceptions are not caught here and leave Process.
                        object result = Method.Invoke(Class.Instance, values);

                        if (result != null)
                        {
                            control.LogResult(this, tableRowIndex, result);
                        }
                    }
                    catch (TargetInvocationException ex)
                    {
                        control.LogRowProcessError(this, tableRowIndex, ex.InnerException);
                        if (control.AbortOnFirstError)
                        {
                            throw new LayoutInterruption();
                        }
                    }
                    catch (ArgumentException ex)
                    {
                        control.LogRowValueError(this, tableRowIndex, ex.ParamName, ex);
                        if (control.AbortOnFirstError)
                        {
                            throw new LayoutInterruption();
                        }
                    }
                }

                // True means every row was attempted, even if value or processing errors were
                // logged.
                return true;
            }
            catch (LayoutInterruption)
            {
                control.LogInterruption();
                return false;
            }
        }

        public DataTable GenerateEmptyTable()
        {
            DataTable table = new DataTable();
            // The table takes the method's Name, the same string that MatchName compares against.
            table.TableName = this.Name;

            foreach (LayoutMethodParameter param in Parameters)
            {
                // DataColumn does not accept Nullable<T> types, so an int? parameter becomes an
                // int column, and a null cell is then held as DBNull.
                table.Columns.Add(param.Name, Nullable.GetUnderlyingType(param.DataType) ?? param.DataType);
            }

            return table;
        }

        public bool MatchName(string name)
        {
            // The comparison is ordinal and ignores case. A null name is treated as empty and so
            // never matches a method name.
            return Name.Equals(name ?? "", StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
