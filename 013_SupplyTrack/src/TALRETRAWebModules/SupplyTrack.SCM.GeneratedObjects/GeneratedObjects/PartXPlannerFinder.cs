/*
 * Finder holding a login and an IdParteXProveedor, defaulting to an empty string and -1 so that an
 * unfilled finder still carries defined values.
 */
using System;

namespace SupplyTrack
{
	public class PartXPlannerFinder
	{
        public String PartXPlannerFinderLogin
        {
            set { partXPlannerFinderLogin = value; }
            get { return partXPlannerFinderLogin; }
        }

		public Int32 IdParteXProveedor
		{
			set { idParteXProveedor = value;}
			get { return idParteXProveedor;}
		}

		protected String partXPlannerFinderLogin = String.Empty;
		protected Int32 idParteXProveedor = -1;

		public PartXPlannerFinder()
		{
		}
	}
}
