/*
 * Builds SQL command text together with its named parameter values through chained appends.
 * Identifiers are wrapped in square brackets with any ']' doubled. Values go in as '@' plus the
 * property name. The shared parameters dictionary keeps one value per name. The caller reads
 * CommandText and Parameters once building is done.
 */
namespace Brimelor.Shared.ORM.DataAccess
{
	using System.Collections.Generic;
	using System.Text;

	public class DataCommandBuilder
	{
		private readonly Dictionary<string, object> parameters;
		private readonly StringBuilder commandText;

		public DataCommandBuilder()
		{
			this.parameters = new Dictionary<string, object>();
			this.commandText = new StringBuilder();
		}

		public DataCommandBuilder Literal(string text)
		{
			commandText.Append(text);

			return this;
		}

		public DataCommandBuilder BreakLine()
		{
			commandText.AppendLine();

			return this;
		}

		public DataCommandBuilder AppendParam(string name, object value)
		{
			commandText.Append(name);

			DefineParam(name, value);

			return this;
		}

		/// <summary>
		/// Redefining an existing name overwrites its value, so every occurrence of that name in
		/// the text binds to the last value given.
		/// </summary>
		public void DefineParam(string name, object value)
		{
			if (parameters.ContainsKey(name)) {
				parameters[name] = value;
			} else {
				parameters.Add(name, value);
			}
		}

		public string CommandText {
			get { return this.commandText.ToString(); }
		}

		public IDictionary<string, object> Parameters {
			get { return this.parameters; }
		}

		public void ColumnList(IEnumerable<string> columnNames)
		{
			int i = 0;
			foreach (string columnName in columnNames) {
				if (i > 0) {
					this.Literal(", ");
				}
				// A null name becomes "[]"; for example "a]b" becomes "[a]]b]".
				this.Literal("[" + (columnName ?? "").Replace("]", "]]") + "]");
				i++;
			}
		}

		public void ColumnList(IEnumerable<MappedProperty> properties)
		{
			int i = 0;
			foreach (MappedProperty prop in properties) {
				if (i > 0) {
					this.Literal(", ");
				}
				this.Literal("[" + (prop.ColumnName ?? "").Replace("]", "]]") + "]");
				i++;
			}
		}

		public void ColumnList(MappedValues values)
		{
			// Passes the MappedProperty keys, so the column names come from each key's ColumnName.
			this.ColumnList(values.Map.Keys);
		}

		public void ValuesList(MappedValues values)
		{
			int i = 0;
			foreach (KeyValuePair<MappedProperty, object> pair in values.Map) {
				// Parameter names use the property name, not the column name.
				string parameterName = "@" + pair.Key.Property.Name;

				if (i > 0) {
					this.Literal(", ");
				}

				this.AppendParam(parameterName, pair.Value);
				i++;
			}
		}

		public void AssignmentList(MappedValues values)
		{
			int i = 0;
			foreach (KeyValuePair<MappedProperty, object> pair in values.Map) {
				string columnName = pair.Key.ColumnName;
				string parameterName = "@" + pair.Key.Property.Name;
				object parameterValue = pair.Value;

				if (i > 0) {
					this.Literal(", ");
				}

				this.Literal("[" + (columnName ?? "").Replace("]", "]]") + "] = ");
				this.AppendParam(parameterName, parameterValue);

				i++;
			}
		}

		public void EqualCondition(MappedValues values)
		{
			int i = 0;
			foreach (KeyValuePair<MappedProperty, object> pair in values.Map) {
				string columnName = pair.Key.ColumnName;
				string parameterName = "@" + pair.Key.Property.Name;
				object parameterValue = pair.Value;

				if (i > 0) {
					this.Literal(" AND ");
				}

				// A null value is written as IS NULL and defines no parameter, since a comparison
				// with NULL using '=' never matches in SQL.
				if (parameterValue == null) {
					this.Literal("[" + (columnName ?? "").Replace("]", "]]") + "] IS NULL");
				} else {
					this.Literal("[" + (columnName ?? "").Replace("]", "]]") + "] = ");
					this.AppendParam(parameterName, parameterValue);
				}

				i++;
			}
		}

		public string GenerateParamName(string baseName)
		{
			string actual;

			int n = 0;
			do {
				actual = "@" + baseName + (n == 0 ? "" : "_" + n);
				n++;
			} while (this.parameters.ContainsKey(actual));

			return actual;
		}
	}
}
