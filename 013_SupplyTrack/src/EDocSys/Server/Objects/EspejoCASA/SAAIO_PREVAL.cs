/*
 * Pairs NUM_REFE with CVE_PREV as two get/set properties over protected strings that start empty,
 * with no logic beyond storing them, so reading either on a new instance yields an empty string,
 * not null.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;


namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_PREVAL
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        protected string cVE_PREV = string.Empty;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>        
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        public string CVE_PREV
        {
            get { return cVE_PREV; }
            set { cVE_PREV = value; }
        }

        #endregion
    }
}
