namespace SupplyTrack.Objects {
	public class InsuranceXBillLadingFinder {
		#region InsuranceXBillLadingFinder

		/// <summary>
		/// Variable pública que almacena el identificador de la relación de una linea de documento de transporte con un seguro
		/// </summary>
		public int IdInsuranceXBillLading {
			get { return idInsuranceXBillLading; }
			set { idInsuranceXBillLading = value; }
		}

		/// <summary>
		/// Variable pública que almacena el identificador del documento de transporte relacionado a un seguro
		/// </summary>
		public int IdDocumentoTransporte {
			get { return idDocumentoTransporte; }
			set { idDocumentoTransporte = value; }
		}

		/// <summary>
		/// Variable pública que almacena el identificador del seguro relacionado a un documento de transporte
		/// </summary>
		public int IdInsurance {
			get { return idInsurance; }
			set { idInsurance = value; }
		}

		/// <summary>
		/// Variable protegida que almacena el identificador de la relación de una linea de documento de transporte con un seguro
		/// </summary>
		protected int idInsuranceXBillLading = -1;

		/// <summary>
		/// Variable protegida que almacena el identificador del documento de transporte relacionado a un seguro
		/// </summary>
		protected int idDocumentoTransporte = -1;

		/// <summary>
		/// Variable protegida que almacena el identificador del seguro relacionado a un documento de transporte
		/// </summary>
		protected int idInsurance = -1;

		#endregion InsuranceXBillLadingFinder
	}
}
