// Written for the build: no first-commit file holds CollectionHelper; its members are the ones its callers use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SupplyTrack.Objects
{
    public static class CollectionHelper
    {
        /// <summary>A table with one column per public property of T (nullable types unwrapped) and one row per item.</summary>
        public static DataTable ConvertTo<T>(IList<T> list)
        {
            DataTable table = new DataTable(typeof(T).Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            foreach (PropertyDescriptor property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            if (list == null)
                return table;
            foreach (T item in list)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
