using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// This class represents the table RelWWithdrawalDestination.
    /// </summary>
    [ Serializable ]
    public class RelWWithdrawalDestination : Generic
    {
		protected int idWWithdrawal = -1;
        /// <summary>
        /// Access the IdWWithdrawal property.
        /// </summary>
		public int IdWWithdrawal
		{
			get
			{
				return this.idWWithdrawal > 0 ? this.idWWithdrawal : -1;
			}
			set
			{
				this.idWWithdrawal = value;
			}
		}
		protected int idDestinationLocation = -1;
        /// <summary>
        /// Access the IdDestinationLocation property.
        /// </summary>
		public int IdDestinationLocation
		{
			get
			{
				return this.idDestinationLocation > 0 ? this.idDestinationLocation : -1;
			}
			set
			{
				this.idDestinationLocation = value;
			}
		}
    }
}
