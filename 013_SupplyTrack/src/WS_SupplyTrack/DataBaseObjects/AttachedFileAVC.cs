/*
 * Ties an AVC id, an attached file id and a Prepedimento id together under an IdAttachedFileDoda
 * key. Every id starts at -1 and keeps it until a caller assigns it through its property; nothing
 * checks the values.
 */
namespace SupplyTrack.Objects
{
    public class AttachedFileAVC
    {
        protected int idAttachedFileDoda = -1;
        protected int idAVC = -1;
        protected int idAttachedFile = -1;
        protected int idPrepedimento = -1;

        public int IdAttachedFileDoda
        {
            get { return idAttachedFileDoda; }
            set { idAttachedFileDoda = value; }
        }

        public int IdAVC
        {
            get { return idAVC; }
            set { idAVC = value; }
        }

        public int IdAttachedFile
        {
            get { return idAttachedFile; }
            set { idAttachedFile = value; }
        }

        public int IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
    }
}
