/*
 * Holds one record of four values: an identifier, a consecutive number, an optional shipment
 * number and a day value. Each value sits in a private field behind a get/set property with no
 * checks.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
	public class MAINX30Consecutive
	{
		#region Defaults Properties
		int idMainX30Consecutive;
		int consecutiveNumber;
		long? shipmentNumber;
		int julianoDay;
		#endregion
		#region Properties
		public int IdMainX30Consecutive
		{
			get
			{
				return this.idMainX30Consecutive;
			}
			set
			{
				this.idMainX30Consecutive = value;
			}
		}
		public int ConsecutiveNumber
		{
			get
			{
				return this.consecutiveNumber;
			}
			set
			{
				this.consecutiveNumber = value;
			}
		}
		/// <summary>
		/// Only this value is nullable, so a record can tell "no shipment number" apart from a
		/// shipment number of zero.
		/// </summary>
		public long? ShipmentNumber
		{
			get
			{
				return this.shipmentNumber;
			}
			set
			{
				this.shipmentNumber = value;
			}
		}
		public int JulianoDay
		{
			get
			{
				return this.julianoDay;
			}
			set
			{
				this.julianoDay = value;
			}
		}
		#endregion
	}
}
