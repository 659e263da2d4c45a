/*
 * Holds one deduction record for an IdPrepedimento: five nullable amounts, where null means no
 * value rather than zero, plus a date, a currency id and a double currency factor, with no checks.
 */
namespace SupplyTrack.Objects
{
    public class DecrementablesOBJ
    {
        public int IdDecrementablesXPrepedimento { get; set; }
        public int IdPrepedimento { get; set; }
        public decimal? DecrementablesXFletes { get; set; }
        public decimal? DecrementablesXSeguros { get; set; }
        public decimal? DecrementablesXCarga { get; set; }
        public decimal? DecrementablesXDescarga { get; set; }
        public decimal? OtrosDecrementables { get; set; }
        public System.DateTime Fecha { get; set; }
        public int IdMoneda { get; set; }
        public double FactorMoneda { get; set; }
    }
}
