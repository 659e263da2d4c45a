// Written for the build: a customs broker's patent held by an entity (GT_PatentesXEntidad) and its search fields.
// No first-commit file holds them; members are the ones PatentXEntityDAL/BLL, the patents pages and the pedimento
// BLLs use.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PatentXEntity : Generic
    {
        [KeyProperty] public int IdPatent { get; set; } = -1;
        public int IdEntity { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        public string Number { get; set; }
        public string Name { get; set; }
        public string CURP { get; set; }
        public string RFC { get; set; }
        /// <summary>Kind of operation the patent serves (import/export...).</summary>
        public char Type { get; set; }
        public string TypeDescription { get; set; }
        public string CountryName { get; set; }
        /// <summary>The patent's number and country, as Pop_SearchEntryNumber's patent list shows it.</summary>
        public string NumCountryName { get; set; }
        public bool Active { get; set; }
        public string CompanyName { get; set; }
    }

    [Serializable]
    public class PatentXEntityFinder
    {
        public int IdPatent { get; set; } = -1;
        /// <summary>A patent to leave out of the search (the one being updated).</summary>
        public int AltIdPatent { get; set; } = -1;
        public int IdEntity { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        /// <summary>Companies sharing patents, comma separated.</summary>
        public string IdCompanies { get; set; }
        public int IdCatalog { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        public int IdAduana { get; set; } = -1;
        public int IdFIEL { get; set; } = -1;
        public string Number { get; set; }
        public string Name { get; set; }
        public string Curp { get; set; }
        public char? Type { get; set; }
        public bool Active { get; set; }
        public bool Update { get; set; }
        public string Culture { get; set; }
    }
}
