/*
 * Holds four integer ids as get/set properties over protected fields. No constructor is declared,
 * so the language's default one is used and the field initializers set the starting values.
 */
namespace SupplyTrack.Objects
{
    public class AttachedFileDODA
    {
        /// <summary>
        /// Llave primaria
        /// </summary>
        public int IdAttachedFileDoda
        {
            get { return idAttachedFileDoda; }
            set { idAttachedFileDoda = value; }
        }
        /// <summary>
        /// Every id here starts at -1 rather than 0, so -1 is what an unset id looks like, and code
        /// must not treat 0 as unset for this class.
        /// </summary>
        protected int idAttachedFileDoda = -1;
        /// <summary>
        /// Documento de embarque
        /// </summary>
        public int IdDoda
        {
            get { return idDoda; }
            set { idDoda = value; }
        }
        protected int idDoda = -1;
        /// <summary>
        /// Archivo adjunto
        /// </summary>
        public int IdAttachedFile
        {
            get { return idAttachedFile; }
            set { idAttachedFile = value; }
        }
        protected int idAttachedFile = -1;
        /// <summary>
        /// Prepedimiento
        /// </summary>
        public int IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        protected int idPrepedimento = -1;
    }
}
