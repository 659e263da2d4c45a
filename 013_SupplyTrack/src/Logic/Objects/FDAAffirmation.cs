/*
 * Holds one affirmation record as a plain mutable object: two integer ids and two strings, with
 * each property reading and writing its backing field directly and applying no validation or
 * conversion.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class FDAAffirmation
    {
        #region Constructors

        public FDAAffirmation()
        {
        }
        #endregion

        #region Getters and Setters
        public int IdFDAAffirmation
        {
            get { return idFDAAffirmation; }
            set { idFDAAffirmation = value; }
        }
        public int IdFDAClassification
        {
            get { return idFDAClassification; }
            set { idFDAClassification = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Qualifier
        {
            get { return qualifier; }
            set { qualifier = value; }
        }
        #endregion

        #region Attributes




        /// <summary>
        /// Both ids start at -1 and both strings at string.Empty, so a fresh instance never returns
        /// null from Code or Qualifier until a caller assigns null.
        /// </summary>
        private int idFDAAffirmation = -1; private int idFDAClassification = -1; private string code = string.Empty; private string qualifier = string.Empty;
        #endregion
    }
}
