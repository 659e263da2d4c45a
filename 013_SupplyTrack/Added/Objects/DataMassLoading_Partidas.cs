// Written for the build: no first-commit file holds DataMassLoading_Partidas; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_Partidas
    {
        /// <summary>
        /// Every loaded value is a string, including amounts, rates and quantities such as Importe,
        /// Tasa, CantidadUMC and CantidadUMT. Only the ids, the counters and the two bools are
        /// typed.
        /// </summary>
        public string AduanaSeccion { get; set; }
        public string CantidadUMC { get; set; }
        public string CantidadUMT { get; set; }
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        public string Contribucion { get; set; }
        public string Descripcion { get; set; }
        public string FormaPago { get; set; }
        public string FormaPagoSugerida { get; set; }
        public string Fraccion { get; set; }
        /// <summary>
        /// The nullable int ids here are separate from the text fields beside them, such as
        /// FormaPago, UMC, Fraccion, Identificador, PaisOD and PaisVC. Each id stays null until
        /// assigned, whatever the text holds.
        /// </summary>
        public int? IdCatalogoFormaPago { get; set; }
        public int? IdCatalogoFormaPagoSugerida { get; set; }
        public int? IdCatalogoMetVal { get; set; }
        public int? IdCatalogoPaisOD { get; set; }
        public int? IdCatalogoPaisVC { get; set; }
        public int? IdCatalogoUMC { get; set; }
        public int? IdCatalogoUMT { get; set; }
        /// <summary>
        /// IdCompany, IdDataMassLoadingPartidas, IdPrepedimento and IdProcessingFile all start at
        /// -1.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int? IdCuotaContribucion { get; set; }
        public string Identificador { get; set; }
        public int IdDataMassLoadingPartidas { get; set; } = -1;
        public int? IdFraccion { get; set; }
        public int? IdIdentificador { get; set; }
        public int IdPrepedimento { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string Importe { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string MetodoValoracion { get; set; }
        public string NumeroPartida { get; set; }
        public string NumeroPedimento { get; set; }
        public string Observaciones { get; set; }
        public string PaisOD { get; set; }
        public string PaisVC { get; set; }
        public string Patente { get; set; }
        public string PrecioUnitario { get; set; }
        public string Subdivision { get; set; }
        /// <summary>
        /// Tasa is text, so using it as a number needs a parse. Under the invariant culture
        /// decimal.Parse reads "0,5" as 5 because the comma is taken as a group separator.
        /// </summary>
        public string Tasa { get; set; }
        public string TipoTasa { get; set; }
        public string UMC { get; set; }
        public string UMT { get; set; }
        public string ValorAgregado { get; set; }
        public string ValorComercial { get; set; }
        public string ValorUSDExpo_ValorAduanaImpo { get; set; }
        public string Vinculacion { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// FillAll, Internalid, LimitFillAll and StartFillAll are plain ints starting at 0, with no
        /// range enforced here.
        /// </summary>
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
