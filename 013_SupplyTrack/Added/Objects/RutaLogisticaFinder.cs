// Written for the build: no first-commit file holds RutaLogisticaFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Id fields of RutaLogisticaFinder default to -1. The bool flags IncludelstIdCities,
    /// ShortestRoute and WithOriginDestinationDescription default to false.
    /// </summary>
    [Serializable]
    public class RutaLogisticaFinder
    {
        public string CPDestination { get; set; }
        public string CPOrigin { get; set; }
        public string Cultura { get; set; }
        /// <summary>
        /// Distance and TransitTime are strings, so any numeric comparison on them needs parsing
        /// first.
        /// </summary>
        public string Distance { get; set; }
        public int IdCiudadDestino { get; set; } = -1;
        public int IdCiudadOrigen { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public int IdQuoteDetail { get; set; } = -1;
        public int IdRutaLogistica { get; set; } = -1;
        public int IdTipoTransporte { get; set; } = -1;
        public int IdUMDistancia { get; set; } = -1;
        public bool IncludelstIdCities { get; set; }
        /// <summary>
        /// LstIdCities is a single string rather than a list. IncludelstIdCities is a separate
        /// bool, and nothing in the class ties the two together.
        /// </summary>
        public string LstIdCities { get; set; }
        public string Numero { get; set; }
        public bool ShortestRoute { get; set; }
        public string TransitTime { get; set; }
        public bool WithOriginDestinationDescription { get; set; }
        public string DestinationCity { get; set; }
        public string OriginCity { get; set; }
    }
}
