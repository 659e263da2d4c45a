/*
 * Stores one TipoCambio entry: IdSerie and Descripcion text, the IdMonedaOrigen and
 * IdMonedaDestino ids, and a decimal TipoCambio. The properties pass straight to protected fields,
 * and nothing is computed.
 */
using SupplyTrack.Tools;
using System;

namespace SupplyTrack.Objects
{
    public class TipoCambioMisavo
    {
        #region Properties ///////////////////////////////////////////////////////////////////////////////////////////
        public int IdTipoCambioMisavo
        {
            get { return this.idTipoCambioMisavo; }
            set { this.idTipoCambioMisavo = value; }
        }

        /// <summary>
        /// IdSerie is a string despite its Id prefix. Like Descripcion, it starts empty rather than
        /// null.
        /// </summary>
        public String IdSerie
        {
            get { return this.idSerie; }
            set { this.idSerie = value; }
        }

        public String Descripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }

        public int IdMonedaOrigen
        {
            get { return this.idMonedaOrigen; }
            set { this.idMonedaOrigen = value; }
        }

        public int IdMonedaDestino
        {
            get { return this.idMonedaDestino; }
            set { this.idMonedaDestino = value; }
        }

        public decimal TipoCambio
        {
            get { return this.tipoCambio; }
            set { this.tipoCambio = value; }
        }
        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////

        #region Protected variables //////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The numeric fields, including the decimal TipoCambio, start at -1 rather than 0. An
        /// unassigned instance therefore reports -1 for each of the four.
        /// </summary>
        protected Int32 idTipoCambioMisavo = -1;
        protected String idSerie = String.Empty;
        protected String descripcion = String.Empty;
        protected Int32 idMonedaOrigen = -1;
        protected Int32 idMonedaDestino = -1;
        protected decimal tipoCambio = -1;
        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
