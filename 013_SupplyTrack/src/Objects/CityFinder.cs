/*
 * Holds search criteria for cities, from continent and country ids down to location codes and port
 * names, as get/set properties. Setting Iata, Icao or AirportName recomputes the protected airport
 * flag from whether the new value is non-empty. Setting SeaportCode or SeaportName does the same
 * for seaport. Neither flag has a public property in this class.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Descripción breve de CityFinder.
	/// </summary>
	public class CityFinder
	{
		public CityFinder()
		{
		}
		
		#region "Attributes"
        /// <summary>
        /// Ids start at -1 and strings start empty, as in the other finders.
        /// </summary>
        protected int idContinent = -1;
        protected int idCountry = -1;
        protected int idCity = -1;
        protected int idState = -1;
        protected string locode = System.String.Empty;
        protected string iata = System.String.Empty;
        protected string icao = System.String.Empty;
        protected string seaportCode = System.String.Empty;
        protected string airportName = System.String.Empty;
        protected string seaportName = System.String.Empty;
        protected string railroadName = System.String.Empty;
        protected string lstFunctions = System.String.Empty;

        /// <summary>
        /// Each flag follows only the last setter called. For example, setting Iata to "ABC" and
        /// then Icao to an empty string leaves airport false even though Iata is still filled.
        /// </summary>
        protected bool seaport = false;
        protected bool airport = false;

		#endregion
		
		#region"Properties"
		
		public string RailroadName
		{
			get { return railroadName; }
			set { railroadName = value;}
		}
		
		public string Iata
		{
			get { return iata; }
			// A null or empty value clears the flag; any other string, even whitespace, sets it.
			set { iata = value; airport = (!string.IsNullOrEmpty(iata));}
		}
		
		public string Icao
		{
			get { return icao; }
			set { icao = value; airport = (!string.IsNullOrEmpty(icao));}
		}
		
		public string SeaportCode
		{
			get { return seaportCode; }
			set { seaportCode = value; seaport = (!string.IsNullOrEmpty(seaportCode));}
		}
		
		public string AirportName
		{
			get { return airportName; }
			set { airportName = value; airport = (!string.IsNullOrEmpty(airportName));}
		}
		
		public string SeaportName
		{
			get { return seaportName; }
			set { seaportName = value; seaport = (!string.IsNullOrEmpty(seaportName));}
		}
		
		public string LstFunctions
		{
			get { return lstFunctions; }
			set { lstFunctions = value;}
		}

        public int IdContinent
        {
            get { return idContinent; }
            set { idContinent = value;}
        }

        public int IdCountry
        {
            get { return idCountry; }
            set { idCountry = value;}
        }

        public int IdState
        {
            get { return idState; }
            set { idState = value;}
        }

        public string Locode
        {
            get { return locode; }
            set { locode = value;}
        }

        public int IdCity
        {
            get { return idCity; }
            set { idCity = value;}
        }
		#endregion
	}
}
