/*
 * Holds a serializable set of values: a one-letter type, a date, six identifiers and a culture
 * name, each exposed as a read/write property.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Lets the runtime's serializers copy every field, including the backing field of Culture.
	/// </summary>
	[Serializable]
	public class TransportAccumulatedFinder
	{
		protected char type;
		protected int idLocation;
		protected DateTime date;
		protected int idTransportSupplier;
		protected int idLogisticRoute;
		protected int idEquipment;
		protected int idCompany;
		/// <summary>
		/// Only this id starts at -1; the other ints start at 0, Type at '\0' and Date at
		/// DateTime.MinValue.
		/// </summary>
		protected int idOperationType = -1;
		/// <summary>
		/// Taken once, when the object is built, from the thread's UI culture at that moment (for
		/// example "en-US"), so later culture changes do not reach it.
		/// </summary>
		public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

		public char Type
		{
			get { return type; }
			set { type = value; }
		}

		public int IdLocation
		{
			get { return idLocation; }
			set { idLocation = value; }
		}

		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		public int IdTransportSupplier
		{
			get { return idTransportSupplier; }
			set { idTransportSupplier = value; }
		}

		public int IdLogisticRoute
		{
			get { return idLogisticRoute; }
			set { idLogisticRoute = value; }
		}

		public int IdEquipment
		{
			get { return idEquipment; }
			set { idEquipment = value; }
		}

		public int IdCompany
		{
			get { return idCompany; }
			set { idCompany = value; }
		}

		public int IdOperationType
		{
			get { return idOperationType; }
			set { idOperationType = value; }
		}
	}
}
