/*
 * Holds one link between a remesa and an attached file, with a prepedimento id, as get/set
 * properties over protected fields that subclasses can also reach.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Lets .NET runtime serialization store and restore this object's fields.
    /// </summary>
    [System.Serializable]
    public class AttachedFileRemesa 
    {

        #region _Properties

        public int IdAttachedFileRemesa
        {
            get { return this.idAttachedFileRemesa; }
            set { this.idAttachedFileRemesa = value; }
        }


        public int IdRemesa
        {
            get { return this.idRemesa; }
            set { this.idRemesa = value; }
        }

        public int IdAttachedFile
        {
            get { return this.idAttachedFile; }
            set { this.idAttachedFile = value; }
        }

        public int IdPrepedimento
        {
            get { return this.idPrepedimento; }
            set { this.idPrepedimento = value; }
        }

        #endregion //_Properties

         #region _Attributes
        /// <summary>
        /// Every id starts at -1, so a new object can be told apart from one whose ids were
        /// assigned, even an id of 0.
        /// </summary>
        protected int idAttachedFileRemesa = -1;
        protected int idRemesa = -1;
        protected int idAttachedFile = -1;
        protected int idPrepedimento = -1;

        #endregion
       
    }

}
