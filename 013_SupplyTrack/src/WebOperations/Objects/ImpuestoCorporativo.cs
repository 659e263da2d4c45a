/*
 * Carries one record of customs and tax values as auto-properties on top of Generic. Dates and
 * amounts are nullable, so a value that was not supplied stays null instead of looking like zero.
 * It also holds paired tax fields and two IsMissing flags, but nothing here computes or compares
 * them, so whoever builds the object must fill them in.
 */
using System;

namespace SupplyTrack.Objects
{
  public class ImpuestoCorporativo : Generic
  {
    public int IdField { get; set; }
    public string Patente { get; set; }
    public string Pedimento { get; set; }
    public string SeccionAduanera { get; set; }
    public string ClaveDocumento { get; set; }
    /// <summary>
    /// A null date here means no value was supplied; reading .Value without checking HasValue
    /// throws.
    /// </summary>
    public DateTime? FechaPagoReal { get; set; }
    public DateTime? FechaEntrada { get; set; }
    /// <summary>
    /// Nullable decimals keep a missing amount distinct from 0m, so any sum over these fields must
    /// decide how to treat null.
    /// </summary>
    public decimal? TipoCambio { get; set; }
    public decimal? ValorDolares { get; set; }
    public decimal? TotalContribuciones { get; set; }
    public string RFC { get; set; }
    public string NombreContribuyente { get; set; }
    public string CPContribuyente { get; set; }
    public string CalleContribuyente { get; set; }
    public string NumeroEntidad { get; set; }
    public string PatenteAduanalAnterior { get; set; }
    public string PedimentoAnterior { get; set; }
    public string SeccionAduaneraAnterior { get; set; }
    public DateTime? FechaOperacionAnterior { get; set; }
    public decimal? ValorMercanciaAduana { get; set; }
    public decimal? IVA { get; set; }
    public string ClaveCompania { get; set; }
    public decimal? Importe { get; set; }
    public decimal? ValorAduana { get; set; }
    public decimal? IGI { get; set; }
    public decimal? DTA { get; set; }
    public decimal? PREV { get; set; }
    public decimal? CNT { get; set; }
    public string Proveedor { get; set; }
    public string RFCProveedor { get; set; }
    public string PaisFacturacion { get; set; }
    public string Aduana { get; set; }
    public string Seccion { get; set; }
    public string TipoPedimento { get; set; }
    public DateTime? WebFechaPago { get; set; }
    public decimal? BrimelorIGI { get; set; }
    public decimal? WebIVA { get; set; }
    public decimal? BrimelorIVA { get; set; }
    /// <summary>
    /// Both flags default to false until a caller sets them.
    /// </summary>
    public bool IsMissingWeb { get; set; }
    public bool IsMissingBrimelor { get; set; }
    
    
    /// <summary>
    /// IdCompany is nullable, so a record with no company has null rather than a sentinel number.
    /// </summary>
    public int? IdCompany { get; set; }
  }
}
