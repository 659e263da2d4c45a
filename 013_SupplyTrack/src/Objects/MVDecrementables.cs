/*
 * Holds a single decrementable-amount line, derived from Generic and identified by the
 * KeyProperty-marked IdMVDecrementables. IdMVInformacionCove holds the id of a related record. It
 * carries an amount (Importe), a currency id, an exchange rate (TipoCambio) and a date, with audit
 * dates set to DateTime.Now when the instance is built. The two type ids are nullable, so "not
 * set" is null rather than the -1 used for the other ids. The extended string properties sit next
 * to the ids as plain text and start empty. No value is computed or checked here.
 */
using System;
using System.Transactions;
using System.Web.UI.WebControls;

namespace SupplyTrack.Objects
{
    public class MVDecrementables : Generic
    {
        #region Global Variables

        protected int idMVDecrementables = -1;
        protected int idMVInformacionCove = -1;
        /// <summary>
        /// Nullable, so null, not -1, marks an unset decrementable type in both id fields.
        /// </summary>
        protected int? idTipoDecrementable = null;
        protected int? idTipoDecrementableML = null;
        protected DateTime fechaErogacion = DateTime.Now;
        /// <summary>
        /// Both decimals have no initializer and start at 0.
        /// </summary>
        protected decimal importe;
        protected int idTipoMoneda = -1;
        protected decimal tipoCambio;
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;
        //
        // Extention Properties.
        //
        protected string tipoDecrementable = string.Empty;
        protected string tipoMoneda = string.Empty;
        protected string claveA22 = string.Empty;
        #endregion

        #region Public Properties
        [KeyProperty]
        public int IdMVDecrementables
        {
            get { return this.idMVDecrementables; }
            set { this.idMVDecrementables = value; }
        }
        public int IdMVInformacionCove
        {
            get { return this.idMVInformacionCove; }
            set { this.idMVInformacionCove = value; }
        }
        public int? IdTipoDecrementable
        {
            get { return this.idTipoDecrementable; }
            set { this.idTipoDecrementable = value; }
        }
        public int? IdTipoDecrementableML
        {
            get { return this.idTipoDecrementableML; }
            set { this.idTipoDecrementableML = value; }
        }

        public DateTime FechaErogacion
        {
            get { return this.fechaErogacion; }
            set { this.fechaErogacion = value; }
        }
        public decimal Importe
        {
            get { return this.importe; }
            set { this.importe = value; }
        }
        public int IdTipoMoneda
        {
            get { return this.idTipoMoneda; }
            set { this.idTipoMoneda = value; }
        }
        public decimal TipoCambio
        {
            get { return this.tipoCambio; }
            set { this.tipoCambio = value; }
        }
        public DateTime CreatedDateML
        {
            get { return this.createdDateML; }
            set { this.createdDateML = value; }
        }
        public DateTime ModifiedDateML
        {
            get { return this.modifiedDateML; }
            set { this.modifiedDateML = value; }
        }
        //
        // Extended Properties.
        //
        public string TipoDecrementable
        {
            get { return this.tipoDecrementable; }
            set { this.tipoDecrementable = value; }
        }
        public string TipoMoneda
        {
            get { return this.tipoMoneda; }
            set { this.tipoMoneda = value; }
        }
        public string ClaveA22
        {
            get { return this.claveA22; }
            set { this.claveA22 = value; }
        }
        #endregion
    }
}
