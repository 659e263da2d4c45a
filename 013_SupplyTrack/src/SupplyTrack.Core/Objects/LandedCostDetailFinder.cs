using System;

namespace SupplyTrack.Objects {
	public class LandedCostDetailFinder {
		#region LandedCostDetailFinder

		/// <summary>
		/// Variable pública que almacena la referencia al identificador de LandedCost
		/// </summary>
		public int IdInvoice {
			get { return idInvoice; }
			set { idInvoice = value; }
		}

		/// <summary>
		/// Variable pública que almacena la referencia al identificador de LandedCostDetail
		/// </summary>
		public int IdInvoiceDetail {
			get { return idInvoiceDetail; }
			set { idInvoiceDetail = value; }
		}

		/// <summary>
		/// Variable pública que almacena el Método por el que se calculará el Landed Cost, este puede ser por PESO o VALOR
		/// </summary>
		public string CalculationMethod {
			get { return calculationMethod; }
			set { calculationMethod = value; }
		}

		/// <summary>
		/// Variable pública que almacena el tipo de cultura de los campos de tipo decimal
		/// </summary>
		public string Culture {
			get { return culture; }
			set { culture = value.Length > 1 ? value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower() : ""; }
		}

		/// <summary>
		/// Variable pública que especifica si la agrupación de datos es por concepto o por producto
		/// </summary>
		public bool ByConcept {
			get { return byConcept; }
			set { byConcept = value; }
		}

		/// <summary>
		/// Variable protegida que almacena la referencia al identificador de LandedCost
		/// </summary>
		protected int idInvoice = -1;

		/// <summary>
		/// Variable protegida que almacena la referencia al identificador de LandedCostDetail
		/// </summary>
		protected int idInvoiceDetail = -1;

		/// <summary>
		/// Variable protegida que almacena el Método por el que se calculará el Landed Cost, este puede ser por PESO o VALOR
		/// </summary>
		protected string calculationMethod = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el tipo de cultura de los campos de tipo decimal
		/// </summary>
		protected string culture = string.Empty;

		/// <summary>
		/// Variable protegida que especifica si la agrupación de datos es por concepto o por producto
		/// </summary>
		protected bool byConcept = false;
		#endregion LandedCostDetailFinder
	}
}
