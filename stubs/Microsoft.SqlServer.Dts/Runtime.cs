// Microsoft.SqlServer.Dts.Runtime: a plain stand-in for the SSIS runtime, written from what SupplyTrack (013) calls.
// It keeps the package path and variables it is given; the SSIS engine is not rebuilt, so a package run fails.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Dts.Runtime
{
    public enum DTSExecResult { Success, Failure, Completion, Canceled }

    public class Variable { public string Name { get; set; } public object Value { get; set; } }

    public class Variables
    {
        private readonly Dictionary<string, Variable> items = new Dictionary<string, Variable>();
        /// <summary>
        /// A name not yet present adds a new empty variable here, unlike SSIS, where the indexer
        /// throws for a name the package does not hold.
        /// </summary>
        public Variable this[object name] => items.TryGetValue(name.ToString(), out Variable v) ? v : items[name.ToString()] = new Variable { Name = name.ToString() };
    }

    public class ConnectionManager { public string ConnectionString { get; set; } }

    public class Connections
    {
        private readonly Dictionary<string, ConnectionManager> items = new Dictionary<string, ConnectionManager>();
        /// <summary>
        /// Likewise, an unknown name adds a connection manager here, where SSIS throws.
        /// </summary>
        public ConnectionManager this[object name] => items.TryGetValue(name.ToString(), out ConnectionManager c) ? c : items[name.ToString()] = new ConnectionManager();
    }

    public class DtsError { public string Description { get; set; } }

    public class DtsContainer
    {
        public Variables Variables { get; } = new Variables();
        public List<DtsError> Errors { get; } = new List<DtsError>();

        public DTSExecResult Execute()
        {
            Errors.Add(new DtsError { Description = "The SSIS runtime is not available: the package was not run." });
            return DTSExecResult.Failure;
        }
    }

    public class Package : DtsContainer
    {
        public string Path { get; set; }
        public Connections Connections { get; } = new Connections();
    }

    public class Application
    {
        public Package LoadPackage(string fileName, object events, bool loadNeutral) => new Package { Path = fileName };
    }
}

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper { internal class NamespaceMarker { } }
