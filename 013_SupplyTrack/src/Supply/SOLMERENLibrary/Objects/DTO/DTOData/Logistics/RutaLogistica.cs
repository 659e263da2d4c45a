/*
 * Represents one logistics route: its number, distance and transit time, transport type, origin
 * and destination ids and place names, and the list of ViasXRutaLogistica entries attached to it.
 * The class carries the table name ST_RutasLogisticas on SupplyTrackTable and marks
 * IdRutaLogistica as its KeyProperty. The setters for the six place-name strings and the via list
 * replace null with an empty value, so readers can use them without null checks. IdTipoTransporte
 * folds non-positive ids to -1 on read.
 */
namespace SupplyTrack.Objects
{
    using System.Collections.Generic;

    [SupplyTrackTable("ST_RutasLogisticas")]
    public class RutaLogistica : Generic
    {
        protected int idRutaLogistica = -1;
        protected string numero = string.Empty;
        protected bool activo = true;
        protected decimal distancia = 0.00m;
        protected int idTipoTransporte = -1;
        protected int idUMDistancia = -1;
        protected string originCity = string.Empty;
        protected string originState = string.Empty;
        protected string originCountry = string.Empty;
        protected string destinationCity = string.Empty;
        protected string destinationState = string.Empty;
        protected string destinationCountry = string.Empty;
        /// <summary>
        /// Each instance gets its own empty list, so adding vias to one route never touches another
        /// route's list.
        /// </summary>
        protected IList<ViasXRutaLogistica> lstVias = new List<ViasXRutaLogistica>();
        protected decimal transitTime = 0.00m;
        protected int idOrigin = -1;
        protected int idDestination = -1;
        protected string isoDestinationCountry = string.Empty;
        protected string isoOriginCountry = string.Empty;

        #region Properties



        [KeyProperty]
        public int IdRutaLogistica
        {
            get { return idRutaLogistica; }
            set { idRutaLogistica = value; }
        }

        public string Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        public decimal Distancia
        {
            get { return distancia; }
            set { distancia = value; }
        }

        public int IdTipoTransporte
        {
            // Any stored value of zero or below reads as -1. For example, setting 0 returns -1
            // while setting 7 returns 7; the raw field keeps whatever was set.
            get { return idTipoTransporte > 0 ? idTipoTransporte : -1; }
            set { idTipoTransporte = value; }
        }

        public int IdUMDistancia
        {
            get { return idUMDistancia; }
            set { idUMDistancia = value; }
        }

        public string OriginCity
        {
            get { return originCity; }
            // Null becomes string.Empty here and in the five place-name setters that follow, which
            // keeps all six of these properties non-null.
            set { originCity = value ?? string.Empty; }
        }

        public string OriginState
        {
            get { return originState; }
            set { originState = value ?? string.Empty; }
        }

        public string OriginCountry
        {
            get { return originCountry; }
            set { originCountry = value ?? string.Empty; }
        }

        public string DestinationCity
        {
            get { return destinationCity; }
            set { destinationCity = value ?? string.Empty; }
        }

        public string DestinationState
        {
            get { return destinationState; }
            set { destinationState = value ?? string.Empty; }
        }

        public string DestinationCountry
        {
            get { return destinationCountry; }
            set { destinationCountry = value ?? string.Empty; }
        }

        public IList<ViasXRutaLogistica> LstVias
        {
            get { return lstVias; }
            // Null is swapped for a new empty list; any other list is kept by reference, so later
            // changes the caller makes to it show through this property.
            set { lstVias = value ?? new List<ViasXRutaLogistica>(); }
        }
        public decimal TransitTime
        {
            get { return transitTime; }
            set { transitTime = value; }
        }

        public int IdOrigin
        {
            get { return idOrigin; }
            set { idOrigin = value; }
        }

        public int IdDestination
        {
            get { return idDestination; }
            set { idDestination = value; }
        }

        public string ISODestinationCountry
        {
            get { return isoDestinationCountry; }
            // Unlike the place-name setters, the two ISO country setters store null as given.
            set { isoDestinationCountry = value; }
        }

        public string ISOOriginCountry
        {
            get { return isoOriginCountry; }
            set { isoOriginCountry = value; }
        }
        #endregion
    }
}
