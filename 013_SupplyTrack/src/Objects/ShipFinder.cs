/*
 * Holds search criteria for ships as get/set properties: ship, carrier and company ids, which
 * start at -1, and a ship name, which starts as an empty string.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for ShipFinder.
	/// </summary>
	public class ShipFinder
	{
		public ShipFinder()
		{
			
		}
        #region " ATTRIBUTES "

        /// <summary>
        /// These defaults stay in place until a caller assigns a value; no property validates or
        /// derives anything.
        /// </summary>
        protected int idShip = -1;
        protected int idCarrier3 = -1;
        protected int idCompany = -1;
        protected string shipName = System.String.Empty;

        #endregion

		#region " PROPERTIES "

        public string ShipName
        {
            get { return shipName; }
            set { shipName = value;}
        }

        public int IdCarrier3
        {
            get { return idCarrier3; }
            set { idCarrier3 = value;}
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value;}
        }

        public int IdShip
        {
            get { return idShip; }
            set { idShip = value;}
        }

		#endregion
	}
}
