/*
 * Holds one contribution entry tied to a pedimento number, patente number and aduana, with a
 * customs code, a payment form code, an amount and a contribution sequence number. The properties
 * only store and return their backing fields, and nothing here checks or converts values.
 */
namespace SupplyTrack.Objects
{
    public class Register702
    {
        private string numeroPedimento;
        private string numeroPatente;
        private string aduana;
        private string codigoAduana;
        private string codigoFormaPago;
        /// <summary>
        /// The amount is kept as text, so nothing here parses, rounds or checks it as a number, and
        /// any formatting the caller supplies is kept.
        /// </summary>
        private string importe;
        /// <summary>
        /// Plain int, so an entry whose sequence was never set reads as 0.
        /// </summary>
        private int secContribucion;

        public string NumeroPedimento
        {
            get { return this.numeroPedimento; }
            set { this.numeroPedimento = value; }
        }

        public string NumeroPatente
        {
            get { return this.numeroPatente; }
            set { this.numeroPatente = value; }
        }

        public string Aduana
        {
            get { return this.aduana; }
            set { this.aduana = value; }
        }

        public string CodigoAduana
        {
            get { return this.codigoAduana; }
            set { this.codigoAduana = value; }
        }

        public string CodigoFormaPago
        {
            get { return this.codigoFormaPago; }
            set { this.codigoFormaPago = value; }
        }

        public string Importe
        {
            get { return this.importe; }
            set { this.importe = value; }
        }

        public int SecContribucion
        {
            get { return this.secContribucion; }
            set { this.secContribucion = value; }
        }
    }
}
