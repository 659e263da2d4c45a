/*
 * Holds three string values, CVE_IMPO, CVE_CFG and VAL_CFG, as plain get/set properties over
 * protected fields, with no logic of its own.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAC_CLISFIJ
    {

        public string CVE_IMPO
        {
            get
            {
                return cVE_IMPO;
            }
            set
            {
                cVE_IMPO = value;
            }
        }

        public string CVE_CFG
        {
            get
            {
                return cVE_CFG;
            }
            set
            {
                cVE_CFG = value;
            }
        }

        public string VAL_CFG
        {
            get
            {
                return vAL_CFG;
            }
            set
            {
                vAL_CFG = value;
            }
        }

        #region atributtes
        /// <summary>
        /// Fields start as empty strings, so a new instance returns "" rather than null until a
        /// setter assigns something else.
        /// </summary>
        protected string cVE_IMPO = string.Empty;
        protected string cVE_CFG = string.Empty;
        protected string vAL_CFG = string.Empty;
        #endregion


        #region contructors
        /// <summary>
        /// The parameterless constructor adds nothing beyond the field initializers.
        /// </summary>
        public CTRAC_CLISFIJ()
        {
        }
         #endregion
    }
}
