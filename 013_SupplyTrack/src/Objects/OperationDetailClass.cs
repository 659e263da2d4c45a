/*
 * Carries a part number and an event date as a plain data pair with no logic.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for OperationDetailClass.
	/// </summary>
	public class OperationDetailClass
	{

		private string partNumber = string.Empty;
		/// <summary>
		/// DateTime.MinValue marks an unset date, as the empty string does for the part number.
		/// </summary>
		private DateTime eventDate = DateTime.MinValue;

		public OperationDetailClass()
		{
		}

		public string PartNumber {
			get{ return partNumber;}
			set{ partNumber = value;}
		}

		public DateTime EventDate {
			get{ return eventDate;}
			set{ eventDate = value;}
		}
	}
}
