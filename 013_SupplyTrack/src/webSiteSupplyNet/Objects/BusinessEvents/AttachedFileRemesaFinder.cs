/*
 * Holds four integer ids for attached files of a remesa as get/set properties over protected
 * fields, with no validation. Every id starts at -1 rather than 0, so an id that was never set can
 * be told apart from one set to 0.
 */
namespace SupplyTrack.Objects
{
    public class AttachedFileRemesaFinder
    {
        #region "properties"
        /// <summary>
        /// A caller that needs to know whether this id was set can compare it with -1.
        /// </summary>
        protected int idAttachedFileRemesa = -1;
        public int IdAttachedFileRemesa
        {
            get
            {
                return idAttachedFileRemesa;
            }
            set
            {
                idAttachedFileRemesa = value;
            }
        }

        protected int idRemesa = -1;
        public int IdRemesa
        {
            get
            {
                return idRemesa;
            }
            set
            {
                idRemesa = value;
            }
        }

        protected int idAttachedFile = -1;
        public int IdAttachedFile
        {
            get
            {
                return idAttachedFile;
            }
            set
            {
                idAttachedFile = value;
            }
        }

        protected int idPrepedimento = -1;
        public int IdPrepedimento
        {
            get
            {
                return idPrepedimento;
            }
            set
            {
                idPrepedimento = value;
            }
        }
        #endregion
    }
}
