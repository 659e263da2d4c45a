/*
 * Holds a route id that reads as -1 when not positive, and a culture name cut to two letters.
 */
using System;

namespace SupplyTrack.Objects
{
	public class ViasXRutaLogisticaFinder
	{
		protected int idLogisticRoute = -1;

		public int IdLogisticRoute
		{
			get { return idLogisticRoute > 0 ? idLogisticRoute : -1; }
			set { idLogisticRoute = value; }
		}

		protected string culture = string.Empty;

		public string Culture
		{
			get { return culture; }
			set
			{
				// "en-US" is stored as "En", one- or zero-letter input as "", and a null value
				// throws at value.Length.
				if (value.Length > 1)
				{
					culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
				}
				else
				{
					culture = "";
				}
			}
		}
	}
}
