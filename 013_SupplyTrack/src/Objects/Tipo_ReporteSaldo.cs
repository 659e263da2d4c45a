
/*
 * Holds four values, an int id and three strings, through auto-implemented properties with no
 * logic.
 */
namespace SupplyTrack.Objects
{
	public class Tipo_ReporteSaldo
	{
		protected int	idTipoReporteSaldos;
		protected string	codigo;
		protected string	descripcion;
		protected string	cultura;
		#region Getter/Setters
		public int IdTipoReporteSaldos { get; set; }
		public string Codigo { get; set; }
		public string Descripcion { get; set; }
		public string Cultura { get; set; }

		#endregion
	}
}
