// Written for the build: the ApplicationSettings members that 013 calls and the first-commit file lacks.
namespace SupplyTrack.Tools
{
    public static partial class ApplicationSettings
    {
        private static string ftpImports;
        /// <summary>Folder of the files to import; the web.config key FTPImports until a caller sets it.</summary>
        public static string FTPImports { get { return ftpImports ?? web_config("FTPImports", string.Empty); } set { ftpImports = value; } }
        public static string StrLogFile { get { return web_config("StrLogFile", string.Empty); } }
        public static string StrModuleValidatePED { get { return web_config("StrModuleValidatePED", "0"); } }
    }
}
namespace Brimelor.ExceptionHandler { }
