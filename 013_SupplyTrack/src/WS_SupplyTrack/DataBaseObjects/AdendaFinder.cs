/*
 * Holds an IdAdenda paired with an IsRelation flag, as plain get/set properties over private
 * fields that default to 0 and false.
 */
namespace SupplyTrack.Objects
{
    public class AdendaFinder
    {
        private int idAdenda;
        private bool isRelation;

        #region Getters y Setters

        public int IdAdenda
        {
            get { return idAdenda; }
            set { idAdenda = value; }
        }

        public bool IsRelation
        {
            get { return isRelation; }
            set { isRelation = value; }
        }
        #endregion
    }
}
