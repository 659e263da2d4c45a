/*
 * Holds a single text note tied to a reference id, with a flag recording whether a user created
 * it; it extends Generic.
 */
namespace SupplyTrack.Objects
{
    public class PedimentoNote : Generic
    {
        protected int idNote = -1;
        protected int idReference = -1;
        /// <summary>
        /// Starts as an empty string rather than null, and the ids start at -1; unlike
        /// MaterialGroupHistoric, these getters return stored values unchanged, so 0 stays 0.
        /// </summary>
        protected string note = string.Empty;
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        private bool creadoXUsuario;

        public int IdNote
        {
            get { return idNote; }
            set { idNote = value; }
        }

        public int IdReference
        {
            get { return idReference; }
            set { idReference = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        public bool CreadoXUsuario
        {
            get { return creadoXUsuario; }
            set { creadoXUsuario = value; }
        }
    }
}
