/*
 * Plain data holder linking a company, a customer and a ship-to location, with an int row id and a
 * modification timestamp. Each property only reads or writes its backing field.
 */
using System;

namespace SupplyTrack.Objects
{
    public class CustomBrokerbyCustomer
    {
        int idCustomBrokerbyCustomer;

        public int IdCustomBrokerbyCustomer
        {
            get { return idCustomBrokerbyCustomer; }
            set { idCustomBrokerbyCustomer = value; }
        }

        int idCompany;

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        int idCustomer;

        public int IdCustomer
        {
            get { return idCustomer; }
            set { idCustomer = value; }
        }

        int idShipToLocation;

        public int IdShipToLocation
        {
            get { return idShipToLocation; }
            set { idShipToLocation = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset ModifiedDate is DateTime.MinValue rather than
        /// null.
        /// </summary>
        DateTime modifiedDate;

        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }
	
    }
}
