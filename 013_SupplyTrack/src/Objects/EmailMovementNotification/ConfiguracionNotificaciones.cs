/*
 * Holds three settings, Correos, Solicitud and IdiomaNotificacion, which default to empty strings
 * and 0, so none of them starts null.
 */
namespace SupplyTrack.Objects
{
    public class ConfiguracionNotificaciones
	{
		protected string correos = "";

		public string Correos
		{
			get { return correos; }
			set { correos = value; }
		}

		protected byte solicitud = 0;

		public byte Solicitud
		{
			get { return solicitud; }
			set { solicitud = value; }
		}

		protected string idiomaNotificacion = "";

		public string IdiomaNotificacion
		{
			get { return idiomaNotificacion; }
			set { idiomaNotificacion = value; }
		}
	}
}
