// Written for the build: the paths of the report resources that 013's ReleaseBLL asks clsImpresionDocumentos for.
// They are the site's files (~/Recursos/Plantillas, ~/Reportes) and the temporary folder of the settings.
using System.IO;
using System.Web;
using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsImpresionDocumentos
    {
        public static string GetRecibootroXSLPath()
        {
            return MapSitePath("~/Recursos/Plantillas/ReciboOtro.xslt");
        }

        public static string GetEventXSLPath()
        {
            return MapSitePath("~/Recursos/Plantillas/Event.xslt");
        }

        public static string GetReleaseReportPath()
        {
            return MapSitePath("~/Reportes/ReciboOtro.rpt");
        }

        /// <summary>The temporary folder (FolderTempFiles, else the system's), ending in a separator.</summary>
        public static string GetTemporalPath()
        {
            string folder = ApplicationSettings.FolderTempFiles;
            if (string.IsNullOrEmpty(folder))
                folder = Path.GetTempPath();
            else if (folder.StartsWith("~"))
                folder = MapSitePath(folder);
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }

        private static string MapSitePath(string virtualPath)
        {
            return HttpContext.Current != null
                ? HttpContext.Current.Server.MapPath(virtualPath)
                : Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, virtualPath.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
