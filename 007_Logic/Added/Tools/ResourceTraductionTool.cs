// Written for the build: the translation of a text key from the application's SupplyTrack resources
// (App_GlobalResources/SupplyTrack), for controls whose own resource file lacks the key.
using System;
using System.Resources;
using System.Web;

namespace SupplyTrack.Tools
{
    public static class ResourceTraductionTool
    {
        /// <summary>The text of the SupplyTrack global resource named resourceName in the current UI culture; null when there
        /// is no such resource (or no web request), so that the caller can fall back to the key.</summary>
        public static string GetSupplyTrackTraduction(string resourceName)
        {
            if (string.IsNullOrEmpty(resourceName) || HttpContext.Current == null) return null;
            try
            {
                return HttpContext.GetGlobalResourceObject("SupplyTrack", resourceName) as string;
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
