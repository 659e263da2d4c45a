/*
 * Holds one fee entry: pre-pedimento, item, fee type and tax type ids, a decimal valuation and the
 * TodasLasPartidas flag, as plain properties over protected fields.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    public class PedimentoFee
    {
        #region Campos
        /// <summary>
        /// All four ids default to -1 until assigned; the class checks no combination of them.
        /// </summary>
        protected int idPrePedimento = -1;
        protected int idItem = -1;
        protected int idFeeType = -1;
        protected int idTaxType = -1;
        /// <summary>
        /// Starts at 0; decimal keeps the amount exact in base ten.
        /// </summary>
        protected decimal valuation = 0;
        /// <summary>
        /// Defaults to false; nothing here clears IdItem when this is true or requires IdItem when
        /// it is false.
        /// </summary>
        protected bool todasLasPartidas = false;
        #endregion


        #region Propiedades

        public bool TodasLasPartidas
        {
            get { return todasLasPartidas; }
            set { todasLasPartidas = value; }
        }
        
        public int IdPrePedimento
        {
            get { return idPrePedimento; }
            set { idPrePedimento = value; }
        }

        public int IdItem
        {
            get { return idItem; }
            set { idItem = value; }
        }

        public int IdFeeType
        {
            get { return idFeeType; }
            set { idFeeType = value; }
        }

        public int IdTaxType
        {
            get { return idTaxType; }
            set { idTaxType = value; }
        }

        public decimal Valuation
        {
            get { return valuation; }
            set { valuation = value; }
        }
        #endregion
    }
}
