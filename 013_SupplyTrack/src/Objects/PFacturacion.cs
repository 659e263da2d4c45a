/*
 * Holds one record made of its own id, a company id, a year and a decimal amount, as plain
 * properties without validation.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for PFacturacion.
    /// </summary>
    public class PFacturacion
    {
        /// <summary>
        /// -1 marks an unset id or year; the amount starts at zero, so an unset amount cannot be
        /// told apart from a real zero.
        /// </summary>
        private int idPruebaFacturacion = -1;
        private int idCompania = -1;
        private int year = -1;
        private decimal montoPrFact = 0;

        public PFacturacion()
        {
        }

        public int IdPruebaFacturacion
        {
            get { return idPruebaFacturacion; }
            set { idPruebaFacturacion = value; }
        }

        public int IdCompania
        {
            get { return idCompania; }
            set { idCompania = value; }
        }

        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        public decimal MontoPrFact
        {
            get { return montoPrFact; }
            set { montoPrFact = value; }
        }
    }
}
