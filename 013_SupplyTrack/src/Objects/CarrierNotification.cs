namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for CarrierNotification.
	/// </summary>
	public class CarrierNotification
	{
		protected int? idCarrier = null;

		public CarrierNotification()
		{
		}

		public int? IdCarrier
		{
			set{idCarrier = value;}
			get{return idCarrier;}
		}
	}
}
