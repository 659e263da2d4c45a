// Interim: the part of SupplyTrack.Tools.Urls that Global (AutoTick) needs, copied from src/WEBLogistica/WEB/Tools/Urls.cs
// (abs, Tick). That file can't compile yet: it needs ReleaseDetail*, FacturaDetalle*, FacturaDetalleServicio* and
// SessionInfo. Delete this file when it comes into the build.
using System.Text;

namespace SupplyTrack.Tools
{
    public static class Urls
    {
        private static string abs(string url, params string[] queryItems)
        {
            StringBuilder sb = new StringBuilder(ApplicationSettings.SiteAddress);
            sb.Append(url);
            if (queryItems != null && queryItems.Length > 0)
            {
                sb.Append('?');
                for (int i = 0; i < queryItems.Length; i++)
                {
                    if (i > 0) sb.Append('&');
                    sb.Append(queryItems[i]);
                }
            }
            return sb.ToString();
        }

        public static string Tick()
        {
            return Urls.abs("/Servicios/Tick.ashx");
        }
    }
}
