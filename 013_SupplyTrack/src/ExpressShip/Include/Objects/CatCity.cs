/*
 * Extends Catalog with a city's state and country, each stored as a numeric id plus a name, and a
 * CodigoISO3 string. The properties read and write their protected fields directly, with no
 * checks.
 */
using Brimelor.Shared.Constants;



namespace SupplyTrack.Objects
{
    public class CatCity : Catalog
    {
        public int IdState
        {
            get { return idState; }
            set { idState = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public int IdCountry
        {
            get { return idCountry; }
            set { idCountry = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public string CodigoISO3
        {
            get { return codigoISO3; }
            set { codigoISO3 = value; }
        }


        /// <summary>
        /// Ids start at -1 and strings start empty, so a value that was never assigned reads as -1
        /// rather than 0.
        /// </summary>
        protected int idState = -1;
        
        protected string state = string.Empty;

        protected int idCountry = -1;
        
        protected string country = string.Empty;

        protected string codigoISO3 = string.Empty;



    }
}
