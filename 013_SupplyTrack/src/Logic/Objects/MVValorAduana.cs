/*
 * Holds one set of totals tied to another record through IdNManifestacionValor: five decimal
 * totals and two timestamps. It extends Generic and marks IdMVValorAduana with the KeyProperty
 * attribute. All five totals are stored independently: TotalValorAduana is not computed from the
 * other four here. Keeping it consistent with the paid, payable, incrementable and decrementable
 * totals is left to whoever sets them.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MVValorAduana : Generic
    {
        #region Constructors

        public MVValorAduana()
        {
        }
        #endregion

        #region Getters and Setters
        /// <summary>
        /// KeyProperty is applied to this id only, not to IdNManifestacionValor.
        /// </summary>
        [KeyProperty]
        public int IdMVValorAduana
        {
            get { return idMVValorAduana; }
            set { idMVValorAduana = value; }
        }

        public int IdNManifestacionValor
        {
            get { return idNManifestacionValor; }
            set { idNManifestacionValor = value; }
        }





        public decimal TotalPrecioPagado
        {
            get { return totalPrecioPagado; }
            set { totalPrecioPagado = value; }
        }
        public decimal TotalPrecioPorPagar
        {
            get { return totalPrecioPorPagar; }
            set { totalPrecioPorPagar = value; }
        }
        public decimal TotalIncrementables
        {
            get { return totalIncrementables; }
            set { totalIncrementables = value; }
        }
        public decimal TotalDecrementables
        {
            get { return totalDecrementables; }
            set { totalDecrementables = value; }
        }
        public decimal TotalValorAduana
        {
            get { return totalValorAduana; }
            set { totalValorAduana = value; }
        }
        public DateTime CreatedDateML
        {
            get { return createdDateML; }
            set { createdDateML = value; }
        }
        public DateTime ModifiedDateML
        {
            get { return modifiedDateML; }
            set { modifiedDateML = value; }
        }
        #endregion

        #region Attributes




        /// <summary>
        /// Most fields are protected so subclasses can reach them directly, but
        /// idNManifestacionValor is private and reachable only through its property.
        /// </summary>
        protected int idMVValorAduana = -1;
        private int idNManifestacionValor = -1;
        /// <summary>
        /// The totals default to 0, so an unset total adds nothing if a caller sums them.
        /// </summary>
        protected decimal totalPrecioPagado = 0;
        protected decimal totalPrecioPorPagar = 0;
        protected decimal totalIncrementables = 0;
        protected decimal totalDecrementables = 0;
        protected decimal totalValorAduana = 0;
        /// <summary>
        /// Both timestamps take the local DateTime.Now at construction, so a fresh instance never
        /// holds DateTime.MinValue. The two can differ by a few ticks because each initializer
        /// reads the clock separately.
        /// </summary>
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;

        #endregion
    }
}
