/*
 * Holds one identifier entry with up to three complements, linked to a pre-pedimento, an item and
 * a partida, plus a TodasLasPartidas flag and a one-character origin, all as plain read-write
 * properties.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class PedimentoIdentifier
    {
#region Properties
        /// <summary>
        /// Ids default to -1 and strings to empty, while origen starts as '\0' and todasLasPartidas
        /// as false.
        /// </summary>
        protected int idPrePedimento = -1;
        protected int idItem = -1;
        protected int idIdentifier = -1;
        protected string identifier = string.Empty;
        protected string complement1 = string.Empty;
        protected string complement2 = string.Empty;
        protected string complement3 = string.Empty;
        protected char origen;
        protected int _IdPartida = -1;
        public int IdPrePedimento
        {
            get { return idPrePedimento; }
            set { idPrePedimento = value; }
        }

        public int IdPartida
        {
            get { return _IdPartida; }
            set { _IdPartida = value; }
        }
        
        public int IdItem
        {
            get { return idItem; }
            set { idItem = value; }
        }
        /// <summary>
        /// This field is declared between the properties, but it is still a plain flag with no link
        /// to the value of IdPartida.
        /// </summary>
        protected bool todasLasPartidas = false;
        public bool TodasLasPartidas
        {
            get { return todasLasPartidas; }
            set { todasLasPartidas = value; }
        }
        public int IdIdentifier
        {
            get { return idIdentifier; }
            set { idIdentifier = value; }
        }
        public string Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }
        /// <summary>
        /// The three complements are independent strings; none is checked or trimmed, and null can
        /// replace the empty default.
        /// </summary>
        public string Complement1
        {
            get { return complement1; }
            set { complement1 = value; }
        }
        public string Complement2
        {
            get { return complement2; }
            set { complement2 = value; }
        }
        public string Complement3
        {
            get { return complement3; }
            set { complement3 = value; }
        }
        public char Origen
        {
            get { return origen; }
            set { origen = value; }
        }        
#endregion
    }
}
