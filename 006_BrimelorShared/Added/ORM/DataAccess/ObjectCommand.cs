/*
 * Maps the type T onto one table and runs single-table SQL against it. ObjectCommand builds
 * INSERT, UPDATE and DELETE statements, and ObjectQuery builds a SELECT with optional equality
 * conditions and ordering. Both describe T through a MappedObject, write the statement piece by
 * piece into a DataCommandBuilder, and execute it through a DataCommand on the given connection.
 */
using System.Collections.Generic;

namespace Brimelor.Shared.ORM.DataAccess
{
	/// <summary>
	/// Inserts, updates and deletes rows of the table mapped from <typeparamref name="T"/> (see <see cref="MappedObject"/>).
	/// </summary>
	public class ObjectCommand<T>
	{
		private readonly DataConnection connection;
		private readonly MappedObject map;

		public ObjectCommand(DataConnection connection)
		{
			this.connection = connection;
			this.map = new MappedObject(typeof(T));
		}

		public int ExecuteInsert(T item)
		{
			MappedValues values = map.GetInsertValues(item);
			DataCommandBuilder builder = new DataCommandBuilder();
			// Doubling "]" keeps a table name that contains one inside the brackets, for example
			// "a]b" becomes [a]]b].
			builder.Literal("INSERT INTO [" + map.TableName.Replace("]", "]]") + "] (");
			builder.ColumnList(values);
			builder.Literal(") VALUES (");
			builder.ValuesList(values);
			builder.Literal("); SELECT @@IDENTITY");
			object id = new DataCommand(connection, builder).ExecuteScalar<object>();
			// the key the database gives (a key left out of the insert) goes back to the item, as the callers read it after inserting
			foreach (MappedProperty key in map.GetPrimaryKeyProperties()) if (!key.CanInsert && id != null && id != System.DBNull.Value) key.SetValue(item, id);
			// Returns 1 whatever the insert affected; it does not read a row count.
			return 1;
		}

		public int ExecuteUpdateByPrimaryKey(T item)
		{
			MappedValues keys = map.GetPrimaryKeyValues(item);
			MappedValues values = map.GetUpdateValues(item);
			// Key columns are removed from the SET list so they appear only in the WHERE clause.
			foreach (MappedProperty key in keys.Map.Keys) values.Map.Remove(key);
			DataCommandBuilder builder = new DataCommandBuilder();
			builder.Literal("UPDATE [" + map.TableName.Replace("]", "]]") + "] SET ");
			builder.AssignmentList(values);
			builder.Literal(" WHERE ");
			// require_keys throws when T has no primary key, so no UPDATE runs without a WHERE
			// clause, which would change every row.
			builder.EqualCondition(require_keys(keys));
			return new DataCommand(connection, builder).ExecuteUpdate();
		}

		public int ExecuteDeleteByPrimaryKey(T item)
		{
			DataCommandBuilder builder = new DataCommandBuilder();
			builder.Literal("DELETE FROM [" + map.TableName.Replace("]", "]]") + "] WHERE ");
			// The same key check keeps a DELETE from running without a WHERE clause and emptying
			// the table.
			builder.EqualCondition(require_keys(map.GetPrimaryKeyValues(item)));
			return new DataCommand(connection, builder).ExecuteUpdate();
		}

		private MappedValues require_keys(MappedValues keys)
		{
			if (keys.Count == 0) throw new System.Data.DataException("no primary key in type '" + typeof(T).Name + "'");
			return keys;
		}
	}

	/// <summary>
	/// Selects rows of the table mapped from <typeparamref name="T"/>, with equality conditions and ordering.
	/// </summary>
	public class ObjectQuery<T>
	{
		private readonly DataConnection connection;
		private readonly MappedObject map;
		private readonly ObjectCondition condition;
		private readonly List<string> orderBy = new List<string>();

		public ObjectQuery(DataConnection connection)
		{
			this.connection = connection;
			this.map = new MappedObject(typeof(T));
			this.condition = new ObjectCondition(map);
		}

		/// <summary>
		/// Returns the same condition object every time, so IsEqual calls accumulate across calls
		/// to Where.
		/// </summary>
		public ObjectCondition Where()
		{
			return condition;
		}

		public ObjectQuery<T> OrderBy(string columnName)
		{
			map.ValidateColumn(columnName);
			// Columns are ordered in the sequence in which OrderBy was called.
			orderBy.Add(columnName);
			return this;
		}

		public IList<T> ExecuteObjects()
		{
			return new DataCommand(connection, build()).ExecuteObjects<T>();
		}

		public T ExecuteObject()
		{
			return new DataCommand(connection, build()).ExecuteObject<T>();
		}

		/// <summary>
		/// Built again on each execute, so it reflects the conditions and ordering added up to that
		/// point.
		/// </summary>
		private DataCommandBuilder build()
		{
			DataCommandBuilder builder = new DataCommandBuilder();
			builder.Literal("SELECT ");
			builder.ColumnList(map.GetSelectProperties());
			builder.Literal(" FROM [" + map.TableName.Replace("]", "]]") + "]");
			// With no IsEqual calls there is no WHERE clause, and every row of the table is
			// selected.
			if (condition.Values.Count > 0)
			{
				builder.Literal(" WHERE ");
				builder.EqualCondition(condition.Values);
			}
			if (orderBy.Count > 0)
			{
				builder.Literal(" ORDER BY ");
				builder.ColumnList(orderBy);
			}
			return builder;
		}
	}

	/// <summary>
	/// Equality conditions of an <see cref="ObjectQuery{T}"/>, joined by AND.
	/// </summary>
	public class ObjectCondition
	{
		private readonly MappedObject map;
		internal readonly MappedValues Values = new MappedValues();

		internal ObjectCondition(MappedObject map)
		{
			this.map = map;
		}

		public ObjectCondition IsEqual(string columnName, object value)
		{
			Values.Set(map.GetColumnProperties(new string[] { columnName })[0], value);
			return this;
		}
	}
}
