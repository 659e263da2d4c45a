/*
 * Holds one record's values as plain get/set properties over protected fields, with no logic,
 * validation or database access of its own. Each property reads and writes its field directly, so
 * callers fill and read instances field by field.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAO_LISREM
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        protected int nUM_LISTA = 0;
        /// <summary>
        /// new DateTime() is DateTime.MinValue (0001-01-01 00:00:00), so an instance whose FEC_LIST
        /// was never set reports that date rather than null.
        /// </summary>
        protected DateTime fEC_LIST = new DateTime();
        protected string dAT_VEHI = string.Empty;
        protected string cAN_FISC = string.Empty;
        protected string oBS_LIST = string.Empty;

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

        public int NUM_LISTA
        {
            get { return nUM_LISTA; }
            set { nUM_LISTA = value; }
        }

        public DateTime FEC_LIST
        {
            get { return fEC_LIST; }
            set { fEC_LIST = value; }
        }

        public string DAT_VEHI
        {
            get { return dAT_VEHI; }
            set { dAT_VEHI = value; }
        }

        public string CAN_FISC
        {
            get { return cAN_FISC; }
            set { cAN_FISC = value; }
        }

        public string OBS_LIST
        {
            get { return oBS_LIST; }
            set { oBS_LIST = value; }
        }


        #endregion
    }
}
