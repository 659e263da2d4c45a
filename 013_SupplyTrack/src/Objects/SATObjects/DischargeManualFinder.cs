/*
 * Holds filter values as settable properties: text fragments, three-state flags, a company id and
 * material switches. It has no logic of its own, so any filtering is done by code that reads it.
 */
using System;

namespace SupplyTrack.Objects
{
    public class DischargeManualFinder
    {
		#region Properties

		// Filter properties

		public string ContainsPatente { get; set; }

		public string ContainsPedimento { get; set; }

		public string ContainsAduana { get; set; }

		public string ContainsClaveDocumento { get; set; }

		/// <summary>
		/// Nullable, so this and the next two flags can stay unset as well as true or false, while
		/// the three plain bools below start as false.
		/// </summary>
		public System.Nullable<bool> ContainsLinkedWithTemporal { get; set; }

		public System.Nullable<bool> Closed { get; set; }

		public int IdCompany { get; set; }

		public System.Nullable<bool> Reconciled { get; set; }

		public bool UnloadingMaterial { get; set; }

		public bool RawMaterial { get; set; }

		public bool WasteMaterial { get; set; }

		#endregion Properties
    }
}
