/*
 * Holds four string values in plain get/set properties, with no validation or conversion.
 */
namespace SupplyTrack.Objects
{
    public class DataForRegister20
    {
        string tipoRegistro;
        string claveImpuesto;
        string formaPago;
        string importe;

        public string TipoRegistro { get => tipoRegistro; set => tipoRegistro = value; }
        public string ClaveImpuesto { get => claveImpuesto; set => claveImpuesto = value; }
        public string FormaPago { get => formaPago; set => formaPago = value; }
        /// <summary>
        /// The amount is kept as text, so its number format is up to whoever fills it.
        /// </summary>
        public string Importe { get => importe; set => importe = value; }
    }
}
