/*
 * Holds a single compensation/payment record, derived from Generic and identified by the
 * KeyProperty-marked IdMVCompensoPago. IdMVInformacionCove holds the id of a related record. Ids
 * start at -1 to mean unassigned, and the text fields start as null. All three dates are set to
 * DateTime.Now when the instance is built, so they never default to DateTime.MinValue. The
 * properties are plain get/set wrappers over the protected fields.
 */
using System;
using System.Transactions;

namespace SupplyTrack.Objects
{
    public class MVCompensoPago : Generic
    {

        #region Global Variables

        protected int idMVCompensoPago = -1;
        protected int idMVInformacionCove = -1;
        /// <summary>
        /// Each initializer calls DateTime.Now separately, so Fecha, CreatedDateML and
        /// ModifiedDateML can differ by a few ticks on a new instance.
        /// </summary>
        protected DateTime fecha = DateTime.Now;
        protected string motivo = null;
        protected string prestacionMercancia = null;
        /// <summary>
        /// -1 means no payment type has been chosen yet.
        /// </summary>
        protected int idTipoPago = -1;
        protected string especifique = null;
        protected DateTime createdDateML = DateTime.Now;
        protected DateTime modifiedDateML = DateTime.Now;
        #endregion

        #region Public Properties
        /// <summary>
        /// Marks the property that identifies this record; -1 means the record has no id yet.
        /// </summary>
        [KeyProperty]
        public int IdMVCompensoPago
        {
            get { return this.idMVCompensoPago; }
            set { this.idMVCompensoPago = value; }
        }
        public int IdMVInformacionCove
        {
            get { return this.idMVInformacionCove; }
            set { this.idMVInformacionCove = value; }
        }

        public DateTime Fecha
        {
            get { return this.fecha; }
            set { this.fecha = value; }
        }
        public string Motivo
        {
            get { return this.motivo; }
            set { this.motivo = value; }
        }
        public string PrestacionMercancia
        {
            get { return this.prestacionMercancia; }
            set { this.prestacionMercancia = value; }
        }
        public int IdTipoPago
        {
            get { return this.idTipoPago; }
            set { this.idTipoPago = value; }
        }
        public string Especifique
        {
            get { return this.especifique; }
            set { this.especifique = value; }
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

        #endregion
    }
}
