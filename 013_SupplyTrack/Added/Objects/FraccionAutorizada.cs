// Written for the build: no first-commit file holds FraccionAutorizada; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FraccionAutorizada
    {
        public decimal Cantidad { get; set; }
        public decimal? CantidadNotificacion { get; set; }
        public string CUM { get; set; }
        public DateTime? FechaFin { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaNotificacion { get; set; }
        public string HTSCode { get; set; }
        public int? IdFraccionAutorizada { get; set; }
        public int? IdPedimento { get; set; }
        public string NumeroAutorizacion { get; set; }
        public decimal ValorDolaresFactura { get; set; }
        public decimal? ValorDolaresNotificacion { get; set; }
        public bool Activo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>The culture of the unit's name (CUM) the search reads: the request's, the signed-in user's.</summary>
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        public int IdCompania { get; set; }
        public int IdCountry { get; set; }
        public int IdFraccion { get; set; }
        public int IdUMC { get; set; }
    }
}
