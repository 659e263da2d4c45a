/*
 * Holds one consumption order detail row: its own id, the parent order id, an original part id, a
 * part number and a date, each behind a plain read-write property.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description: Detalle de orden de consumo.
	/// </summary>
	public class ConsumptionOrderDetail
	{
		#region Private Vars
		private int idConsumptionOrderDetail;
		private int idConsumptionOrder;
		private int idPartOriginal;
		private string partNumber = string.Empty;
		/// <summary>
		/// Left unset, date stays DateTime.MinValue, the ids stay 0 and partNumber stays empty.
		/// </summary>
		private DateTime date;
		#endregion
		//Properties
		public int IdConsumptionOrderDetail
		{
			set{this.idConsumptionOrderDetail = value;}
			get{return this.idConsumptionOrderDetail;}
		}
		public int IdConsumptionOrder
		{
			set{this.idConsumptionOrder = value;}
			get{return this.idConsumptionOrder;}
		}
		public int IdPartOriginal
		{
			set{this.idPartOriginal = value;}
			get{return this.idPartOriginal;}
		}
		public string PartNumber
		{
			get{return this.partNumber;}
			set{this.partNumber = value;}
		}
		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}
	}
}
