// Written for the build: the site's resource expressions (<%$ Resources:Class, Key %>) read the App_GlobalResources
// classes built into this assembly (Resources.<Class>, beside this file), as ASP.NET reads App_GlobalResources; Mono's
// own provider looks for that folder's assembly, which this site has not (Web.config's globalization names this one).
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Web.Compilation;

namespace SupplyTrack.Resources
{
    public class GlobalResourceProviderFactory : ResourceProviderFactory
    {
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            // Mono hands the class key with its namespace (Resources.Class), ASP.NET without it
            string name = classKey.StartsWith("Resources.", StringComparison.Ordinal) ? classKey : "Resources." + classKey;
            return new Provider(typeof(GlobalResourceProviderFactory).Assembly.GetType(name));
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            return new Provider(null);
        }

        private class Provider : IResourceProvider
        {
            private readonly ResourceManager manager;

            public Provider(Type resources)
            {
                PropertyInfo property = resources == null ? null : resources.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                manager = property == null ? null : (ResourceManager)property.GetValue(null, null);
            }

            public object GetObject(string resourceKey, CultureInfo culture)
            {
                return manager == null ? null : manager.GetObject(resourceKey, culture ?? CultureInfo.CurrentUICulture);
            }

            public IResourceReader ResourceReader { get { return null; } }
        }
    }
}
