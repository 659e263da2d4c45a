/*
 * Carries one auto-implemented IdCountry value, which starts at zero.
 */
namespace SupplyTrack.Objects
{
	public class ShipCompanyFinder
	{
		public int IdCountry { get; set; }
	}
}
