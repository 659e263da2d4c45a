/*
 * Defines DischargeManualOutputItem, a serializable row that ties a quantity taken on an output
 * customs form to the input form detail, invoice detail, material and unit it comes from. It holds
 * identifiers, descriptive strings, the quantity and a conversion factor, along with a rollback
 * flag and an optional current quantity. Each value is a private field behind a get/set property
 * with no validation. Unset members keep the language defaults of zero, false or null.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// The Serializable attribute lets runtime serializers that honour it copy every private field
	/// below, so adding a field changes the serialized shape.
	/// </summary>
	[Serializable]
	public class DischargeManualOutputItem
	{
		#region Attributes
		int idRow;
		string numeroPedimentoCompleto;
		int seccion;
		string numeroFactura;
		string fraccion;
		string numeroParte;
		double cantidadTomada;
		/// <summary>
		/// Stays false until a caller sets it; nothing in this class changes it.
		/// </summary>
		bool rollbacked;
		int idDetalleFactura;
		int idDetallePrepedimento;
		/// <summary>
		/// Nullable, so a missing current quantity stays distinct from a quantity of zero.
		/// </summary>
		Nullable<double> cantidadActualUMPVirtual;
		int idOutputCustomsForm;
		int idInputCustomsFormDetail;
		int idInputInvoiceDetail;
		int idMaterial;
		int idUnit;
		string unitOfMeasure;
		/// <summary>
		/// Defaults to 0.0 when not set, so any code that multiplies by it gets zero until a real
		/// factor is assigned.
		/// </summary>
		double factorConversion;
		#endregion
		#region Default Properties
		public int IdRow
		{
			get { return this.idRow; }
			set { this.idRow = value; }
		}
		public string NumeroPedimentoCompleto
		{
			get { return this.numeroPedimentoCompleto; }
			set { this.numeroPedimentoCompleto = value; }
		}
		public int Seccion
		{
			get { return this.seccion; }
			set { this.seccion = value; }
		}
		public string NumeroFactura
		{
			get { return this.numeroFactura; }
			set { this.numeroFactura = value; }
		}
		public string Fraccion
		{
			get { return this.fraccion; }
			set { this.fraccion = value; }
		}
		public string NumeroParte
		{
			get { return this.numeroParte; }
			set { this.numeroParte = value; }
		}
		public double CantidadTomada
		{
			get { return this.cantidadTomada; }
			set { this.cantidadTomada = value; }
		}
		public bool Rollbacked
		{
			get { return this.rollbacked; }
			set { this.rollbacked = value; }
		}
		public int IdDetalleFactura
		{
			get { return this.idDetalleFactura; }
			set { this.idDetalleFactura = value; }
		}
		public int IdDetallePrepedimento
		{
			get { return this.idDetallePrepedimento; }
			set { this.idDetallePrepedimento = value; }
		}
		public Nullable<double> CantidadActualUMPVirtual
		{
			get { return this.cantidadActualUMPVirtual; }
			set { this.cantidadActualUMPVirtual = value; }
		}
		public int IdOutputCustomsForm
		{
			get { return this.idOutputCustomsForm; }
			set { this.idOutputCustomsForm = value; }
		}
		public int IdInputCustomsFormDetail
		{
			get { return this.idInputCustomsFormDetail; }
			set { this.idInputCustomsFormDetail = value; }
		}
		public int IdInputInvoiceDetail
		{
			get { return this.idInputInvoiceDetail; }
			set { this.idInputInvoiceDetail = value; }
		}
		public int IdMaterial
		{
			get { return this.idMaterial; }
			set { this.idMaterial = value; }
		}
		public int IdUnit
		{
			get { return this.idUnit; }
			set { this.idUnit = value; }
		}
		public string UnitOfMeasure
		{
			get { return this.unitOfMeasure; }
			set { this.unitOfMeasure = value; }
		}
		public double FactorConversion
		{
			get { return this.factorConversion; }
			set { this.factorConversion = value; }
		}
		#endregion
	}
}
