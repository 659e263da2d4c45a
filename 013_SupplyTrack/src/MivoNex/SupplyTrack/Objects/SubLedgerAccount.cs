/*
 * An account record with ids for the sub-ledger account, ledger account, company and cost center,
 * plus a number string and an active flag. All properties store and return their fields without
 * checks.
 */
namespace SupplyTrack.Objects
{
	using SupplyTrack.Objects;


	public class SubLedgerAccount
	{
		#region Atributos GET / SET
		public int IdCostCenter
		{
			set { this.idCostCenter = value; }
			get { return idCostCenter; }
		}
		public bool Active
		{
			set { this.active = value; }
			get { return active; }
		}
		public int IdSubLedgerAccount
		{
			set { this.idSubLedgerAccount = value; }
			get { return idSubLedgerAccount; }
		}
		public int IdLedgerAccount
		{
			set { this.idLedgerAccount = value; }
			get { return idLedgerAccount; }
		}
		public int IdCompany
		{
			set { this.idCompany = value; }
			get { return idCompany; }
		}
		/// <summary>
		/// Kept as a string exactly as assigned. No format or length is enforced here.
		/// </summary>
		public string Number
		{
			set { this.number = value; }
			get { return number; }
		}

		#endregion
		#region Atributos
		protected int idSubLedgerAccount	= -1;
		protected int idLedgerAccount		= -1;
		protected int idCompany				= -1;
		/// <summary>
		/// New instances start active, while every id starts at -1 to mean "not set".
		/// </summary>
		protected bool active				= true;
		protected string number				= string.Empty;
		protected int idCostCenter			= -1;
		#endregion
		#region Constructor
		public SubLedgerAccount()
		{
}
		#endregion
	}
}
