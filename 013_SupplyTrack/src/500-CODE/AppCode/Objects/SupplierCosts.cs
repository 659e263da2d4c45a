/*
 * Search criteria holder for supplier costs, derived from Generic, with plain get/set properties
 * over protected fields.
 */
using System;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for SupplierCosts.
	/// </summary>
	public class SupplierCostsFinder : Generic
	{
		/// <summary>
		/// Unset fields keep their language defaults: '\0' for the type, 0 for both ids and
		/// DateTime.MinValue for both dates.
		/// </summary>
		protected char type;
		protected int idCompany;
		protected DateTime date;
		protected DateTime datePrev;
		protected int idSupplier;

		public char Type
		{
			get{ return type; }
			set{ type = value;}
		}


		public int IdCompany
		{
			get{ return idCompany; }
			set{ idCompany = value;}
		}

		public DateTime Date
		{
			get{ return date; }
			set{ date = value;}
		}	

		public DateTime DatePrev
		{
			get{ return datePrev; }
			set{ datePrev = value;}
		}	
	
		public int IdSupplier
		{
			get{ return idSupplier; }
			set{ idSupplier = value;}
		}	

		public SupplierCostsFinder() {}
	}
}
