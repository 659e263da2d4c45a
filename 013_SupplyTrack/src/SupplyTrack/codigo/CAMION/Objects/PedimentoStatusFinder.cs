using SupplyTrack.Tools;

namespace SupplyTrack.Objects
{
    public class PedimentoStatusFinder
    {
        #region Properties

        public int? IdStatus
        {
            get { return idStatus; }
            set { idStatus = value; }
        }

        /// <summary>
        /// No patente
        /// </summary>
        public string Patente
        {
            get { return patente; }
            set { patente = value; }
        }

        /// <summary>
        /// No. pedimento
        /// </summary>
        public string Pedimento
        {
            get { return pedimento; }
            set { pedimento = value; }
        }

        public string SeccionAduanera
        {
            get { return seccionAduanera; }
            set { seccionAduanera = value; }
        }

        public string CultureName
        {
            get { return cultureName; }
            set { cultureName = value; }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Representa estatus de pedimento
        /// </summary>
        private int? idStatus = -1;

        /// <summary>
        /// Patente
        /// </summary>
        private string patente = string.Empty;

        /// <summary>
        /// No. Pedimento
        /// </summary>
        private string pedimento = string.Empty;

        /// <summary>
        /// Sección Aduanera
        /// </summary>
        private string seccionAduanera = string.Empty;

        /// <summary>
        /// Cultura configurada en el cliente
        /// </summary>
        private string cultureName = string.Empty;
        #endregion
    }
}
