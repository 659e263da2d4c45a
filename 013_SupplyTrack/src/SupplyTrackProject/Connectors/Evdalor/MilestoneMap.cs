/*
 * Flat record of public fields with no logic, describing a milestone's location, contact, status
 * and order identifiers.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MilestoneMap
    {
        public string LocationType;
        public string Country;
        public string State;
        public string City;
        /// <summary>
        /// Coordinates are plain doubles with no range check.
        /// </summary>
        public double GeoLocationLatitude;
        public double GeoLocationLongitude;
        public string eMail;
        public string Status;
        public bool Exception;
        public int IdTransaction;
        public string TransportType;
        public string DocumentType;
        public string NumberOrder;
        public int IdCompany;
        public int Idsupplier;
        public int Consecutive;
    }
}
