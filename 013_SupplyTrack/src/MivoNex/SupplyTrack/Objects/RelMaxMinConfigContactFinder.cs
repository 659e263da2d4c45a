/*
 * Holds the filter values for a relation between a max/min configuration and a contact. Two
 * getters normalize their values, while IdLocation and IdMaxMinConfig pass through unchanged.
 */
namespace SupplyTrack.Objects{
	public class RelMaxMinConfigContactFinder
	{
		#region Atributos GET / SET
		public int IdRelMaxMinConfigLocation
		{
			set { this.idRelMaxMinConfigLocation = value; }
			// Zero or below reads back as -1. For example, 0 returns -1.
			get { return idRelMaxMinConfigLocation > 0 ? idRelMaxMinConfigLocation : -1; }
		}
		public string Login
		{
			set { this.login = value; }
			// A null login reads back as an empty string, so this getter never returns null.
			get { return login == null ? string.Empty : login; }
		}
		public int IdLocation
		{
			set { this.idLocation = value; }
			get { return idLocation; }
		}
		public int IdMaxMinConfig
		{
			set { this.idMaxMinConfig = value; }
			get { return idMaxMinConfig; }
		}
		#endregion
		#region Atributos
		protected int idRelMaxMinConfigLocation	= -1;
		protected string login					= string.Empty;
		protected int idLocation				= -1;
		protected int idMaxMinConfig			= -1;
		#endregion
		#region Constructor
		public RelMaxMinConfigContactFinder()
		{
}
		#endregion
	}
}
