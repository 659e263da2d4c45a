/*
 * Carries the connection and routing settings for one FTP-style feed endpoint. These are the
 * server URL, user, password and directory, integer protocol and port values, plus client, entity
 * and culture strings and an Eliminar flag. Properties pass straight through to protected fields,
 * so no check of the URL, port or credentials happens in this class.
 */
namespace SupplyTrack.Objects
{
    public class PartsFeedConfigFTP
    {
        #region Constructors

        public PartsFeedConfigFTP()
        {
        }

        #endregion

        #region Getters and Setters
        public int IdPartsFeedConfigFTP
        {
            get { return idPartsFeedConfigFTP; }
            set { idPartsFeedConfigFTP = value; }
        }
        public int IdEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }
        public string URLServerFTP
        {
            get { return uRLServerFTP; }
            set { uRLServerFTP = value; }
        }
        public string UserFTP
        {
            get { return userFTP; }
            set { userFTP = value; }
        }
        public string PasswordFTP
        {
            get { return passwordFTP; }
            set { passwordFTP = value; }
        }
        public string Directory
        {
            get { return directory; }
            set { directory = value; }
        }
        /// <summary>
        /// Protocolo is a plain int, not an enum, so any integer is accepted; it reads -1 until
        /// set.
        /// </summary>
        public int Protocolo
        {
            get { return protocolo; }
            set { protocolo = value; }
        }
        public string ClientName
        {
            get { return clientName; }
            set { clientName = value; }
        }
        public string Entidades
        {
            get { return entidades; }
            set { entidades = value; }
        }
        public string Cultura
        {
            get { return cultura; }
            set { cultura = value; }
        }
        /// <summary>
        /// Puerto defaults to -1, outside the TCP port range of 0 to 65535, so an unset value can
        /// be told apart from any real port.
        /// </summary>
        public int Puerto
        {
            get { return puerto; }
            set { puerto = value; }
        }
        public bool Eliminar
        {
            get { return eliminar; }
            set { eliminar = value; }
        }
        #endregion

        #region Attributes




        protected int idPartsFeedConfigFTP = -1;
        protected int idEntidad = -1;
        /// <summary>
        /// The string settings start as null rather than empty, so consumers must null-check URL,
        /// user, password, directory, client, entity and culture values before use.
        /// </summary>
        protected string uRLServerFTP = null;
        protected string userFTP = null;
        protected string passwordFTP = null;
        protected string directory = null;
        protected int protocolo = -1;
        protected string clientName = null;
        protected string entidades = null;
        protected string cultura = null;
        protected int puerto = -1;
        /// <summary>
        /// Eliminar is the only field that defaults to true, so a new config has it set unless a
        /// caller clears it.
        /// </summary>
        protected bool eliminar = true;

        #endregion
    }
}
