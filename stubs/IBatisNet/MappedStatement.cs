// Working replacement of IBatisNet.DataMapper mapped statements, written from its callers (not the vendor's code):
// a statement of a map file, its SQL built for a parameter object (#Property# parameters, $Property$ literal text,
// the simple dynamic tags), run through MySqlConnector, and its rows filled into the result class by column name.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper.Scope;
using MySqlConnector;

namespace IBatisNet.DataMapper.MappedStatements
{
    public interface IMappedStatement
    {
        string Id { get; }
        IStatement Statement { get; }
        IPreparedCommand PreparedCommand { get; }
    }

    public interface IStatement
    {
        string Id { get; }
        CommandType CommandType { get; }
        ISql Sql { get; }
    }

    public interface ISql
    {
        RequestScope GetRequestScope(IMappedStatement mappedStatement, object parameterObject, ISqlMapSession session);
    }

    public interface IPreparedCommand
    {
        /// <summary>Builds the statement's command for the parameter object on the session's connection into request.IDbCommand.</summary>
        void Create(RequestScope request, ISqlMapSession session, IStatement statement, object parameterObject);
    }

    internal class ResultMap
    {
        private readonly Lazy<Type> type;
        public readonly Dictionary<string, string> PropertyColumns;

        public ResultMap(Lazy<Type> type, Dictionary<string, string> propertyColumns) { this.type = type; PropertyColumns = propertyColumns; }

        public Type Class { get { return type.Value; } }
    }

    internal class MappedStatement : IMappedStatement, IStatement, ISql, IPreparedCommand
    {
        private readonly XElement element;
        private readonly Dictionary<string, XElement> fragments;
        private readonly List<XElement> parameterMap;
        private readonly Lazy<Type>[] resultClass;   // one per result set: resultClass="A, B" (or resultMap="a, b") reads
        private readonly ResultMap[] resultMap;       // the statement's result sets in turn, each as its own class
        private readonly XElement selectKey;
        private readonly Lazy<Type> selectKeyClass;

        public MappedStatement(XElement element, TypeResolver types, Dictionary<string, XElement> parameterMaps,
            Dictionary<string, ResultMap> resultMaps, Dictionary<string, XElement> fragments)
        {
            this.element = element;
            this.fragments = fragments;
            Id = (string)element.Attribute("id");
            CommandType = element.Name.LocalName == "procedure" ? CommandType.StoredProcedure : CommandType.Text;
            string name = (string)element.Attribute("parameterMap");
            if (name != null)
            {
                if (!parameterMaps.ContainsKey(name)) throw new ConfigurationException("Statement " + Id + ": no parameterMap " + name);
                parameterMap = parameterMaps[name].Elements().Where(e => e.Name.LocalName == "parameter").ToList();
            }
            name = (string)element.Attribute("resultMap");
            if (name != null) resultMap = name.Split(',').Select(n => resultMaps.TryGetValue(n.Trim(), out var map) ? map
                : throw new ConfigurationException("Statement " + Id + ": no resultMap " + n.Trim())).ToArray();
            resultClass = ((string)element.Attribute("resultClass") ?? "").Split(',').Select(n => types.Lazy(n.Trim())).ToArray();
            selectKey = element.Elements().FirstOrDefault(e => e.Name.LocalName == "selectKey");
            if (selectKey != null) selectKeyClass = types.Lazy((string)selectKey.Attribute("resultClass"));
        }

        public string Id { get; private set; }
        public CommandType CommandType { get; private set; }
        public IStatement Statement { get { return this; } }
        public IPreparedCommand PreparedCommand { get { return this; } }
        public ISql Sql { get { return this; } }

        /// <summary>
        /// The session argument is ignored, and the scope carries only the mapped statement and the
        /// parameter object; the SQL is built later, in Create. In IBatisNet, GetRequestScope also
        /// ties the request to the session and sets up its prepared statement.
        /// </summary>
        public RequestScope GetRequestScope(IMappedStatement mappedStatement, object parameterObject, ISqlMapSession session)
        {
            return new RequestScope { MappedStatement = mappedStatement, ParameterObject = parameterObject };
        }

        /// <summary>
        /// The statement argument and the rest of the request are ignored. The command is always
        /// built from this statement's own element and the given parameter object, and the session
        /// must be a SqlMapSession or the cast throws. IBatisNet's Create instead works from the
        /// statement passed in and the request's prepared statement.
        /// </summary>
        public void Create(RequestScope request, ISqlMapSession session, IStatement statement, object parameterObject)
        {
            request.IDbCommand = Command((SqlMapSession)session, parameterObject, element);
        }

        // ---- running ----

        internal IList Query(SqlMapSession session, object parameterObject, Type listType, int skip, int max)
        {
            var rows = new ArrayList();
            using (var command = Command(session, parameterObject, element))
            {
                using (var reader = command.ExecuteReader())
                {
                    for (int set = 0, sets = resultMap?.Length ?? resultClass.Length; set < sets && (set == 0 || reader.NextResult()); set++)
                    {
                        Type type = resultMap != null ? resultMap[set].Class : resultClass[set].Value ?? listType ?? typeof(Hashtable);
                        for (int i = 0; reader.Read() && (max < 0 || rows.Count < max); i++)
                            if (i >= skip) rows.Add(Values.Row(reader, type, resultMap?[set]));
                    }
                }
                CopyOutputs(command, parameterObject);
            }
            return rows;
        }

        internal int Execute(SqlMapSession session, object parameterObject)
        {
            using (var command = Command(session, parameterObject, element))
            {
                int count = command.ExecuteNonQuery();
                CopyOutputs(command, parameterObject);
                return count;
            }
        }

        /// <summary>Runs the insert; with a selectKey, sets the generated key on the parameter object and returns it.</summary>
        internal object Insert(SqlMapSession session, object parameterObject)
        {
            if (selectKey == null) { Execute(session, parameterObject); return null; }
            bool pre = (string)selectKey.Attribute("type") == "pre";
            if (!pre) Execute(session, parameterObject);
            object key;
            using (var command = Command(session, parameterObject, selectKey)) key = command.ExecuteScalar();
            string property = (string)selectKey.Attribute("property");
            Type type = selectKeyClass?.Value ?? Values.MemberType(parameterObject, property) ?? typeof(int);
            key = Values.ConvertTo(key, type);
            if (property != null) Values.Set(parameterObject, property, key);
            if (pre) Execute(session, parameterObject);
            return key;
        }

        private void CopyOutputs(MySqlCommand command, object parameterObject)
        {
            if (parameterMap == null) return;
            foreach (var p in parameterMap)
            {
                string direction = (string)p.Attribute("direction");
                if (direction == null || direction == "Input") continue;
                string property = (string)p.Attribute("property");
                object value = command.Parameters[ParameterName(p)].Value;
                Values.Set(parameterObject, property, Values.ConvertTo(value, Values.MemberType(parameterObject, property) ?? typeof(object)));
            }
        }

        private static string ParameterName(XElement p)
        {
            return "@" + ((string)p.Attribute("column") ?? (string)p.Attribute("property")).TrimStart('@', '?');
        }

        // ---- building the command ----

        private static readonly Regex inlineParameter = new Regex(@"#([\w.\[\]]+)(?:[:,][^#]*)?#");
        private static readonly Regex literal = new Regex(@"\$([\w.\[\]]+)\$");

        private MySqlCommand Command(SqlMapSession session, object parameterObject, XElement source)
        {
            var sql = new StringBuilder();
            Render(source, parameterObject, sql, false);
            string text = literal.Replace(sql.ToString(), m => Convert.ToString(Values.Get(parameterObject, m.Groups[1].Value), CultureInfo.InvariantCulture));
            var parameters = new List<MySqlParameter>();
            // The regex keeps only the property path of an inline parameter. Anything after a
            // colon or comma inside the hashes is dropped, so #Price,dbType=Decimal,nullValue=0#
            // binds just the value of Price as @p0. IBatisNet applies such inline types and null
            // values.
            text = inlineParameter.Replace(text, m =>
            {
                string name = "@p" + parameters.Count;
                parameters.Add(new MySqlParameter(name, Values.ToDb(Values.Get(parameterObject, m.Groups[1].Value))));
                return name;
            });
            bool procedure = source == element && CommandType == CommandType.StoredProcedure;
            // The name loses a leading dbo schema and every square bracket before it is run. For
            // example, "[dbo].[GetParts]" becomes "GetParts". IBatisNet passes the procedure text
            // through unchanged.
            if (procedure) text = Regex.Replace(text.Trim(), @"^(\[?dbo\]?\.)", "", RegexOptions.IgnoreCase).Replace("[", "").Replace("]", "");
            var command = session.CreateCommand(procedure ? CommandType.StoredProcedure : CommandType.Text, text.Trim());
            if (parameterMap != null && source == element)
            {
                int index = 0;
                foreach (var p in parameterMap)
                {
                    // Only the property, column and direction attributes of a parameterMap entry
                    // are read here. Entries with dbType, size, precision, nullValue or
                    // typeHandler get no such settings, whereas IBatisNet applies them to the
                    // command parameter.
                    var parameter = new MySqlParameter(ParameterName(p), Values.ToDb(Values.Get(parameterObject, (string)p.Attribute("property"))));
                    string direction = (string)p.Attribute("direction");
                    if (direction != null) parameter.Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), direction, true);
                    if (!procedure) parameter.ParameterName = "@m" + index++;
                    command.Parameters.Add(parameter);
                }
                if (!procedure) { index = 0; command.CommandText = Regex.Replace(command.CommandText, @"\?", m => "@m" + index++); }
            }
            else if (procedure)
            {
                // No parameterMap: the procedure's own parameters take the values of the same names.
                MySqlCommandBuilder.DeriveParameters(command);
                // When there is no parameterMap, the parameter list comes from the database
                // through DeriveParameters. A scalar or null parameter object gives its own value
                // to every input parameter, and a property missing from a non-scalar object sends
                // DBNull. IBatisNet has no such derivation and binds only the parameters that are
                // mapped.
                foreach (MySqlParameter p in command.Parameters)
                    if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                    {
                        string name = p.ParameterName.TrimStart('@', '?');
                        bool scalar = parameterObject == null || Values.IsScalar(parameterObject.GetType());
                        p.Value = Values.ToDb(scalar || Values.Has(parameterObject, name) ? Values.Get(parameterObject, name) : null);
                    }
            }
            command.Parameters.AddRange(parameters.ToArray());
            return command;
        }

        /// <summary>Writes the statement's text, keeping the dynamic tags whose condition holds.</summary>
        private void Render(XElement parent, object parameterObject, StringBuilder sql, bool dropFirstPrepend)
        {
            foreach (var node in parent.Nodes())
            {
                var text = node as XText;
                if (text != null) { sql.Append(text.Value); continue; }
                var child = node as XElement;
                if (child == null) continue;
                string tag = child.Name.LocalName;
                if (tag == "selectKey") continue;
                if (tag == "include")
                {
                    XElement fragment;
                    if (!fragments.TryGetValue((string)child.Attribute("refid"), out fragment))
                        throw new ConfigurationException("Statement " + Id + ": no sql fragment " + (string)child.Attribute("refid"));
                    Render(fragment, parameterObject, sql, false);
                    continue;
                }
                if (tag == "iterate")
                {
                    // <iterate property="List" conjunction="," open="" close="">(#List[].Field#)</iterate>: the body once per item,
                    // its List[] written List[i]
                    string property = (string)child.Attribute("property");
                    var items = (Values.Get(parameterObject, property) as IEnumerable ?? new object[0]).Cast<object>().ToList();
                    if (items.Count == 0) continue;
                    var parts = new List<string>();
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = new StringBuilder();
                        Render(child, parameterObject, item, false);
                        parts.Add(item.ToString().Replace(property + "[]", property + "[" + i + "]"));
                    }
                    string iteratePrepend = (string)child.Attribute("prepend");
                    if (iteratePrepend != null && !dropFirstPrepend) sql.Append(' ').Append(iteratePrepend).Append(' ');
                    dropFirstPrepend = false;
                    sql.Append((string)child.Attribute("open")).Append(string.Join((string)child.Attribute("conjunction") ?? "", parts)).Append((string)child.Attribute("close"));
                    continue;
                }
                if (tag != "dynamic" && !Holds(child, parameterObject)) continue;
                var body = new StringBuilder();
                Render(child, parameterObject, body, tag == "dynamic");
                if (body.ToString().Trim().Length == 0) continue;
                string prepend = (string)child.Attribute("prepend");
                if (prepend != null && !dropFirstPrepend) sql.Append(' ').Append(prepend).Append(' ');
                dropFirstPrepend = false;
                sql.Append(body);
            }
        }

        private static bool Holds(XElement tag, object parameterObject)
        {
            string property = (string)tag.Attribute("property");
            object value = property == null || tag.Name.LocalName.EndsWith("PropertyAvailable") ? parameterObject : Values.Get(parameterObject, property);
            string compare = (string)tag.Attribute("compareValue");
            string compareProperty = (string)tag.Attribute("compareProperty");
            if (compareProperty != null) compare = Convert.ToString(Values.Get(parameterObject, compareProperty), CultureInfo.InvariantCulture);
            bool isNull = value == null || value is DBNull;
            bool isEmpty = isNull || (value is string && ((string)value).Length == 0) || (value is ICollection && ((ICollection)value).Count == 0);
            switch (tag.Name.LocalName)
            {
                case "isNull": return isNull;
                case "isNotNull": return !isNull;
                case "isEmpty": return isEmpty;
                case "isNotEmpty": return !isEmpty;
                case "isEqual": return !isNull && Equal(value, compare);
                case "isNotEqual": return isNull || !Equal(value, compare);
                case "isGreaterThan": return !isNull && Compare(value, compare) > 0;
                case "isGreaterEqual": return !isNull && Compare(value, compare) >= 0;
                case "isLessThan": return !isNull && Compare(value, compare) < 0;
                case "isLessEqual": return !isNull && Compare(value, compare) <= 0;
                case "isParameterPresent": return parameterObject != null;
                case "isNotParameterPresent": return parameterObject == null;
                case "isPropertyAvailable": return Values.Has(parameterObject, property);
                case "isNotPropertyAvailable": return !Values.Has(parameterObject, property);
                default: throw new ConfigurationException("Unknown tag <" + tag.Name.LocalName + "> in a statement");
            }
        }

        private static bool Equal(object value, string compare)
        {
            if (value is bool) return string.Equals(value.ToString(), compare, StringComparison.OrdinalIgnoreCase);
            if (value is Enum) return value.ToString() == compare || Convert.ToInt64(value).ToString() == compare;
            return Convert.ToString(value, CultureInfo.InvariantCulture) == compare;
        }

        private static int Compare(object value, string compare)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(decimal.Parse(compare, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Reads and writes the properties of parameter and result objects, and converts values.</summary>
    internal static class Values
    {
        private static readonly ConcurrentDictionary<Type, Dictionary<string, MemberInfo>> members =
            new ConcurrentDictionary<Type, Dictionary<string, MemberInfo>>();

        private static Dictionary<string, MemberInfo> Members(Type type)
        {
            return members.GetOrAdd(type, t =>
            {
                var map = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0 && !map.ContainsKey(p.Name)) map[p.Name] = p;
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (!map.ContainsKey(f.Name)) map[f.Name] = f;
                return map;
            });
        }

        public static bool IsScalar(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(byte[]) || type == typeof(DateTimeOffset);
        }

        /// <summary>The value named by a property path: of a scalar parameter (the parameter itself), a dictionary or an object.</summary>
        public static object Get(object obj, string path)
        {
            if (obj == null || IsScalar(obj.GetType())) return obj;
            foreach (string segment in path.Split('.'))
            {
                if (obj == null) return null;
                // an item of a list property: Name[i]
                Match indexed = Regex.Match(segment, @"^(\w+)\[(\d+)\]$");
                string name = indexed.Success ? indexed.Groups[1].Value : segment;
                if (indexed.Success)
                {
                    obj = Get(obj, name);
                    obj = obj == null ? null : ((IList)obj)[int.Parse(indexed.Groups[2].Value)];
                    continue;
                }
                var dictionary = obj as IDictionary;
                if (dictionary != null)
                {
                    object key = dictionary.Contains(name) ? name : dictionary.Keys.Cast<object>().FirstOrDefault(k => string.Equals(k as string, name, StringComparison.OrdinalIgnoreCase));
                    obj = key == null ? null : dictionary[key];
                    continue;
                }
                MemberInfo member;
                if (!Members(obj.GetType()).TryGetValue(name, out member))
                    throw new DataMapperPropertyException("There is no readable property named '" + name + "' in class '" + obj.GetType().FullName + "'");
                obj = member is PropertyInfo ? ((PropertyInfo)member).GetValue(obj, null) : ((FieldInfo)member).GetValue(obj);
            }
            return obj;
        }

        public static bool Has(object obj, string name)
        {
            if (obj == null || name == null) return false;
            var dictionary = obj as IDictionary;
            return dictionary != null ? dictionary.Contains(name) : Members(obj.GetType()).ContainsKey(name);
        }

        public static Type MemberType(object obj, string name)
        {
            MemberInfo member;
            if (obj == null || name == null || obj is IDictionary || !Members(obj.GetType()).TryGetValue(name, out member)) return null;
            return member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
        }

        public static void Set(object obj, string name, object value)
        {
            var dictionary = obj as IDictionary;
            if (dictionary != null) { dictionary[name] = value; return; }
            MemberInfo member;
            if (obj == null || !Members(obj.GetType()).TryGetValue(name, out member)) return;
            var property = member as PropertyInfo;
            // a property with no setter takes the value in the field of its name, as IBatisNet sets fields (ParteModelo.materialType)
            if (property != null && !property.CanWrite) member = obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
            if (member is PropertyInfo) property.SetValue(obj, ConvertTo(value, property.PropertyType), null);
            else if (member != null) ((FieldInfo)member).SetValue(obj, ConvertTo(value, ((FieldInfo)member).FieldType));
        }

        public static object ToDb(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            if (value is char) return value.ToString();
            return value;
        }

        public static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull) return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target)));
            if (target == typeof(Guid)) return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            if (target == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (target == typeof(bool) && value is string) return ((string)value) == "1" || bool.Parse((string)value);
            if (target == typeof(char)) return value.ToString()[0];
            if (target == typeof(object)) return value;
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>One row as the result type: a scalar from the first column, a Hashtable or an object[] of the columns,
        /// or an object whose properties take the columns of the same name (or those of the result map).</summary>
        public static object Row(IDataRecord record, Type type, ResultMap resultMap)
        {
            if (IsScalar(type)) return ConvertTo(record.GetValue(0), type);
            if (type == typeof(object)) return record.GetValue(0) is DBNull ? null : record.GetValue(0);
            if (type == typeof(object[])) return Enumerable.Range(0, record.FieldCount).Select(i => record.IsDBNull(i) ? null : record.GetValue(i)).ToArray();
            object row = Activator.CreateInstance(type);
            var dictionary = row as IDictionary;
            if (resultMap != null)
            {
                // Only the property-to-column pairs of the result map are applied here. The map's
                // nested results, type handlers, null values and discriminators that IBatisNet
                // supports have no effect in this class. A column whose name matches no pair is
                // left unset, and name matching ignores case.
                foreach (var pair in resultMap.PropertyColumns)
                    for (int i = 0; i < record.FieldCount; i++)
                        if (string.Equals(record.GetName(i), pair.Value, StringComparison.OrdinalIgnoreCase)) Set(row, pair.Key, record.GetValue(i));
                return row;
            }
            var map = Members(type);
            for (int i = 0; i < record.FieldCount; i++)
            {
                object value = record.GetValue(i);
                if (dictionary != null) dictionary[record.GetName(i)] = value is DBNull ? null : value;
                else if (map.ContainsKey(record.GetName(i))) Set(row, record.GetName(i), value);
            }
            return row;
        }
    }

    [Serializable]
    public class DataMapperPropertyException : IBatisNet.DataMapper.Exceptions.DataMapperException
    {
        public DataMapperPropertyException(string message) : base(message) { }
    }

    /// <summary>Type names of the map files: aliases, the short names of common types, full type names.</summary>
    internal class TypeResolver
    {
        private readonly Dictionary<string, Type> aliases = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "integer", typeof(int) }, { "Int32", typeof(int) }, { "long", typeof(long) }, { "Int64", typeof(long) },
            { "short", typeof(short) }, { "Int16", typeof(short) }, { "byte", typeof(byte) }, { "decimal", typeof(decimal) },
            { "double", typeof(double) }, { "float", typeof(float) }, { "single", typeof(float) }, { "string", typeof(string) },
            { "bool", typeof(bool) }, { "boolean", typeof(bool) }, { "date", typeof(DateTime) }, { "datetime", typeof(DateTime) },
            { "guid", typeof(Guid) }, { "object", typeof(object) }, { "map", typeof(Hashtable) }, { "hashtable", typeof(Hashtable) },
            { "byte[]", typeof(byte[]) }, { "object[]", typeof(object[]) }, { "char", typeof(char) },
        };

        private readonly Dictionary<string, string> aliasNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Add(XElement typeAlias)
        {
            aliasNames[(string)typeAlias.Attribute("alias")] = (string)typeAlias.Attribute("type");
        }

        /// <summary>Resolved at first use: the classes' assemblies may load after the map is read.</summary>
        public Lazy<Type> Lazy(string name)
        {
            return new Lazy<Type>(() => { lock (this) return Resolve(name); });
        }

        public Type Resolve(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type type;
            if (aliases.TryGetValue(name, out type)) return type;
            string aliased;
            if (aliasNames.TryGetValue(name, out aliased)) return aliases[name] = Resolve(aliased);
            type = Type.GetType(name, false, true);
            if (type == null)
            {
                string fullName = name.Split(',')[0].Trim();
                type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false, true)).FirstOrDefault(t => t != null);
            }
            if (type == null) throw new ConfigurationException("Unknown type " + name);
            aliases[name] = type;
            return type;
        }
    }
}

namespace IBatisNet.DataMapper.Scope
{
    /// <summary>One run of a statement: its command, built by the statement's PreparedCommand.</summary>
    public class RequestScope
    {
        public IDbCommand IDbCommand { get; set; }
        public IBatisNet.DataMapper.MappedStatements.IMappedStatement MappedStatement { get; set; }
        public object ParameterObject { get; set; }
    }
}
