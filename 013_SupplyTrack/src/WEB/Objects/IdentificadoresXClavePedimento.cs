/*
 * Holds two ids, an operation string, a company id and three text fields as get/set properties
 * over private fields, with no checks. The constructor is empty, so ints start at 0 and strings
 * start as null.
 */
namespace SupplyTrack.Objects
{
    public class IdentificadoresXClavePedimento
    {
        #region Declaration
        private int _idClave;
        private int _idIdentificador;
        private string _tipoOperacion;
        /// <summary>
        /// An int, so 0 is what an unset company looks like here.
        /// </summary>
        private int _idCompania;
        /// <summary>
        /// The three Complemento fields are independent strings, and all are null until set.
        /// </summary>
        private string _complemento1;
        private string _complemento2;
        private string _complemento3;


        #endregion

        #region Constructors
        public IdentificadoresXClavePedimento()
        {
        }
        #endregion

        #region Properties

        public int IdClave
        {
            get { return _idClave; }
            set { _idClave = value; }
        }


        public int IdIdentificador
        {
            get { return _idIdentificador; }
            set { _idIdentificador = value; }
        }


        /// <summary>
        /// Any string is accepted; nothing limits it to known values.
        /// </summary>
        public string TipoOperacion
        {
            get { return _tipoOperacion; }
            set { _tipoOperacion = value; }
        }



        public int IdCompania
        {
            get { return _idCompania; }
            set { _idCompania = value; }
        }



        public string Complemento1
        {
            get { return _complemento1; }
            set { _complemento1 = value; }
        }



        public string Complemento2
        {
            get { return _complemento2; }
            set { _complemento2 = value; }
        }



        public string Complemento3
        {
            get { return _complemento3; }
            set { _complemento3 = value; }
        }

        #endregion
    }
}
