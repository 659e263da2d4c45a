/*
 * Data holder carrying a single RFC string, stored without validation.
 */
namespace SupplyTrack.Objects
{
	public class Register2201
	{
		string rfc;

		public string RFC
		{
			get { return rfc; }
			set { rfc = value; }
		}

	}
}
