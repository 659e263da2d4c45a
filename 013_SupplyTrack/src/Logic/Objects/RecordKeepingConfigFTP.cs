/*
 * Stores FTP connection settings for one target, keyed by IdEntidadDespacho and IdCompany, with a
 * server URL, user, password and an integer protocol code. It follows the same pattern as
 * PartsFeedConfigFTP but has no directory, port, culture or delete flag. Every property passes
 * straight to a protected field.
 */
namespace SupplyTrack.Objects
{
    public class RecordKeepingConfigFTP
    {
        #region Constructors

        public RecordKeepingConfigFTP()
        {
        }

        #endregion

        #region Getters and Setters
        public int IdRecordKeepingConfigFTP
        {
            get { return idRecordKeepingConfigFTP; }
            set { idRecordKeepingConfigFTP = value; }
        }
        public int IdEntidadDespacho
        {
            get { return idEntidadDespacho; }
            set { idEntidadDespacho = value; }
        }
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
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
        public int Protocolo
        {
            get { return protocolo; }
            set { protocolo = value; }
        }

        #endregion

        #region Attributes




        /// <summary>
        /// Ids and the protocol code start at -1 and the strings at null, so consumers must
        /// null-check the URL and credentials.
        /// </summary>
        protected int idRecordKeepingConfigFTP = -1;
        protected int idEntidadDespacho = -1;
        protected int idCompany = -1;
        protected string uRLServerFTP = null;
        protected string userFTP = null;
        protected string passwordFTP = null;
        protected int protocolo = -1;
        /// <summary>
        /// entidadDespacho is a string kept alongside the integer IdEntidadDespacho. The two are
        /// set independently, and nothing here keeps them matched.
        /// </summary>
        protected string entidadDespacho = null;

        /// <summary>
        /// This property is declared inside the Attributes region, apart from the other accessors,
        /// but it is an ordinary pass-through like them.
        /// </summary>
        public string EntidadDespacho
        {
            get { return entidadDespacho; }
            set { entidadDespacho = value; }
        }

        #endregion
    }
}
