/*
 * Ties an NManifestacionValor id, an attached file id and a Prepedimento id together under an
 * IdAttachedFileMV key. All four ids start at -1 and keep it until set. The fields are protected,
 * so subclasses can read or change them directly.
 */
namespace SupplyTrack.Objects
{
    public class AttachedFileMV
    {
        protected int idAttachedFileMV = -1;
        protected int idNManifestacionValor = -1;
        protected int idAttachedFile = -1;
        protected int idPrepedimento = -1;

        public int IdAttachedFileMV
        {
            get { return idAttachedFileMV; }
            set { idAttachedFileMV = value; }
        }

        public int IdNManifestacionValor
        {
            get { return idNManifestacionValor; }
            set { idNManifestacionValor = value; }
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
