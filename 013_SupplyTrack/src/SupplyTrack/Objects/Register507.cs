namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class that represent a table named: "Register507" in the database.
    /// </summary>
    public class Register507
    {
        private string numeroPedimento;

        private string numeroPatente;

        private string aduana;

        private string identificador;

        private string complemento1;

        private string complemento2;

        private string complemento3;

        /// <summary>
        /// Maps to the database column: "NumeroPedimento"
        /// </summary>
        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        /// <summary>
        /// Maps to the database column: "NumeroPatente"
        /// </summary>
        public string NumeroPatente
        {
            get { return numeroPatente; }
            set { numeroPatente = value; }
        }

        /// <summary>
        /// Maps to the database column: "Aduana"
        /// </summary>
        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }

        /// <summary>
        /// Maps to the database column: "Identificador"
        /// </summary>
        public string Identificador
        {
            get { return identificador; }
            set { identificador = value; }
        }

        /// <summary>
        /// Maps to the database column: "Complemento1"
        /// </summary>
        public string Complemento1
        {
            get { return complemento1; }
            set { complemento1 = value; }
        }

        /// <summary>
        /// Maps to the database column: "Complemento2"
        /// </summary>
        public string Complemento2
        {
            get { return complemento2; }
            set { complemento2 = value; }
        }

        /// <summary>
        /// Maps to the database column: "Complemento3"
        /// </summary>
        public string Complemento3
        {
            get { return complemento3; }
            set { complemento3 = value; }
        }

        /// <summary>
        /// Constructor of the object.
        /// </summary>
        public Register507()
        {
        }
    }
}
