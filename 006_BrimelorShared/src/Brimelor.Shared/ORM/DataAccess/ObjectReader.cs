/*
 * Runs a SQL command's text and parameters through SqlHelper into an in-memory DataSet, then maps
 * each row to a new T by matching column names to writable property names. The constructor
 * executes the query and builds a column-to-property table once. ReadNext then walks the buffered
 * rows, creating T through its parameterless constructor and converting each value to its property
 * type. The class is its own enumerator, so foreach pulls rows through ReadNext until it returns
 * null, and an instance gives one forward pass. Dispose closes the reader and also disposes the
 * SqlCommand it was handed.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;

namespace Brimelor.Shared.ORM.DataAccess
{
    /// <summary>
    /// data object reader, maps SqlCommand result to object
    /// </summary>
    public class ObjectReader<T> : IEnumerable<T>, IEnumerator<T>
    {

        /// <summary>
        /// Owned by this reader and disposed in Dispose; only its text and parameters are used,
        /// because the rows come from the DataSet filled in the constructor.
        /// </summary>
        private readonly SqlCommand command;

        /// <summary>
        /// Reads from the DataSet already filled in the constructor, so rows are pulled from
        /// memory.
        /// </summary>
        private readonly IDataReader reader;

        private readonly ConstructorInfo ctr;

        /// <summary>
        /// Indexed by column ordinal; a null slot marks a column with no matching writable
        /// property, and ReadNext skips it.
        /// </summary>
        private readonly PropertyInfo[] props;

        /// <summary>
        /// Last item produced by MoveNext; null once the rows run out.
        /// </summary>
        private T current;

        internal ObjectReader(SqlCommand command, string connectionString)
        {
            var type = typeof(T);

            this.command = command;
            // The whole result is fetched here, so a failing query throws from the constructor
            // rather than from the first read.
            this.reader = SqlHelper.ExecuteDataset(connectionString, CommandType.Text, command.CommandText, command.Parameters.Cast<SqlParameter>().ToArray()).CreateDataReader();

            props = map_columns(type, reader);

            // Rows are built through the public parameterless constructor; a type without one
            // fails here, before any row is read.
            ctr = type.GetConstructor(Type.EmptyTypes);
            if (ctr == null)
            {
                throw new DataException($"expected empty constructor in type '{type}'");
            }
        }

        /// <summary>
        /// Returns a new T for the next buffered row, or default(T) when none are left; the callers
        /// in DataCommand treat null as the end.
        /// </summary>
        public T ReadNext()
        {
            if (reader.Read())
            {
                var item = (T)ctr.Invoke(null);

                for (int i = 0; i < props.Length; i++)
                {
                    var prop = props[i];
                    if (prop != null)
                    {
                        var value = reader.GetValue(i);
                        try
                        {
                            // DBNull is turned into null, so nullable and reference properties
                            // receive null instead of a DBNull object.
                            if (value == DBNull.Value)
                            {
                                value = null;
                            }

                            if (value != null)
                            {
                                // Enum properties are parsed by member name only from string
                                // columns; a non-string value such as an int goes to SetValue
                                // unchanged.
                                if (prop.PropertyType.IsEnum)
                                {
                                    if (value is string)
                                    {
                                        value = Enum.Parse(prop.PropertyType, value as string);
                                    }
                                }
                                else if (prop.PropertyType.IsAssignableFrom(value.GetType()))
                                {
                                    // type matches
                                }
                                else if (value is IConvertible)
                                {
                                    // Example: an int column holding 5, bound to a long property,
                                    // becomes 5L.
                                    value = Convert.ChangeType(value, prop.PropertyType);
                                }
                                else
                                {
                                    // A value that is neither assignable nor IConvertible, such as
                                    // a Guid, becomes its text only for a string property;
                                    // otherwise it reaches SetValue as it is.
                                    if (prop.PropertyType == typeof(string))
                                    {
                                        value = value.ToString();
                                    }
                                }
                            }
                            prop.SetValue(item, value, null);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }

                return item;
            }

            return default(T);
        }

        public void Dispose()
        {
            reader.Close();
            reader.Dispose();
            command.Dispose();
        }

        /// <summary>
        /// Builds the ordinal-to-property table by matching each writable property name to a column
        /// name with an exact, case-sensitive comparison. Example: columns Id, Name and Extra
        /// against a type with writable Id and Name give [Id, Name, null].
        /// </summary>
        private static PropertyInfo[] map_columns(Type type, IDataReader reader)
        {
            int count = reader.FieldCount;
            if (count == -1)
            {
                throw new DataException("not selected fields in command");
            }

            PropertyInfo[] array = new PropertyInfo[count];

            string[] columns = new string[count];
            for (int i = 0; i < count; i++)
            {
                columns[i] = reader.GetName(i);
            }

            var props = type.GetProperties();
            for (var j = 0; j < props.Length; j++)
            {
                if (props[j].CanWrite)
                {
                    var name = props[j].Name;
                    var index = -1;

                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (columns[i] != null && columns[i].Equals(name))
                        {
                            index = i;
                            // Clearing the matched name lets each column be claimed at most once;
                            // with two columns named Id, the property takes the first and the
                            // second stays unmapped.
                            columns[i] = null;
                            break;
                        }
                    }

                    if (index != -1)
                    {
                        array[index] = props[j];
                    }
                }
            }
            return array;
        }




        #region enum+enum2

        /// <summary>
        /// Returns the instance itself, so a second foreach continues from where the first stopped
        /// instead of starting over.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return this;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }

        T IEnumerator<T>.Current
        {
            get { return this.current; }
        }

        object IEnumerator.Current
        {
            get { return this.current; }
        }

        /// <summary>
        /// Enumeration ends at the first null item from ReadNext.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            this.current = this.ReadNext();
            return (this.current != null);
        }

        /// <summary>
        /// The reader only moves forward, so Reset is refused.
        /// </summary>
        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
