/*
 * Holds a code, an official flag and three identifiers, with the first identifier marked by
 * KeyProperty, and derives from Generic.
 */
namespace SupplyTrack.Objects
{
	public class RelFunctionsLOCODECity : Generic
	{
		protected int idRelFunctionsLOCODECity = -1;
		protected int idCity = -1;
		protected string code = string.Empty;
		protected int idCompany = -1;
		protected bool official = false;

		[KeyProperty()]
		public int IdRelFunctionsLOCODECity
		{
			get { return idRelFunctionsLOCODECity; }
			set { idRelFunctionsLOCODECity = value; }
		}

		public bool Official
		{
			get { return official; }
			set { official = value; }
		}

		public int IdCity
		{
			// A stored value of zero or below reads back as -1, so 0 and -5 both give -1 while the
			// field keeps what was set.
			get { return idCity > 0 ? idCity : -1; }
			set { idCity = value; }
		}

		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		public int IdCompany
		{
			get { return idCompany > 0 ? idCompany : -1; }
			set { idCompany = value; }
		}
	}
}
