/*
 * Holds one configuration record as a mutable set of properties, each a direct get/set over a
 * protected field with no validation or conversion. Integer fields start at -1 and string fields
 * at null, so a caller can tell an unassigned value from an assigned one by those defaults.
 */
using System.Web;

namespace SupplyTrack.Objects
{
	public class CustomBrokerConfigFTP
	{
		/// <summary>
		/// An object that has never had its properties assigned reports -1 here, and in
		/// idEntidadDespacho and idCompany, rather than 0, so a caller testing for an unset id has
		/// to compare against -1.
		/// </summary>
		protected int idCustomBrokerConfigFTP = -1;
		protected int idEntidadDespacho = -1;
		protected int idCompany = -1;
		protected string uRLServerFTP = null;
		protected string userFTP = null;
		protected string passwordFTP = null;
		protected string uploadDirectory = null;
		protected string responseDirectory = null;
		/// <summary>
		/// Protocolo is a plain int that defaults to -1; the class gives no meaning to any value
		/// and places no limit on its range.
		/// </summary>
		protected int protocolo = -1;
		protected string entidadDespacho = null;

		public int IdCustomBrokerConfigFTP
		{
			get	{ return idCustomBrokerConfigFTP; }
			set	{ idCustomBrokerConfigFTP = value; }
		}
		public int IdEntidadDespacho
		{
			get	{ return idEntidadDespacho; }
			set	{ idEntidadDespacho = value; }
		}
		public int IdCompany
		{
			get	{ return idCompany; }
			set	{ idCompany = value; }
		}
		public string URLServerFTP
		{
			get	{ return uRLServerFTP; }
			set	{ uRLServerFTP = value; }
		}
		public string UserFTP
		{
			get	{ return userFTP; }
			set	{ userFTP = value; }
		}
		public string PasswordFTP
		{
			get	{ return passwordFTP; }
			set	{ passwordFTP = value; }
		}
		public string UploadDirectory
		{
			get	{ return uploadDirectory; }
			set	{ uploadDirectory = value; }
		}
		public string ResponseDirectory
		{
			get	{ return responseDirectory; }
			set	{ responseDirectory = value; }
		}
		public int Protocolo
		{
			get	{ return protocolo; }
			set	{ protocolo = value; }
		}
		public string EntidadDespacho
		{
			get	{ return entidadDespacho; }
			set	{ entidadDespacho = value; }
		}	
	}
}
