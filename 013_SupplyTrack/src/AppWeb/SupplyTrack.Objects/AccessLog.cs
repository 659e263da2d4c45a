using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto AccessLog.
    /// </summary>
    [GenerateLogActionAttribute(false)]
    public class AccessLog : Generic
    {
        #region Atributos

        /// <summary>
        /// Id de acceso.
        /// </summary>
        protected int idAccessLog = -1;
        /// <summary>
        /// Id de acceso.
        /// </summary>
        [KeyProperty]
        public int IdAccessLog
        {
            get { return idAccessLog; }
            set { idAccessLog = value; }
        }

        /// <summary>
        /// Usuario.
        /// </summary>
        protected string user = string.Empty;
        /// <summary>
        /// Usuario.
        /// </summary>
        public string User
        {
            get { return user; }
            set { user = value; }
        }

        /// <summary>
        /// Fecha.
        /// </summary>
        protected DateTime? date = null;
        /// <summary>
        /// Fecha.
        /// </summary>
        public DateTime? Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// IP.
        /// </summary>
        protected string ip = string.Empty;
        /// <summary>
        /// IP.
        /// </summary>
        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// Compañia.
        /// </summary>
        protected int idCompany = -1;
        /// <summary>
        /// Compañia.
        /// </summary>
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }


        #endregion

    }
}
