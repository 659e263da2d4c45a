// Working replacement of IBatisNet.DataMapper.Configuration, written from its callers (not the vendor's code):
// DomSqlMapBuilder reads an SqlMap config file (properties, data source, provider, type aliases, list of map files)
// and the map files (parameterMaps, resultMaps, sql fragments and select/insert/update/delete/procedure/statement by id).
// The provider is always MySqlConnector on MariaDB; the provider name of the file is read and not used.
// A ${name} in the files takes the value of the property `name`; an environment variable of that name overrides it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.MappedStatements;

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        public const string DEFAULT_FILE_CONFIG_NAME = "SqlMap.config";

        private class Watched
        {
            public ISqlMapper Mapper;
            public List<FileSystemWatcher> Watchers = new List<FileSystemWatcher>();
            public HashSet<string> Files = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public List<ConfigureHandler> Handlers = new List<ConfigureHandler>();
        }

        private static readonly Dictionary<string, Watched> watched = new Dictionary<string, Watched>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A path relative to the application's folder (the site root of a web application).</summary>
        internal static string Resolve(string path)
        {
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = new Uri(path).LocalPath;
            if (path.StartsWith("~/")) path = path.Substring(2);
            return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        public ISqlMapper Configure()
        {
            return Configure(DEFAULT_FILE_CONFIG_NAME);
        }

        public ISqlMapper Configure(string resource)
        {
            return Build(Resolve(resource), null);
        }

        /// <summary>Configures from the file (kept while its files don't change) and calls the handler when
        /// the config file or one of its map files changes.</summary>
        public ISqlMapper ConfigureAndWatch(string resource, ConfigureHandler configureDelegate)
        {
            string path = Resolve(resource);
            lock (watched)
            {
                Watched w;
                if (!watched.TryGetValue(path, out w))
                {
                    w = new Watched();
                    w.Mapper = Build(path, w.Files);
                    w.Files.Add(path);
                    foreach (string folder in w.Files.Select(Path.GetDirectoryName).Distinct(StringComparer.OrdinalIgnoreCase))
                    {
                        var watcher = new FileSystemWatcher(folder);
                        FileSystemEventHandler changed = (s, e) => Changed(path, e.FullPath);
                        watcher.Changed += changed;
                        watcher.Created += changed;
                        watcher.Renamed += (s, e) => Changed(path, e.FullPath);
                        watcher.EnableRaisingEvents = true;
                        w.Watchers.Add(watcher);
                    }
                    watched[path] = w;
                }
                if (configureDelegate != null && !w.Handlers.Contains(configureDelegate)) w.Handlers.Add(configureDelegate);
                return w.Mapper;
            }
        }

        public ISqlMapper ConfigureAndWatch(ConfigureHandler configureDelegate)
        {
            return ConfigureAndWatch(DEFAULT_FILE_CONFIG_NAME, configureDelegate);
        }

        private static void Changed(string configPath, string file)
        {
            List<ConfigureHandler> handlers;
            lock (watched)
            {
                Watched w;
                if (!watched.TryGetValue(configPath, out w) || !w.Files.Contains(Path.GetFullPath(file))) return;
                watched.Remove(configPath);
                w.Watchers.ForEach(watcher => watcher.Dispose());
                handlers = w.Handlers;
            }
            foreach (var handler in handlers) handler(null);
        }

        private static ISqlMapper Build(string configPath, HashSet<string> files)
        {
            try
            {
                var properties = new Dictionary<string, string>();
                XElement config = Load(configPath, properties, true);
                // Only the dataSource element is read here; no provider is looked up, so the
                // connection string always goes to the MySqlConnector-based DataSource, unlike
                // iBATIS.NET, which uses the ADO.NET provider the config names.
                var dataSourceElement = Elements(config, "dataSource").FirstOrDefault();
                if (dataSourceElement == null) throw new ConfigurationException("No dataSource in " + configPath);
                var dataSource = new DataSource
                {
                    Name = (string)dataSourceElement.Attribute("name"),
                    ConnectionString = (string)dataSourceElement.Attribute("connectionString"),
                };
                var types = new TypeResolver();
                foreach (var alias in Elements(config, "typeAlias")) types.Add(alias);
                var statements = new Dictionary<string, MappedStatement>();
                foreach (var sqlMap in Elements(config, "sqlMap"))
                {
                    string file = (string)sqlMap.Attribute("resource") ?? (string)sqlMap.Attribute("url");
                    if (file == null) throw new ConfigurationException("sqlMap without resource or url in " + configPath);
                    file = Resolve(file);
                    if (files != null) files.Add(file);
                    ReadMap(Load(file, properties, false), types, statements);
                }
                return new SqlMapper(dataSource, statements);
            }
            catch (ConfigurationException) { throw; }
            catch (Exception ex)
            {
                throw new ConfigurationException("Unable to read the SqlMap configuration " + configPath + ": " + ex.Message, ex);
            }
        }

        private static IEnumerable<XElement> Elements(XElement root, string localName)
        {
            return root.Descendants().Where(e => e.Name.LocalName == localName);
        }

        /// <summary>Reads a file with its ${name} replaced; the config file first collects its properties.</summary>
        private static XElement Load(string path, Dictionary<string, string> properties, bool isConfig)
        {
            if (!File.Exists(path)) throw new ConfigurationException("File not found: " + path);
            string text = File.ReadAllText(path);
            if (isConfig)
            {
                var properties0 = Elements(XElement.Parse(text), "properties").FirstOrDefault();
                if (properties0 != null)
                {
                    var entries = properties0.Elements().ToList();
                    string resource = (string)properties0.Attribute("resource") ?? (string)properties0.Attribute("url");
                    if (resource != null) entries.AddRange(XElement.Load(Resolve(resource)).Descendants());
                    foreach (var entry in entries)
                        if (entry.Attribute("key") != null) properties[(string)entry.Attribute("key")] = (string)entry.Attribute("value");
                }
            }
            text = Regex.Replace(text, @"\$\{([^}]+)\}", m =>
            {
                string name = m.Groups[1].Value, value = Environment.GetEnvironmentVariable(name);
                if (!string.IsNullOrEmpty(value) || properties.TryGetValue(name, out value)) return System.Security.SecurityElement.Escape(value);
                return m.Value;
            });
            return XElement.Parse(text, LoadOptions.PreserveWhitespace);
        }

        private static void ReadMap(XElement map, TypeResolver types, Dictionary<string, MappedStatement> statements)
        {
            string ns = (string)map.Attribute("namespace");
            foreach (var alias in Elements(map, "typeAlias")) types.Add(alias);
            var parameterMaps = new Dictionary<string, XElement>();
            foreach (var pm in Elements(map, "parameterMap")) parameterMaps[(string)pm.Attribute("id")] = pm;
            var resultMaps = new Dictionary<string, ResultMap>();
            foreach (var rm in Elements(map, "resultMap"))
                resultMaps[(string)rm.Attribute("id")] = new ResultMap(types.Lazy((string)rm.Attribute("class")),
                    rm.Elements().Where(e => e.Name.LocalName == "result")
                      .ToDictionary(e => (string)e.Attribute("property"), e => (string)e.Attribute("column") ?? (string)e.Attribute("property")));
            var fragments = new Dictionary<string, XElement>();
            foreach (var sql in Elements(map, "sql")) fragments[(string)sql.Attribute("id")] = sql;
            string[] kinds = { "select", "insert", "update", "delete", "procedure", "statement" };
            foreach (var element in Elements(map, "statements").SelectMany(s => s.Elements()).Where(e => kinds.Contains(e.Name.LocalName)))
            {
                var statement = new MappedStatement(element, types, parameterMaps, resultMaps, fragments);
                statements[statement.Id] = statement;
                // Each statement in a map with a namespace is registered under both its bare id
                // and namespace.id, whatever the settings say, unlike iBATIS.NET, where the
                // useStatementNamespaces setting chooses one of the two keys.
                if (ns != null) statements[ns + "." + statement.Id] = statement;
            }
        }
    }
}
