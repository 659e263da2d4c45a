/*
 * Declares a record of a date range plus integer identifiers, and a derived type that adds string
 * fields and redeclares IdPatente.
 */
using System;
using SupplyTrack.Custom;
using SupplyTrack.Objects;
using SupplyTrack.Objects.CustomFinders;
using static SupplyTrack.Objects.Inventory;
using SupplyTrack.Objects.Maquila;
using Time.Objects;

namespace SupplyTrack.Objects 
{
    public class ManifestacionValorXPeriodo
    {
        public int IdManifestacionValorXPeriodo { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public int IdRegimenXPeriodo { get; set; }
        public int IdProveedorXPeriodo { get; set; }
        public int IdCompany { get; set; }
        public int IdPatente { get; set; }

    }

    public class ManifestacionValorXPeriodoFinder : ManifestacionValorXPeriodo
    {
        public string NumeroPedimento { get; set; }
        public string NumeroFactura { get; set; }
        /// <summary>
        /// The new modifier hides the base IdPatente rather than overriding it; code holding the
        /// object as ManifestacionValorXPeriodo reads the base value, so the two can differ.
        /// </summary>
        public new int IdPatente { get; set; }
        public string Regimen { get; set; }
        public string ProveedorRazonSocial { get; set; }
    }
}
