/*
 * Serializable data holder for a manually entered pedimento being discharged: header fields, two
 * optional dates, a closed flag and a list of DischargeManualOutput details. Every property reads
 * and writes its field directly with no checks or copying, so ListOutputDetails hands back the
 * same list instance the caller stored, and changes to that list show through this object. There
 * is no explicit constructor, so the strings and the list start null, the dates start without a
 * value and Closed starts false.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// With [Serializable], formatter-based serialization walks all fields, so
    /// DischargeManualOutput must also be serializable for the list to serialize.
    /// </summary>
    [System.Serializable]
	public class DischargeManualPedimento
	{
		int idPrepedimento;
        string numeroPatente;
        /// <summary>
        /// A char that was never set holds '\0', not a space or a letter.
        /// </summary>
        char tipoOperacion;
        string numeroPedimento;
        string numeroAduana;
        string claveDocumento;
        string razonSocialEntidadOperacion;
        string razonSocialEntidadDespacho;
        /// <summary>
        /// Nullable so a missing date stays null instead of defaulting to DateTime.MinValue; the
        /// same holds for paymentDate.
        /// </summary>
        System.Nullable<System.DateTime> presentationEntryDate;
        System.Nullable<System.DateTime> paymentDate;
        bool closed;
        /// <summary>
        /// Not initialized here; callers must handle a null list before iterating
        /// ListOutputDetails.
        /// </summary>
        System.Collections.Generic.IList<DischargeManualOutput> listOutputDetails;

		public int IdPrepedimento
		{
			get { return idPrepedimento; }
			set { idPrepedimento = value; }
		}

        public string NumeroPatente
        {
            get { return numeroPatente; }
            set { numeroPatente = value; }
        }

        public char TipoOperacion
        {
            get { return tipoOperacion; }
            set { tipoOperacion = value; }
        }

        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }

        public string NumeroAduana
        {
            get { return numeroAduana; }
            set { numeroAduana = value; }
        }

        public string ClaveDocumento
        {
            get { return claveDocumento; }
            set { claveDocumento = value; }
        }

        public string RazonSocialEntidadOperacion
        {
            get { return razonSocialEntidadOperacion; }
            set { razonSocialEntidadOperacion = value; }
        }

        public string RazonSocialEntidadDespacho
        {
            get { return razonSocialEntidadDespacho; }
            set { razonSocialEntidadDespacho = value; }
        }

        public System.Nullable<System.DateTime> PresentationEntryDate
        {
            get { return presentationEntryDate; }
            set { presentationEntryDate = value; }
        }

        public System.Nullable<System.DateTime> PaymentDate
        {
            get { return paymentDate; }
            set { paymentDate = value; }
        }

        public bool Closed
        {
            get { return closed; }
            set { closed = value; }
        }

        public System.Collections.Generic.IList<SupplyTrack.Objects.DischargeManualOutput> ListOutputDetails
        {
            get { return listOutputDetails; }
            set { listOutputDetails = value; }
        }
	}
}
