#region #using directives


#endregion

namespace SupplyTrack.Objects
{
    public class SATPartidaIdentificador
    {
        //**********************************************************//
        //  Class Accessors
        //**********************************************************//
        #region Class Accessors
        /// <summary>
        ///IdSATPartida
        /// </summary>
        int idSATPartida;
        /// <summary>
        ///IdSATPartida Property
        /// </summary>
        public int IdSATPartida
        {
            get { return idSATPartida; }
            set { idSATPartida = value; }
        }

        /// <summary>
        ///IdSATPartidaIdentificador 
        /// </summary>
        int idSATPartidaIdentificador;
        /// <summary>
        ///IdSATPartidaIdentificador Property
        /// </summary>
        public int IdSATPartidaIdentificador
        {
            get { return idSATPartidaIdentificador; }
            set { idSATPartidaIdentificador = value; }
        }

        /// <summary>
        ///ClaveIdentificador 
        /// </summary>
         public string ClaveIdentificador;
        /// <summary>
        ///Complemento1 
        /// </summary>
         public string Complemento1;
        /// <summary>
        ///Complemento2 
        /// </summary>
         public string Complemento2;
        /// <summary>
        ///Complemento3 
        /// </summary>
         public string Complemento3;

        #endregion
    }
}
