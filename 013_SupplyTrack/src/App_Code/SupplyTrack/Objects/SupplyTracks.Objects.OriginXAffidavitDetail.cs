/*
 * Holds one country-of-origin line: a country id and name, a detail id, a primary flag and a
 * decimal percentage. It also provides a text form of that percentage and a culture name captured
 * when the object is created.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    public class OriginXAffidavitDetail
    {

        protected int idCountryOrigin = -1;
        public int IdCountryOrigin
        {
            get { return idCountryOrigin; }
            set { idCountryOrigin = value; }
        }

        #region MyRegion

        protected int idAffidavitOriginDetail = -1;
        public int IdAffidavitOriginDetail
        {
            get { return idAffidavitOriginDetail; }
            set { idAffidavitOriginDetail = value; }
        }
        #endregion

        #region MyRegion

        protected bool primary = false;
        public bool Primary
        {
            get { return primary; }
            set { primary = value; }
        }
        #endregion

        #region MyRegion

        protected decimal percentage = new decimal(0);
        public decimal Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }
        /// <summary>
        /// Appends "%" to decimal.ToString(), which uses the current thread's culture and keeps the
        /// stored scale. For example, 12.50m gives "12.50%", a comma-separator culture gives
        /// "12,50%", and the default 0 gives "0%".
        /// </summary>
        public string PercentageString
        {
            get
            {
                return percentage.ToString() + "%";
            }
        }
        #endregion

        
        
        

        protected string countryOrigin = string.Empty;
        public string CountryOrigin
        {
            get { return countryOrigin; }
            set { countryOrigin = value; }
        }
        /// <summary>
        /// Set once at construction from the UI culture of the creating thread, for example
        /// "es-MX". Later culture changes do not update it.
        /// </summary>
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;



    }
}
