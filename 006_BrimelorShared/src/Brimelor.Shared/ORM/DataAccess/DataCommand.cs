using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Reflection;
using System.Text;
using System.Linq;
using Microsoft.ApplicationBlocks.Data;

namespace Brimelor.Shared.ORM.DataAccess
{
    public class DataCommand
    {
        /// <summary>
        /// obsahuje text prikazu
        /// </summary>
        public readonly string CommandText;

        /// <summary>
        /// obsahuje referenci na connection
        /// </summary>
        public readonly DataConnection Connection;

        /// <summary>
        /// obsahuje zadane parametry
        /// </summary>
        public readonly IDictionary<string, object> Parameters;

        /// <summary>
        /// obsahuje instanci sablony (template command)
        /// </summary>
        public readonly TemplateCommand Template;


        /// <summary>
        /// provede nastaveni timeoutu pro vykonani prikazu
        /// </summary>
        public int TimeoutSeconds = (15 * 60);

        /// <summary>
        /// vytvori instanci datoveho prikazu
        /// </summary>
        /// <param name="connection">konexe</param>
        /// <param name="commandText">text prikazu</param>
        public DataCommand(DataConnection connection, string commandText)
        {
            Connection = connection;
            CommandText = commandText;

            Parameters = new Dictionary<string, object>();
            Template = null;
        }

        /// <summary>
        /// vytvori instanci datoveho prikazu
        /// </summary>
        /// <param name="connection">konexe</param>
        /// <param name="builder">okecovatko nad prikazem</param>
        public DataCommand(DataConnection connection, DataCommandBuilder builder)
        {
            Connection = connection;
            CommandText = builder.CommandText;

            Parameters = builder.Parameters;
            Template = null;
        }

        /// <summary>
        /// vytvori instanci datoveho prikazu
        /// </summary>
        /// <param name="connection">konexe</param>
        /// <param name="template">sablona prikazu s parametry</param>
        public DataCommand(DataConnection connection, TemplateCommand template)
        {
            Connection = connection;
            CommandText = template.CommandText;

            Parameters = new Dictionary<string, object>();
            Template = template;
        }

        /// <summary>
        /// prida novy parametr do prikazu
        /// </summary>
        /// <param name="name">jmeno parametru</param>
        /// <param name="value">hodnota parametru</param>
        /// <returns>reference aktualni instance</returns>
        public DataCommand AddParameter(string name, object value)
        {
            Parameters.Add(name, value);
            return this;
        }

        /// <summary>
        /// prida parametry prikazu na zaklade vlastnosti objektu. 
        /// Rozvine objekt do jeho vlastnosti, ty budou navazany jako jednotlive parametry
        /// </summary>
        /// <param name="obj">objekt, ktery chceme navazat do prikazu</param>
        /// <returns>reference aktualni instance</returns>
        public DataCommand AddParameters(object obj)
        {
            if (obj != null)
            {
                foreach (var pm in GetParametersFrom(obj.GetType()))
                {

                    var name = pm.Name;
                    var p = pm.ProperyInfo;
                    var query = pm.CanSelect;


                    if (p.CanRead && p.GetIndexParameters().Length == 0)
                    {
                        var value = p.GetValue(obj, null);

                        if (query)
                        {
                            AddParameter(name, value);
                        }
                    }
                    
                }
                
            }
            return this;
        }

        public static List<ParametersClass> GetParametersFrom(Type type)
        {
            List<ParametersClass> resultParameter = new List<ParametersClass>();

            var props = type.GetProperties();
            foreach (var p in props)
            {
                var i_prop = (PropertyInfo)null;
                var interfaces = type.GetInterfaces();

                foreach (var i in interfaces)
                {

                    var piops = i.GetProperties();
                    foreach (var piop in piops)
                    {
                        if (piop.Name == p.Name)
                        {
                            i_prop = piop;
                            break;
                        }
                    }
                }

                bool interfaceContainsAttribute = false;
                if (i_prop != null)
                {
                    interfaceContainsAttribute = i_prop.GetCustomAttributes(true).Length > 0;
                }

                bool propContainsAttribute = p.GetCustomAttributes(true).Length > 0;
                bool canSelect = true;
                if (propContainsAttribute)
                {
                    var attributes = p.GetCustomAttributes(true);
                    foreach (var attribute in attributes)
                    {
                        if (attribute is NotSelectAttribute)
                        {
                            canSelect = false;
                        }
                    }

                }
                else if (interfaceContainsAttribute)
                {
                    var attributes = i_prop.GetCustomAttributes(true);
                    foreach (var attribute in attributes)
                    {
                        if (attribute is NotSelectAttribute)
                        {
                            canSelect = false;
                        }
                    }
                }

                if(p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    if (canSelect)
                    {
                        var parameter = new ParametersClass();
                        parameter.Name = "@" + p.Name;
                        parameter.ProperyInfo = p;
                        parameter.CanSelect = canSelect;

                        resultParameter.Add(parameter);
                    }
                }


            }
            return resultParameter;
        }

        public class ParametersClass
        {
            public string Name { get; set; }

            public PropertyInfo ProperyInfo { get; set; }

            public bool CanSelect { get; set; }

        }

        /// <summary>
        /// prida dalsi parametry do prikazu
        /// </summary>
        /// <param name="pmap">slovnik jmen a hodnot parametru</param>
        /// <returns>reference aktualni instance</returns>
        public DataCommand AddParameters(IDictionary<string, object> pmap)
        {
            foreach (KeyValuePair<string, object> item in pmap)
            {
                Parameters.Add(item.Key, item.Value);
            }
            return this;
        }

        /// <summary>
        /// provede prikaz typu Update. Command musi volat prikaz INSERT/UPDATE/DELETE.
        /// </summary>
        /// <returns>pocet ovlivnenych zaznamu</returns>
        public int ExecuteUpdate()
        {
            using (var cmd = create_command())
            {
                lock (cmd.Connection)
                {
                    try
                    {
                        return SqlHelper.ExecuteNonQuery(Connection.ConnectionString, CommandType.Text, cmd.CommandText, cmd.Parameters.Cast<SqlParameter>().ToArray());
                    }
                    catch(SqlException e)
                    {
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// prikaz se spusti a vrati se pocet prvku, musi se volat SELECT do command textu
        /// </summary>
        /// <returns>pocet navracenych zaznamu</returns>
        public long ExecuteCount()
        {
            try
            {
                long count = 0;

                using (var cmd = create_command())
                {
                    lock (cmd.Connection)
                    {
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                count++;
                            }
                        }
                    }
                }
                return count;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// spusti se prikaz a vrati se hodnota ze scalarni funkce
        /// </summary>
        /// <typeparam name="T">navratovy parametr</typeparam>
        /// <returns>vraci navratovou hodnotu funkce</returns>
        public T ExecuteScalar<T>()
        {
            using (var cmd = this.create_command())
            {
                object obj;
                lock (cmd.Connection)
                {
                    try
                    {
                        obj = SqlHelper.ExecuteScalar(Connection.ConnectionString, CommandType.Text, cmd.CommandText, cmd.Parameters.Cast<SqlParameter>().ToArray());
                    }
                    catch (SqlException e)
                    {
                        throw e;
                    }
                }

                if (obj != null && obj is T == false)
                {
                    obj = (T)Convert.ChangeType(obj, typeof(T));
                }

                return (T)obj;
            }
        }

        /// <summary>
        /// prikaz se spusti a vrati vsechny prvky z prvniho sloupce v poli
        /// </summary>
        /// <typeparam name="T">navratovy typ</typeparam>
        /// <returns>pole s vyznamovymi hodnotami</returns>
        public T[] ExecuteArray<T>()
        {
            try
            {
                using (var cmd = this.create_command())
                {
                    lock (cmd.Connection)
                    {
                        using (var reader = cmd.ExecuteReader())
                        {
                            var list = new List<T>();
                            do
                            {
                                while (reader.Read())
                                {
                                    object obj = reader.GetValue(0);

                                    if (obj != null && obj is T == false)
                                    {
                                        obj = Convert.ChangeType(obj, typeof(T));
                                    }
                                    list.Add((T)obj);
                                }

                            } while (reader.NextResult());

                            return list.ToArray();
                        }
                    }

                }
            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// provede se prikaz a vrati se prvni radek ze bd rozmapovany na strukturu T. pokud prikaz vrati vice
        /// radku, vyhodi se vyjimka. tato metoda musi mit v prikazu nastaven aspon jeden vyznamovy atribut
        /// jinak je prikaz nespustitelny a vrati vyjimku. tato metoda je uzitecna pri vybirani jednoho radku z bd.
        /// </summary>
        /// <typeparam name="T">parametr mapovaci objekt</typeparam>
        /// <returns>vrati mapovany objekt</returns>
        public T ExecuteObject<T>()
        {
            try
            {
                using (var cmd = this.create_command())
                {
                    lock (cmd.Connection)
                    {
                        using (var reader = new ObjectReader<T>(cmd, Connection.ConnectionString))
                        {
                            var first = reader.ReadNext();
                            if (reader.ReadNext() != null)
                            {
                                throw new Exception("too much results");
                            }
                            return first;
                        }
                    }
                }
            }
            
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// provede se prikaz a vrati se rozmapovane pole zaznamu ze bd na strukturu T.
        /// </summary>
        /// <typeparam name="T">mapovaci struktura</typeparam>
        /// <returns>vraci pole mapovanych hodnot</returns>
        public IList<T> ExecuteObjects<T>()
        {
            try
            {
                using (var cmd = this.create_command())
                {
                    lock (cmd.Connection)
                    {
                        using (var reader = new ObjectReader<T>(cmd, Connection.ConnectionString))
                        {
                            var list = new List<T>();
                            var item = reader.ReadNext();
                            while (item != null)
                            {
                                list.Add(item);
                                item = reader.ReadNext();
                            }


                            return list;
                        }
                    }
                }

            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        [Obsolete("Use the method with delegate instead.")]
        public ObjectReader<T> ExecuteReader<T>()
        {
            try
            {
                using (var cmd = this.create_command())
                {
                    lock (cmd.Connection)
                    {
                        var rdr = new ObjectReader<T>(cmd, Connection.ConnectionString);
                        return rdr;
                    }
                }
            }
            catch (SqlException e)
            {
                throw e;
            }
        }


        /// <summary>
        /// provadi se zadany objekt, ktery vrati a precte radky v databazi. Oproti metode ExecuteObjects<T> se 
        /// zpracovava kazdy radek hned a nikoli az vsechny.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="action">delegat ktery zpracovava prectena data</param>
        /// <returns>pocet zpracovanych radku</returns>
        public int ExecuteReader<T>(ObjectReaderDelegate<T> action)
        {
            try
            {
                int counter = 0;

                using (var cmd = this.create_command())
                {
                    lock (cmd.Connection)
                    {
                        var rdr = new ObjectReader<T>(cmd, Connection.ConnectionString);
                        using (rdr)
                        {
                            foreach (T element in rdr)
                            {
                                if (action(element))
                                {
                                    counter++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            
                        }
                    }
                }

                return counter;
            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// provede command a vrati vysledek jako DataSet
        /// </summary>
        /// <returns>data set s daty</returns>
        public DataSet ExecuteDataSet()
        {
            try
            {
                using (var cmd = create_command())
                {
                    lock (cmd.Connection)
                    {
                        var adap = new SqlDataAdapter(cmd);

                        var dataset = new DataSet();

                        adap.Fill(dataset);

                        return dataset;
                    }
                }
            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// prikaz ma vratit DataTable. pokud je vice DataTable, vyzvihne se prvni z pole
        /// </summary>
        /// <returns>datatable z prikazu</returns>
        public DataTable ExecuteDataTable()
        {
            try
            {
                using (var cmd = create_command())
                {
                    lock (cmd.Connection)
                    {
                        var adap = new SqlDataAdapter(cmd);

                        var datatable = new DataTable();

                        adap.Fill(datatable);

                        return datatable;
                    }
                }
            }
            catch (SqlException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// vrati instanci SqlCommand
        /// </summary>
        /// <returns>instance command</returns>
        private SqlCommand create_command()
        {
            if (Template != null && Template.Parameters != null)
            {
                foreach (var tp in Template.Parameters)
                {
                    var pname = tp.Name;

                    if (Parameters.ContainsKey(pname) == false)
                    {
                        throw new DataException("missing parameter '" + pname + "' in command '" + Template.Name + "'");
                    }
                }
            }

            var cmd = Connection.create_command(CommandText, Parameters, TimeoutSeconds);
            return cmd;
        }

        /// <summary>
        /// previest prikaz na retezec vcetne deklarace parametru.
        /// </summary>
        public string DebugCommand
        {
            get { return GenerateDebugCommand(Parameters, CommandText); }
        }

        /// <summary>
        /// nageneruje kod vykonavaneho prikazu. parametry jsou zahrnuty do bloku
        /// DECLARE @key AS TYPE = value a omotany prikaz command text.
        /// </summary>
        /// <param name="parameters">parametry</param>
        /// <param name="commandText">command text</param>
        /// <returns>vrati SQL kod do retezce</returns>
        public static string GenerateDebugCommand(IDictionary<string, object> parameters, string commandText)
        {
            var builder = new StringBuilder();

            builder.AppendLine("/* debug command " + DateTime.Now.ToString("yyyyMMddHHmmss") + " */");
            builder.AppendLine();

            builder.AppendLine("/* parameters */");
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    builder.AppendLine("DECLARE " + parameter.Key + " AS " + SQL.ComputeDataType(parameter.Value) + " = " + SQL.Stringify(parameter.Value));
                }
            }

            builder.AppendLine();
            
            builder.AppendLine("/* command text */");
            builder.Append(commandText);

            return builder.ToString();
        }
    }
}
