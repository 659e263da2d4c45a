/*
 * Carries one fraction record as plain read-write properties on top of Generic: an id, a code and
 * description, two double values, a country id and eight boolean flags, none of them validated or
 * derived.
 */
namespace SupplyTrack.Objects
{
	/// <summary>
    /// Description    : Clase para manejar la informacion de las tabla Fracciones
	/// </summary>
	
	public class HTScode : Generic
	{
		#region Protected Vars
		/// <summary>
		/// No field has an initializer, so a new instance has 0 for the ids and rates, null strings
		/// and false flags.
		/// </summary>
		protected int idFraccion;
		/// <summary>
		/// Fraccion and DescFraccion start as null, not empty, unlike the string fields in the
		/// finders, so callers must check for null before using them as strings.
		/// </summary>
		protected string fraccion;
		protected string descFraccion;
		protected double tigi;
		protected double tige;
		protected int idPais;
		/// <summary>
		/// Activo and the seven flags after it are independent; setting one never changes another.
		/// </summary>
		protected bool activo;
		protected bool certificado;
		protected bool permiso;
		protected bool norma;
		protected bool cupo;
		protected bool prohibicion;
		protected bool autorizacion;
		protected bool anexo;

		public int IdFraccion
		{
			get{return this.idFraccion;}
			set{this.idFraccion = value;}
		}
		public string Fraccion
		{
			get{return this.fraccion;}
			set{this.fraccion = value;}
		}
		public string DescFraccion
		{
			get{return this.descFraccion;}
			set{this.descFraccion = value;}
		}
		public double Tigi
		{
			get{return this.tigi;}
			set{this.tigi = value;}
		}
		public double Tige
		{
			get{return this.tige;}
			set{this.tige = value;}
		}
		public int IdPais
		{
			get{return this.idPais;}
			set{this.idPais = value;}
		}
		public bool Activo
		{
			get{return this.activo;}
			set{this.activo = value;}
		}
		public bool Certificado
		{
			get{return this.certificado;}
			set{this.certificado = value;}
		}
		public bool Permiso
		{
			get{return this.permiso;}
			set{this.permiso = value;}
		}
		public bool Norma
		{
			get{return this.norma;}
			set{this.norma = value;}
		}
		public bool Cupo
		{
			get{return this.cupo;}
			set{this.cupo = value;}
		}
		public bool Prohibicion
		{
			get{return this.prohibicion;}
			set{this.prohibicion = value;}
		}
		public bool Autorizacion
		{
			get{return this.autorizacion;}
			set{this.autorizacion = value;}
		}
		public bool Anexo
		{
			get{return this.anexo;}
			set{this.anexo = value;}
		}
		#endregion
		//Constructor
		public HTScode()
		{}
    }
}
