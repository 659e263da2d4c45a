/*
 * Holds one contribution amount tied to a pedimento, service, annex, partida, quota and payment
 * form, and builds display text from the key and two descriptions. The two full-description
 * properties are recomputed on every read and have no setter, so they always follow the current
 * key, descriptions and amount. TodasLasPartidas is a plain flag with no logic here.
 */
using System;
using Brimelor.Shared;

namespace SupplyTrack.Objects {
    [Serializable]
    [SupplyTrackTable("GT_ContribucionesXPedimentoSAAIM3")]
    public class PedimentoContribution : Generic {
        public bool TodasLasPartidas { get { return this.todasLasPartidas; } set { this.todasLasPartidas = value; } }
        /// <summary>
        /// KeyProperty marks this as the key. There is no getter mapping, so a stored 0 reads as 0.
        /// </summary>
        [KeyProperty()]
        public int IdPedimentoContribution
        {
            get { return this.idPedimentoContribution; }
            set { this.idPedimentoContribution = value; }
        }
        public int IdService
        {
            get { return this.idService; }
            set { this.idService = value; }
        }
        public int IdAnnex
        {
            get { return this.idAnnex; }
            set { this.idAnnex = value; }
        }
        public int IdPedimento
        {
            get { return this.idPedimento; }
            set { this.idPedimento = value; }
        }
        public int IdPartida
        {
            get { return this.idPartida; }
            set { this.idPartida = value; }
        }
        public int IdQuota
        {
            get { return this.idQuota; }
            set { this.idQuota = value; }
        }
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }
        public string QuotaDescription {
            get { return this.quotaDescription; }
            set { this.quotaDescription = value; }
        }
        public int IdPaymentForm
        {
            get { return this.idPaymentForm; }
            set { this.idPaymentForm = value; }
        }
        public string PaymentFormDescription {
            get { return this.paymentFormDescription; }
            set { this.paymentFormDescription = value; }
        }
        public decimal Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        public string FullDescription {
            // Joins the key, quota description and payment form description with single spaces;
            // adding a char to a string yields a string. Example: "K", "Q" and "P" give "K Q P". A
            // null part becomes empty, which leaves two spaces side by side.
            get { return this.key + ' ' + this.quotaDescription + ' ' + this.paymentFormDescription; }
        }
        public string FullDescriptionWithAmount {
            // Adds the amount formatted with "F5", which gives five decimal places in the current
            // culture's number format. An amount of 12.5 gives "K Q P (12.50000)".
            get { return this.key + ' ' + this.quotaDescription + ' ' + this.paymentFormDescription + " (" + this.Amount.ToString("F5") + ")"; }
        }
        public string QuotaCode {
            get { return this.quotaCode; }
            set { this.quotaCode = value; }
        }
        public string PaymentFormCode {
            get { return this.paymentFormCode; }
            set { this.paymentFormCode = value; }
        }
        #region Constructors
        public PedimentoContribution() {
        }
        #endregion
        #region Protected members
        /// <summary>
        /// Ids start at -1 and strings start empty, so a new instance's FullDescription is just two
        /// spaces.
        /// </summary>
        protected int idPedimentoContribution = -1;
        protected int idService = -1;
        protected int idAnnex = -1;
        protected int idPedimento = -1;
        protected int idPartida = -1;
        protected int idQuota = -1;
        protected string key = string.Empty;
        protected string quotaDescription = string.Empty;
        protected int idPaymentForm = -1;
        protected string paymentFormDescription = string.Empty;
        protected decimal amount = new decimal(0);
        protected string fullDescription = string.Empty;
        protected string quotaCode = string.Empty;
        protected string paymentFormCode = string.Empty;
        protected bool todasLasPartidas = false;
        #endregion

    }
}
