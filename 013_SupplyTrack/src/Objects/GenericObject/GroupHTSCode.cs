/*
 * Ties an HTS code to a material group and a country, with -1 meaning "no id set" for each id.
 */
namespace SupplyTrack.Objects
{
    public class GroupHTSCode
    {
        protected int idMaterialGroup = -1;
        protected int idHTSCode = -1;
        protected string hts = string.Empty;
        protected int idPais = -1;
        protected string country = string.Empty;
        /// <summary>
        /// Unlike the other strings, htsDescription has no initializer and is null until set.
        /// </summary>
        protected string htsDescription;

        public int IdMaterialGroup
        {
            get { return idMaterialGroup; }
            set { idMaterialGroup = value; }
        }

        public int IdHTSCode
        {
            get { return idHTSCode; }
            set { idHTSCode = value; }
        }

        public int IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }

        public string HTS
        {
            get { return hts; }
            set { hts = value; }
        }

        public string HTSDescription
        {
            get { return htsDescription; }
            set { htsDescription = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        /// <summary>
        /// Reads and writes the same idPais field as IdPais, so the two properties are aliases;
        /// setting either changes both.
        /// </summary>
        public int IdCountry
        {
            get { return idPais; }
            set { idPais = value; }
        }

        /// <summary>
        /// Read-only and always false; no field backs it.
        /// </summary>
        public bool Blocked
        {
            get { return false; }
        }

    }
}
