/*
 * Describes how a type maps to a database table: a table name plus one MappedProperty per public
 * non-indexed instance property. The Get*Properties methods filter that list by the insert,
 * update, select or primary-key flags. The matching Get*Values methods read those properties from
 * an object into MappedValues, enforcing NotEmpty as they go. Column lookups by name compare
 * exactly and throw DataException for unmapped names, giving DataCommandBuilder a checked source
 * of columns and values.
 */
namespace Brimelor.Shared.ORM.DataAccess
{
	using System;
	using System.Reflection;
	using System.Collections.Generic;
	using System.Data;

	public class MappedObject
	{
		private readonly Type type;
		private readonly string tableName;
		private readonly MappedProperties properties;

		public MappedObject(Type type)
		{
			this.type = type;

			// Defaults to the type name. A RenameAttribute, inherited ones included, replaces it,
			// and the last one enumerated wins if several are present.
			this.tableName = type.Name;
			properties = new MappedProperties();

			foreach (object att in type.GetCustomAttributes(true)) {
				if (att is RenameAttribute) {
					this.tableName = (att as RenameAttribute).Name;
				}
			}

			// Properties keep the order reflection returns them in, and every selection below
			// preserves that order.
			PropertyInfo[] type_props = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
			for (int i = 0; i < type_props.Length; i++) {
				PropertyInfo prop = type_props[i];

				if (prop.GetIndexParameters().Length == 0) { // skip properties with index parameters
					this.properties.Add(new MappedProperty(prop));
				}
			}
		}
			
		public string TableName
		{
			get { return tableName; }
		}

		public MappedProperties GetInsertProperties()
		{
			MappedProperties selectedProps = new MappedProperties();

			foreach (MappedProperty prop in this.properties) {
				if (prop.CanInsert) {
					selectedProps.Add(prop);
				}
			}

			return selectedProps;
		}

		/// <summary>
		/// Throws ArgumentNullException on a null item, and DataException when a NotEmpty property
		/// holds an empty value.
		/// </summary>
		public MappedValues GetInsertValues(object item)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}

			MappedValues values = new MappedValues();
			foreach (MappedProperty prop in this.properties) {
				if (prop.CanInsert) {
					object value = this.validate_value(item, prop);
					values.Set(prop, value);
				}
			}

			return values;
		}

		public MappedProperties GetUpdateProperties()
		{
			MappedProperties selectedProps = new MappedProperties();

			foreach (MappedProperty prop in this.properties) {
				if (prop.CanUpdate) {
					selectedProps.Add(prop);
				}
			}

			return selectedProps;
		}

		public MappedValues GetUpdateValues(object item)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}

			MappedValues values = new MappedValues();
			foreach (MappedProperty prop in this.properties) {
				if (prop.CanUpdate) {
					object value = this.validate_value(item, prop);
					values.Set(prop, value);
				}
			}

			return values;
		}

		public MappedProperties GetSelectProperties()
		{
			MappedProperties selectedProps = new MappedProperties();

			foreach (MappedProperty prop in this.properties) {
				if (prop.CanSelect) {
					selectedProps.Add(prop);
				}
			}

			return selectedProps;
		}

		public MappedValues GetSelectValues(object item)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}

			MappedValues values = new MappedValues();
			foreach (MappedProperty prop in this.properties) {
				if (prop.CanSelect) {
					object value = this.validate_value(item, prop);
					values.Set(prop, value);
				}
			}

			return values;
		}

		public MappedProperties GetPrimaryKeyProperties()
		{
			MappedProperties pk_props = new MappedProperties();

			foreach (MappedProperty prop in this.properties) {
				if (prop.PrimaryKey) {
					pk_props.Add(prop);
				}
			}

			return pk_props;
		}

		public MappedValues GetPrimaryKeyValues(object item)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}

			MappedValues values = new MappedValues();
			foreach (MappedProperty prop in this.properties) {
				if (prop.PrimaryKey) {
					object value = this.validate_value(item, prop);
					values.Set(prop, value);
				}
			}

			return values;
		}

		public MappedProperties GetColumnProperties(string[] columnNames)
		{
			MappedProperties result = new MappedProperties();

			// The result follows the order of columnNames and repeats a property if its name is
			// given twice. The match is ordinal and case-sensitive.
			foreach (string columnName in columnNames) {
				bool found = false;
				foreach (MappedProperty prop in this.properties) {
					if (prop.ColumnName == columnName) {
						result.Add(prop);
						found = true;
						break;
					}
				}
				if (!found) {
					// One unknown name aborts the whole call, so no partial result is ever
					// returned.
					throw new DataException("invalid column '" + this.tableName + "." + columnName + "'");
				}
			}

			return result;
		}

		public MappedValues GetColumnValues(object item, params string[] columnNames)
		{
			if (item == null) {
				throw new ArgumentNullException("item");
			}

			MappedValues values = new MappedValues();

			foreach (string columnName in columnNames) {
				bool found = false;
				foreach (MappedProperty prop in this.properties) {
					if (prop.ColumnName == columnName) {
						object value = this.validate_value(item, prop);
						values.Set(prop, value);
						found = true;
						break;
					}
				}
				if (!found) {
					throw new DataException("invalid column '" + this.tableName + "." + columnName + "'");
				}
			}

			return values;
		}

		/// <summary>
		/// Lists every mapped column, whatever its insert, update or select flags.
		/// </summary>
		public string[] GetColumnNames()
		{
			List<string> result = new List<string>();

			foreach (MappedProperty prop in this.properties) {
				result.Add(prop.ColumnName);
			}

			return result.ToArray();
		}

		/// <summary>
		/// Reads the property and applies the NotEmpty rule; any other value is returned unchanged.
		/// </summary>
		private object validate_value(object item, MappedProperty prop)
		{
			object value;

			value = prop.GetValue(item);

			if (prop.NotEmpty && is_empty(value)) {
				throw new DataException("the property '" + prop + "' cannot be empty");
			}

			return value;
		}

		/// <summary>
		/// Treats null, an empty string and an int equal to 0 as empty. For example, a NotEmpty int
		/// holding 0 fails, while a long holding 0 or a string of spaces passes.
		/// </summary>
		private static bool is_empty(object value)
		{
			if (value == null) return true;
			if (value is string) return string.IsNullOrEmpty(value as string);
			if (value is int) return ((int)value) == 0;
			return false;
		}

		public bool ExistsColumn(string columnName)
		{
			foreach (MappedProperty prop in this.properties) {
				if (prop.ColumnName == columnName) {
					return true;
				}
			}

			return false;
		}

		public void ValidateColumn(string columnName)
		{
			if (!this.ExistsColumn(columnName)) {
				throw new DataException("invalid column '" + this.tableName + "." + columnName + "'");
			}
		}

		/// <summary>
		/// Stops at the first unknown name and reports only that one.
		/// </summary>
		public void ValidateColumns(IEnumerable<string> columnNames)
		{
			foreach (string columnName in columnNames) {
				if (!this.ExistsColumn(columnName)) {
					throw new DataException("invalid column '" + this.tableName + "." + columnName + "'");
				}
			}
		}
	}
}
