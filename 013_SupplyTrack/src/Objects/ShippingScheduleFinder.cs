/*
 * Carries filter values for shipping schedules: a single schedule id and a location id, both -1 by
 * default, a string list of schedule ids, and a NotIncludeIds flag.
 */
using System;
using SupplyTrack.DAL;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for ShippingScheduleFinder.
	/// </summary>
	public class ShippingScheduleFinder
	{
		public ShippingScheduleFinder()
		{
		}
		protected int idRelMaxMinConfigLocation = -1;
		protected string lstIdShippingShedule = String.Empty;
		/// <summary>
		/// Nullable and initially null, so a caller can tell an unset flag apart from an explicit
		/// false.
		/// </summary>
		protected bool? notIncludeIds = null;
		protected int idShippingSchedule = -1;

		public int IdShippingSchedule 
		{
			get { return idShippingSchedule; }
			set { idShippingSchedule = value; }
		}
		
		public bool? NotIncludeIds 
		{
			get { return notIncludeIds; }
			set { notIncludeIds = value; }
		}

		public string LstIdShippingShedule
		{
			get { return lstIdShippingShedule; }
			set { lstIdShippingShedule = value; }
		}

		public int IdRelMaxMinConfigLocation 
		{
			get { return idRelMaxMinConfigLocation; }
			set { idRelMaxMinConfigLocation = value; }
		}  	
	}
}
