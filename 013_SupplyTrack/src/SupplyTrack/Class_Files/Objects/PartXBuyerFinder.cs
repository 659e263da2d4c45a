/*
 * Holds search criteria: a login string and an int id, each exposed as a read/write property over
 * a protected field.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for PartXBuyerFinder.
    /// </summary>
    public class PartXBuyerFinder
    { 
        #region Class Members

        public string PartXBuyerFinderLogin
        {
            get { return partXBuyerFinderLogin; }
            set { partXBuyerFinderLogin = value; }
        }

        public int IdParteXProveedor
        {
            get { return idParteXProveedor; }
            set { idParteXProveedor = value; }
        }

        protected string partXBuyerFinderLogin = string.Empty;
        /// <summary>
        /// With these defaults, a new finder reports -1 and an empty login until callers assign
        /// values.
        /// </summary>
        protected int idParteXProveedor = -1;

        #endregion

        #region Constructors

        public PartXBuyerFinder()
        {
        }

        #endregion

    }
}
