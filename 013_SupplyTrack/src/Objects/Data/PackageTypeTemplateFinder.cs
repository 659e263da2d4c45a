/*
 * Plain holder for package-type-template filter values: template, package type, company and part
 * model ids plus a culture string. The ids default to -1 and the culture to empty. Every setter
 * stores its value unchanged.
 */
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
            
        public  class PackageTypeTemplateFinder
	{
        
          
           public int IdPackageTypeTemplate
           {
                get  { return idPackageTypeTemplate; }
	   		   
                set   {   idPackageTypeTemplate = value; }
		    }
           public int IdPackageType
           {
                get  { return idPackageType; }
	   		   
                set   {   idPackageType = value; }
		    }
           public int IdCompany
           {
                get  { return idCompany; }
	   		   
                set   {   idCompany = value; }
		    }
           /// <summary>
           /// Unlike BLMasterFinder.Culture, this setter keeps the whole string as given, so
           /// "es-MX" stays "es-MX" and null is accepted.
           /// </summary>
           public string Culture
           {
                get  { return culture; }
	   		   
                set   {   culture = value; }
		    }
           public int IdPartModel
           {
                get  { return idPartModel; }
	   		   
                set   {   idPartModel = value; }
		    }
            /// <summary>
            /// The -1 defaults mark ids that were not assigned.
            /// </summary>
            protected int idPackageTypeTemplate = -1;
            protected int idPackageType = -1;
            protected int idCompany = -1;
            protected string culture = string.Empty;
            protected int idPartModel = -1;
	}
}
