/*
 * Holds the fields of one record keyed by pedimento number, patente number and aduana, along with
 * a container number and container type, all kept as strings. It also carries two optional
 * identifiers, one for a prepedimento and one for the record itself. Every property is a plain
 * read and write of its backing field.
 */
namespace SupplyTrack.Objects
{
    public class Register504
    {
        private string numeroPedimento;
        private string numeroPatente;
        private string aduana;
        /// <summary>
        /// Container number and type are free strings, and nothing here checks their format or
        /// length.
        /// </summary>
        private string numeroContenedor;
        private string tipoContenedor;
        /// <summary>
        /// Both ids are nullable, so an id that is not set stays null and stays distinct from a
        /// real id of zero.
        /// </summary>
        private int? idPrepedimento;
        private int? idR504;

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

        public string NumeroContenedor
        {
            get { return this.numeroContenedor; }
            set { this.numeroContenedor = value; }
        }

        public string TipoContenedor
        {
            get { return this.tipoContenedor; }
            set { this.tipoContenedor = value; }
        }

        public int? IdPrepedimento
        {
            get { return this.idPrepedimento; }
            set { this.idPrepedimento = value; }
        }

        public int? IdR504
        {
            get { return this.idR504; }
            set { this.idR504 = value; }
        }
    }

}
