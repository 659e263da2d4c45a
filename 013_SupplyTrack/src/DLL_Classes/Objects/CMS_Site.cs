
/*
 * Holds a site's integer id and display name as a plain data object, with no checks on set, so an
 * unset id reads 0 and an unset name reads null.
 */
namespace SupplyTrack.Objects
{
    public class CMS_Site 
    {
        #region Properties

        public int SiteId
        {
            get
            {
                return siteId;
            }
            set
            {
                siteId = value;
            }
        }

        public string SiteDisplayName
        {
            get
            {
                return siteDisplayName;
            }

            set
            {
                siteDisplayName = value;
            }
        }
        #endregion
          private int siteId;
        private string siteDisplayName;

    }
}
